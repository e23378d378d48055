/*
 * Holds the auction rows of a document with DocId 10, numbers and dates each new row, and adds a
 * cross-row check that flags rows with the same instrument whose order-collection windows overlap.
 * That check runs after the base error update and is skipped while loading.
 */
using System.ComponentModel;
using System.Linq;

namespace MDeposDoc.Documents
{
    [Document(Name = "Параметры аукциона")]
    public class DocumentAuctionParams : DocumentBase<AuctionItem>
    {
        public override int DocId { get; set; } = 10;

        /// <summary>
        /// Never added to Items; it is only the fallback in the new-number query, and its AuctionId
        /// stays 0, so the first row gets 1.
        /// </summary>
        private readonly AuctionItem defItem;

        public DocumentAuctionParams()
        {
            defItem = new AuctionItem(this);
        }

        protected override void Items_AddingNew(object sender, AddingNewEventArgs e)
        {
            var item = new AuctionItem(this);
            e.NewObject = item;

            // Numbering continues from the highest existing number, e.g. rows 3 and 7 give 8.
            // Setting the dates to DocDate leaves DepositDays at 0, which the row rule reports
            // until a term is entered.
            item.AuctionId = Items.DefaultIfEmpty(defItem).Max(z => z.AuctionId) + 1;
            item.AuctionDate = DocDate;
            item.IncomeDate = DocDate;
            item.OutgoDate = DocDate;
        }

        protected override void intUpdateErrors()
        {
            base.intUpdateErrors();
            updateDuplicateError();
        }

        /// <summary>
        /// Clears every flag, then compares each pair of rows using full DateTime values. Windows
        /// clash when an end lies strictly inside the other window or both ends match, e.g.
        /// 10:00–11:00 clashes with 10:30–11:30 but not with 11:00–12:00. The added set gives each
        /// clashing row one error.
        /// </summary>
        private void updateDuplicateError()
        {
            if (Loading)
                return;

            var added = new System.Collections.Generic.HashSet<DocumentItem>();

            Items.ToList().ForEach(z => z.DuplicateError = false);

            Items.ToList().ForEach(item1 =>
            {
                if (added.Contains(item1))
                    return;

                Items.ToList().ForEach(item2 =>
                {
                    if (item1 == item2)
                        return;

                    if (item1.SecId == item2.SecId)
                    {
                        if ((item1.TimeOrdersStart > item2.TimeOrdersStart && item1.TimeOrdersStart < item2.TimeOrdersEnd) ||
                            (item1.TimeOrdersEnd > item2.TimeOrdersStart && item1.TimeOrdersEnd < item2.TimeOrdersEnd) ||
                            (item2.TimeOrdersStart > item1.TimeOrdersStart && item2.TimeOrdersStart < item1.TimeOrdersEnd) ||
                            (item2.TimeOrdersEnd > item1.TimeOrdersStart && item2.TimeOrdersEnd < item1.TimeOrdersEnd)||
                            (item1.TimeOrdersStart == item2.TimeOrdersStart && item1.TimeOrdersEnd == item2.TimeOrdersEnd)
                            )
                        {
                            item1.DuplicateError = true;

                            if (!added.Contains(item1))
                            {
                                AddError(DocumentErrorType.Error, "Времена проведения аукционов по одному инструменту пересекаются", "ITEMS", item1);
                                added.Add(item1);
                            }
                        }
                    }

                });
            });
        }
    }
}
