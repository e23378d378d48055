/*
 * Represents one participant limit row: auction date and number, instrument, participant, short
 * name, amount and currency. Setting SecId fills CurrencyId from the instrument code, and setting
 * FirmId fills ShortName from the participant list in MainForm.Vocs. Validation is a per-column
 * IDataErrorInfo indexer implemented explicitly.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using MDeposDoc.Documents.Validators;

namespace MDeposDoc.Documents
{
    public class LimitsItem : DocumentItem, IDataErrorInfo 
    {
        private string secId;
        private string firmId;
        private DateTime limitDate;
        private int auctionId;
        private string shortName;
        private double limit;
        private string currencyId;

        private DocumentLimits docLimits { get; }
        /// <summary>
        /// Same pattern as on auction rows: when a code matches, the group after "_DEP_" becomes
        /// CurrencyId; otherwise CurrencyId keeps its previous value.
        /// </summary>
        private readonly Regex secRegEx = new Regex(@"^\w{3,4}_DEP_(\w*)", RegexOptions.Compiled);

        public LimitsItem(DocumentBase owner) : base(owner) { }

        [Export(ColumnNo = 0, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "LIMITDATE", IsTabGroup = true)]
        [DisplayName("Дата аукциона")]
        public DateTime LimitDate
        {
            get { return limitDate; }
            set
            {
                limitDate = value;
                onPropertyChanged("LimitDate");
            }
        }

        [Export(ColumnNo = 1, XmlAttributeName = "AUCTION_ID", IsTabGroup = true)]
        [DisplayName("Номер аукциона")]
        public int AuctionId
        {
            get { return auctionId; }
            set
            {
                auctionId = value;
                onPropertyChanged("AuctionId");
            }
        }

        [Export(ColumnNo = 2, XmlAttributeName = "SECURITYID", IsTabGroup = true)]
        [PropertyValidator(typeof(PropertyValidatorSecId))]
        [DisplayName("Код инструмента")]
        public string SecId
        {
            get { return secId; }
            set
            {
                secId = value;

                if (!string.IsNullOrEmpty(secId))
                {
                    var m = secRegEx.Match(secId);

                    if (m.Success)
                        CurrencyId = m.Groups[1].Value;
                }

                onPropertyChanged("SecId");
            }
        }

        [Export(ColumnNo = 3, XmlAttributeName = "FIRMID")]
        [DisplayName("Идентификатор участника")]
        public string FirmId
        {
            get { return firmId; }
            set
            {
                firmId = value;

                // The match is exact and case-sensitive. ShortName is replaced on every set and
                // becomes null when no member matches, so a name typed earlier is lost and the
                // ShortName rule then reports it as empty. MainForm.Vocs.Members must be available
                // before this setter runs.
                var member = MainForm.Vocs.Members.FirstOrDefault(z => z.FirmId == firmId);
                ShortName = member?.FirmName;

                onPropertyChanged("FirmId");
            }
        }

        [Export(ColumnNo = 4, XmlAttributeName = "SHORTNAME")]
        [DisplayName("Краткое наименование")]
        public string ShortName
        {
            get { return shortName; }
            set
            {
                shortName = value;
                onPropertyChanged("ShortName");
            }
        }

        [Export(ColumnNo = 5, XmlAttributeName = "LIMIT")]
        [DisplayName("Лимит")]
        public double Limit
        {
            get { return limit; }
            set
            {
                limit = value;
                onPropertyChanged("Limit");
            }
        }

        [Export(ColumnNo = 6, XmlAttributeName = "CURR", IsTabGroup = true)]
        [DisplayName("Валюта депозита")]
        public string CurrencyId
        {
            get { return currencyId; }
            set
            {
                currencyId = value;
                onPropertyChanged("CurrencyId");
            }
        }

        /// <summary>
        /// Because this class lists IDataErrorInfo itself, calls through that interface reach this
        /// explicit indexer rather than the indexer inherited from DocumentItem.
        /// </summary>
        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "LimitDate":
                        if (LimitDate < Owner.DocDate)
                            return "Дата аукциона должна быть больше или равна дате документа";
                        break;
                    case "AuctionId":
                        if (AuctionId <= 0)
                            return "Номер аукциона должен быть больше нуля";
                        break;
                    case "SecId":
                        if (string.IsNullOrEmpty(SecId))
                            return "Не заполнен код инструмента";
                        break;
                    case "FirmId":
                        if (string.IsNullOrEmpty(FirmId))
                            return "Не заполнен идентификатор участника";
                        else if (FirmId.Length != 12)
                            return "Идентификатор участника должен быть длиной 12 символов";
                        break;
                    case "ShortName":
                        if (string.IsNullOrEmpty(ShortName))
                            return "Не заполнено краткое наименование участника";
                        break;
                    case "Limit":
                        // Amounts below 3e-05 count as not positive.
                        if (Limit < 3e-05)
                            return "Лимит должен быть больше нуля";
                        break;
                    // Only presence is checked here; unlike auction rows, there is no comparison
                    // with the currency in SecId.
                    case "CurrencyId":
                        if (string.IsNullOrEmpty(CurrencyId))
                            return "Валюта депозита должна быть заполнена";
                        break;
                }

                return "";
            }
        }

        public bool DuplicateError { get; set; }

        /// <summary>
        /// Getter-only and never assigned, so it returns null.
        /// </summary>
        string IDataErrorInfo.Error { get; }
    }
}
