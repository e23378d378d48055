/*
 * Gives document forms a shared header of editors bound to a DocumentBase and a bottom panel
 * listing that document's errors. The document constructor wires the bindings and error events.
 * Each error update brackets the error grid's refresh and restarts a one-shot timer that later
 * redraws the panel. The Shown handler must run before anything that reads allControls,
 * activeErrorGridView or saved grid layouts, because it fills them. A double click on an error
 * walks back to the bound editor or the grid cell. Grid layouts are saved per form type and view
 * name.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MDeposDoc.Documents;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using MDeposDoc.Properties;

using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraBars.Docking2010;

namespace MDeposDoc.Forms {
    public partial class DocFormBase : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Filled on Shown by collectControls with every nested control. It stays null before that,
        /// which readBindings tolerates.
        /// </summary>
        protected List<Control> allControls;

        /// <summary>
        /// Cached on first use by the static getters below and shared by all instances.
        /// </summary>
        private static SvgBitmap _informationIcon;
        private static SvgBitmap _warningIcon;
        private static SvgBitmap _errorIcon;
        
        /// <summary>
        /// Lazy and depth-first, yielding root itself first when it is a T. It only descends
        /// through ContainerControl instances, so controls inside other kinds of parents are not
        /// reached.
        /// </summary>
        public static IEnumerable<T> GetControlsOfType<T>(Control root) where T : Control {
            var t = root as T;
            if (t != null)
                yield return t;

            var container = root as ContainerControl;
            if (container != null)
                foreach (Control c in container.Controls)
                foreach (var i in GetControlsOfType<T>(c))
                    yield return i;
        }
        
        /// <summary>
        /// Leaves Document null. ScaleChildren then returns false, and readBindings and the caption
        /// update have nothing to work with.
        /// </summary>
        public DocFormBase() {
            InitializeComponent();
        }

        /// <summary>
        /// Views whose layouts are restored at Shown and saved whenever their grid raises Layout.
        /// </summary>
        private List<BaseView> layoutViews;
        /// <summary>
        /// The one editable grid view that error navigation and editor restoring act on. It stays
        /// null unless Shown finds exactly one grid besides the error grid.
        /// </summary>
        protected ColumnView activeErrorGridView;

        /// <summary>
        /// Subscribing to the error events before the first UpdateErrors lets that first update
        /// reach the grid through the same Begin/End path. The icons are added only after the panel
        /// is first drawn.
        /// </summary>
        public DocFormBase(DocumentBase document) {
            InitializeComponent();
            this.Document = document;
            this.Document.PropertyChanged += Document_PropertyChanged;
            this.dxErrorProvider1.DataSource = this.Document;

            // Only the date binding enables formatting. All four push edits to the document as
            // each value changes.
            edtDocDate.DataBindings.Add("EditValue", document, "DocDate", true, DataSourceUpdateMode.OnPropertyChanged);
            edtDocNum.DataBindings.Add("EditValue", document, "FileNum", false, DataSourceUpdateMode.OnPropertyChanged);
            edtFirmId.DataBindings.Add("EditValue", document, "UserId", false, DataSourceUpdateMode.OnPropertyChanged);
            edtDocType.DataBindings.Add("EditValue", document, "DocType", false, DataSourceUpdateMode.OnPropertyChanged);

            this.edtRemarks.DataBindings.Add("Text", document, "Remarks", false, DataSourceUpdateMode.OnPropertyChanged);

            // Replaces the designer's typed binding source with the live error collection.
            this.gridErrors.DataSource = document.DocumentErrors;

            document.OnUpdatingErrorsBegin += document_OnUpdatingErrorsBegin;
            document.OnUpdatingErrorsEnd += document_OnUpdatingErrorsEnd;
            document.UpdateErrors();
            this.updateErrorsPanel();

            // Icons are rendered at 16 px times the DPI factor, e.g. 24 px at 150 %. The error
            // icon is added before the warning icon.
            int iconSize = (int)(DevExpress.Skins.DpiProvider.Default.DpiScaleFactor * 16);
            icLogGrid.ImageSize = new Size(iconSize, iconSize);
            icLogGrid.AddImage(errorIcon.Render(new Size(iconSize, iconSize), null));
            icLogGrid.AddImage(warningIcon.Render(new Size(iconSize, iconSize), null));
        }

        /// <summary>
        /// The editor's selection is captured before the panel changes and reapplied afterwards.
        /// Visibility is only flipped when it disagrees with the count. The caption carries the
        /// count, e.g. three errors give "Список ошибок (3)".
        /// </summary>
        private void updateErrorsPanel() {
            TextEdit te = null;
            int selLength = 0, selStart = 0;
            if (this.activeErrorGridView?.ActiveEditor is TextEdit) {
                te = this.activeErrorGridView.ActiveEditor as TextEdit;
                selLength = te.SelectionLength;
                selStart = te.SelectionStart;
            }
            if (this.Document.DocumentErrors.Count > 0 && !this.lcDocErrors.Visible) {
                this.lcDocErrors.Visible = true;
            } else if (this.Document.DocumentErrors.Count == 0 && this.lcDocErrors.Visible) {
                this.lcDocErrors.Visible = false;
            }
            this.lcgDocErrors.Text = this.Document.DocumentErrors.Count > 0 ? $"Список ошибок ({this.Document.DocumentErrors.Count})" : "Список ошибок";

            // Если при обновлении ошибок в активном гриде в момент его обновления где-то
            // находился TextEdit редактор, данные из него окажутся потеряны, их нужно восстановить.
            // Обновление ошибок плохо с этим совместимо
            if (te != null) {
                this.activeErrorGridView.ShowEditor();
                this.activeErrorGridView.PostEditor();
                te.SelectionLength = selLength;
                te.SelectionStart = selStart;
            }
        }

        /// <summary>
        /// Switching the timer off and on restarts its interval, so a burst of updates within it
        /// leads to a single panel refresh on the next tick.
        /// </summary>
        private void document_OnUpdatingErrorsEnd(object sender, EventArgs e) {
            this.tmrUpdateErrorsPanel.Enabled = false;
            this.tmrUpdateErrorsPanel.Enabled = true;
            this.viewErrors.EndDataUpdate();
        }

        /// <summary>
        /// Suspends the error grid's refresh until the matching end event calls EndDataUpdate.
        /// </summary>
        private void document_OnUpdatingErrorsBegin(object sender, EventArgs e) {
            this.viewErrors.BeginDataUpdate();
        }

        /// <summary>
        /// Navigators are configured before base.OnLoad so that Load handlers see them set up. The
        /// first ImageList assignment is replaced by the navigator's own default images, fetched
        /// through a non-public method, and index 7 is taken from that list.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            GetControlsOfType<GridControl>(this).ForEach(z => {
                z.EmbeddedNavigator.Buttons.ImageList = this.ilEmbeddedNavigator;
                z.EmbeddedNavigator.Buttons.CancelEdit.ImageIndex = 0;
                z.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
                z.EmbeddedNavigator.Buttons.Edit.Visible = false;
                z.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
                z.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
                z.EmbeddedNavigator.Buttons.First.Visible = false;
                z.EmbeddedNavigator.Buttons.Last.Visible = false;
                z.EmbeddedNavigator.Buttons.Next.Visible = false;
                z.EmbeddedNavigator.Buttons.NextPage.Visible = false;
                z.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
                z.EmbeddedNavigator.Buttons.Prev.Visible = false;
                z.EmbeddedNavigator.Buttons.Remove.Visible = false;

                var btnMru = z.EmbeddedNavigator.Buttons.CustomButtons.Add();
                btnMru.Tag = 1;
                var methodInfo = typeof(NavigatorButtonsBase).GetMethod("GetDefaultImages", BindingFlags.NonPublic | BindingFlags.Instance);
                z.EmbeddedNavigator.Buttons.ImageList = methodInfo.Invoke(z.EmbeddedNavigator.Buttons, null) as System.Windows.Forms.ImageList;
                btnMru.ImageIndex = 7;
                z.EmbeddedNavigator.ButtonClick += EmbeddedNavigator_ButtonClick;
            });

            base.OnLoad(e);
        }


        /// <summary>
        /// Своя кнопка навигатора (Tag 1, картинка удаления) удаляет выбранные строки активного вида таблицы.
        /// </summary>
        private void EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e) {
            // Only the custom button added in OnLoad carries Tag 1; other buttons keep their
            // default handling.
            if (!(e.Button.Tag is int tag) || tag != 1) return;
            ((sender as GridControl)?.FocusedView as ColumnView)?.DeleteSelectedRows();
            e.Handled = true;
        }

        /// <summary>
        /// Set only by the document constructor.
        /// </summary>
        public DocumentBase Document { get; }

        // The runtime scales all child controls each time a designer sets AutoScaleDimensions; the base
        // designer's pass (before Document is set) leaves them to the derived form's, so they are scaled once.
        protected override bool ScaleChildren => this.Document != null;

        /// <summary>
        /// Each getter loads its icon once, then returns the cached bitmap.
        /// </summary>
        private static SvgBitmap informationIcon =>
            _informationIcon ?? (_informationIcon = GetSvgErrorIcon("DevExpress.XtraEditors.Images.SVG.Info.svg"));

        private static SvgBitmap warningIcon =>
            _warningIcon ?? (_warningIcon = GetSvgErrorIcon("DevExpress.XtraEditors.Images.SVG.Warning.svg"));

        private static SvgBitmap errorIcon =>
            _errorIcon ?? (_errorIcon = GetSvgErrorIcon("DevExpress.XtraEditors.Images.SVG.Error.svg"));

        /// <summary>
        /// Reads an SVG embedded in the assembly that defines DXErrorProvider.
        /// </summary>
        public static SvgBitmap GetSvgErrorIcon(string svgPath) {
            return SvgBitmap.FromStream(typeof(DXErrorProvider).Assembly.GetManifestResourceStream(svgPath));
        }

        /// <summary>
        /// Заполнить список идентификаторов отправителей из справочника организаций
        /// </summary>
        internal virtual void updateFirmLists() {
            // Any exception is swallowed, so the list may end up empty or partly filled.
            try {
                this.edtFirmId.Properties.Items.Clear();
                MainForm.Vocs.Organizers.ForEach(z => {
                    this.edtFirmId.Properties.Items.Add(z.FirmId);
                });
            } catch {
            }
        }

        /// <summary>
        /// Инструменты организатора, выбранного отправителем (пусто, если его нет в справочнике)
        /// </summary>
        protected object[] organizerSecs()
        {
            // A non-string EditValue is compared as null. No match, or an organizer without Secs,
            // gives an empty array.
            var firm = MainForm.Vocs.Organizers.FirstOrDefault(z => z.FirmId == this.edtFirmId.EditValue as string);
            return firm?.Secs?.Select(z => z.SecId).Cast<object>().ToArray() ?? new object[0];
        }

        public virtual void PostEdits() { }

        /// <summary>
        /// Uses the same show, post and reselect sequence as updateErrorsPanel, applied to the
        /// grid's focused view. It does nothing when no text editor is open.
        /// </summary>
        public virtual void PostActiveTextEdit(GridControl grid) {
            var te = grid.FocusedView.ActiveEditor as TextEdit;
            if (te == null) return;
                int selLength = te.SelectionLength;
                int selStart = te.SelectionStart;
                grid.FocusedView.ShowEditor();
                grid.FocusedView.PostEditor();
                te.SelectionLength = selLength;
                te.SelectionStart = selStart;
        }

        /// <summary>
        /// Every change, including Caption, also refreshes editors bound to that property.
        /// </summary>
        private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "Caption") {
                this.Text = Document.Caption;
            }
            this.readBindings(sender, e.PropertyName);
        }

        /// <summary>
        /// Editors bound to a changed property re-read it: the runtime's simple bindings may not follow INotifyPropertyChanged.
        /// The value read is not written back (a null would come back as DBNull).
        /// </summary>
        protected void readBindings(object source, string propertyName) {
            // Only bindings whose source is the sender and whose field matches the name are
            // re-read.
            this.allControls?.SelectMany(c => c.DataBindings.Cast<Binding>())
                .Where(b => b.DataSource == source && b.BindingMemberInfo.BindingField == propertyName).ToList().ForEach(b => {
                    var mode = b.DataSourceUpdateMode;
                    b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                    b.ReadValue();
                    b.DataSourceUpdateMode = mode;
                });
        }

        /// <summary>
        /// The error provider re-attaches to the form's new binding context before the base class
        /// raises the event.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e) {
            dxErrorProvider1.UpdateBinding();
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// Rebuilt on every Shown, and the order matters: controls first, because the grid pick,
        /// firm list and layouts depend on them.
        /// </summary>
        private void DocFormBase_Shown(object sender, EventArgs e) {
            this.allControls = new List<Control>();
            this.collectControls(this);

            var allGrids = this.allControls.OfType<GridControl>()
                .Where(z => z != this.gridErrors)
                .ToList();

            ColumnView tgv;
            // With zero or several data grids, or a main view that is not a ColumnView, no view is
            // picked.
            if (allGrids.Count == 1 && (tgv = allGrids[0].MainView as ColumnView) != null) {
                this.activeErrorGridView = tgv;
            }
            this.updateFirmLists();
            // The instrument lists follow the sender the document had before its editors existed.
            this.edtFirmId_EditValueChanged(this.edtFirmId, EventArgs.Empty);

            // The close button added to the error group header is routed to
            // lcgXsdWarning_CustomButtonClick, which hides the panel.
            this.loadAllLayouts();

            var btnSkip = new BaseCloseButton() {
                Visible = true,
                Enabled = true
            };
            this.lcgDocErrors.CustomHeaderButtons.Add(btnSkip);
            this.lcgDocErrors.HeaderButtonsLocation = GroupElementLocation.AfterText;
        }
        
        /// <summary>
        /// Recurses into every child, so each control appears once in allControls.
        /// </summary>
        private void collectControls(Control parent) {
            // This collects every nested control regardless of container type, unlike
            // GetControlsOfType.
            var controls = parent.Controls.OfType<Control>().ToList();
            this.allControls.AddRange(controls);
            controls.ForEach(collectControls);
        }

        /// <summary>
        /// Old XSD-tagged errors are always removed. With an empty message nothing is added and
        /// panel visibility is left unchanged here.
        /// </summary>
        public void SetXsdError(string message) {
            this.Document.ClearErrors("XSD");
            if (!string.IsNullOrEmpty(message)) {
                Document.AddError(DocumentErrorType.Error, $"<b>Внимание!</b> Документ не прошел проверку на корректность. У получателя могут возникнуть проблемы с его обработкой. Подробности далее по тексту.<br/>{message}", "XSD", null, null);
                lcDocErrors.Visible = Document.DocumentErrors.Count > 0;
            }
        }

        public void HideXsdError() {
            lcDocErrors.Visible = false;
        }

        protected virtual void edtFirmId_EditValueChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Index 1 is the Redo button added after the Combo button in the designer. It asks the
        /// document for a fresh file number.
        /// </summary>
        private void edtDocNum_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Index == 1) {
                Document.FileNum = Document.NewFileNum;
            }
        }

        /// <summary>
        /// The own firm id is compared ignoring case, and no item is bolded when SelfFirmId is
        /// empty.
        /// </summary>
        private void edtFirmId_DrawItem(object sender, ListBoxDrawItemEventArgs e) {
            if (!string.IsNullOrEmpty(MainForm.Vocs.SelfFirmId) && string.Compare(e.Item as string, MainForm.Vocs.SelfFirmId, StringComparison.OrdinalIgnoreCase) == 0) {
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        #region GridViews and Layouts management

        /// <summary>
        /// Starts a fresh list, hooks saving on every non-error grid view, then applies any saved
        /// files.
        /// </summary>
        protected void loadAllLayouts() {
            this.layoutViews = new List<BaseView>();
            collectLayoutViews(this);
            this.layoutViews.ForEach(RestoreLayout);
        }

        /// <summary>
        /// For example, view gridView1 on form OrdersForm gives OrdersForm_gridView1.xml.
        /// </summary>
        private string viewLayoutFileName(BaseView view) {
            return $"{this.GetType().Name}_{view.Name}.xml";
        }

        /// <summary>
        /// A per-user folder under the application data directory, shared by all document forms.
        /// </summary>
        public static string LayoutsPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"RALSANIX", @"MDeposit", @"DocsLayouts");

        public void SaveViewLayout(BaseView view) {
            // Failures to create the folder or write the file are ignored, so a layout may
            // silently not persist.
            try {
                if (!Directory.Exists(LayoutsPath)) {
                    Directory.CreateDirectory(LayoutsPath);
                }
                view.SaveLayoutToXml(Path.Combine(LayoutsPath, this.viewLayoutFileName(view)));
            } catch (Exception) {
                // Do nothing
            }
        }

        /// <summary>
        /// Without a saved file the designer layout stays. A file that fails to load is ignored the
        /// same way.
        /// </summary>
        public void RestoreLayout(BaseView view) {
            var fileName = Path.Combine(LayoutsPath, this.viewLayoutFileName(view));
            if (!File.Exists(fileName)) {
                return;
            }
            try {
                view.RestoreLayoutFromXml(fileName);
            } catch (Exception) {
                // Do nothing
            }
        }

        #endregion
        
        /// <summary>
        /// Looks the item up by its index in Document.BaseItems and converts that to a row handle,
        /// so sorting or filtering still lands on the right row. The column is found by property
        /// name; without one, only the row is focused.
        /// </summary>
        protected virtual void locateGridError(DocumentError error) {
            if (error.DocumentItem == null) { return; }
            int rh = this.activeErrorGridView.GetRowHandle(this.Document.BaseItems.IndexOf(error.DocumentItem));
            if (rh == GridControl.InvalidRowHandle) {
                return;
            }
            this.activeErrorGridView.FocusedRowHandle = rh;
            this.activeErrorGridView.GridControl.Focus();
            if (error.PropertyInfo == null) {
                return;
            }
            // Поиск столбца по имени свойства
            var gc = this.activeErrorGridView.Columns.ColumnByFieldName(error.PropertyInfo.Name);
            if (gc != null) {
                this.activeErrorGridView.FocusedColumn = gc;
                this.activeErrorGridView.ShowEditor();
            }
        }

        /// <summary>
        /// For DOC errors, every control whose binding member matches the property is focused in
        /// turn, so the last match keeps focus.
        /// </summary>
        protected virtual void locateError(DocumentError error) {
            if (error.Tag == "DOC" && error.PropertyInfo != null) {
                this.allControls.ForEach(c => c.DataBindings.OfType<Binding>().FirstOrDefault(b => b.BindingMemberInfo.BindingMember == error.PropertyInfo.Name)?.Control?.Focus());
            }
            if (error.Tag == "ITEMS") {
                locateGridError(error);
            }
        }

        /// <summary>
        /// Disabling first makes each restart in document_OnUpdatingErrorsEnd fire exactly once.
        /// </summary>
        private void tmrUpdateErrorsPanel_Tick(object sender, EventArgs e) {
            this.tmrUpdateErrorsPanel.Enabled = false;
            this.updateErrorsPanel();
        }

        private void viewErrors_RowCellClick(object sender, RowCellClickEventArgs e) {
            // Only a left double click navigates; the row is already focused by the first click.
            if (e.Clicks == 2 && e.Button == MouseButtons.Left) {
                var error = viewErrors.GetFocusedRow() as DocumentError;
                if (error != null) {
                    this.locateError(error);
                }
            }
        }

        /// <summary>
        /// Only hides the panel. The next error update may show it again.
        /// </summary>
        private void lcgXsdWarning_CustomButtonClick(object sender, BaseButtonEventArgs e) {
            this.lcDocErrors.Visible = false;
        }

        /// <summary>
        /// The error grid is skipped along with its children. All other controls are searched
        /// recursively, and every view of a grid is collected, not only its main view.
        /// </summary>
        private void collectLayoutViews(Control c) {
            for (int i = 0; i < c.Controls.Count; i++) {
                if (c.Controls[i] is GridControl grid) {
                    if (grid == this.gridErrors) { continue; }
                    grid.ViewCollection.ForEach(z => {
                        grid.Layout += delegate {
                            this.SaveViewLayout(z);
                        };
                        layoutViews.Add(z);
                    });
                }
                collectLayoutViews(c.Controls[i]);
            }
        }
    }
}
