/*
 * Holds one document error: its severity, also as an integer, its message, and the item, property
 * and tag it refers to.
 */
using System.Reflection;

namespace MDeposDoc.Documents
{
    public class DocumentError
    {
        public DocumentErrorType ErrorType { get; set; }
        public int ErrorTypeInt => (int)ErrorType;

        public string Message { get; set; }

        public DocumentItem DocumentItem { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        public string Tag { get; set; }
    }
}
