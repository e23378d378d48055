namespace MDeposDoc.Forms {
    partial class DocFormBase {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocFormBase));
            this.lcBase = new DevExpress.XtraLayout.LayoutControl();
            this.edtRemarks = new DevExpress.XtraEditors.TextEdit();
            this.edtDocDate = new DevExpress.XtraEditors.DateEdit();
            this.edtDocNum = new DevExpress.XtraEditors.SpinEdit();
            this.edtFirmId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtDocType = new DevExpress.XtraEditors.TextEdit();
            this.lcgBaseRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgParams = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFileNum = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFirmId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDocType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.ilEmbeddedNavigator = new System.Windows.Forms.ImageList(this.components);
            this.firmsVocBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lcDocErrors = new DevExpress.XtraLayout.LayoutControl();
            this.gridErrors = new DevExpress.XtraGrid.GridControl();
            this.documentErrorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.viewErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colErrorType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icLogGrid = new DevExpress.Utils.ImageCollection(this.components);
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.colDocumentItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPropertyInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgDocErrors = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ilWarning = new DevExpress.Utils.ImageCollection(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.tmrUpdateErrorsPanel = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcBase)).BeginInit();
            this.lcBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirmId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBaseRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFileNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmsVocBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDocErrors)).BeginInit();
            this.lcDocErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentErrorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icLogGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDocErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // lcBase
            // 
            this.lcBase.AllowCustomization = false;
            this.lcBase.AutoSize = true;
            this.lcBase.Controls.Add(this.edtRemarks);
            this.lcBase.Controls.Add(this.edtDocDate);
            this.lcBase.Controls.Add(this.edtDocNum);
            this.lcBase.Controls.Add(this.edtFirmId);
            this.lcBase.Controls.Add(this.edtDocType);
            this.lcBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcBase.Location = new System.Drawing.Point(0, 0);
            this.lcBase.Name = "lcBase";
            this.lcBase.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(820, 347, 250, 350);
            this.lcBase.Root = this.lcgBaseRoot;
            this.lcBase.Size = new System.Drawing.Size(1429, 176);
            this.lcBase.TabIndex = 0;
            this.lcBase.Text = "layoutControl1";
            // 
            // edtRemarks
            // 
            this.edtRemarks.Location = new System.Drawing.Point(257, 128);
            this.edtRemarks.Name = "edtRemarks";
            this.edtRemarks.Properties.MaxLength = 120;
            this.edtRemarks.Size = new System.Drawing.Size(640, 26);
            this.edtRemarks.StyleController = this.lcBase;
            this.edtRemarks.TabIndex = 8;
            // 
            // edtDocDate
            // 
            this.edtDocDate.EditValue = null;
            this.edtDocDate.Location = new System.Drawing.Point(257, 64);
            this.edtDocDate.Margin = new System.Windows.Forms.Padding(4);
            this.edtDocDate.Name = "edtDocDate";
            this.edtDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtDocDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.edtDocDate.Size = new System.Drawing.Size(236, 26);
            this.edtDocDate.StyleController = this.lcBase;
            this.edtDocDate.TabIndex = 4;
            // 
            // edtDocNum
            // 
            this.edtDocNum.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtDocNum.Location = new System.Drawing.Point(719, 64);
            this.edtDocNum.Margin = new System.Windows.Forms.Padding(4);
            this.edtDocNum.Name = "edtDocNum";
            this.edtDocNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.edtDocNum.Properties.IsFloatValue = false;
            this.edtDocNum.Properties.Mask.EditMask = "N00";
            this.edtDocNum.Properties.ValidateOnEnterKey = true;
            this.edtDocNum.Size = new System.Drawing.Size(178, 26);
            this.edtDocNum.StyleController = this.lcBase;
            this.edtDocNum.TabIndex = 5;
            this.edtDocNum.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edtDocNum_ButtonClick);
            // 
            // edtFirmId
            // 
            this.edtFirmId.Location = new System.Drawing.Point(257, 96);
            this.edtFirmId.Margin = new System.Windows.Forms.Padding(4);
            this.edtFirmId.Name = "edtFirmId";
            this.edtFirmId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtFirmId.Properties.ImmediatePopup = true;
            this.edtFirmId.Size = new System.Drawing.Size(236, 26);
            this.edtFirmId.StyleController = this.lcBase;
            this.edtFirmId.TabIndex = 6;
            this.edtFirmId.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.edtFirmId_DrawItem);
            this.edtFirmId.EditValueChanged += new System.EventHandler(this.edtFirmId_EditValueChanged);
            // 
            // edtDocType
            // 
            this.edtDocType.Location = new System.Drawing.Point(719, 96);
            this.edtDocType.Margin = new System.Windows.Forms.Padding(4);
            this.edtDocType.Name = "edtDocType";
            this.edtDocType.Size = new System.Drawing.Size(178, 26);
            this.edtDocType.StyleController = this.lcBase;
            this.edtDocType.TabIndex = 7;
            // 
            // lcgBaseRoot
            // 
            this.lcgBaseRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgBaseRoot.GroupBordersVisible = false;
            this.lcgBaseRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgParams});
            this.lcgBaseRoot.Location = new System.Drawing.Point(0, 0);
            this.lcgBaseRoot.Name = "Root";
            this.lcgBaseRoot.OptionsItemText.TextToControlDistance = 5;
            this.lcgBaseRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 15, 15, 0);
            this.lcgBaseRoot.Size = new System.Drawing.Size(1429, 176);
            this.lcgBaseRoot.TextVisible = false;
            // 
            // lcgParams
            // 
            this.lcgParams.CustomizationFormText = "Параметры документа";
            this.lcgParams.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDate,
            this.lciFileNum,
            this.lciFirmId,
            this.lciDocType,
            this.lciRemarks,
            this.emptySpaceItem1});
            this.lcgParams.Location = new System.Drawing.Point(0, 0);
            this.lcgParams.Name = "lcgParams";
            this.lcgParams.Size = new System.Drawing.Size(1399, 161);
            this.lcgParams.Text = "Параметры документа";
            // 
            // lciDate
            // 
            this.lciDate.Control = this.edtDocDate;
            this.lciDate.CustomizationFormText = "Дата формирования файла";
            this.lciDate.Location = new System.Drawing.Point(0, 0);
            this.lciDate.MaxSize = new System.Drawing.Size(462, 0);
            this.lciDate.MinSize = new System.Drawing.Size(462, 32);
            this.lciDate.Name = "lciDate";
            this.lciDate.Size = new System.Drawing.Size(462, 32);
            this.lciDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDate.Text = "Дата формирования файла";
            this.lciDate.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciFileNum
            // 
            this.lciFileNum.Control = this.edtDocNum;
            this.lciFileNum.CustomizationFormText = "Номер файла в течение дня";
            this.lciFileNum.Location = new System.Drawing.Point(462, 0);
            this.lciFileNum.MaxSize = new System.Drawing.Size(404, 0);
            this.lciFileNum.MinSize = new System.Drawing.Size(404, 32);
            this.lciFileNum.Name = "lciFileNum";
            this.lciFileNum.Size = new System.Drawing.Size(404, 32);
            this.lciFileNum.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFileNum.Text = "Номер файла в течение дня";
            this.lciFileNum.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciFirmId
            // 
            this.lciFirmId.Control = this.edtFirmId;
            this.lciFirmId.CustomizationFormText = "Идентификатор отправителя";
            this.lciFirmId.Location = new System.Drawing.Point(0, 32);
            this.lciFirmId.MaxSize = new System.Drawing.Size(462, 0);
            this.lciFirmId.MinSize = new System.Drawing.Size(462, 32);
            this.lciFirmId.Name = "lciFirmId";
            this.lciFirmId.Size = new System.Drawing.Size(462, 32);
            this.lciFirmId.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFirmId.Text = "Идентификатор отправителя";
            this.lciFirmId.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciDocType
            // 
            this.lciDocType.Control = this.edtDocType;
            this.lciDocType.CustomizationFormText = "Тип документа";
            this.lciDocType.Location = new System.Drawing.Point(462, 32);
            this.lciDocType.MaxSize = new System.Drawing.Size(404, 0);
            this.lciDocType.MinSize = new System.Drawing.Size(404, 32);
            this.lciDocType.Name = "lciDocType";
            this.lciDocType.Size = new System.Drawing.Size(404, 32);
            this.lciDocType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDocType.Text = "Тип документа";
            this.lciDocType.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciRemarks
            // 
            this.lciRemarks.Control = this.edtRemarks;
            this.lciRemarks.Location = new System.Drawing.Point(0, 64);
            this.lciRemarks.Name = "lciRemarks";
            this.lciRemarks.Size = new System.Drawing.Size(866, 32);
            this.lciRemarks.Text = "Примечания";
            this.lciRemarks.TextSize = new System.Drawing.Size(215, 19);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(866, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(495, 96);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // ilEmbeddedNavigator
            // 
            this.ilEmbeddedNavigator.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilEmbeddedNavigator.ImageStream")));
            this.ilEmbeddedNavigator.TransparentColor = System.Drawing.Color.Transparent;
            this.ilEmbeddedNavigator.Images.SetKeyName(0, "basic_gear.png");
            // 
            // firmsVocBindingSource
            // 
            this.firmsVocBindingSource.DataSource = typeof(MDeposVocs);
            // 
            // lcDocErrors
            // 
            this.lcDocErrors.Controls.Add(this.gridErrors);
            this.lcDocErrors.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lcDocErrors.Location = new System.Drawing.Point(0, 773);
            this.lcDocErrors.Margin = new System.Windows.Forms.Padding(0);
            this.lcDocErrors.Name = "lcDocErrors";
            this.lcDocErrors.Root = this.layoutControlGroup1;
            this.lcDocErrors.Size = new System.Drawing.Size(1429, 189);
            this.lcDocErrors.TabIndex = 1;
            this.lcDocErrors.Text = "layoutControl1";
            this.lcDocErrors.Visible = false;
            // 
            // gridErrors
            // 
            this.gridErrors.DataSource = this.documentErrorBindingSource;
            this.gridErrors.Location = new System.Drawing.Point(23, 32);
            this.gridErrors.MainView = this.viewErrors;
            this.gridErrors.Name = "gridErrors";
            this.gridErrors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemRichTextEdit1});
            this.gridErrors.Size = new System.Drawing.Size(1383, 152);
            this.gridErrors.TabIndex = 4;
            this.gridErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewErrors});
            // 
            // documentErrorBindingSource
            // 
            this.documentErrorBindingSource.DataSource = typeof(MDeposDoc.Documents.DocumentError);
            // 
            // viewErrors
            // 
            this.viewErrors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colErrorType,
            this.colMessage,
            this.colDocumentItem,
            this.colPropertyInfo});
            this.viewErrors.GridControl = this.gridErrors;
            this.viewErrors.Name = "viewErrors";
            this.viewErrors.OptionsBehavior.Editable = false;
            this.viewErrors.OptionsCustomization.AllowColumnMoving = false;
            this.viewErrors.OptionsCustomization.AllowColumnResizing = false;
            this.viewErrors.OptionsCustomization.AllowFilter = false;
            this.viewErrors.OptionsCustomization.AllowGroup = false;
            this.viewErrors.OptionsCustomization.AllowQuickHideColumns = false;
            this.viewErrors.OptionsCustomization.AllowSort = false;
            this.viewErrors.OptionsLayout.LayoutVersion = "1";
            this.viewErrors.OptionsMenu.EnableColumnMenu = false;
            this.viewErrors.OptionsMenu.EnableFooterMenu = false;
            this.viewErrors.OptionsMenu.EnableGroupPanelMenu = false;
            this.viewErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewErrors.OptionsSelection.MultiSelect = true;
            this.viewErrors.OptionsView.RowAutoHeight = true;
            this.viewErrors.OptionsView.ShowGroupPanel = false;
            this.viewErrors.OptionsView.ShowIndicator = false;
            this.viewErrors.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.viewErrors_RowCellClick);
            // 
            // colErrorType
            // 
            this.colErrorType.Caption = " ";
            this.colErrorType.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colErrorType.FieldName = "ErrorTypeInt";
            this.colErrorType.Name = "colErrorType";
            this.colErrorType.OptionsColumn.AllowEdit = false;
            this.colErrorType.OptionsColumn.AllowSize = false;
            this.colErrorType.OptionsColumn.FixedWidth = true;
            this.colErrorType.OptionsColumn.ReadOnly = true;
            this.colErrorType.Visible = true;
            this.colErrorType.VisibleIndex = 0;
            this.colErrorType.Width = 50;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ошибка", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Предупреждение", 1, 1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.icLogGrid;
            // 
            // icLogGrid
            // 
            this.icLogGrid.ImageSize = new System.Drawing.Size(24, 24);
            this.icLogGrid.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icLogGrid.ImageStream")));
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Сообщение";
            this.colMessage.ColumnEdit = this.repositoryItemRichTextEdit1;
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.OptionsColumn.ReadOnly = true;
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 1;
            this.colMessage.Width = 1331;
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // colDocumentItem
            // 
            this.colDocumentItem.FieldName = "DocumentItem";
            this.colDocumentItem.Name = "colDocumentItem";
            // 
            // colPropertyInfo
            // 
            this.colPropertyInfo.FieldName = "PropertyInfo";
            this.colPropertyInfo.Name = "colPropertyInfo";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgDocErrors});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 15, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1429, 189);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgDocErrors
            // 
            this.lcgDocErrors.AllowHide = false;
            this.lcgDocErrors.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.lcgDocErrors.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgDocErrors.Location = new System.Drawing.Point(0, 0);
            this.lcgDocErrors.Name = "lcgDocErrors";
            this.lcgDocErrors.OptionsItemText.TextToControlDistance = 5;
            this.lcgDocErrors.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDocErrors.Size = new System.Drawing.Size(1399, 189);
            this.lcgDocErrors.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 0, 0);
            this.lcgDocErrors.Text = "Предупреждение";
            this.lcgDocErrors.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.lcgXsdWarning_CustomButtonClick);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridErrors;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1389, 158);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ilWarning
            // 
            this.ilWarning.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilWarning.ImageStream")));
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 765);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(1429, 8);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // tmrUpdateErrorsPanel
            // 
            this.tmrUpdateErrorsPanel.Tick += new System.EventHandler(this.tmrUpdateErrorsPanel_Tick);
            // 
            // DocFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1429, 962);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.lcDocErrors);
            this.Controls.Add(this.lcBase);
            this.Name = "DocFormBase";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.DocFormBase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lcBase)).EndInit();
            this.lcBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFirmId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDocType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBaseRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFileNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFirmId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmsVocBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDocErrors)).EndInit();
            this.lcDocErrors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentErrorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icLogGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDocErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcBase;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBaseRoot;
        private DevExpress.XtraLayout.LayoutControlGroup lcgParams;
        private DevExpress.XtraLayout.LayoutControlItem lciDate;
        private DevExpress.XtraLayout.LayoutControlItem lciFileNum;
        private DevExpress.XtraLayout.LayoutControlItem lciFirmId;
        private DevExpress.XtraLayout.LayoutControlItem lciDocType;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.BindingSource firmsVocBindingSource;
        public DevExpress.XtraEditors.ComboBoxEdit edtFirmId;
        public DevExpress.XtraEditors.TextEdit edtDocType;
        private System.Windows.Forms.ImageList ilEmbeddedNavigator;
        protected DevExpress.XtraEditors.SpinEdit edtDocNum;
        protected DevExpress.XtraEditors.DateEdit edtDocDate;
        private DevExpress.XtraEditors.TextEdit edtRemarks;
        private DevExpress.XtraLayout.LayoutControlItem lciRemarks;
        private DevExpress.XtraLayout.LayoutControl lcDocErrors;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.Utils.ImageCollection ilWarning;
        private DevExpress.XtraGrid.Views.Grid.GridView viewErrors;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDocErrors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        protected DevExpress.XtraGrid.GridControl gridErrors;
        private System.Windows.Forms.BindingSource documentErrorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorType;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentItem;
        private DevExpress.XtraGrid.Columns.GridColumn colPropertyInfo;
        private DevExpress.Utils.ImageCollection icLogGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Timer tmrUpdateErrorsPanel;
    }
}
