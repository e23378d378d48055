/*
 * Attributes and helpers that steer export: per-property column, text and XML formats and ignore
 * flags; per-enum-field export codes; and an extension that reads those codes.
 */
using System;
using System.ComponentModel;
using MDeposDoc.Annotations;
using MDeposDoc.Documents.Validators;

namespace MDeposDoc.Documents
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ExportAttribute : Attribute
    {
        /// <summary>
        /// Column position in export; DocumentBase puts Items at 99.
        /// </summary>
        public int ColumnNo { get; set; }
        public string Format { get; set; }      // Пример для дат - yyyyMMdd
        public string XmlFormat { get; set; }   // Пример для дат - yyyy-MM-dd
        public string XmlAttributeName { get; set; }

        public bool IsTabGroup { get; set; }
        // Любое свойство или поле, для которого проставлен атрибут игнорируется при сериализации в XML
        public bool XmlIgnore { get; set; }
        public bool CsvIgnore { get; set; }
    }

    [AttributeUsage( AttributeTargets.Field )]
    public class ExportValueAttribute: Attribute
    {
        public string Value { get; set; }
    }


    public enum AuctionForm
    {
        [Description( "Открытая" ), ExportValue( Value = "O" )]
        Opened,
        [Description( "Закрытая" ), ExportValue( Value = "Z" )]
        Closed
    }

    public enum DepositType
    {
        [Description( "Срочный" ), ExportValue( Value = "S" )]
        Urgent,
        [Description( "Особый" ), ExportValue( Value = "O" )]
        Special
    }

    public enum DocumentErrorType
    {
        Error,
        Warning
    }

    public interface IDocumentSerialize
    {
        string GetExportString( string propName, out bool handled );
    }

    public static class EnumExt
    {
        public static String GetExportValue(this Enum value)
        {
            // Reflection finds the enum field named by the value so that its attribute can be
            // read.
            var field = value.GetType().GetField(value.ToString());
            var attr = System.Attribute.GetCustomAttribute(field, typeof(ExportValueAttribute));

            // Without an ExportValue attribute the enum member name is exported. For example,
            // DepositType.Special gives "O", and a member without the attribute gives its own
            // name.
            if (attr is ExportValueAttribute)
                return ((ExportValueAttribute) attr).Value;
            else
                return value.ToString( );
        }
    }
}
