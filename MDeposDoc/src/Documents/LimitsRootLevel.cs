/*
 * Holds the header values shared by every line item of a limits document: limit date, auction
 * number, instrument code and currency. Each setter copies its value to all items of the owning
 * DocumentLimits, then raises PropertyChanged. The indexer gives bound editors a message for each
 * field. Setting SecId may also set CurrencyId from the code's suffix. LimitDoc must be assigned
 * before any setter runs, because every setter reads LimitDoc.Items.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting.Native;
using MDeposDoc.Annotations;

namespace MDeposDoc.Documents
{
    public class LimitsRootLevel : IDataErrorInfo,INotifyPropertyChanged
    {
        /// <summary>
        /// Matches three or four word characters, then "_DEP_", and captures the rest as group 1,
        /// so "ABCD_DEP_USD" yields "USD".
        /// </summary>
        private readonly Regex secRegEx = new Regex(@"^\w{3,4}_DEP_(\w*)",RegexOptions.Compiled);
        private string secId;
        private int auctionId;
        private string currencyId;
        private System.DateTime limitDate;
        public string this[string columnName]
        {
            get
            {
                // An empty string means the field is valid, and any column not listed is valid
                // too.
                switch(columnName)
                {
                 case "LimitDate":
                        // A date equal to the document date passes.
                        if (LimitDate < LimitDoc.DocDate)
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
                    case "CurrencyId":
                        if (string.IsNullOrEmpty(CurrencyId))
                            return "Валюта депозита должна быть заполнена";
                        break;
                }
                return "";
            }
        }
        public string Error { get; } = "AA";

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public System.DateTime LimitDate
        {
            get => limitDate;
            set
            {
                limitDate = value;
                // Keeps every item in step with the header, so that items all carry the same date.
                LimitDoc.Items.ForEach(z=>z.LimitDate=limitDate);
                onPropertyChanged("LimitDate");
            }
        }

        public int AuctionId
        {
            get => auctionId;
            set
            {
                auctionId = value;
                LimitDoc.Items.ForEach(z=>z.AuctionId=auctionId);
                onPropertyChanged("AuctionId");
            }
        }

        public string SecId
        {
            get => secId;
            set
            {
                secId = value;
                LimitDoc.Items.ForEach(z=>z.SecId=secId);
                if (!string.IsNullOrEmpty(secId))
                {
                    var matchInfo = secRegEx.Match(secId);
                    // When the code does not match, CurrencyId keeps its earlier value.
                    if (matchInfo.Success)
                        CurrencyId = matchInfo.Groups[1].Value;
                }
                onPropertyChanged("SecId");
            }
        }

        public string CurrencyId
        {
            get => currencyId;
            set
            {
                currencyId= value;
                LimitDoc.Items.ForEach(z=>z.CurrencyId=currencyId);
                onPropertyChanged("CurrencyId");
            }
        }

        public DocumentLimits LimitDoc { get; set; }

        /// <summary>
        /// Only the document is stored here, so the other fields keep their defaults until set.
        /// </summary>
        public LimitsRootLevel(DocumentLimits limitDoc)
        {
            LimitDoc = limitDoc;
        }
    }
}
