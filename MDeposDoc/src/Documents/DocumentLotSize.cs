/*
 * Document with DocId 12 whose new rows are LotSizeItem instances dated to the document date.
 */
using System.ComponentModel;

namespace MDeposDoc.Documents
{
    [Document(Name = "Размер лота")]
    public class DocumentLotSize : DocumentBase<LotSizeItem>
    {
        protected override void Items_AddingNew(object sender, AddingNewEventArgs e)
        {
            var item = new LotSizeItem(this);
            e.NewObject = item;
            item.LotDate = DocDate;
        }
        public override int DocId { get; set; } = 12;
    }
}
