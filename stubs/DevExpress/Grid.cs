// Replacement for DevExpress.XtraGrid: the grid control shows its main view; a GridView is a
// DataGridView bound to the grid's data source with the designer's columns and their repository
// editors, a LayoutView shows one card per row. The embedded navigator is a strip of buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButton
    {
        public NavigatorButton(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public string Hint { get; set; }
    }

    public class NavigatorCustomButtons : List<NavigatorButton>
    {
        public NavigatorButton Add()
        {
            var b = new NavigatorButton(NavigatorButtonType.Custom);
            Add(b);
            return b;
        }
    }

    public class NavigatorButtonsBase
    {
        public NavigatorButton First { get; } = new NavigatorButton(NavigatorButtonType.First);
        public NavigatorButton PrevPage { get; } = new NavigatorButton(NavigatorButtonType.PrevPage);
        public NavigatorButton Prev { get; } = new NavigatorButton(NavigatorButtonType.Prev);
        public NavigatorButton Next { get; } = new NavigatorButton(NavigatorButtonType.Next);
        public NavigatorButton NextPage { get; } = new NavigatorButton(NavigatorButtonType.NextPage);
        public NavigatorButton Last { get; } = new NavigatorButton(NavigatorButtonType.Last);
        public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append);
        public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove);
        public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit);
        public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit);
        public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit);
        public NavigatorCustomButtons CustomButtons { get; } = new NavigatorCustomButtons();
        public ImageList ImageList { get; set; }

        internal IEnumerable<NavigatorButton> All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }.Concat(CustomButtons);

        /// <summary>The navigator's own images, one a button type in the order of NavigatorButtonType after Custom (placeholder art, blank).</summary>
        protected virtual ImageList GetDefaultImages()
        {
            var il = new ImageList();
            for (int i = 0; i < 11; i++) il.Images.Add(new Bitmap(16, 16));
            return il;
        }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class GridControlNavigator
    {
        private static readonly string[] texts = { "", "|◀", "◀◀", "◀", "▶", "▶▶", "▶|", "+", "−", "✎", "✓", "✗" };
        internal GridControl Grid;

        public NavigatorButtonsBase Buttons { get; } = new NavigatorButtonsBase();
        public System.Windows.Forms.Padding Margin { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;

        internal void Fill(ToolStrip strip)
        {
            strip.Items.Clear();
            foreach (var b in Buttons.All.Where(z => z.Visible))
            {
                var btn = b;
                var text = btn.ButtonType == NavigatorButtonType.Custom && btn.ImageIndex >= 0 && btn.ImageIndex + 1 < texts.Length ? texts[btn.ImageIndex + 1] : texts[(int)btn.ButtonType];
                var item = new ToolStripButton(text) { Tag = btn, Enabled = btn.Enabled, ToolTipText = btn.Hint ?? btn.ButtonType.ToString() };
                item.Click += (s, e) => Click(btn);
                strip.Items.Add(item);
            }
        }

        /// <summary>Raises ButtonClick, then does the button's own work unless a handler took it.</summary>
        public void Click(NavigatorButton button)
        {
            var args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(Grid, args);
            if (args.Handled || !(Grid?.FocusedView is ColumnView view)) return;
            // PrevPage, NextPage, Edit and CancelEdit have no effect here. DevExpress's navigator
            // uses them to page through rows, start editing and cancel edits.
            switch (button.ButtonType)
            {
                case NavigatorButtonType.Append: view.AddNewRow(); break;
                case NavigatorButtonType.Remove: view.DeleteSelectedRows(); break;
                case NavigatorButtonType.First: view.FocusedRowHandle = 0; break;
                case NavigatorButtonType.Prev: view.FocusedRowHandle = Math.Max(0, view.FocusedRowHandle - 1); break;
                case NavigatorButtonType.Next: view.FocusedRowHandle = view.FocusedRowHandle + 1; break;
                case NavigatorButtonType.Last: view.FocusedRowHandle = view.RowCount - 1; break;
                case NavigatorButtonType.EndEdit: view.PostEditor(); break;
            }
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        private readonly ToolStrip navigatorStrip = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            EmbeddedNavigator.Grid = this;
            Controls.Add(navigatorStrip);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>
        /// This is always the main view. In DevExpress the focused view can be a detail view opened
        /// from a master row.
        /// </summary>
        public BaseView FocusedView => mainView;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (mainView != null) mainView.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                mainView?.DataSourceChanged();
            }
        }

        /// <summary>The bound list the rows come from.</summary>
        public IList List => dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;

        internal void Attach(Control viewControl)
        {
            viewControl.Dock = DockStyle.Fill;
            Controls.Add(viewControl);
            viewControl.BringToFront();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            mainView?.DataSourceChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // UseEmbeddedNavigator is read only when the grid loads, so changing it later does not
            // show or hide the strip. DevExpress applies the change at once.
            navigatorStrip.Visible = UseEmbeddedNavigator;
            EmbeddedNavigator.Fill(navigatorStrip);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) EmbeddedNavigator.Fill(navigatorStrip);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : Component
    {
        private static readonly RepositoryItemTextEdit defaultEdit = new RepositoryItemTextEdit();
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// Reading this property stores a new text editor in ColumnEdit when none is set.
        /// DevExpress leaves ColumnEdit null and returns a default editor.
        /// </summary>
        public RepositoryItem RealColumnEdit => ColumnEdit ?? (ColumnEdit = new RepositoryItemTextEdit());
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public ColumnView View { get; internal set; }
        public object Tag { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (visible && visibleIndex < 0) visibleIndex = int.MaxValue;
                if (!visible) visibleIndex = -1;
                View?.ColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                View?.ColumnsChanged();
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; View?.ColumnsChanged(); }
        }

        /// <summary>Text shown for a value: the column's display format, else its editor's; an enum member by its Description.</summary>
        public string GetDisplayText(object value)
        {
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && value is IFormattable) return DisplayFormat.Format(value);
            if (value is Enum && !(ColumnEdit is RepositoryItemComboBox)) return EnumText(value);
            return RealColumnEdit.GetDisplayText(value);
        }

        /// <summary>An enum member's Description, else its name.</summary>
        public static string EnumText(object value)
        {
            var field = value.GetType().GetField(value.ToString());
            return (field?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute)?.Description ?? value.ToString();
        }

        /// <summary>The member of an enum type whose Description or name is the text, else null.</summary>
        public static object EnumValue(Type type, string text) => Enum.GetValues(type).Cast<object>().FirstOrDefault(z => EnumText(z) == text || z.ToString() == text);
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) c.View = view;
            base.AddRange(columns);
            view.ColumnsChanged();
        }

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; }
        public bool AutoFocusCardOnScrolling { get; set; }
    }

    public class ColumnViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public class OptionsLayoutGrid
    {
        public string LayoutVersion { get; set; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public HorzAlignment HorzAlignment { get; set; }
    }

    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// This is always null here, even while a cell is being edited. DevExpress returns the open
        /// in-place editor at that time.
        /// </summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => null;
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (gridControl != null) gridControl.Attach(ViewControl);
            }
        }

        /// <summary>The control that shows this view inside its grid.</summary>
        protected internal virtual Control ViewControl => null;

        protected internal virtual void DataSourceChanged() { }

        /// <summary>
        /// These do nothing at this level unless a derived view overrides them. DevExpress views
        /// use them to open or commit the cell editor, pause and resume repainting, and redraw.
        /// </summary>
        public virtual void ShowEditor() { }
        public virtual void PostEditor() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { }
        public virtual void EndDataUpdate() { }
        public virtual void Refresh() { }
        public virtual void SaveLayoutToXml(string fileName) { }
        public virtual void RestoreLayoutFromXml(string fileName) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        protected IList List => GridControl?.List;
        public int RowCount => List?.Count ?? 0;

        public virtual int FocusedRowHandle { get; set; } = GridControl.InvalidRowHandle;
        public virtual GridColumn FocusedColumn { get; set; }

        internal virtual void ColumnsChanged() { }

        /// <summary>
        /// Row handles here are simply list indexes. In DevExpress a handle is a row's position in
        /// the view, which changes with sorting, and group rows get negative handles.
        /// </summary>
        public int GetRowHandle(int listSourceIndex) => listSourceIndex >= 0 && listSourceIndex < RowCount ? listSourceIndex : GridControl.InvalidRowHandle;
        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? List[rowHandle] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;

        /// <summary>Adds a row through the list (its AddingNew builds the item) and focuses it.</summary>
        public virtual void AddNewRow()
        {
            PostEditor();
            if (!(List is IBindingList list)) return;
            // The new item is committed at once with EndNew and focused by its list index.
            // DevExpress focuses the new item row (NewItemRowHandle) and keeps it pending until it
            // is posted.
            list.AddNew();
            (list as ICancelAddNew)?.EndNew(list.Count - 1);
            // Mono does not report the first row of a list as the current one, so lists bound to the current row would not follow.
            if (list.Count == 1) (list as BindingSource)?.ResetBindings(false);
            FocusedRowHandle = list.Count - 1;
        }

        public virtual void DeleteSelectedRows()
        {
            // Only the focused row is removed, and nothing happens when no row is focused.
            // DevExpress deletes every selected row.
            var h = FocusedRowHandle;
            if (List != null && h >= 0 && h < List.Count) List.RemoveAt(h);
        }

        protected string DisplayText(GridColumn column, int row, object value)
        {
            var args = new CustomColumnDisplayTextEventArgs { Column = column, ListSourceRowIndex = row, Value = value, DisplayText = column.GetDisplayText(value) };
            CustomColumnDisplayText?.Invoke(this, args);
            return args.DisplayText;
        }

        public override void SaveLayoutToXml(string fileName)
        {
            // Only each column's name, visible index, visibility and width are written, in an XML
            // layout of its own. DevExpress saves the view's full layout in its own serialization
            // format.
            new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? c.FieldName ?? ""), new XAttribute("VisibleIndex", c.VisibleIndex),
                new XAttribute("Visible", c.Visible), new XAttribute("Width", c.Width)))).Save(fileName);
        }

        public override void RestoreLayoutFromXml(string fileName)
        {
            foreach (var e in XElement.Load(fileName).Elements("Column"))
            {
                var c = Columns.FirstOrDefault(z => (z.Name ?? z.FieldName ?? "") == (string)e.Attribute("Name"));
                if (c == null) continue;
                c.Width = (int)e.Attribute("Width");
                c.VisibleIndex = (bool)e.Attribute("Visible") ? (int)e.Attribute("VisibleIndex") : -1;
            }
        }
    }
}
