// Replacement for DevExpress.XtraEditors.Repository: the editor settings objects the designers fill,
// shared by the stand-alone editors and the grid columns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public event EventHandler EditValueChanged;
        internal event EventHandler PropertiesChanged;

        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal void RaiseChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Text shown for a value: the display format, else the plain text.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.Format(value);
            return value.ToString();
        }

        public virtual string FormatEditValue(object value) => GetDisplayText(value);

        /// <summary>
        /// BeginInit does nothing here, so property changes made during designer setup are not held
        /// back as they are in DevExpress; only EndInit raises PropertiesChanged.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { RaiseChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public string NullText { get; set; } = "";

        public override string GetDisplayText(object value)
        {
            if (value == null) return NullText;
            if (string.IsNullOrEmpty(DisplayFormat.FormatString) && value is IFormattable f && !string.IsNullOrEmpty(Mask.EditMask)
                && (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTimeAdvancingCaret || Mask.MaskType == MaskType.DateTime))
                return f.ToString(Mask.EditMask, null);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            // The default edit mask here is a fixed day.month.year pattern. The DevExpress date
            // editor defaults to "d", the culture's short date pattern.
            Mask.EditMask = "dd.MM.yyyy";
        }

        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DateTime NullDate { get; set; } = DateTime.MinValue;

        public override string GetDisplayText(object value)
        {
            if (value is DateTime d && d == NullDate) return NullText;
            return value is DateTime dt ? dt.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit()
        {
            Mask.EditMask = "HH:mm";
        }

        public DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool ImmediatePopup { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public HorzAlignment GlyphAlignment { get; set; }
        public object SmallImages { get; set; }

        private ImageComboBoxItem find(object value) => Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, value));

        public override string GetDisplayText(object value) => find(value)?.Description ?? base.GetDisplayText(value);

        /// <summary>The image of the item whose Value is the given one, from SmallImages.</summary>
        public Image GetImage(object value)
        {
            var item = find(value);
            if (item == null) return null;
            var images = (SmallImages as ImageCollection)?.Images ?? (SmallImages as ImageList)?.Images.Cast<Image>().ToList();
            return images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Count ? images[item.ImageIndex] : null;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RaiseChanged(); }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool PopupSizeable { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public DefaultBoolean AllowHtmlDraw { get; set; }
    }

    public class RepositoryItemRichTextEdit : RepositoryItemMemoEdit
    {
        public object DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
    }

    public class RepositoryItemCollection : BindingList<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var i in items) Add(i);
        }
    }

    public class PersistentRepository : Component
    {
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml }
}
