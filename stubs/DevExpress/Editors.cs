// Replacement for DevExpress.XtraEditors: the editors the program uses, each a Windows Forms control
// around a plain inner control, with EditValue, EditValueChanged and a Properties object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }

        /// <summary>Text of the last message shown, without its formatting tags.</summary>
        public static string LastText { get; private set; }

        /// <summary>When set, answers in place of the dialog (given the text and caption).</summary>
        public static Func<string, string, DialogResult> Answer { get; set; }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Formatting tags are always stripped and a plain Windows Forms message box is shown,
            // whatever AllowHtmlText says. XtraMessageBox instead draws those tags as formatting
            // when HTML text is allowed.
            LastText = HtmlText.Plain(text);
            return Answer != null ? Answer(LastText, caption) : MessageBox.Show(LastText, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The owner window is ignored here, so the dialog is not owned by it as it is in
            // XtraMessageBox.
            return Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }

    /// <summary>Text with the formatting tags of DevExpress's HTML drawing: a line break for br, the others left out.</summary>
    internal static class HtmlText
    {
        public static string Plain(string text) =>
            Regex.Replace(Regex.Replace(text ?? "", @"<\s*br\s*/?\s*>", Environment.NewLine, RegexOptions.IgnoreCase),
                @"<\s*/?\s*(b|i|u|s|color|size)\b[^>]*>", "", RegexOptions.IgnoreCase);
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(object item, int index) { Item = item; Index = index; }
        public object Item { get; }
        public int Index { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Base of the editors: a control around an inner Windows Forms control.</summary>
    public class BaseEdit : Control
    {
        private object editValue;
        protected bool updating;

        public BaseEdit()
        {
            Size = new Size(100, 22);
        }

        /// <summary>
        /// Stored but never applied here. DevExpress editors take their appearance settings from
        /// the style controller.
        /// </summary>
        public object StyleController { get; set; }

        public virtual RepositoryItem BaseProperties => null;

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                try { UpdateEditor(); }
                finally { updating = false; }
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            BaseProperties?.RaiseEditValueChanged(this);
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void UpdateEditor() { }

        /// <summary>Takes a value typed in the inner control.</summary>
        protected void SetValueFromEditor(object value)
        {
            if (updating || Equals(editValue, value)) return;
            editValue = value;
            OnEditValueChanged();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BaseProperties?.RaiseChanged();
        }

        public virtual bool DoValidate()
        {
            return DXErrorProvider.DXValidationProvider.ValidateControl(this);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the editor goes on to its inner control, where the typing happens.
            if (Controls.Count > 0) Controls[0].Focus();
        }

        protected void Host(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox;

        public TextEdit()
        {
            textBox = new TextBox();
            textBox.TextChanged += (s, e) => { if (!updating) SetValueFromEditor(ParseText(textBox.Text)); OnTextChanged(e); };
            textBox.Leave += (s, e) => UpdateEditor();
            Host(textBox);
            Properties.PropertiesChanged += (s, e) =>
            {
                // A MaxLength of 0 means no limit in DevExpress; here it becomes TextBox's default
                // limit of 32767 characters.
                textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                textBox.PasswordChar = Properties.PasswordChar;
                if (Properties.Appearance.Options.UseFont && Properties.Appearance.Font != null) textBox.Font = Properties.Appearance.Font;
                textBox.ReadOnly = Properties.ReadOnly;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)BaseProperties;

        private RepositoryItemTextEdit properties;
        public override RepositoryItem BaseProperties => properties ?? (properties = CreateProperties());

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public int SelectionStart { get { return textBox.SelectionStart; } set { textBox.SelectionStart = value; } }
        public int SelectionLength { get { return textBox.SelectionLength; } set { textBox.SelectionLength = value; } }

        protected virtual object ParseText(string text) => text;

        protected override void UpdateEditor()
        {
            var wasUpdating = updating;
            updating = true;
            textBox.Text = Properties.FormatEditValue(EditValue);
            updating = wasUpdating;
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(buttonsPanel);
            Properties.Buttons.ListChanged += (s, e) => updateButtons();
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)BaseProperties;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();

        public event ButtonPressedEventHandler ButtonClick;

        protected virtual void OnButtonClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }

        private void updateButtons()
        {
            buttonsPanel.Controls.Clear();
            foreach (var b in Properties.Buttons)
            {
                var eb = b;
                // Every button in the collection is drawn, even when its Visible is false, and
                // only Redo gets a glyph of its own. DevExpress leaves hidden buttons out and
                // draws the glyph of each Kind.
                var btn = new Button { Text = eb.Kind == ButtonPredefines.Redo ? "↻" : "▾", Width = 22, Height = 20, Margin = Padding.Empty, TabStop = false };
                btn.Click += (s, e) => OnButtonClick(eb);
                buttonsPanel.Controls.Add(btn);
            }
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)BaseProperties;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemSpinEdit();

        public decimal Value
        {
            get { return Convert.ToDecimal(EditValue ?? 0m); }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            return decimal.TryParse(text, out var d) ? (object)d : EditValue;
        }

        protected override void OnButtonClick(EditorButton button)
        {
            // The combo (spin) button steps the value up by one; others are the caller's.
            if (button.Kind == ButtonPredefines.Combo && button.Index == 0 && ReferenceEquals(Properties.Buttons[0], button))
            {
                var v = Value + 1;
                // Only stepping up exists here, and MinValue is not checked. A DevExpress SpinEdit
                // has up and down buttons bounded by both limits. MaxValue 0 means no upper limit:
                // at 5 a click gives 6 with MaxValue 0, and stays 5 with MaxValue 5.
                if (Properties.MaxValue == 0 || v <= Properties.MaxValue) Value = v;
            }
            base.OnButtonClick(button);
        }
    }

    public class DateEdit : ButtonEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)BaseProperties;
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            return DateTime.TryParse(text, out var d) ? (object)d : EditValue;
        }

        protected override void OnButtonClick(EditorButton button)
        {
            // The drop-down button opens a calendar; the picked day keeps the time of day.
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            var dd = new ToolStripDropDown { Padding = Padding.Empty };
            dd.Items.Add(new ToolStripControlHost(cal));
            cal.DateSelected += (s, e) =>
            {
                var old = EditValue is DateTime o ? o : DateTime.MinValue;
                EditValue = e.Start.Date + old.TimeOfDay;
                dd.Close();
            };
            dd.Show(this, new Point(0, Height));
            base.OnButtonClick(button);
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        protected readonly ComboBox comboBox;
        private RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            comboBox = new ComboBox { DrawMode = DrawMode.OwnerDrawFixed };
            comboBox.TextChanged += (s, e) => SetValueFromEditor(comboBox.Text);
            comboBox.SelectedIndexChanged += (s, e) => SetValueFromEditor(comboBox.SelectedItem ?? comboBox.Text);
            comboBox.DrawItem += comboBox_DrawItem;
            comboBox.DropDown += (s, e) => fillItems();
            Host(comboBox);
            Properties.Items.ListChanged += (s, e) => fillItems();
        }

        public RepositoryItemComboBox Properties => (RepositoryItemComboBox)BaseProperties;
        public override RepositoryItem BaseProperties => properties ?? (properties = new RepositoryItemComboBox());

        public event ListBoxDrawItemEventHandler DrawItem;

        public override string Text
        {
            get { return comboBox.Text; }
            set { comboBox.Text = value; }
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        private void fillItems()
        {
            var text = comboBox.Text;
            comboBox.Items.Clear();
            comboBox.Items.AddRange(Properties.Items.ToArray());
            comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            if (comboBox.DropDownStyle == ComboBoxStyle.DropDown) comboBox.Text = text;
            else comboBox.SelectedItem = EditValue;
        }

        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            var item = comboBox.Items[e.Index];
            var args = new ListBoxDrawItemEventArgs(item, e.Index);
            DrawItem?.Invoke(this, args);
            using (var font = new Font(e.Font, args.Appearance.FontStyleDelta))
            using (var brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(Properties.GetDisplayText(item), font, brush, e.Bounds);
        }

        protected override void UpdateEditor()
        {
            if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                if (EditValue != null && !comboBox.Items.Contains(EditValue)) fillItems();
                comboBox.SelectedItem = EditValue;
            }
            else
                comboBox.Text = Properties.GetDisplayText(EditValue);
        }
    }

    /// <summary>
    /// Here this is just a ComboBoxEdit: no item images are drawn, and EditValue becomes the
    /// selected ImageComboBoxItem itself. DevExpress shows each item's image and sets EditValue to
    /// the item's Value.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
    }

    public class LookUpEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down list replaces the multi-column grid popup of DevExpress's LookUpEdit.
        /// Items are shown through DisplayMember and matched to EditValue through ValueMember.
        /// </summary>
        private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private RepositoryItemLookUpEdit properties;

        public LookUpEdit()
        {
            comboBox.SelectedIndexChanged += (s, e) => SetValueFromEditor(valueOf(comboBox.SelectedItem));
            Host(comboBox);
            Properties.PropertiesChanged += (s, e) => fill();
        }

        public RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)BaseProperties;
        public override RepositoryItem BaseProperties => properties ?? (properties = new RepositoryItemLookUpEdit());

        private object valueOf(object item)
        {
            if (item == null || string.IsNullOrEmpty(Properties.ValueMember)) return item;
            return TypeDescriptor.GetProperties(item)[Properties.ValueMember]?.GetValue(item);
        }

        private void fill()
        {
            comboBox.Items.Clear();
            if (Properties.DataSource is IEnumerable list)
                foreach (var i in list) comboBox.Items.Add(i);
            comboBox.DisplayMember = Properties.DisplayMember ?? "";
            UpdateEditor();
        }

        protected override void UpdateEditor()
        {
            comboBox.SelectedItem = comboBox.Items.Cast<object>().FirstOrDefault(i => Equals(valueOf(i), EditValue));
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox = new CheckBox();
        private RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            base.EditValue = false;
            checkBox.CheckedChanged += (s, e) => Checked = checkBox.Checked;
            Host(checkBox);
            Properties.PropertiesChanged += (s, e) =>
            {
                checkBox.Text = Properties.Caption;
                checkBox.Appearance = Appearance.Normal;
            };
        }

        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)BaseProperties;
        public override RepositoryItem BaseProperties => properties ?? (properties = new RepositoryItemCheckEdit());

        public event EventHandler CheckedChanged;

        [Bindable(true)]
        public bool Checked
        {
            get { return EditValue is bool b && b; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // Null becomes false and other values go through Convert.ToBoolean, so the value is
            // always true or false. A DevExpress CheckEdit can also hold an indeterminate (grayed)
            // state.
            set { base.EditValue = value is bool ? value : (object)(value != null && Convert.ToBoolean(value)); }
        }

        protected override void UpdateEditor()
        {
            checkBox.Checked = Checked;
        }

        protected override void OnEditValueChanged()
        {
            checkBox.Checked = Checked;
            // A radio-styled check edit clears the others of its group when it is checked.
            if (Checked && Properties.CheckStyle == CheckStyles.Radio && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public enum ImageLocation { Default, TopCenter, MiddleCenter, MiddleLeft, MiddleRight }

    public class CheckButton : Button
    {
        private bool isChecked;

        public object StyleController { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CheckedChanged;

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    public class SimpleButton : Button
    {
        public object StyleController { get; set; }
    }

    public class LabelControl : Label
    {
        public object StyleController { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
            base.OnPaint(e);
        }
    }

    public class SplitterControl : Splitter
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Close, Right, Left, Up, Down, Plus, Minus, Redo, Undo, Search, Clear }
    public enum CheckStyles { Standard, Radio }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public int Index { get; internal set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : BindingList<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) Add(b);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            for (int i = 0; i < Count; i++) this[i].Index = i;
        }
    }

    public class ComboBoxItemCollection : BindingList<object>
    {
        public void AddRange(object[] items)
        {
            RaiseListChangedEvents = false;
            foreach (var i in items) Add(i);
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        public object[] ToArray() => this.Cast<object>().ToArray();
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Description;
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
    }
}
