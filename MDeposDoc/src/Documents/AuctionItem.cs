/*
 * Represents one deposit-auction row: its instrument, dates, term, amounts, form and
 * order-collection schedule, plus per-column validation for both IDataErrorInfo and the DevExpress
 * error provider. Setting SecId fills CurrencyId from the instrument code. IncomeDate, OutgoDate
 * and DepositDays update one another through their setters unless the owning document is loading.
 * The setters for SecId, TimeOrdersStart and TimeOrdersEnd call back into the owning
 * DocumentAuctionParams, which then sets DuplicateError on rows whose windows clash. Both error
 * interfaces read the same getErrorText rules, and MinRate gets an extra warning level on the
 * DevExpress path.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.DXErrorProvider;
using MDeposDoc.Documents.Validators;

// ReSharper disable InconsistentNaming

namespace MDeposDoc.Documents
{
    public class AuctionItem : DocumentItem, IDataErrorInfo, IDocumentSerialize, IDXDataErrorInfo
    {
        public AuctionItem(DocumentBase owner) : base(owner)
        {
            // The owner must be a DocumentAuctionParams: the as-cast stores null for any other
            // owner, and the SecId, TimeOrdersStart and TimeOrdersEnd setters call UpdateErrors on
            // this field without a null check.
            docAuct = owner as DocumentAuctionParams;
        }

        /// <summary>
        /// Always empty, so the row as a whole reports no error here; GetError likewise leaves the
        /// DevExpress info untouched.
        /// </summary>
        public override string Error { get; } = "";

        /// <summary>
        /// Set by DocumentAuctionParams when another row with the same SecId has an overlapping
        /// order-collection window, and cleared there before each recheck.
        /// </summary>
        public bool DuplicateError { get; set; }

        private readonly DocumentAuctionParams docAuct;
        private string secId;
        private DateTime timePrevOrdersEnd;
        private int depositDays;
        private DateTime outgoDate;
        private DateTime incomeDate;
        private DateTime timeOrdersStart;
        private DateTime timeOrdersEnd;
        private int auctionId;
        private DateTime auctionDate;
        private string currencyId;
        private double minRate;
        private double maxValue;
        private AuctionForm auctionForm;
        private DepositType depositType;
        private int maxOrdersCount;
        private double minOrderVolume;
        private DateTime timeRegistryEnd;
        private DateTime timeAuctionEnd;
        private string addCondition;
        private string agreementType;

        /// <summary>
        /// Captures everything after "_DEP_" in a code that starts with three or four word
        /// characters, e.g. "ABCD_DEP_USD" yields "USD". Because \w* also takes digits and
        /// underscores, "ABC_DEP_USD_2" yields "USD_2".
        /// </summary>
        private readonly Regex secRegEx = new Regex(@"^\w{3,4}_DEP_(\w*)", RegexOptions.Compiled);
        /// <summary>
        /// A time of day of exactly 00:00 is treated as "not entered" by the time checks.
        /// </summary>
        private readonly TimeSpan zeroTS = TimeSpan.Zero;
        /// <summary>
        /// Earliest time of day at which order collection may start.
        /// </summary>
        private readonly TimeSpan NineAmTS = new TimeSpan(9, 00, 00);

        [Export(ColumnNo = 0, XmlAttributeName = "AUCTION_ID")]
        [DisplayName("Номер аукциона")]
        public int AuctionId
        {
            get { return auctionId; }
            set
            {
                auctionId = value;
                onPropertyChanged(nameof(AuctionId));
            }
        }

        [Export(ColumnNo = 1, XmlAttributeName = "SECURITYID")]
        [DisplayName("Код инструмента")]
        [PropertyValidator(typeof(PropertyValidatorSecId))]
        public string SecId
        {
            get { return secId; }
            set
            {
                secId = value;

                // CurrencyId is overwritten only on a match; a null, empty or non-matching code
                // leaves the previous CurrencyId as it was.
                if (!string.IsNullOrEmpty(secId))
                {
                    var m = secRegEx.Match(secId);

                    if (m.Success)
                        CurrencyId = m.Groups[1].Value;
                }

                onPropertyChanged(nameof(SecId));
                // Runs after the new code is stored, so the document's overlap check sees it.
                docAuct.UpdateErrors();
            }
        }

        [Export(ColumnNo = 2, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "AUCTION_DATE")]
        [DisplayName("Дата аукциона")]
        public DateTime AuctionDate
        {
            get { return auctionDate; }
            set
            {
                auctionDate = value;
                onPropertyChanged("AuctionDate");
            }
        }

        [Export(ColumnNo = 3, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "FIRST_DATE")]
        [DisplayName("Дата размещения средств")]
        public DateTime IncomeDate
        {
            get { return incomeDate; }
            set
            {
                // This equality guard ends the mutual updates between IncomeDate, OutgoDate and
                // DepositDays: once the round trip comes back with an unchanged value, it stops
                // here.
                if (value.Equals(incomeDate))
                    return;

                incomeDate = value;
                onPropertyChanged(nameof(IncomeDate));
                updateDepositDays();
            }
        }

        [Export(ColumnNo = 4, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "SECOND_DATE")]
        [DisplayName("Дата возврата средств")]
        public DateTime OutgoDate
        {
            get { return outgoDate; }
            set
            {
                if (value.Equals(outgoDate))
                    return;

                outgoDate = value;
                onPropertyChanged(nameof(OutgoDate));
                updateDepositDays();
            }
        }

        /// <summary>
        /// Derives the term as whole days from IncomeDate to OutgoDate; TimeSpan.Days truncates, so
        /// any part of a day is dropped. E.g. 01.03 to 15.03 gives 14, and the DepositDays setter
        /// then recomputes OutgoDate as 15.03, which equals the current value, so the chain stops.
        /// This is skipped while the owner loads, so loaded values stay as read.
        /// </summary>
        private void updateDepositDays()
        {
            if (!Owner.Loading)
                DepositDays = OutgoDate.Subtract(IncomeDate).Days;
        }

        /// <summary>
        /// Moves OutgoDate to IncomeDate plus the term, e.g. DepositDays 30 with IncomeDate 01.03
        /// gives 31.03. The OutgoDate setter then recomputes 30 days, and DepositDays stops at its
        /// equality guard.
        /// </summary>
        private void updateOutgoDate()
        {
            if (!Owner.Loading)
                OutgoDate = IncomeDate.AddDays(DepositDays);
        }

        [Export(ColumnNo = 5, XmlAttributeName = "TERM")]
        [DisplayName("Срок депозита, дни")]
        public int DepositDays
        {
            get { return depositDays; }
            set
            {
                // An OutgoDate earlier than IncomeDate gives a negative term here, and the
                // DepositDays rule reports it.
                if (value == depositDays)
                    return;

                depositDays = value;

                onPropertyChanged("DepositDays");
                updateOutgoDate();
            }
        }

        [Export(ColumnNo = 6, XmlAttributeName = "CURR")]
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

        [Export(ColumnNo = 7, XmlAttributeName = "MIN_RATE")]
        [DisplayName("Минимальная ставка, %")]
        public double MinRate
        {
            get { return minRate; }
            set
            {
                minRate = value;
                onPropertyChanged("MinRate");
            }
        }

        [Export(ColumnNo = 8, XmlAttributeName = "MAX_VALUE")]
        [DisplayName("Максимальный объем размещаемых средств")]
        public double MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                onPropertyChanged("MaxValue");
            }
        }

        [Export(ColumnNo = 9, XmlAttributeName = "FORM")]
        [DisplayName("Форма аукциона")]
        public AuctionForm AuctionForm
        {
            get { return auctionForm; }
            set
            {
                auctionForm = value;
                onPropertyChanged("AuctionForm");
            }
        }

        [Export(ColumnNo = 10, XmlAttributeName = "CONDITION")]
        [DisplayName("Условия депозита")]
        public DepositType DepositType
        {
            get { return depositType; }
            set
            {
                depositType = value;
                onPropertyChanged("DepositType");
            }
        }

        [Export(ColumnNo = 11, XmlAttributeName = "MAX_NUMBER")]
        [DisplayName("Максимальное количество заявок от одного Участника")]
        public int MaxOrdersCount
        {
            get { return maxOrdersCount; }
            set
            {
                maxOrdersCount = value;
                onPropertyChanged("MaxOrdersCount");
            }
        }

        [Export(ColumnNo = 12, XmlAttributeName = "MIN_VALUE")]
        [DisplayName("Минимальный объем заявки Участника")]
        public double MinOrderVolume
        {
            get { return minOrderVolume; }
            set
            {
                minOrderVolume = value;
                onPropertyChanged("MinOrderVolume");
            }
        }

        [Export(ColumnNo = 13, Format = "HH:mm", XmlFormat = "HH:mm:ss", XmlAttributeName = "START_TIME_1")]
        [DisplayName("Время начала сбора заявок")]
        public DateTime TimeOrdersStart
        {
            get { return timeOrdersStart; }
            set
            {
                timeOrdersStart = value;
                docAuct.UpdateErrors();
                onPropertyChanged("TimeOrdersStart");
            }
        }

        /// <summary>
        /// Plain values with no Export attribute and no change notification.
        /// </summary>
        public TimeSpan Interval1 { get; set; }
        public TimeSpan Interval2 { get; set; }

        [Export(ColumnNo = 14, Format = "HH:mm", XmlFormat = "HH:mm:ss", XmlAttributeName = "END_TIME_1")]
        [DisplayName("Время завершения сбора заявок")]
        public DateTime TimeOrdersEnd
        {
            get { return timeOrdersEnd; }
            set
            {
                timeOrdersEnd = value;
                docAuct.UpdateErrors();
                onPropertyChanged("TimeOrdersEnd");
            }
        }

        [Export(ColumnNo = 15, Format = "HH:mm", XmlFormat = "HH:mm:ss", XmlAttributeName = "MIDDLE_TIME_1")]
        [DisplayName("Время завершения приема заявок в предварительном режиме")]
        public DateTime TimePrevOrdersEnd
        {
            get
            {
                // For a closed-form auction the getter reports DateTime.MinValue but keeps the
                // stored time, so switching the form back shows the earlier value again.
                switch (this.AuctionForm)
                {
                    case AuctionForm.Closed:
                        return DateTime.MinValue;

                    default:
                        return timePrevOrdersEnd;
                }
            }
            set
            {
                timePrevOrdersEnd = value;
                onPropertyChanged("TimePrevOrdersEnd");
            }
        }

        [Export(ColumnNo = 16, Format = "HH:mm", XmlFormat = "HH:mm:ss", XmlAttributeName = "END_TIME_2")]
        [DisplayName("Время завершения периода формирования сводного реестра заявок")]
        public DateTime TimeRegistryEnd
        {
            get { return timeRegistryEnd; }
            set
            {
                timeRegistryEnd = value;
                onPropertyChanged("TimeRegistryEnd");
            }
        }

        [Export(ColumnNo = 17, Format = "HH:mm", XmlFormat = "HH:mm:ss", XmlAttributeName = "END_TIME_3")]
        [DisplayName("Время завершения периода ввода ставки отсечения")]
        public DateTime TimeAuctionEnd
        {
            get { return timeAuctionEnd; }
            set
            {
                timeAuctionEnd = value;
                onPropertyChanged("TimeAuctionEnd");
            }
        }

        [Export(ColumnNo = 18, CsvIgnore = true, XmlAttributeName = "ADD_CONDITION")]
        [DisplayName("Дополнительные условия")]
        public string AddCondition
        {
            get { return addCondition; }
            set
            {
                addCondition = value;
                onPropertyChanged("AddCondition");
            }
        }

        [Export(ColumnNo = 19, CsvIgnore = true, XmlAttributeName = "AGREEMENT_TYPE")]
        [DisplayName("Основание Договора")]
        public string AgreementType
        {
            get { return agreementType; }
            set
            {
                agreementType = value;
                onPropertyChanged("AgreementType");
            }
        }

        /// <summary>
        /// The indexer and GetPropertyError both go through getErrorText, so the two error channels
        /// share one rule set.
        /// </summary>
        public override string this[string columnName] => getErrorText(columnName);

        /// <summary>
        /// Only TimePrevOrdersEnd on a closed-form auction is marked handled, with empty text; for
        /// every other property or form, handled is false.
        /// </summary>
        public string GetExportString(string propName, out bool handled)
        {
            handled = propName == "TimePrevOrdersEnd" && this.AuctionForm == AuctionForm.Closed;
            return "";
        }

        /// <summary>
        /// Returns the first failing rule's message for the named column, or an empty string when
        /// the column passes or has no rule. Time checks compare only TimeOfDay, so date parts are
        /// ignored. A passing schedule runs: start at or after 09:00, an optional preliminary end,
        /// the orders end, the registry end and the auction end, each strictly later than the one
        /// before, e.g. 10:00, 10:30, 11:00, 11:15, 11:30.
        /// </summary>
        private string getErrorText(string columnName)
        {
            switch (columnName)
            {
                case "AuctionId":
                    if (AuctionId <= 0)
                        return "Номер аукциона должен быть больше нуля";
                    break;
                case "SecId":
                    if (string.IsNullOrEmpty(SecId))
                        return "Не заполнен код инструмента";
                    break;
                // Dates must run document date, then auction date, then income date, then outgo
                // date, with equal values allowed; each column is checked only against its
                // neighbour, including any time part.
                case "AuctionDate":
                    if (AuctionDate < Owner.DocDate)
                        return "Дата аукциона должна быть больше или равна дате документа";
                    break;
                case "IncomeDate":
                    if (IncomeDate < AuctionDate)
                        return "Дата размещения должна быть больше или равна дате аукциона";
                    break;
                case "OutgoDate":
                    if (OutgoDate < IncomeDate)
                        return "Дата вывода средств должна быть больше или равна дате размещения";
                    break;
                case "DepositDays":
                    if (DepositDays <= 0)
                        return "Срок депозита должен больше 0";
                    break;
                case "CurrencyId":
                    if (string.IsNullOrEmpty(CurrencyId))
                        return "Валюта депозита должна быть заполнена";

                    // The currency must equal the code's captured group, ignoring case:
                    // "ABC_DEP_usd" with "USD" passes. A SecId the pattern does not match fails
                    // whatever CurrencyId holds, and with an empty SecId only the presence of
                    // CurrencyId is checked.
                    if (!string.IsNullOrEmpty(SecId))
                    {
                        var m = secRegEx.Match(SecId);

                        if (!m.Success || string.Compare(m.Groups[1].Value, CurrencyId, StringComparison.OrdinalIgnoreCase) != 0)
                            return "Валюта депозита не соответствует инструменту";
                    }
                    break;
                case "MinRate":
                    // Only negative rates get a message here; a zero rate becomes a warning in
                    // GetPropertyError instead.
                    if (MinRate < 0)
                        return "Ставка должна быть больше нуля";
                    break;
                case "MaxValue":
                    // Values below 3e-05 fail as not positive. The MaxValue/MinOrderVolume
                    // conflict is reported under both columns, so both cells show it.
                    if (MaxValue < 3e-05)
                        return "Максимальный объем должен быть больше нуля";

                    if (MaxValue < MinOrderVolume)
                        return "Максимальный объем размещаемых средств не может быть меньше минимального объема заявки";
                    break;
                case "MaxOrdersCount":
                    if (MaxOrdersCount <= 0)
                        return "Максимальное кол-во заявок должно быть больше нуля";
                    break;
                case "MinOrderVolume":
                    if (MinOrderVolume < 3e-05)
                        return "Минимальный объем заявки должен быть больше нуля";

                    if (MinOrderVolume > MaxValue)
                        return "Минимальный объем заявки не может превышать максимальный объем размещаемых средств";
                    break;
                case "TimeOrdersStart":
                    // Midnight is tested first, so an unset start gets the "must be given" message
                    // rather than the 09:00 one.
                    if (TimeOrdersStart.TimeOfDay == zeroTS)
                        return "Время начала сбора заявок должно быть указано";

                    if (TimeOrdersStart.TimeOfDay < NineAmTS)
                        return "Время начала сбора заявок не может быть меньше 09:00";
                    break;
                case "TimeOrdersEnd":
                    if (TimeOrdersEnd.TimeOfDay == zeroTS )
                        return "Время завершения сбора заявок должно быть указано";

                    if (TimeOrdersEnd.TimeOfDay != zeroTS &&
                        TimeOrdersEnd.TimeOfDay <= TimeOrdersStart.TimeOfDay)
                        return "Время окончания сбора заявок должно быть больше времени начала сбора";
                    break;
                case "TimePrevOrdersEnd":
                    switch (this.AuctionForm)
                    {
                        case AuctionForm.Closed:
                            if (TimePrevOrdersEnd.TimeOfDay != zeroTS)
                                return "Время завершения приема заявок в предварительном режиме не должно быть указано для закрытой формы";
                            break;
                        default:

                            // Here 00:00 means the optional preliminary end is absent, and it
                            // passes. Any other time must lie strictly between the start and end
                            // of order collection, e.g. 10:30 within 10:00–11:00, while 11:00
                            // fails.
                            if (TimePrevOrdersEnd.TimeOfDay != zeroTS &&
                                (TimePrevOrdersEnd.TimeOfDay <= TimeOrdersStart.TimeOfDay ||
                                TimePrevOrdersEnd.TimeOfDay >= TimeOrdersEnd.TimeOfDay))
                                return "Время завершения приема заявок в предварительном режиме должно быть меньше времени окончания сбора";
                            break;
                    }

                    break;
                case "TimeRegistryEnd":
                    if (TimeRegistryEnd.TimeOfDay == zeroTS)
                        return "Время завершения периода формирования сводного реестра заявок должно быть указано";

                    // Must be strictly later than TimeOrdersEnd; equal times fail, and the same
                    // holds for TimeAuctionEnd against TimeRegistryEnd below.
                    if (TimeRegistryEnd.TimeOfDay <= TimeOrdersEnd.TimeOfDay)
                        return "Время завершения периода формирования сводного реестра заявок должно быть больше времени завершения сбора заявок";
                    break;
                case "TimeAuctionEnd":
                    if (TimeAuctionEnd.TimeOfDay == zeroTS)
                        return
                            "Время завершения периода ввода ставки отсечения или признания аукциона несостоявшимся должно быть указано";

                    if (TimeAuctionEnd.TimeOfDay <= TimeRegistryEnd.TimeOfDay)
                        return
                            "Время завершения периода ввода ставки отсечения должно быть больше времени завершения периода формирования сводного реестра заявок";
                    break;
            }

            return "";
        }

        /// <summary>
        /// Takes the text from getErrorText and, for MinRate, also sets the severity: a negative
        /// rate is Critical, and a rate from 0 up to but not including 3.4e-06 gives a Warning that
        /// the minimum rate is not set. For other columns, this method does not set ErrorType.
        /// </summary>
        public void GetPropertyError(string propertyName, ErrorInfo info)
        {
            info.ErrorText = getErrorText(propertyName);

            if (propertyName == "MinRate")
            {
                if (MinRate < 0)
                {
                    info.ErrorType = ErrorType.Critical;
                    info.ErrorText = "Ставка должна быть больше нуля";
                }
                else if (MinRate < 3.4e-06)
                {
                    info.ErrorType = ErrorType.Warning;
                    info.ErrorText = "Значение минимальной ставки на аукцион не установлено";
                }
            }
        }

        /// <summary>
        /// Left empty, so no DevExpress error is raised for the row as a whole.
        /// </summary>
        public void GetError(ErrorInfo info) { }
    }
}
