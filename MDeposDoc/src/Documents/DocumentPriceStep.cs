/*
 * Price step document whose new rows take the document date as their delta date. Its document id
 * is 11.
 */
using System.ComponentModel;

namespace MDeposDoc.Documents
{
    [Document(Name = "Шаг цены")]
    public class DocumentPriceStep : DocumentBase<PriceStepItem>
    {
        protected override void Items_AddingNew(object sender, AddingNewEventArgs e)
        {
            var newItem = new PriceStepItem(this);
            e.NewObject = newItem;
            newItem.DeltaDate = this.DocDate;
        }

   
        public override int DocId { get; set; } = 11;
    }
}
