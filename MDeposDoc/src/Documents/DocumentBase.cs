/*
 * Generic document that keeps its rows in a typed binding list and rechecks errors whenever that
 * list changes. Error checking runs the base checks first, then clears the "ITEMS" group and adds
 * one error for each failing property of each row. While the document is loading, row checks are
 * skipped.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting.Native;

namespace MDeposDoc.Documents
{
    public class DocumentBase<T> : DocumentBase
        where T : DocumentItem 
    {
        [Export(ColumnNo = 99)]
        public BindingList<T> Items { get; }

        public DocumentBase() : base()
        {
            this.Items = new BindingList<T>();
            // Subclasses override Items_AddingNew to build and prefill new rows; the base handler
            // leaves the row to the list's default creation.
            this.Items.AddingNew += Items_AddingNew;
            // Any add, remove or item change reruns the whole error check.
            this.Items.ListChanged += (sender, args) => { this.UpdateErrors(); };
        }


        public override IBindingList BaseItems => this.Items;

        protected virtual void Items_AddingNew(object sender, AddingNewEventArgs e)
        {
        }

        protected override void intUpdateErrors()
        {
            base.intUpdateErrors();
            if (this.Loading)
                return;
            // Every public property of T is checked, not only exported ones.
            var props = typeof(T ).GetProperties( ).ToList( );
            // Errors are rebuilt from scratch so that fixed rows lose their old errors.
            ClearErrors( "ITEMS" );
            this.Items.ForEach(item =>
            {
                props.ForEach(z =>
                {
                    var error = this.getPropError(item, z, "ITEMS");
                    if (error != null)
                        this.DocumentErrors.Add( error );
                });
            });
        }
    }
}
