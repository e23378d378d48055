// Replacement for DevExpress.XtraGrid.Views.Grid: a GridView shown as a DataGridView bound to the
// grid's data source, with the designer's visible columns in their order and widths.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Every option in this class is only stored and never read, so no detail views are shown under
    /// master rows, as DevExpress does when these options are set.
    /// </summary>
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
        public bool SmartDetailExpand { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// EnableColumnMenu defaults to false here and none of these options is read, so no header
        /// menu appears; in DevExpress the column header menu is enabled by default.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        /// <summary>
        /// MultiSelect is never read: the DataGridView always allows one selected cell, whereas
        /// DevExpress lets several rows be selected when it is true.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool RowAutoHeight { get; set; }
        /// <summary>
        /// ShowGroupPanel defaults to false and is never read, so no group panel appears;
        /// DevExpress defaults it to true and groups rows by a column dragged onto the panel.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        /// <summary>
        /// ShowIndicator defaults to false here, which hides the row headers, while DevExpress
        /// shows the row indicator by default.
        /// </summary>
        public bool ShowIndicator { get; set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, GridRowCellState state) { RowHandle = rowHandle; State = state; }
        public int RowHandle { get; }
        public GridRowCellState State { get; }
        public bool HighPriority { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    [Flags]
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2, FocusedCell = 4 }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class GridView : ColumnView
    {
        private readonly DataGridView dgv = new DataGridView
        {
            AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToOrderColumns = true,
            SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false, BackgroundColor = SystemColors.Window, RowHeadersWidth = 24,
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
        };
        private int updating;
        private bool building;

        public GridView()
        {
            dgv.CellFormatting += dgv_CellFormatting;
            dgv.CellParsing += dgv_CellParsing;
            dgv.DataError += (s, e) => e.ThrowException = false;
            dgv.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column(e.ColumnIndex), dgv[e.ColumnIndex, e.RowIndex].Value));
            };
            dgv.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgv.IsCurrentCellDirty && dgv.CurrentCell != null && !(dgv.CurrentCell is DataGridViewTextBoxCell))
                    column(dgv.CurrentCell.ColumnIndex)?.RealColumnEdit.RaiseEditValueChanged(dgv.EditingControl ?? (object)dgv);
            };
            dgv.EditingControlShowing += dgv_EditingControlShowing;
            dgv.CellToolTipTextNeeded += dgv_CellToolTipTextNeeded;
            dgv.CellMouseClick += (s, e) => cellClick(e, 1);
            dgv.CellMouseDoubleClick += (s, e) => cellClick(e, 2);
            dgv.ColumnWidthChanged += (s, e) => layoutChanged(e.Column);
            dgv.ColumnDisplayIndexChanged += (s, e) => layoutChanged(e.Column);
        }

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// CustomDrawCell is never raised in this stub; DevExpress raises it as each cell is drawn.
        /// </summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event InitNewRowEventHandler InitNewRow;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;

        /// <summary>The control the rows are shown in.</summary>
        public DataGridView DataGridView => dgv;

        protected internal override Control ViewControl => dgv;

        private GridColumn column(int index) => index >= 0 && index < dgv.Columns.Count ? dgv.Columns[index].Tag as GridColumn : null;

        public override int FocusedRowHandle
        {
            get { return dgv.CurrentCell?.RowIndex ?? (RowCount > 0 ? 0 : GridControl.InvalidRowHandle); }
            set
            {
                if (value < 0 || value >= dgv.Rows.Count) return;
                var col = dgv.CurrentCell?.ColumnIndex ?? dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible)?.Index ?? -1;
                if (col >= 0) dgv.CurrentCell = dgv[col, value];
            }
        }

        public override GridColumn FocusedColumn
        {
            get { return column(dgv.CurrentCell?.ColumnIndex ?? -1); }
            set
            {
                var c = dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(z => z.Tag == value && z.Visible);
                if (c != null && dgv.CurrentCell != null) dgv.CurrentCell = dgv[c.Index, dgv.CurrentCell.RowIndex];
            }
        }

        protected internal override void DataSourceChanged()
        {
            if (GridControl == null) return;
            if (dgv.DataSource is IBindingList old) old.ListChanged -= list_ListChanged;
            dgv.DataSource = GridControl.DataSource;
            if (dgv.DataSource is IBindingList list) list.ListChanged += list_ListChanged;
            ColumnsChanged();
        }

        private string itemProperties;

        /// <summary>
        /// Mono's DataGridView finds the columns' properties only when bound, so a list that changes its item type (a
        /// detail list following its master row) gets its columns again.
        /// </summary>
        private void list_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.Reset) return;
            var names = string.Join(",", ListBindingHelper.GetListItemProperties(dgv.DataSource).Cast<PropertyDescriptor>().Select(z => z.Name));
            if (names == itemProperties) return;
            itemProperties = names;
            ColumnsChanged();
        }

        /// <summary>Builds the DataGridView's columns from the visible grid columns.</summary>
        internal override void ColumnsChanged()
        {
            if (building) return;
            building = true;
            try
            {
                var visible = Columns.Where(c => c.Visible && !string.IsNullOrEmpty(c.FieldName)).OrderBy(c => c.VisibleIndex).ToList();
                dgv.Columns.Clear();
                foreach (var c in visible)
                {
                    DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : new DataGridViewColumn(new EditCell());
                    col.DataPropertyName = c.FieldName;
                    col.HeaderText = c.Caption ?? c.FieldName;
                    col.Name = c.Name ?? c.FieldName;
                    col.Width = Math.Max(c.Width, 20);
                    col.Tag = c;
                    // Header clicks never sort here, unlike DevExpress, where clicking a column
                    // header sorts by that column by default.
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    col.Resizable = c.OptionsColumn.AllowSize && OptionsCustomization.AllowColumnResizing ? DataGridViewTriState.True : DataGridViewTriState.False;
                    // With automatic widths the columns share the grid by their widths; a fixed-width column keeps its own.
                    if (c.OptionsColumn.FixedWidth) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    else col.FillWeight = col.Width;
                    dgv.Columns.Add(col);
                }
                dgv.RowHeadersVisible = OptionsView.ShowIndicator;
                dgv.ReadOnly = !OptionsBehavior.Editable;
                dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                dgv.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                dgv.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            finally
            {
                building = false;
            }
        }

        private void layoutChanged(DataGridViewColumn col)
        {
            if (building || !(col.Tag is GridColumn c)) return;
            building = true;
            c.Width = col.Width;
            foreach (DataGridViewColumn z in dgv.Columns)
                if (z.Tag is GridColumn gc) gc.VisibleIndex = z.DisplayIndex;
            building = false;
            GridControl?.PerformLayout();
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(column(e.ColumnIndex) is GridColumn c)) return;
            var rs = new RowStyleEventArgs(e.RowIndex, dgv.CurrentCell?.RowIndex == e.RowIndex ? GridRowCellState.Focused | GridRowCellState.Selected : GridRowCellState.Default);
            RowStyle?.Invoke(this, rs);
            // Only the row style's BackColor is applied; its ForeColor and Font are ignored,
            // unlike DevExpress, which applies the whole appearance.
            if (rs.Appearance.BackColor != Color.Empty)
            {
                e.CellStyle.BackColor = rs.Appearance.BackColor;
                // Only a high-priority row style overrides the look of the selected cell.
                if (rs.HighPriority) (e.CellStyle.SelectionBackColor, e.CellStyle.SelectionForeColor) = (rs.Appearance.BackColor, e.CellStyle.ForeColor);
            }
            if (c.ColumnEdit is RepositoryItemCheckEdit) return;
            var item = GetRow(e.RowIndex);
            var value = item == null ? e.Value : TypeDescriptor.GetProperties(item)[c.FieldName]?.GetValue(item);
            e.Value = DisplayText(c, e.RowIndex, value);
            if ((c.ColumnEdit as RepositoryItemMemoEdit)?.AllowHtmlDraw == DefaultBoolean.True) e.Value = XtraEditors.HtmlText.Plain((string)e.Value);
            e.FormattingApplied = true;
            if (c.ColumnEdit is RepositoryItemImageComboBox ic && ic.GetImage(value) is Image img)
            {
                // A centred glyph is shown alone; its text is the cell's tooltip.
                if (ic.GlyphAlignment == HorzAlignment.Center) e.Value = "";
                else e.CellStyle.Padding = new System.Windows.Forms.Padding(img.Width + 2, 0, 0, 0);
                dgv.CellPainting -= paintImage;
                dgv.CellPainting += paintImage;
            }
        }

        private void paintImage(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || !(column(e.ColumnIndex)?.ColumnEdit is RepositoryItemImageComboBox ic)) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            var c = column(e.ColumnIndex);
            var item = GetRow(e.RowIndex);
            if (ic.GetImage(TypeDescriptor.GetProperties(item)[c.FieldName]?.GetValue(item)) is Image img)
                e.Graphics.DrawImage(img, e.CellBounds.X + (ic.GlyphAlignment == HorzAlignment.Center ? (e.CellBounds.Width - img.Width) / 2 : 2), e.CellBounds.Y + (e.CellBounds.Height - img.Height) / 2);
            e.Handled = true;
        }

        private void dgv_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && column(e.ColumnIndex) is GridColumn c && c.ColumnEdit is RepositoryItemImageComboBox && GetRow(e.RowIndex) is object item)
                e.ToolTipText = c.GetDisplayText(TypeDescriptor.GetProperties(item)[c.FieldName]?.GetValue(item));
        }

        internal void Parse(DataGridViewCellParsingEventArgs e) => dgv_CellParsing(dgv, e);

        private void dgv_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (!(column(e.ColumnIndex) is GridColumn c) || !(e.Value is string text)) return;
            var edit = c.RealColumnEdit;
            if (edit is RepositoryItemImageComboBox ic)
            {
                var item = ic.Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => i.Description == text);
                if (item != null) { e.Value = item.Value; e.ParsingApplied = true; }
                return;
            }
            if (e.DesiredType.IsEnum)
            {
                var v = GridColumn.EnumValue(e.DesiredType, text);
                if (v != null) { e.Value = v; e.ParsingApplied = true; }
                return;
            }
            if (e.DesiredType == typeof(DateTime))
            {
                var mask = (edit as RepositoryItemTextEdit)?.Mask.EditMask;
                var old = GetRow(e.RowIndex) is object row ? TypeDescriptor.GetProperties(row)[c.FieldName]?.GetValue(row) as DateTime? : null;
                if (string.IsNullOrWhiteSpace(text)) { e.Value = edit is RepositoryItemDateEdit de ? de.NullDate : DateTime.MinValue; e.ParsingApplied = true; }
                else if (!string.IsNullOrEmpty(mask) && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d))
                {
                    // A time-of-day mask keeps the date the value had.
                    e.Value = mask.Contains("d") || old == null ? d : old.Value.Date + d.TimeOfDay;
                    e.ParsingApplied = true;
                }
            }
            else if (e.DesiredType == typeof(double) || e.DesiredType == typeof(int) || e.DesiredType == typeof(decimal))
            {
                if (double.TryParse(text.Replace(" ", "").Replace("\u00a0", ""), NumberStyles.Any, CultureInfo.CurrentCulture, out var v)
                    || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out v))
                {
                    e.Value = Convert.ChangeType(v, e.DesiredType);
                    e.ParsingApplied = true;
                }
            }
        }

        private void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var c = column(dgv.CurrentCell.ColumnIndex);
            if (c == null) return;
            var args = new CustomRowCellEditEventArgs(dgv.CurrentCell.RowIndex, c, c.RealColumnEdit);
            CustomRowCellEditForEditing?.Invoke(this, args);
            e.Control.TextChanged -= editor_TextChanged;
            e.Control.TextChanged += editor_TextChanged;
            // The repository item returned by CustomRowCellEditForEditing is only kept in the
            // editor's Tag for change notifications, and the cell's own editing control stays in
            // place, whereas DevExpress edits the cell with the returned item.
            e.Control.Tag = args.RepositoryItem;
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            ((sender as Control)?.Tag as RepositoryItem)?.RaiseEditValueChanged(sender);
        }

        private void cellClick(DataGridViewCellMouseEventArgs e, int clicks)
        {
            if (e.RowIndex < 0) return;
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(new MouseEventArgs(e.Button, clicks, e.X, e.Y, 0), e.RowIndex, column(e.ColumnIndex)));
        }

        public override void AddNewRow()
        {
            base.AddNewRow();
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(FocusedRowHandle));
        }

        public override void ShowEditor()
        {
            if (dgv.CurrentCell != null && !dgv.IsCurrentCellInEditMode) dgv.BeginEdit(false);
        }

        /// <summary>Writes the value being edited to the row without closing the editor.</summary>
        public override void PostEditor()
        {
            if (dgv.IsCurrentCellDirty) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public override void BeginUpdate() => dgv.SuspendLayout();
        public override void EndUpdate() { dgv.ResumeLayout(); dgv.Invalidate(); }
        public override void BeginDataUpdate() => updating++;

        public override void EndDataUpdate()
        {
            if (updating > 0) updating--;
            // The list behind a binding source may have been refilled in place: its rows are read again.
            if (updating == 0) (GridControl?.DataSource as BindingSource)?.ResetBindings(false);
            dgv.Invalidate();
        }

        public override void Refresh() => dgv.Refresh();
    }

    /// <summary>A text cell that edits in a drop-down list when its column's editor is a combo box or its value an enum.</summary>
    internal class EditCell : DataGridViewTextBoxCell
    {
        private GridColumn gridColumn => OwningColumn?.Tag as GridColumn;

        private Type propertyType => DataGridView?.DataSource == null || OwningColumn == null ? null
            : ListBindingHelper.GetListItemProperties(DataGridView.DataSource).Find(OwningColumn.DataPropertyName, false)?.PropertyType;

        private bool combo => gridColumn?.ColumnEdit is RepositoryItemComboBox || (propertyType?.IsEnum ?? false);

        public override Type EditType => combo ? typeof(ComboEditor) : base.EditType;

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            if (!(DataGridView.EditingControl is ComboEditor cb))
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
                return;
            }
            var ri = gridColumn?.RealColumnEdit as RepositoryItemComboBox;
            var type = propertyType;

            cb.Initializing = true;
            cb.Items.Clear();
            if (ri != null) cb.Items.AddRange(ri.Items.Select(i => (object)((i as ImageComboBoxItem)?.Description ?? i?.ToString())).ToArray());
            else cb.Items.AddRange(Enum.GetValues(type).Cast<object>().Select(z => (object)GridColumn.EnumText(z)).ToArray());
            cb.DropDownStyle = ri == null || ri is RepositoryItemImageComboBox || ri.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            cb.MaxLength = ri?.MaxLength ?? 0;
            cb.Font = style.Font;
            cb.Text = initialFormattedValue as string ?? "";
            cb.Initializing = false;
        }

        // The runtime here does not raise CellParsing when an edit is committed, so the view's parsing is applied first.
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var e = new DataGridViewCellParsingEventArgs(RowIndex, ColumnIndex, formattedValue, propertyType ?? ValueType, cellStyle);
            (gridColumn?.View as GridView)?.Parse(e);
            return e.ParsingApplied ? e.Value : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (!(DataGridView?.EditingControl is ComboEditor cb))
            {
                base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
                return;
            }
            if (setLocation) cb.Location = cellBounds.Location;
            if (setSize) cb.Width = cellBounds.Width;
        }
    }

    /// <summary>The drop-down list a combo or enum cell is edited in.</summary>
    internal class ComboEditor : ComboBox, IDataGridViewEditingControl
    {
        internal bool Initializing;

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get { return Text; } set { Text = value as string ?? ""; } }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) => Font = style.Font;

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            var k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Home || k == Keys.End || (DroppedDown && k == Keys.Enter) || !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll && DropDownStyle != ComboBoxStyle.DropDownList) SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            changed();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            changed();
        }

        private void changed()
        {
            if (Initializing || EditingControlDataGridView == null) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
