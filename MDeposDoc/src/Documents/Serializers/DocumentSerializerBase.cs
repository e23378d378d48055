/*
 * LoadDocument is virtual; this base version ignores the file name and the error callback and
 * returns null.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MDeposDoc.Documents.Serializers
{
    public class DocumentSerializerBase
    {
        public virtual DocumentBase LoadDocument( String fileName, Action<String> validationError )
        {
            return null;
        }
    }
}
