/*
 * Represents one row announcing a new price step for an instrument from a given date; each setter
 * only stores and notifies, and the indexer override validates each column.
 */
using System;
using System.ComponentModel;
using MDeposDoc.Documents.Validators;

namespace MDeposDoc.Documents
{
    public class PriceStepItem : DocumentItem
    {
        private DateTime deltaDate;
        private string secId;
        private double delta;

        [DisplayName("Дата, с которой меняется шаг цены")]
        [Export(ColumnNo = 0, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "DELTADATE")]
        public DateTime DeltaDate
        {
            get { return deltaDate; }
            set
            {
                deltaDate = value;
                onPropertyChanged("DeltaDate");
            }
        }

        [DisplayName("Код инструмента")]
        [Export(ColumnNo = 1, XmlAttributeName = "SECURITYID")]
        [PropertyValidator(typeof(PropertyValidatorSecId))]
        public string SecId
        {
            get { return secId; }
            set
            {
                secId = value;
                onPropertyChanged("SecId");
            }
        }

        [DisplayName("Новое значение шага цены")]
        [Export(ColumnNo = 2, XmlAttributeName = "DELTA")]
        public double Delta
        {
            get { return delta; }
            set
            {
                delta = value;
                onPropertyChanged("Delta");
            }
        }

        public PriceStepItem(DocumentBase owner) : base(owner) { }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "DeltaDate":
                        if (DeltaDate < Owner.DocDate)
                            return "Дата аукциона должна быть больше или равна дате документа";
                        break;
                    case "SecId":
                        // Only emptiness is checked here; the property's PropertyValidatorSecId
                        // attribute names a separate validator for the code itself.
                        if (string.IsNullOrEmpty(SecId))
                            return "Не заполнен код инструмента";
                        break;
                    case "Delta":
                        // Math.Abs lets negative steps through; only magnitudes below 3E-7 fail,
                        // e.g. -0.5 passes while 0 and 1E-8 fail.
                        if (Math.Abs(Delta) < 3E-7)
                            return "Новое значение шага цены не должно быть равно нулю";
                        break;
                }

                // An empty string means the column passes or is not one of the three checked
                // properties.
                return "";
            }
        }
    }
}
