/*
 * Lets a document be edited, checked and stored either as tab-separated code page 1251 text or as
 * XML, with the columns of both formats taken from the [Export] properties. Properties with
 * ColumnNo below 99 form the header: the first text line, or the attributes of DOCUMENT. The item
 * class's properties form each further line or RECORD. Load sets Loading so that header setters
 * skip their checks, parses and validates each field through setField, then runs AfterLoad,
 * UpdateErrors and the XSD check in that order. GetFileType reads DOCTYPE back so the right
 * document type can be created before Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DevExpress.XtraEditors.DXErrorProvider;
using MDeposDoc.Annotations;
using MDeposDoc.Documents.Validators;

namespace MDeposDoc.Documents
{
    /// <summary>
    /// Gives a document type the name shown in the New menu and the recent tabs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DocumentAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A field of a loaded file that does not parse or that a validator rejects; CharStart is the
    /// field's offset in DocLine, LineNo and ColNo are 1-based.
    /// </summary>
    public class DocumentLoadException : Exception
    {
        /// <summary>
        /// fieldStr is the raw text of the failing field; for XML it is the whole NAME="value"
        /// attribute text, or empty when that text is not found at CharStart.
        /// </summary>
        public DocumentLoadException(string message, string docLine, int lineNo, int colNo, int charStart, string fieldStr) : base(message)
        {
            DocLine = docLine;
            LineNo = lineNo;
            ColNo = colNo;
            CharStart = charStart;
            FieldStr = fieldStr;
        }

        public string DocLine { get; }
        public int LineNo { get; }
        public int ColNo { get; }
        public int CharStart { get; }
        public string FieldStr { get; }
    }

    /// <summary>
    /// Header, rules, file naming and the text and XML files shared by all documents.
    /// </summary>
    public abstract class DocumentBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Numbers in files and printed amounts use this culture, whatever the machine's settings.
        /// </summary>
        public static CultureInfo CultureInfo { get; } = CultureInfo.GetCultureInfo("ru-RU");

        /// <summary>
        /// Save and loadText write and read text files with this code page, and GetFileType reads
        /// every file with it before it knows the format.
        /// </summary>
        private static readonly Encoding textEncoding = Encoding.GetEncoding(1251);

        /// <summary>
        /// Starts at today, so a new document's GenFileName and NewFileNum use today's date until
        /// it is changed.
        /// </summary>
        private DateTime docDate = DateTime.Today;
        private int fileNum;
        private string userId;
        private string remarks;
        private string caption;
        private string fileName;

        [Export(ColumnNo = 0, Format = "dd.MM.yyyy", XmlFormat = "yyyy-MM-dd", XmlAttributeName = "DOCDATE")]
        [DisplayName("Дата формирования файла")]
        public DateTime DocDate
        {
            get { return docDate; }
            set
            {
                docDate = value;
                // Header setters both notify and rerun the header checks, so DocumentErrors
                // follows each edit; during Load the check is skipped because Loading is set.
                onHeaderChanged(nameof(DocDate));
            }
        }

        [Export(ColumnNo = 1, XmlAttributeName = "FILENUM")]
        [DisplayName("Номер файла в течение дня")]
        public int FileNum
        {
            get { return fileNum; }
            set
            {
                fileNum = value;
                onHeaderChanged(nameof(FileNum));
            }
        }

        [Export(ColumnNo = 2, XmlAttributeName = "USERID")]
        [DisplayName("Идентификатор отправителя")]
        public string UserId
        {
            get { return userId; }
            set
            {
                userId = value;
                onHeaderChanged(nameof(UserId));
            }
        }

        /// <summary>
        /// The two-digit type code; GetFileType reads it back to tell the type of a file.
        /// </summary>
        [Export(ColumnNo = 3, XmlAttributeName = "DOCTYPE")]
        [DisplayName("Тип документа")]
        public string DocType => DocId.ToString("00");

        [Export(ColumnNo = 4, XmlAttributeName = "REMARKS")]
        [DisplayName("Примечания")]
        public string Remarks
        {
            get { return remarks; }
            set
            {
                remarks = value;
                onHeaderChanged(nameof(Remarks));
            }
        }

        /// <summary>
        /// Only raises PropertyChanged; unlike the header fields it runs no checks.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                onPropertyChanged(nameof(Caption));
            }
        }

        /// <summary>
        /// Setting the file name also sets the caption, so a loaded or saved document shows its
        /// file in the window title.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                onPropertyChanged(nameof(FileName));
                Caption = Path.GetFileNameWithoutExtension(value);
            }
        }

        /// <summary>
        /// DocType formats this with two digits, so 5 becomes "05"; GetFileType matches the parsed
        /// DOCTYPE against DocumentFactory items by this value.
        /// </summary>
        public virtual int DocId { get; set; }

        /// <summary>
        /// True while Load fills the document; no rules are checked then.
        /// </summary>
        public bool Loading { get; private set; }

        /// <summary>
        /// The item list; itemType takes its first generic argument, and Load creates items with
        /// the document as the only constructor argument, so the item class needs such a
        /// constructor.
        /// </summary>
        public abstract IBindingList BaseItems { get; }

        /// <summary>
        /// Holds header errors tagged "DOC" together with errors added by AddError under other
        /// tags; ClearErrors removes one tag at a time.
        /// </summary>
        public BindingList<DocumentError> DocumentErrors { get; } = new BindingList<DocumentError>();

        /// <summary>
        /// Raised around every rebuild; the end event is raised in a finally block, so it still
        /// pairs with the begin event when the rebuild throws.
        /// </summary>
        public event EventHandler OnUpdatingErrorsBegin;
        public event EventHandler OnUpdatingErrorsEnd;
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void onHeaderChanged(string propertyName)
        {
            onPropertyChanged(propertyName);
            UpdateErrors();
        }

        #region Errors

        /// <summary>
        /// No error for the object as a whole; errors are reported per property through the
        /// indexer.
        /// </summary>
        public string Error => "";

        /// <summary>
        /// Only FileNum and UserId have rules here. Any other name gives "", which getPropError
        /// treats as no error before trying the property's validators.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "FileNum":
                        if (FileNum <= 0)
                            return "Номер файла должен быть больше нуля";
                        break;
                    case "UserId":
                        if (string.IsNullOrEmpty(UserId))
                            return "Не заполнен идентификатор отправителя";
                        break;
                }
                return "";
            }
        }

        /// <summary>
        /// Rebuilds DocumentErrors between OnUpdatingErrorsBegin and OnUpdatingErrorsEnd.
        /// </summary>
        public void UpdateErrors()
        {
            // While Load fills fields the state is only partly set, so checks wait; Load calls
            // UpdateErrors itself once Loading is false.
            if (Loading)
                return;
            OnUpdatingErrorsBegin?.Invoke(this, EventArgs.Empty);
            try
            {
                intUpdateErrors();
            }
            finally
            {
                OnUpdatingErrorsEnd?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Derived documents can override this to add item checks; the base part replaces only the
        /// "DOC" errors, checking every header property, the read-only DocType included.
        /// </summary>
        protected virtual void intUpdateErrors()
        {
            ClearErrors("DOC");
            headerProps(GetType()).ForEach(z =>
            {
                var error = getPropError(this, z.Key, "DOC");
                if (error != null)
                    DocumentErrors.Add(error);
            });
        }

        public void ClearErrors(string tag)
        {
            // ToList copies the matches first, because removing from the BindingList while
            // enumerating it would throw.
            DocumentErrors.Where(z => z.Tag == tag).ToList().ForEach(z => DocumentErrors.Remove(z));
        }

        public void AddError(DocumentErrorType type, string message, string tag, DocumentItem item, PropertyInfo property = null)
        {
            DocumentErrors.Add(new DocumentError { ErrorType = type, Message = message, Tag = tag, DocumentItem = item, PropertyInfo = property });
        }

        /// <summary>
        /// The error of one property of obj, or null: the IDXDataErrorInfo text and type when obj
        /// has it, else the IDataErrorInfo text, else the message of a PropertyValidator that
        /// rejects the value.
        /// </summary>
        protected DocumentError getPropError(object obj, PropertyInfo pi, string tag)
        {
            // IDXDataErrorInfo is tried first, because only it can mark a warning. DocumentBase
            // itself goes through its IDataErrorInfo indexer unless a derived type implements
            // IDXDataErrorInfo.
            var type = DocumentErrorType.Error;
            var text = "";
            if (obj is IDXDataErrorInfo dx)
            {
                var info = new ErrorInfo();
                dx.GetPropertyError(pi.Name, info);
                text = info.ErrorText;
                if (info.ErrorType == ErrorType.Warning)
                    type = DocumentErrorType.Warning;
            }
            else if (obj is IDataErrorInfo de)
                text = de[pi.Name];

            if (string.IsNullOrEmpty(text))
            {
                // Validators reject a value by throwing, and only the first rejection's message is
                // kept; they run only when the interface gave no text.
                foreach (var v in pi.GetCustomAttributes<PropertyValidatorAttribute>(true))
                {
                    try
                    {
                        v.Validate(pi, pi.GetValue(obj));
                    }
                    catch (Exception e)
                    {
                        text = e.Message;
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(text))
                return null;
            // DocumentItem stays null when obj is the document itself.
            return new DocumentError { ErrorType = type, Message = text, Tag = tag, DocumentItem = obj as DocumentItem, PropertyInfo = pi };
        }

        #endregion

        #region File names

        /// <summary>
        /// One above the highest number among the default folder's files of the same sender, type
        /// and date, else 1.
        /// </summary>
        public int NewFileNum
        {
            // Example: with UserId "AB", DocType "01" and files AB01_3_<date>.txt and
            // ab01_7_<date>.xml for the same date, the result is 8. Case is ignored and any
            // extension counts.
            get
            {
                var path = MainForm.Vocs.FilesPath;
                // A missing folder gives 1 without reading anything.
                if (!Directory.Exists(path))
                    return 1;
                // Escaping keeps characters in UserId from acting as regex syntax; the pattern is
                // the one GenFileName writes.
                var rex = new Regex($@"^{Regex.Escape(UserId + DocType)}_(\d+)_{DocDate.ToString("yyMMdd", CultureInfo)}\.", RegexOptions.IgnoreCase);
                return Directory.GetFiles(path)
                    .Select(z => rex.Match(Path.GetFileName(z)))
                    .Where(z => z.Success)
                    .Select(z => int.Parse(z.Groups[1].Value))
                    .DefaultIfEmpty(0)
                    .Max() + 1;
            }
        }

        /// <summary>
        /// Builds the name with UserId, DocType, FileNum and the date as yyMMdd in ru-RU, always
        /// with the .txt extension.
        /// </summary>
        public string GenFileName()
        {
            return Path.Combine(MainForm.Vocs.FilesPath, $"{UserId}{DocType}_{FileNum}_{DocDate.ToString("yyMMdd", CultureInfo)}.txt");
        }

        #endregion

        #region Files

        /// <summary>
        /// Called by Load after all fields are read and Loading is reset, but before UpdateErrors,
        /// so derived state it builds is seen by the checks.
        /// </summary>
        public virtual void AfterLoad()
        {
        }

        private Type itemType => BaseItems.GetType().GetGenericArguments()[0];

        /// <summary>
        /// [Export] properties of a type in ColumnNo order.
        /// </summary>
        private static List<KeyValuePair<PropertyInfo, ExportAttribute>> exportProps(Type type)
        {
            // OrderBy is stable, so properties with equal ColumnNo keep their reflection order.
            return type.GetProperties()
                .Select(z => new KeyValuePair<PropertyInfo, ExportAttribute>(z, z.GetCustomAttribute<ExportAttribute>(true)))
                .Where(z => z.Value != null)
                .OrderBy(z => z.Value.ColumnNo)
                .ToList();
        }

        private static List<KeyValuePair<PropertyInfo, ExportAttribute>> headerProps(Type type)
        {
            // ColumnNo 99 and above are left out of the header, so derived types can add header
            // columns only below 99.
            return exportProps(type).Where(z => z.Value.ColumnNo < 99).ToList();
        }

        private static string exportString(object obj, PropertyInfo pi, ExportAttribute ex, bool xml)
        {
            // An IDocumentSerialize object can supply its own text for a property; when handled is
            // false the normal formatting follows.
            if (obj is IDocumentSerialize ds)
            {
                var s = ds.GetExportString(pi.Name, out var handled);
                if (handled)
                    return s;
            }
            var value = pi.GetValue(obj);
            // Text files use ru-RU and XML uses the invariant culture, so 1234.5 is written
            // "1234,5" in text and "1234.5" in XML.
            var culture = xml ? CultureInfo.InvariantCulture : CultureInfo;
            var format = xml ? ex.XmlFormat : ex.Format;
            if (value is Enum e)
                return e.GetExportValue();
            // Format applies only to IFormattable values, for example DocDate as dd.MM.yyyy in
            // text and yyyy-MM-dd in XML; a null value gives an empty field, which setField later
            // skips.
            if (value is IFormattable f && format != null)
                return f.ToString(format, culture);
            return Convert.ToString(value, culture);
        }

        private static object parseValue(string s, Type type, ExportAttribute ex, bool xml)
        {
            var culture = xml ? CultureInfo.InvariantCulture : CultureInfo;
            var format = xml ? ex.XmlFormat : ex.Format;
            if (type.IsEnum)
            {
                // Matches the export value exactly, case included; no match throws
                // FormatException, which setField turns into a load error.
                var field = type.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(z => ((Enum)z.GetValue(null)).GetExportValue() == s);
                if (field == null)
                    throw new FormatException();
                return field.GetValue(null);
            }
            // A DateTime with a format must match it exactly; other types, and dates without a
            // format, go through Convert.ChangeType with the chosen culture.
            if (type == typeof(DateTime) && format != null)
                return DateTime.ParseExact(s, format, culture, DateTimeStyles.NoCurrentDateDefault);
            return Convert.ChangeType(s, type, culture);
        }

        /// <summary>
        /// Sets a property from its field; an empty field leaves the property as it is.
        /// </summary>
        private static void setField(object obj, PropertyInfo pi, ExportAttribute ex, string s, bool xml, Func<string, DocumentLoadException> fail)
        {
            // Read-only properties such as DocType are skipped, so the header's DocType column is
            // read only by GetFileType.
            if (string.IsNullOrEmpty(s) || !pi.CanWrite)
                return;
            object value;
            try
            {
                value = parseValue(s, pi.PropertyType, ex, xml);
            }
            catch (Exception)
            {
                // Any parse exception becomes one message naming the property's DisplayName, or
                // its name when it has none.
                var dname = pi.GetCustomAttribute<DisplayNameAttribute>(true)?.DisplayName ?? pi.Name;
                throw fail($"Некорректное значение поля \"{dname}\": {s}");
            }
            try
            {
                // Validators see the parsed value before it is set; when one throws, the property
                // keeps its old value and the load stops with that message.
                pi.GetCustomAttributes<PropertyValidatorAttribute>(true).ToList().ForEach(z => z.Validate(pi, value));
            }
            catch (Exception e)
            {
                throw fail(e.Message);
            }
            pi.SetValue(obj, value);
        }

        /// <summary>
        /// callback gets the XSD messages for XML ("" when valid) and "" for text.
        /// </summary>
        public void Save(string fileName, FilesFormat format, Action<string> callback)
        {
            if (format == FilesFormat.Xml)
            {
                saveXml(fileName);
                callback?.Invoke(validateXml(fileName));
                return;
            }
            var lines = new List<string> { string.Join("\t", headerProps(GetType()).Select(z => exportString(this, z.Key, z.Value, false))) };
            // Columns with CsvIgnore are left out here and in loadText alike, so text field
            // positions line up on reading.
            var props = exportProps(itemType).Where(z => !z.Value.CsvIgnore).ToList();
            foreach (var item in BaseItems)
                lines.Add(string.Join("\t", props.Select(z => exportString(item, z.Key, z.Value, false))));
            // Lines end with CRLF, the last one included; loadText skips empty lines after the
            // header.
            File.WriteAllText(fileName, string.Join("\r\n", lines) + "\r\n", textEncoding);
            callback?.Invoke("");
        }

        /// <summary>
        /// Header on DOCUMENT, a RECORD per item; IsTabGroup values go once on a GROUP holding the
        /// records that share them.
        /// </summary>
        private void saveXml(string fileName)
        {
            // Records with equal IsTabGroup values share one GROUP even when they are not
            // adjacent: items with group values A, B, A give GROUP A holding the first and third
            // records and GROUP B the second, in first-seen order.
            var props = exportProps(itemType).Where(z => !z.Value.XmlIgnore).ToList();
            var groupProps = props.Where(z => z.Value.IsTabGroup).ToList();
            var groups = new Dictionary<string, XElement>();
            var root = new XElement("DOCUMENT", headerProps(GetType()).Where(z => !z.Value.XmlIgnore)
                .Select(z => new XAttribute(z.Value.XmlAttributeName, exportString(this, z.Key, z.Value, true))));
            foreach (var item in BaseItems)
            {
                var record = new XElement("RECORD", props.Where(z => !z.Value.IsTabGroup)
                    .Select(z => new XAttribute(z.Value.XmlAttributeName, exportString(item, z.Key, z.Value, true))));
                // Without group columns each RECORD goes straight under DOCUMENT.
                if (groupProps.Count == 0)
                {
                    root.Add(record);
                    continue;
                }
                var attrs = groupProps.Select(z => new XAttribute(z.Value.XmlAttributeName, exportString(item, z.Key, z.Value, true))).ToList();
                var key = string.Join("\t", attrs.Select(z => z.Value));
                if (!groups.TryGetValue(key, out var group))
                {
                    group = new XElement("GROUP", attrs);
                    groups.Add(key, group);
                    root.Add(group);
                }
                group.Add(record);
            }
            new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(fileName);
        }

        /// <summary>
        /// Checks an XML file against the embedded XSD whose DocNo is DocId; an empty string means
        /// it passed.
        /// </summary>
        private string validateXml(string fileName)
        {
            // An empty result means valid, so a missing schema must return text for the caller to
            // see a failure.
            var xsd = MainForm.Xsds.FirstOrDefault(z => z.DocNo == DocId);
            if (xsd == null)
                return $"Не найдена схема XSD для документа типа {DocType}";
            var messages = new List<string>();
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            // The same schema stream is read on each check, so it is rewound first.
            xsd.Xsd.Position = 0;
            settings.Schemas.Add(XmlSchema.Read(xsd.Xsd, null));
            // Schema errors are collected and reading goes on; malformed XML throws XmlException
            // instead, which ends reading and adds one message.
            settings.ValidationEventHandler += (s, e) => messages.Add($"Строка {e.Exception.LineNumber}, позиция {e.Exception.LinePosition}: {e.Message}");
            try
            {
                using (var reader = XmlReader.Create(fileName, settings))
                    while (reader.Read()) { }
            }
            catch (XmlException e)
            {
                messages.Add(e.Message);
            }
            return string.Join("<br/>", messages);
        }

        /// <summary>
        /// Reads a file of this type; a bad field throws DocumentLoadException. The XSD check result
        /// of an XML file (an empty string for text) goes to xsdCallback.
        /// </summary>
        public bool Load(string fileName, FilesFormat format, Action<string> xsdCallback)
        {
            // Failures are thrown, not returned; resetting Loading in finally keeps a failed load
            // from leaving the header checks switched off.
            Loading = true;
            try
            {
                if (format == FilesFormat.Xml)
                    loadXml(fileName);
                else
                    loadText(fileName);
            }
            finally
            {
                Loading = false;
            }
            AfterLoad();
            UpdateErrors();
            // The XSD check reads the file again from disk after the fields are set.
            xsdCallback?.Invoke(format == FilesFormat.Xml ? validateXml(fileName) : "");
            return true;
        }

        private void loadText(string fileName)
        {
            var lines = File.ReadAllLines(fileName, textEncoding);
            var header = headerProps(GetType());
            var props = exportProps(itemType).Where(z => !z.Value.CsvIgnore).ToList();
            for (var i = 0; i < lines.Length; i++)
            {
                if (i > 0 && lines[i].Length == 0)
                    continue;
                var obj = i == 0 ? this : Activator.CreateInstance(itemType, this);
                var fields = lines[i].Split('\t');
                var fieldProps = i == 0 ? header : props;
                var start = 0;
                // Extra fields past the known columns are ignored, and missing trailing fields
                // leave those properties at their defaults.
                for (var j = 0; j < fields.Length && j < fieldProps.Count; j++)
                {
                    // fail is called only inside setField, before start is advanced, so the
                    // exception gets the current line, column and offset.
                    setField(obj, fieldProps[j].Key, fieldProps[j].Value, fields[j], false,
                        m => new DocumentLoadException(m, lines[i], i + 1, j + 1, start, fields[j]));
                    // Adds the field and its tab: fields "ab" and "cde" start at 0 and 3.
                    start += fields[j].Length + 1;
                }
                // The header line fills the document itself and is not added as an item.
                if (i > 0)
                    BaseItems.Add(obj);
            }
        }

        private void loadXml(string fileName)
        {
            // Line info locates failing attributes; the raw lines are read separately so the
            // exception can show the source line.
            var xdoc = XDocument.Load(fileName, LoadOptions.SetLineInfo);
            var lines = File.ReadAllLines(fileName);
            var props = exportProps(itemType).Where(z => !z.Value.XmlIgnore).ToList();
            readAttributes(this, headerProps(GetType()).Where(z => !z.Value.XmlIgnore).ToList(), xdoc.Root, xdoc.Root, lines);
            // Descendants finds RECORD both directly under DOCUMENT and inside GROUP;
            // record.Parent is then DOCUMENT or GROUP, where group columns are read.
            foreach (var record in xdoc.Root.Descendants("RECORD"))
            {
                var item = Activator.CreateInstance(itemType, this);
                readAttributes(item, props, record, record.Parent, lines);
                BaseItems.Add(item);
            }
        }

        /// <summary>
        /// IsTabGroup values are read from the group element, the others from the element itself.
        /// </summary>
        private static void readAttributes(object obj, List<KeyValuePair<PropertyInfo, ExportAttribute>> props, XElement element, XElement group, string[] lines)
        {
            foreach (var p in props)
            {
                var attr = (p.Value.IsTabGroup ? group : element).Attribute(p.Value.XmlAttributeName);
                // A missing attribute leaves the property unchanged, as an empty text field does.
                if (attr == null)
                    continue;
                IXmlLineInfo li = attr;
                // Falls back to the attribute text when line info is missing or past the end of
                // the file.
                var line = li.LineNumber > 0 && li.LineNumber <= lines.Length ? lines[li.LineNumber - 1] : attr.ToString();
                // LinePosition is 1-based; clamping keeps the offset in [0, line.Length], so a
                // position of 0 gives 0.
                var charStart = Math.Max(0, Math.Min(li.LinePosition - 1, line.Length));
                // FieldStr is set only when the attribute text really sits at that offset, for
                // example not when the file writes the value with other escaping.
                var field = line.Substring(charStart).StartsWith(attr.ToString()) ? attr.ToString() : "";
                setField(obj, p.Key, p.Value, attr.Value, true,
                    m => new DocumentLoadException(m, line, li.LineNumber, li.LinePosition, charStart, field));
            }
        }

        /// <summary>
        /// Tells a file's type from the DocType of its header and its format from its content (XML
        /// when it starts with '&lt;'); a file it cannot tell gives a null type and the message.
        /// </summary>
        public static (DocumentFactoryItem, FilesFormat, string) GetFileType(string fileName)
        {
            var format = FilesFormat.Text;
            try
            {
                var text = File.ReadAllText(fileName, textEncoding);
                string docType;
                // Leading whitespace is ignored, so a file starting with blanks and then '<' is
                // still read as XML.
                if (text.TrimStart().StartsWith("<"))
                {
                    format = FilesFormat.Xml;
                    docType = XDocument.Parse(text).Root?.Attribute("DOCTYPE")?.Value;
                }
                else
                {
                    // The position of DocType among DocumentBase's own header columns; a short
                    // first line gives null through ElementAtOrDefault.
                    var index = headerProps(typeof(DocumentBase)).FindIndex(z => z.Key.Name == nameof(DocType));
                    docType = text.Split('\r', '\n')[0].Split('\t').ElementAtOrDefault(index);
                }
                // "05" parses to 5 and picks the item with DocId 5; text that is not a number, or
                // a missing field, gives no item and the message quotes it.
                var item = int.TryParse(docType, out var docId) ? DocumentFactory.Items.FirstOrDefault(z => z.DocId == docId) : null;
                if (item == null)
                    return (null, format, $"Неизвестный тип документа: \"{docType}\"");
                return (item, format, "");
            }
            catch (Exception e)
            {
                // Read and parse failures give the exception message; format stays Xml when the
                // XML parse itself failed.
                return (null, format, e.Message);
            }
        }

        #endregion
    }
}
