/*
 * Base for items owned by a document, with empty validation by default and property-change events
 * that are held back while the owning document is loading.
 */
using System.ComponentModel;
using MDeposDoc.Annotations;

namespace MDeposDoc.Documents
{
    public class DocumentItem : IDataErrorInfo, INotifyPropertyChanged
    {
        public DocumentBase Owner;

        public DocumentItem(DocumentBase owner)
        {
            this.Owner = owner;
        }


        public virtual string Error { get; } = "";

        /// <summary>
        /// An empty string means no error for any column, unless a subclass overrides this.
        /// </summary>
        public virtual string this[string columnName]
        {
            get { return ""; }
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void onPropertyChanged(string propertyName)
        {
            // Owner must not be null here, since Loading is read on every change.
            if (!Owner.Loading)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
