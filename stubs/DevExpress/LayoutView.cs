// Replacement for DevExpress.XtraGrid.Views.Layout: a LayoutView shows one card a row, each card a
// caption and its columns' captions with editors bound to the row's properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Columns
{
    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    public class LayoutViewField : LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
    }

    public class LayoutViewCard : LayoutControlGroup
    {
    }

    public class LayoutViewAppearances
    {
        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldEditingValue { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject ViewBackground { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class LayoutViewOptionsView
    {
        public GridAnimationType AnimationType { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowHeaderPanel { get; set; }
        public LayoutViewMode ViewMode { get; set; }
    }

    public class LayoutViewOptionsMultiRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
    }

    public class LayoutView : ColumnView
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { AutoScroll = true, FlowDirection = FlowDirection.LeftToRight, BackColor = SystemColors.ControlLight };
        private readonly List<GroupBox> cards = new List<GroupBox>();
        private IBindingList boundList;
        private int focused = -1;

        public LayoutView()
        {
            panel.MouseWheel += (s, e) => MouseWheel?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
            panel.HandleCreated += (s, e) => rebuild();
        }

        /// <summary>
        /// These appearance objects are kept but never applied to the cards or labels, unlike
        /// DevExpress, where they set the colours and fonts of cards, captions and values.
        /// </summary>
        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public string CardCaptionFormat { get; set; } = "{0}";
        public Size CardMinSize { get; set; }
        public LayoutViewCard TemplateCard { get; set; }
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        public bool PanModeActive { get; private set; }

        public event MouseEventHandler MouseWheel;
        public event LayoutViewCustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowCellAlignmentEventHandler RowCellDefaultAlignment;

        protected internal override Control ViewControl => panel;

        public override int FocusedRowHandle
        {
            get { return focused >= 0 && focused < RowCount ? focused : (RowCount > 0 ? 0 : GridControl.InvalidRowHandle); }
            set
            {
                if (value < 0 || value >= cards.Count) return;
                focused = value;
                for (int i = 0; i < cards.Count; i++) cards[i].ForeColor = i == value ? SystemColors.Highlight : SystemColors.ControlText;
                panel.ScrollControlIntoView(cards[value]);
            }
        }

        protected internal override void DataSourceChanged()
        {
            if (boundList != null) boundList.ListChanged -= list_ListChanged;
            boundList = List as IBindingList;
            if (boundList != null) boundList.ListChanged += list_ListChanged;
            rebuild();
        }

        internal override void ColumnsChanged() => rebuild();

        private void list_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) refreshTexts();
            else rebuild();
        }

        /// <summary>Makes a card for each row: a caption, then a label and an editor for each visible column.</summary>
        private void rebuild()
        {
            // Cards are made once the view is on screen, as a grid draws its rows only then.
            if (!panel.IsHandleCreated) return;
            panel.SuspendLayout();
            foreach (var c in cards) c.Dispose();
            cards.Clear();
            panel.Controls.Clear();
            // A column is shown where its field is on the template card (in the card's order), or when it is made visible.
            var fields = TemplateCard?.Items.OfType<LayoutViewField>().ToList() ?? new List<LayoutViewField>();
            // The template card only supplies field order here; each card is a plain two-column
            // list of label and editor, whereas DevExpress lays out every card's fields as the
            // template card arranges them.
            var columns = Columns.Where(c => !string.IsNullOrEmpty(c.FieldName) && (c.Visible || fields.Contains((c as LayoutViewColumn)?.LayoutViewField)))
                .OrderBy(c => (c as LayoutViewColumn)?.LayoutViewField?.Location.Y ?? 0).ThenBy(c => (c as LayoutViewColumn)?.LayoutViewField?.Location.X ?? 0).ThenBy(c => c.VisibleIndex).ToList();
            for (int row = 0; row < RowCount; row++)
            {
                var item = GetRow(row);
                // Cards always flow left to right at a fixed width of 760 with a height from the
                // column count; OptionsView.ViewMode, CardMinSize and OptionsMultiRecordMode are
                // never read, unlike DevExpress, which arranges and sizes cards by them.
                var card = new GroupBox { Text = string.Format(CardCaptionFormat, row + 1, RowCount), Width = 760, Padding = new System.Windows.Forms.Padding(6) };
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
                var r = row;
                foreach (var col in columns)
                {
                    table.Controls.Add(new Label { Text = col.Caption ?? col.FieldName, AutoSize = true, Anchor = AnchorStyles.Left });
                    var editor = createEditor(item, col, r);
                    editor.Enter += (s, e) => FocusedRowHandle = r;
                    table.Controls.Add(editor);
                }
                card.Controls.Add(table);
                card.Height = columns.Count * 27 + 30;
                card.Click += (s, e) => FocusedRowHandle = r;
                cards.Add(card);
                panel.Controls.Add(card);
            }
            panel.ResumeLayout();
            if (focused >= cards.Count) focused = cards.Count - 1;
        }

        private Control createEditor(object item, GridColumn col, int row)
        {
            var pd = TypeDescriptor.GetProperties(item)[col.FieldName];
            var args = new LayoutViewCustomRowCellEditEventArgs(row, col, col.RealColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            var ri = args.RepositoryItem;
            var align = new RowCellAlignmentEventArgs(row, col);
            RowCellDefaultAlignment?.Invoke(this, align);
            Control editor;
            if (ri is RepositoryItemComboBox combo)
            {
                var cb = new ComboBox { Width = 190, DropDownStyle = combo is RepositoryItemImageComboBox ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
                cb.Items.AddRange(combo.Items.ToArray());
                cb.Text = DisplayText(col, row, pd?.GetValue(item));
                if (combo is RepositoryItemImageComboBox)
                    cb.SelectedItem = combo.Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, pd?.GetValue(item)));
                cb.SelectedIndexChanged += (s, e) => { ri.RaiseEditValueChanged(cb); push(item, pd, cb.SelectedItem is ImageComboBoxItem ic ? ic.Value : cb.Text); };
                cb.Leave += (s, e) => { if (!(combo is RepositoryItemImageComboBox)) push(item, pd, cb.Text); };
                editor = cb;
            }
            else if (pd != null && pd.PropertyType.IsEnum)
            {
                // An enum is picked from its members' descriptions.
                var cb = new ComboBox { Width = 190, DropDownStyle = ComboBoxStyle.DropDownList };
                cb.Items.AddRange(Enum.GetValues(pd.PropertyType).Cast<object>().Select(z => (object)GridColumn.EnumText(z)).ToArray());
                cb.SelectedItem = DisplayText(col, row, pd.GetValue(item));
                cb.SelectedIndexChanged += (s, e) => { push(item, pd, GridColumn.EnumValue(pd.PropertyType, cb.Text)); ri.RaiseEditValueChanged(cb); };
                editor = cb;
            }
            else
            {
                var tb = new TextBox { Width = 190, Text = DisplayText(col, row, pd?.GetValue(item)), ReadOnly = pd == null || pd.IsReadOnly || !col.OptionsColumn.AllowEdit,
                    TextAlign = align.HorzAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left };
                tb.TextChanged += (s, e) => ri.RaiseEditValueChanged(tb);
                tb.Leave += (s, e) => { if (tb.Modified) push(item, pd, parse(tb.Text, pd, ri, pd?.GetValue(item))); tb.Modified = false; };
                editor = tb;
            }
            editor.Tag = col;
            return editor;
        }

        private static object parse(string text, PropertyDescriptor pd, RepositoryItem ri, object old)
        {
            if (pd == null) return null;
            var mask = (ri as RepositoryItemTextEdit)?.Mask.EditMask;
            if (pd.PropertyType == typeof(DateTime))
            {
                if (string.IsNullOrWhiteSpace(text)) return DateTime.MinValue;
                if (!string.IsNullOrEmpty(mask) && DateTime.TryParseExact(text, mask, null, System.Globalization.DateTimeStyles.None, out var d))
                    return mask.Contains("d") || !(old is DateTime o) ? d : o.Date + d.TimeOfDay;
                return DateTime.TryParse(text, out d) ? d : old;
            }
            if (pd.PropertyType == typeof(string)) return text;
            try { return Convert.ChangeType(double.Parse(text.Replace(" ", "").Replace("\u00a0", "")), pd.PropertyType); }
            catch (FormatException) { return old; }
        }

        private void push(object item, PropertyDescriptor pd, object value)
        {
            if (pd == null || pd.IsReadOnly || Equals(pd.GetValue(item), value)) return;
            pd.SetValue(item, value);
        }

        private void refreshTexts()
        {
            for (int row = 0; row < cards.Count && row < RowCount; row++)
            {
                var item = GetRow(row);
                foreach (Control c in cards[row].Controls[0].Controls)
                    if (c.Tag is GridColumn col && !c.Focused && c is TextBox)
                        c.Text = DisplayText(col, row, TypeDescriptor.GetProperties(item)[col.FieldName]?.GetValue(item));
            }
        }

        public override void DeleteSelectedRows()
        {
            base.DeleteSelectedRows();
        }

        public override void PostEditor()
        {
            // Moving the focus away commits the value of the editor being typed in.
            if (panel.ContainsFocus && panel.FindForm()?.ActiveControl is TextBox tb && tb.Modified)
            {
                var col = tb.Tag as GridColumn;
                var row = FocusedRowHandle;
                var item = GetRow(row);
                var pd = item == null || col == null ? null : TypeDescriptor.GetProperties(item)[col.FieldName];
                push(item, pd, parse(tb.Text, pd, col?.RealColumnEdit, pd?.GetValue(item)));
                tb.Modified = false;
            }
        }

        public override void Refresh() => panel.Refresh();

        public object GetViewInfo() => new LayoutViewInfo(this);

        /// <summary>
        /// Only the flag flips; nothing else in the stub reacts to it, unlike DevExpress, where
        /// switching pan mode changes how the user moves the card area.
        /// </summary>
        public void PanModeSwitch() => PanModeActive = !PanModeActive;

        internal IEnumerable<GroupBox> Cards => cards;
        internal FlowLayoutPanel Panel => panel;
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewCardInfo
    {
        public Rectangle Bounds { get; internal set; }
    }

    /// <summary>Where the cards are: the ones in view with their bounds, and panning of the card area.</summary>
    public class LayoutViewInfo
    {
        private readonly LayoutView view;

        public LayoutViewInfo(LayoutView view)
        {
            this.view = view;
            VisibleCards = view.Cards.Where(c => view.Panel.ClientRectangle.IntersectsWith(c.Bounds))
                .Select(c => new LayoutViewCardInfo { Bounds = c.Bounds }).ToList();
        }

        public List<LayoutViewCardInfo> VisibleCards { get; }

        public void PanCardArea(int dx, int dy)
        {
            var p = view.Panel.AutoScrollPosition;
            var y = dy == int.MaxValue ? view.Panel.DisplayRectangle.Height : Math.Max(0, -p.Y - dy);
            view.Panel.AutoScrollPosition = new Point(-p.X - dx, y);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewCustomRowCellEditEventArgs : Grid.CustomRowCellEditEventArgs
    {
        public LayoutViewCustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) : base(rowHandle, column, item) { }
    }

    public delegate void LayoutViewCustomRowCellEditEventHandler(object sender, LayoutViewCustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A small borderless form with a caption and a description.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label description = new Label { Dock = DockStyle.Fill };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Size = new Size(260, 90);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ControlBox = false;
            Controls.Add(description);
            Controls.Add(caption);
        }

        public virtual void SetCaption(string text) => caption.Text = text;
        public virtual void SetDescription(string text) => description.Text = text;
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows the given wait form over its owner while the owner works.</summary>
    public class SplashScreenManager : Component
    {
        private readonly Form owner;
        private readonly Type waitFormType;
        private XtraWaitForm.WaitForm waitForm;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored, so the wait form appears and closes without the
        /// fade animation DevExpress gives when they are true.
        /// </summary>
        public SplashScreenManager(Form owner, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            this.owner = owner;
            this.waitFormType = waitFormType;
        }

        /// <summary>
        /// ClosingDelay is stored but never read, and CloseWaitForm closes the form at once, unlike
        /// DevExpress, which waits for this delay.
        /// </summary>
        public int ClosingDelay { get; set; }

        public void ShowWaitForm()
        {
            // The wait form is created and shown on the calling thread, so it cannot repaint while
            // that thread is busy, unlike DevExpress, which runs the wait form on its own thread.
            waitForm = (XtraWaitForm.WaitForm)Activator.CreateInstance(waitFormType);
            waitForm.Show(owner);
        }

        public void SetWaitFormCaption(string text) => waitForm?.SetCaption(text);
        public void SetWaitFormDescription(string text) => waitForm?.SetDescription(text);

        public void CloseWaitForm()
        {
            waitForm?.Close();
            waitForm = null;
        }
    }
}
