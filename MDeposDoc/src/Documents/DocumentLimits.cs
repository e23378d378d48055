/*
 * Limits document whose rows share four header values: auction, limit date, security and currency.
 * The header is filled from the first row after load, or from the document date when there are no
 * rows. Error checking drops row errors on those four properties, checks the header under "DOC"
 * instead, then flags rows that repeat the same security, firm and currency. Editing the header
 * reruns the check.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace MDeposDoc.Documents
{
    [Document(Name = "Лимиты участников")]
    public class DocumentLimits : DocumentBase<LimitsItem>
    {
        public override int DocId { get; set; } = 1;

        public DocumentLimits() : base()
        {
            // The header starts at today's date until AfterLoad replaces it.
            this.LimitsHeader = new LimitsRootLevel(this) { LimitDate = DateTime.Today };
            this.LimitsHeader.PropertyChanged += (sender, args) => { this.UpdateErrors(); };
        }

        protected override void Items_AddingNew(object sender, AddingNewEventArgs e)
        {
            var newItem = new LimitsItem(this);
            e.NewObject = newItem;
            // New rows take the header's values, which the header then keeps on every row.
            newItem.LimitDate = this.LimitsHeader.LimitDate;
            newItem.AuctionId = this.LimitsHeader.AuctionId;
            newItem.SecId = this.LimitsHeader.SecId;
            newItem.CurrencyId = this.LimitsHeader.CurrencyId;
        }


        public LimitsRootLevel LimitsHeader { get; set; }


        public override void AfterLoad( )
        {
            if (this.Items.Count > 0)
            {
                // Only the first row is read, so the rows are taken to agree on these values.
                this.LimitsHeader.AuctionId = this.Items.First( ).AuctionId;
                this.LimitsHeader.LimitDate = this.Items.First( ).LimitDate;
                this.LimitsHeader.SecId = this.Items.First( ).SecId;
                this.LimitsHeader.CurrencyId = this.Items.First( ).CurrencyId;
            }
            else
                this.LimitsHeader.LimitDate = this.DocDate;
        }

       
        protected override void intUpdateErrors()
        {
            base.intUpdateErrors();

            // Очищаем ошибки, которые уже учтены в ведущей строке
            this.DocumentErrors.Where(z => z?.PropertyInfo?.Name == "AuctionId" || z?.PropertyInfo?.Name == "LimitDate" ||
                                    z?.PropertyInfo?.Name == "SecId" || z?.PropertyInfo?.Name == "CurrencyId").Distinct().ToList()
                    .ForEach(z =>
                    {
                        this.DocumentErrors.Remove(z );
                    });




            this.LimitsHeader.GetType().GetProperties().ToList().ForEach(prop =>
            {
                var error = this.getPropError(this.LimitsHeader, prop, "DOC");
                if (error != null)
                    this.DocumentErrors.Add(error);
            });



            // Runs last, after the base check has rebuilt the error list.
            this.updateDuplicateError();
        }




        /// <summary>
        /// Проверка на наличие дубликатов
        /// </summary>
        void updateDuplicateError()
        {
            // During loading the DuplicateError flags keep their old values, because the early
            // return comes before the reset.
            if (this.Loading)
                return;

            var added = new HashSet<DocumentItem>();

            // Flags are reset first so that a row that is no longer a duplicate loses its mark.
            this.Items.ToList().ForEach(z => z.DuplicateError = false);
            this.Items.ToList().ForEach(item1=>
            {
                if (added.Contains(item1))
                    return;

                this.Items.ToList().ForEach(item2 =>
                {
                    if (item1==item2)
                        return;
                    // Each row is compared with every other row. For example, rows A, B and C
                    // where only A and B match: A is flagged when it is item1, B is flagged on its
                    // own pass, and C stays clear. This adds two errors, one for each row.
                    if (item1.SecId==item2.SecId && item1.FirmId==item2.FirmId && item1.CurrencyId==item2.CurrencyId)
                    {
                        item1.DuplicateError = true;
                        // The set ensures a row matching several others gets only one error.
                        if (!added.Contains(item1))
                        {
                            this.AddError(DocumentErrorType.Error, "Дубликат записи о лимите для одного участника по одной валюте", "ITEMS", item1);
                            added.Add(item1);
                        }
                    }
                });
            });

        }
    }
}
