/*
 * Represents one row announcing a new lot size for an instrument from a given date; each setter
 * only stores and notifies, and the base indexer override validates each column.
 */
using System;
using System.ComponentModel;
using MDeposDoc.Documents.Validators;

namespace MDeposDoc.Documents
{
    public class LotSizeItem : DocumentItem
    {
        private DateTime lotDate;
        private string secId;
        private double lot;

        public LotSizeItem(DocumentBase owner) : base(owner) { }

        [DisplayName("Дата, с которой меняется размер Лота")]
        [Export(ColumnNo = 0, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "LOTDATE")]
        public DateTime LotDate
        {
            get { return lotDate; }
            set
            {
                lotDate = value;
                onPropertyChanged("LotDate");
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
                // Stored as given; unlike auction and limit rows, no currency is derived from the
                // code.
                secId = value;
                onPropertyChanged("SecId");
            }
        }

        [DisplayName("Новое значение размера Лота")]
        [Export(ColumnNo = 2, XmlAttributeName = "LOT")]
        public double Lot
        {
            get { return lot; }
            set
            {
                lot = value;
                onPropertyChanged("Lot");
            }
        }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "LotDate":
                        // The date may equal the owner's DocDate but must not precede it.
                        if (LotDate < Owner.DocDate)
                            return "Дата аукциона должна быть больше или равна дате документа";
                        break;
                    case "SecId":
                        if (string.IsNullOrEmpty(SecId))
                            return "Не заполнен код инструмента";
                        break;
                    case "Lot":
                        // Only values of at least 3E-7 pass, so zero and negative sizes both fail;
                        // PriceStepItem, by contrast, rejects only magnitudes near zero.
                        if (Lot < 3E-7)
                            return "Новое значение размера лота должно быть больше нуля";
                        break;
                }

                // An empty string means the column passes or has no rule.
                return "";
            }
        }
    }
}
