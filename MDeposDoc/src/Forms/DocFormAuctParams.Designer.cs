namespace MDeposDoc.Forms
{
  partial class DocFormAuctParams
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocFormAuctParams));
      this.riDefaultNumericEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.bbAUAdd = new DevExpress.XtraBars.BarButtonItem();
      this.bbAURemove = new DevExpress.XtraBars.BarButtonItem();
      this.bbTimeIntervals = new DevExpress.XtraBars.BarToggleSwitchItem();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.swTimeEditStyle = new DevExpress.XtraBars.BarToggleSwitchItem();
      this.gridItemsCards = new DevExpress.XtraGrid.GridControl();
      this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.bsAuctionParams = new System.Windows.Forms.BindingSource(this.components);
      this.viewAuctionsCards = new DevExpress.XtraGrid.Views.Layout.LayoutView();
      this.colAuctionId1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colSecId1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riSecsComboCard = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.colAuctionDateCard = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riDateEditCommonCard = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.colIncomeDate1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colOutgoDate1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colDepositDaysCard = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riDepositDaysCard = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colCurrencyId1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colMinRate1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colMaxValue1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colAuctionFormCard = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colDepositType1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colMaxOrdersCount1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riNumber0DigitsCard = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colMinOrderVolume1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colTimeOrdersStart1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riTimeEditCommonCard = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
      this.colTimeOrdersEnd1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colTimePrevOrdersEndCard = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riTimeEditPrevOrdersCard = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
      this.colTimeRegistryEnd1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colTimeAuctionEnd1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.colAddCondition1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riAddConditionCard = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colAgreementType1 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
      this.riAgreementTypeCard = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.gridAuctions = new DevExpress.XtraGrid.GridControl();
      this.viewAuctions = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colAuctionId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSecId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riSecCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.colAuctionDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.colIncomeDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riEditAuctionDates = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
      this.colOutgoDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDepositDays = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riDepositDays = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riCurrencyEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.colMinRate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riNumber2Digits = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colMaxValue = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAuctionForm = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDepositType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMaxOrdersCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riNumber0Digits = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colMinOrderVolume = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTimeOrdersStart = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riTimeEditCommon = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
      this.colInterval1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riIntervalEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit();
      this.colInterval2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTimeOrdersEnd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTimePrevOrdersEnd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riTimePrevOrdersEnd = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
      this.colTimeRegistryEnd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTimeAuctionEnd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAddCondition = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riAddCondition = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colAgreementType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riAgreementType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.tcgGrids = new DevExpress.XtraLayout.TabbedControlGroup();
      this.lcgTableView = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lciGridView = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcgCardView = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
      this.vpAuctParams = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      this.pmGrid = new DevExpress.XtraBars.PopupMenu(this.components);
      this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.bbExportToWord = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.sfdWord = new System.Windows.Forms.SaveFileDialog();
      this.layoutViewCard2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
      this.layoutViewField_colAuctionId1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colSecId1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colAuctionDate1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colIncomeDate1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colDepositDays1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colCurrencyId1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colMinRate1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colAuctionForm1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colMaxOrdersCount1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colTimeOrdersStart1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colTimePrevOrdersEnd1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colOutgoDate1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colMaxValue1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colDepositType1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colMinOrderVolume1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colTimeAuctionEnd1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colTimeOrdersEnd1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colTimeRegistryEnd1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colAddCondition1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.layoutViewField_colAgreementType1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
      this.item2 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.edtFirmId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocNum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDefaultNumericEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridItemsCards)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsAuctionParams)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewAuctionsCards)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riSecsComboCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDateEditCommonCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDateEditCommonCard.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDepositDaysCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber0DigitsCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditCommonCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditPrevOrdersCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAddConditionCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAgreementTypeCard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridAuctions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewAuctions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEditAuctionDates)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEditAuctionDates.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDepositDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCurrencyEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber2Digits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber0Digits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditCommon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riIntervalEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimePrevOrdersEnd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAddCondition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAgreementType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tcgGrids)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgTableView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgCardView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vpAuctParams)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionId1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSecId1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionDate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colIncomeDate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepositDays1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colCurrencyId1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMinRate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionForm1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMaxOrdersCount1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeOrdersStart1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimePrevOrdersEnd1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colOutgoDate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMaxValue1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepositType1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMinOrderVolume1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeAuctionEnd1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeOrdersEnd1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeRegistryEnd1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAddCondition1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAgreementType1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.item2)).BeginInit();
      this.SuspendLayout();
      // 
      // edtDocNum
      // 
      this.edtDocNum.Properties.Mask.EditMask = "N00";
      // 
      // edtDocDate
      // 
      this.edtDocDate.EditValue = null;
      this.edtDocDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      // 
      // riDefaultNumericEdit
      // 
      this.riDefaultNumericEdit.Mask.EditMask = "n2";
      this.riDefaultNumericEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riDefaultNumericEdit.Name = "riDefaultNumericEdit";
      // 
      // layoutControl1
      // 
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.standaloneBarDockControl1);
      this.layoutControl1.Controls.Add(this.gridItemsCards);
      this.layoutControl1.Controls.Add(this.gridAuctions);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 392);
      this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1839, 295, 652, 525);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(1906, 518);
      this.layoutControl1.TabIndex = 1;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // standaloneBarDockControl1
      // 
      this.standaloneBarDockControl1.CausesValidation = false;
      this.standaloneBarDockControl1.Location = new System.Drawing.Point(18, 3);
      this.standaloneBarDockControl1.Manager = this.barManager1;
      this.standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(4);
      this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
      this.standaloneBarDockControl1.Size = new System.Drawing.Size(1870, 38);
      this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
      // 
      // barManager1
      // 
      this.barManager1.AllowCustomization = false;
      this.barManager1.AllowShowToolbarsPopup = false;
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.swTimeEditStyle,
            this.bbAUAdd,
            this.bbAURemove,
            this.bbTimeIntervals});
      this.barManager1.MaxItemId = 4;
      // 
      // bar1
      // 
      this.bar1.BarName = "Custom 2";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
      this.bar1.FloatLocation = new System.Drawing.Point(409, 264);
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAUAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAURemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbTimeIntervals)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawBorder = false;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
      this.bar1.Text = "Custom 2";
      // 
      // bbAUAdd
      // 
      this.bbAUAdd.Caption = "Добавить";
      this.bbAUAdd.Id = 1;
      this.bbAUAdd.Name = "bbAUAdd";
      this.bbAUAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbAdd_ItemClick);
      // 
      // bbAURemove
      // 
      this.bbAURemove.Caption = "Удалить";
      this.bbAURemove.Id = 2;
      this.bbAURemove.Name = "bbAURemove";
      this.bbAURemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbRemove_ItemClick);
      // 
      // bbTimeIntervals
      // 
      this.bbTimeIntervals.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.bbTimeIntervals.Caption = "Времена в интервалах";
      this.bbTimeIntervals.Id = 3;
      this.bbTimeIntervals.Name = "bbTimeIntervals";
      this.bbTimeIntervals.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.bbTimeIntervals.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bbTimeIntervals_CheckedChanged);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 1117);
      this.barDockControlBottom.Manager = this.barManager1;
      this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
      this.barDockControlBottom.Size = new System.Drawing.Size(1906, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManager1;
      this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 1117);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(1906, 0);
      this.barDockControlRight.Manager = this.barManager1;
      this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 1117);
      // 
      // swTimeEditStyle
      // 
      this.swTimeEditStyle.Caption = "Время в интервалах";
      this.swTimeEditStyle.Id = 0;
      this.swTimeEditStyle.Name = "swTimeEditStyle";
      // 
      // gridItemsCards
      // 
      this.gridItemsCards.DataSource = this.itemsBindingSource;
      this.gridItemsCards.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
      this.gridItemsCards.Location = new System.Drawing.Point(23, 52);
      this.gridItemsCards.MainView = this.viewAuctionsCards;
      this.gridItemsCards.Margin = new System.Windows.Forms.Padding(4);
      this.gridItemsCards.Name = "gridItemsCards";
      this.gridItemsCards.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSecsComboCard,
            this.riTimeEditCommonCard,
            this.riDateEditCommonCard,
            this.riTimeEditPrevOrdersCard,
            this.riDepositDaysCard,
            this.riAgreementTypeCard,
            this.riAddConditionCard,
            this.riNumber0DigitsCard});
      this.gridItemsCards.Size = new System.Drawing.Size(1860, 410);
      this.gridItemsCards.TabIndex = 10;
      this.gridItemsCards.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAuctionsCards});
      // 
      // itemsBindingSource
      // 
      this.itemsBindingSource.DataMember = "Items";
      this.itemsBindingSource.DataSource = this.bsAuctionParams;
      // 
      // bsAuctionParams
      // 
      this.bsAuctionParams.DataSource = typeof(MDeposDoc.Documents.DocumentAuctionParams);
      // 
      // viewAuctionsCards
      // 
      this.viewAuctionsCards.Appearance.Card.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.Card.Options.UseBackColor = true;
      this.viewAuctionsCards.Appearance.FieldCaption.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.FieldCaption.Options.UseBackColor = true;
      this.viewAuctionsCards.Appearance.FieldEditingValue.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.FieldEditingValue.Options.UseBackColor = true;
      this.viewAuctionsCards.Appearance.FieldValue.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.FieldValue.Options.UseBackColor = true;
      this.viewAuctionsCards.Appearance.ViewBackground.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.ViewBackground.Options.UseBackColor = true;
      this.viewAuctionsCards.Appearance.ViewCaption.BackColor = System.Drawing.Color.White;
      this.viewAuctionsCards.Appearance.ViewCaption.Options.UseBackColor = true;
      this.viewAuctionsCards.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.viewAuctionsCards.CardCaptionFormat = "Запись {0} из {1}";
      this.viewAuctionsCards.CardMinSize = new System.Drawing.Size(1005, 797);
      this.viewAuctionsCards.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colAuctionId1,
            this.colSecId1,
            this.colAuctionDateCard,
            this.colIncomeDate1,
            this.colOutgoDate1,
            this.colDepositDaysCard,
            this.colCurrencyId1,
            this.colMinRate1,
            this.colMaxValue1,
            this.colAuctionFormCard,
            this.colDepositType1,
            this.colMaxOrdersCount1,
            this.colMinOrderVolume1,
            this.colTimeOrdersStart1,
            this.colTimeOrdersEnd1,
            this.colTimePrevOrdersEndCard,
            this.colTimeRegistryEnd1,
            this.colTimeAuctionEnd1,
            this.colAddCondition1,
            this.colAgreementType1});
      this.viewAuctionsCards.GridControl = this.gridItemsCards;
      this.viewAuctionsCards.Name = "viewAuctionsCards";
      this.viewAuctionsCards.OptionsBehavior.AllowRuntimeCustomization = false;
      this.viewAuctionsCards.OptionsBehavior.AutoFocusCardOnScrolling = true;
      this.viewAuctionsCards.OptionsCustomization.AllowFilter = false;
      this.viewAuctionsCards.OptionsCustomization.AllowSort = false;
      this.viewAuctionsCards.OptionsLayout.LayoutVersion = "2.1";
      this.viewAuctionsCards.OptionsMultiRecordMode.StretchCardToViewWidth = true;
      this.viewAuctionsCards.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
      this.viewAuctionsCards.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.viewAuctionsCards.OptionsView.ShowCardExpandButton = false;
      this.viewAuctionsCards.OptionsView.ShowHeaderPanel = false;
      this.viewAuctionsCards.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.MultiColumn;
      this.viewAuctionsCards.TemplateCard = this.layoutViewCard2;
      this.viewAuctionsCards.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomRowCellEditEventHandler(this.viewAuctionsCards_CustomRowCellEdit);
      this.viewAuctionsCards.RowCellDefaultAlignment += new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(this.viewAuctionsCards_RowCellDefaultAlignment);
      this.viewAuctionsCards.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.viewAuctionsCards_CustomColumnDisplayText);
      this.viewAuctionsCards.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.viewAuctionsCards_MouseWheel);
      // 
      // colAuctionId1
      // 
      this.colAuctionId1.AppearanceCell.Options.UseTextOptions = true;
      this.colAuctionId1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.colAuctionId1.Caption = "Уникальный номер аукциона в течение дня";
      this.colAuctionId1.CustomizationCaption = "Уникальный номер аукциона в течение дня";
      this.colAuctionId1.FieldName = "AuctionId";
      this.colAuctionId1.LayoutViewField = this.layoutViewField_colAuctionId1;
      this.colAuctionId1.Name = "colAuctionId1";
      // 
      // colSecId1
      // 
      this.colSecId1.Caption = "Код инструмента";
      this.colSecId1.ColumnEdit = this.riSecsComboCard;
      this.colSecId1.CustomizationCaption = "Код инструмента";
      this.colSecId1.FieldName = "SecId";
      this.colSecId1.LayoutViewField = this.layoutViewField_colSecId1;
      this.colSecId1.Name = "colSecId1";
      // 
      // riSecsComboCard
      // 
      this.riSecsComboCard.AutoHeight = false;
      this.riSecsComboCard.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riSecsComboCard.Name = "riSecsComboCard";
      this.riSecsComboCard.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.riSecsComboCard.EditValueChanged += new System.EventHandler(this.riSecsComboCard_EditValueChanged);
      // 
      // colAuctionDateCard
      // 
      this.colAuctionDateCard.Caption = "Дата проведения аукциона";
      this.colAuctionDateCard.ColumnEdit = this.riDateEditCommonCard;
      this.colAuctionDateCard.CustomizationCaption = "Дата проведения аукциона";
      this.colAuctionDateCard.FieldName = "AuctionDate";
      this.colAuctionDateCard.LayoutViewField = this.layoutViewField_colAuctionDate1;
      this.colAuctionDateCard.Name = "colAuctionDateCard";
      // 
      // riDateEditCommonCard
      // 
      this.riDateEditCommonCard.AutoHeight = false;
      this.riDateEditCommonCard.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riDateEditCommonCard.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riDateEditCommonCard.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riDateEditCommonCard.Name = "riDateEditCommonCard";
      this.riDateEditCommonCard.EditValueChanged += new System.EventHandler(this.riDateEditCommonCard_EditValueChanged);
      // 
      // colIncomeDate1
      // 
      this.colIncomeDate1.Caption = "Дата размещения средств";
      this.colIncomeDate1.ColumnEdit = this.riDateEditCommonCard;
      this.colIncomeDate1.CustomizationCaption = "Дата размещения средств";
      this.colIncomeDate1.FieldName = "IncomeDate";
      this.colIncomeDate1.LayoutViewField = this.layoutViewField_colIncomeDate1;
      this.colIncomeDate1.Name = "colIncomeDate1";
      // 
      // colOutgoDate1
      // 
      this.colOutgoDate1.Caption = "Дата возврата средств";
      this.colOutgoDate1.ColumnEdit = this.riDateEditCommonCard;
      this.colOutgoDate1.CustomizationCaption = "Дата возврата средств";
      this.colOutgoDate1.FieldName = "OutgoDate";
      this.colOutgoDate1.LayoutViewField = this.layoutViewField_colOutgoDate1;
      this.colOutgoDate1.Name = "colOutgoDate1";
      // 
      // colDepositDaysCard
      // 
      this.colDepositDaysCard.Caption = "Срок депозита, дни";
      this.colDepositDaysCard.ColumnEdit = this.riDepositDaysCard;
      this.colDepositDaysCard.CustomizationCaption = "Срок депозита, дни";
      this.colDepositDaysCard.FieldName = "DepositDays";
      this.colDepositDaysCard.LayoutViewField = this.layoutViewField_colDepositDays1;
      this.colDepositDaysCard.Name = "colDepositDaysCard";
      // 
      // riDepositDaysCard
      // 
      this.riDepositDaysCard.AutoHeight = false;
      this.riDepositDaysCard.DisplayFormat.FormatString = "n0";
      this.riDepositDaysCard.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riDepositDaysCard.EditFormat.FormatString = "n0";
      this.riDepositDaysCard.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riDepositDaysCard.Mask.EditMask = "n0";
      this.riDepositDaysCard.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riDepositDaysCard.Name = "riDepositDaysCard";
      // 
      // colCurrencyId1
      // 
      this.colCurrencyId1.Caption = "Валюта депозита: RUB или USD или EUR";
      this.colCurrencyId1.CustomizationCaption = "Валюта депозита: RUB или USD или EUR";
      this.colCurrencyId1.FieldName = "CurrencyId";
      this.colCurrencyId1.LayoutViewField = this.layoutViewField_colCurrencyId1;
      this.colCurrencyId1.Name = "colCurrencyId1";
      // 
      // colMinRate1
      // 
      this.colMinRate1.Caption = "Минимальная ставка, %";
      this.colMinRate1.CustomizationCaption = "Минимальная ставка, %";
      this.colMinRate1.DisplayFormat.FormatString = "n";
      this.colMinRate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colMinRate1.FieldName = "MinRate";
      this.colMinRate1.LayoutViewField = this.layoutViewField_colMinRate1;
      this.colMinRate1.Name = "colMinRate1";
      // 
      // colMaxValue1
      // 
      this.colMaxValue1.Caption = "Максимальный объем размещаемых средств, в валюте аукциона";
      this.colMaxValue1.CustomizationCaption = "Максимальный объем размещаемых средств, в валюте аукциона";
      this.colMaxValue1.DisplayFormat.FormatString = "n";
      this.colMaxValue1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colMaxValue1.FieldName = "MaxValue";
      this.colMaxValue1.LayoutViewField = this.layoutViewField_colMaxValue1;
      this.colMaxValue1.Name = "colMaxValue1";
      // 
      // colAuctionFormCard
      // 
      this.colAuctionFormCard.Caption = "Форма аукциона:  открытая или закрытая";
      this.colAuctionFormCard.CustomizationCaption = "Форма аукциона:  открытая или закрытая";
      this.colAuctionFormCard.FieldName = "AuctionForm";
      this.colAuctionFormCard.LayoutViewField = this.layoutViewField_colAuctionForm1;
      this.colAuctionFormCard.Name = "colAuctionFormCard";
      // 
      // colDepositType1
      // 
      this.colDepositType1.Caption = "Условия депозита: срочный или особый";
      this.colDepositType1.CustomizationCaption = "Условия депозита: срочный или особый";
      this.colDepositType1.FieldName = "DepositType";
      this.colDepositType1.LayoutViewField = this.layoutViewField_colDepositType1;
      this.colDepositType1.Name = "colDepositType1";
      // 
      // colMaxOrdersCount1
      // 
      this.colMaxOrdersCount1.Caption = "Максимальное количество заявок от одного Участника";
      this.colMaxOrdersCount1.ColumnEdit = this.riNumber0DigitsCard;
      this.colMaxOrdersCount1.CustomizationCaption = "Максимальное количество заявок от одного Участника";
      this.colMaxOrdersCount1.FieldName = "MaxOrdersCount";
      this.colMaxOrdersCount1.LayoutViewField = this.layoutViewField_colMaxOrdersCount1;
      this.colMaxOrdersCount1.Name = "colMaxOrdersCount1";
      // 
      // riNumber0DigitsCard
      // 
      this.riNumber0DigitsCard.AutoHeight = false;
      this.riNumber0DigitsCard.Mask.EditMask = "n0";
      this.riNumber0DigitsCard.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riNumber0DigitsCard.Mask.UseMaskAsDisplayFormat = true;
      this.riNumber0DigitsCard.Name = "riNumber0DigitsCard";
      // 
      // colMinOrderVolume1
      // 
      this.colMinOrderVolume1.Caption = "Минимальный объем заявки Участника";
      this.colMinOrderVolume1.CustomizationCaption = "Минимальный объем заявки Участника";
      this.colMinOrderVolume1.DisplayFormat.FormatString = "n";
      this.colMinOrderVolume1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colMinOrderVolume1.FieldName = "MinOrderVolume";
      this.colMinOrderVolume1.LayoutViewField = this.layoutViewField_colMinOrderVolume1;
      this.colMinOrderVolume1.Name = "colMinOrderVolume1";
      // 
      // colTimeOrdersStart1
      // 
      this.colTimeOrdersStart1.Caption = "Время начала сбора заявок";
      this.colTimeOrdersStart1.ColumnEdit = this.riTimeEditCommonCard;
      this.colTimeOrdersStart1.CustomizationCaption = "Время начала сбора заявок";
      this.colTimeOrdersStart1.FieldName = "TimeOrdersStart";
      this.colTimeOrdersStart1.LayoutViewField = this.layoutViewField_colTimeOrdersStart1;
      this.colTimeOrdersStart1.Name = "colTimeOrdersStart1";
      // 
      // riTimeEditCommonCard
      // 
      this.riTimeEditCommonCard.AutoHeight = false;
      this.riTimeEditCommonCard.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riTimeEditCommonCard.Mask.EditMask = "HH:mm";
      this.riTimeEditCommonCard.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riTimeEditCommonCard.Name = "riTimeEditCommonCard";
      // 
      // colTimeOrdersEnd1
      // 
      this.colTimeOrdersEnd1.Caption = "Время завершения сбора заявок";
      this.colTimeOrdersEnd1.ColumnEdit = this.riTimeEditCommonCard;
      this.colTimeOrdersEnd1.CustomizationCaption = "Время завершения сбора заявок";
      this.colTimeOrdersEnd1.FieldName = "TimeOrdersEnd";
      this.colTimeOrdersEnd1.LayoutViewField = this.layoutViewField_colTimeOrdersEnd1;
      this.colTimeOrdersEnd1.Name = "colTimeOrdersEnd1";
      // 
      // colTimePrevOrdersEndCard
      // 
      this.colTimePrevOrdersEndCard.Caption = "Время завершения приема заявок в предварительном режиме";
      this.colTimePrevOrdersEndCard.ColumnEdit = this.riTimeEditPrevOrdersCard;
      this.colTimePrevOrdersEndCard.CustomizationCaption = "Время завершения приема заявок в предварительном режиме";
      this.colTimePrevOrdersEndCard.FieldName = "TimePrevOrdersEnd";
      this.colTimePrevOrdersEndCard.LayoutViewField = this.layoutViewField_colTimePrevOrdersEnd1;
      this.colTimePrevOrdersEndCard.Name = "colTimePrevOrdersEndCard";
      // 
      // riTimeEditPrevOrdersCard
      // 
      this.riTimeEditPrevOrdersCard.AutoHeight = false;
      this.riTimeEditPrevOrdersCard.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riTimeEditPrevOrdersCard.Mask.EditMask = "HH:mm";
      this.riTimeEditPrevOrdersCard.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riTimeEditPrevOrdersCard.Name = "riTimeEditPrevOrdersCard";
      // 
      // colTimeRegistryEnd1
      // 
      this.colTimeRegistryEnd1.Caption = "Время завершения периода формирования сводного реестра заявок";
      this.colTimeRegistryEnd1.ColumnEdit = this.riTimeEditCommonCard;
      this.colTimeRegistryEnd1.CustomizationCaption = "Время завершения периода формирования сводного реестра заявок";
      this.colTimeRegistryEnd1.FieldName = "TimeRegistryEnd";
      this.colTimeRegistryEnd1.LayoutViewField = this.layoutViewField_colTimeRegistryEnd1;
      this.colTimeRegistryEnd1.Name = "colTimeRegistryEnd1";
      // 
      // colTimeAuctionEnd1
      // 
      this.colTimeAuctionEnd1.Caption = "Время завершения периода ввода ставки отсечения";
      this.colTimeAuctionEnd1.ColumnEdit = this.riTimeEditCommonCard;
      this.colTimeAuctionEnd1.CustomizationCaption = "Время завершения периода ввода ставки отсечения";
      this.colTimeAuctionEnd1.FieldName = "TimeAuctionEnd";
      this.colTimeAuctionEnd1.LayoutViewField = this.layoutViewField_colTimeAuctionEnd1;
      this.colTimeAuctionEnd1.Name = "colTimeAuctionEnd1";
      // 
      // colAddCondition1
      // 
      this.colAddCondition1.Caption = "Дополнительные условия";
      this.colAddCondition1.ColumnEdit = this.riAddConditionCard;
      this.colAddCondition1.CustomizationCaption = "Дополнительные условия";
      this.colAddCondition1.FieldName = "AddCondition";
      this.colAddCondition1.LayoutViewField = this.layoutViewField_colAddCondition1;
      this.colAddCondition1.Name = "colAddCondition1";
      // 
      // riAddConditionCard
      // 
      this.riAddConditionCard.AutoHeight = false;
      this.riAddConditionCard.MaxLength = 2056;
      this.riAddConditionCard.Name = "riAddConditionCard";
      // 
      // colAgreementType1
      // 
      this.colAgreementType1.Caption = "Основание Договора";
      this.colAgreementType1.ColumnEdit = this.riAgreementTypeCard;
      this.colAgreementType1.CustomizationCaption = "Основание Договора";
      this.colAgreementType1.FieldName = "AgreementType";
      this.colAgreementType1.LayoutViewField = this.layoutViewField_colAgreementType1;
      this.colAgreementType1.Name = "colAgreementType1";
      // 
      // riAgreementTypeCard
      // 
      this.riAgreementTypeCard.AutoHeight = false;
      this.riAgreementTypeCard.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riAgreementTypeCard.Items.AddRange(new object[] {
            "Генеральное соглашение",
            "Спецификация депозитного договора №1",
            "Договор неснижаемого остатка"});
      this.riAgreementTypeCard.MaxLength = 120;
      this.riAgreementTypeCard.Name = "riAgreementTypeCard";
      // 
      // gridAuctions
      // 
      this.gridAuctions.DataSource = this.itemsBindingSource;
      this.gridAuctions.EmbeddedNavigator.Buttons.NextPage.ImageIndex = 0;
      this.gridAuctions.EmbeddedNavigator.Buttons.NextPage.Visible = false;
      this.gridAuctions.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
      this.gridAuctions.Location = new System.Drawing.Point(23, 52);
      this.gridAuctions.MainView = this.viewAuctions;
      this.gridAuctions.Margin = new System.Windows.Forms.Padding(4);
      this.gridAuctions.Name = "gridAuctions";
      this.gridAuctions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riSecCode,
            this.riCurrencyEdit,
            this.repositoryItemDateEdit1,
            this.riTimeEditCommon,
            this.riTimePrevOrdersEnd,
            this.repositoryItemComboBox3,
            this.riEditAuctionDates,
            this.riDepositDays,
            this.riNumber2Digits,
            this.riNumber0Digits,
            this.riIntervalEdit,
            this.riAddCondition,
            this.riAgreementType});
      this.gridAuctions.Size = new System.Drawing.Size(1860, 410);
      this.gridAuctions.TabIndex = 8;
      this.gridAuctions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewAuctions});
      this.gridAuctions.Click += new System.EventHandler(this.gridAuctions_Click);
      // 
      // viewAuctions
      // 
      this.viewAuctions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.viewAuctions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuctionId,
            this.colSecId,
            this.colAuctionDate,
            this.colIncomeDate,
            this.colOutgoDate,
            this.colDepositDays,
            this.colCurrencyId,
            this.colMinRate,
            this.colMaxValue,
            this.colAuctionForm,
            this.colDepositType,
            this.colMaxOrdersCount,
            this.colMinOrderVolume,
            this.colTimeOrdersStart,
            this.colInterval1,
            this.colInterval2,
            this.colTimeOrdersEnd,
            this.colTimePrevOrdersEnd,
            this.colTimeRegistryEnd,
            this.colTimeAuctionEnd,
            this.colAddCondition,
            this.colAgreementType});
      this.viewAuctions.GridControl = this.gridAuctions;
      this.viewAuctions.Name = "viewAuctions";
      this.viewAuctions.OptionsLayout.LayoutVersion = "2";
      this.viewAuctions.OptionsView.ColumnAutoWidth = false;
      this.viewAuctions.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
      this.viewAuctions.OptionsView.ShowGroupPanel = false;
      this.viewAuctions.OptionsView.ShowIndicator = false;
      this.viewAuctions.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viewAuctions_CustomDrawCell);
      this.viewAuctions.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.viewAuctions_RowStyle);
      this.viewAuctions.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.viewAuctions_CustomRowCellEditForEditing);
      this.viewAuctions.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.viewAuctions_InitNewRow);
      this.viewAuctions.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewAuctions_CellValueChanged);
      this.viewAuctions.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.viewAuctions_CustomColumnDisplayText);
      // 
      // colAuctionId
      // 
      this.colAuctionId.Caption = "Номер аукциона";
      this.colAuctionId.FieldName = "AuctionId";
      this.colAuctionId.Name = "colAuctionId";
      this.colAuctionId.Visible = true;
      this.colAuctionId.VisibleIndex = 0;
      this.colAuctionId.Width = 109;
      // 
      // colSecId
      // 
      this.colSecId.Caption = "Код инструмента";
      this.colSecId.ColumnEdit = this.riSecCode;
      this.colSecId.FieldName = "SecId";
      this.colSecId.Name = "colSecId";
      this.colSecId.Visible = true;
      this.colSecId.VisibleIndex = 1;
      this.colSecId.Width = 135;
      // 
      // riSecCode
      // 
      this.riSecCode.AutoHeight = false;
      this.riSecCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riSecCode.Items.AddRange(new object[] {
            "ORGA_DEP_RUB",
            "ORGA_DEP_USD",
            "ORGA_DEP_EUR",
            "ORGB_DEP_RUB",
            "ORGB_DEP_USD",
            "ORGB_DEP_EUR",
            "ORGC_DEP_RUB",
            "ORGC_DEP_USD",
            "ORGC_DEP_EUR",
            "ORGD_DEP_RUB",
            "ORGD_DEP_USD",
            "ORGD_DEP_EUR"});
      this.riSecCode.Name = "riSecCode";
      this.riSecCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.riSecCode.EditValueChanged += new System.EventHandler(this.riSecCode_EditValueChanged);
      // 
      // colAuctionDate
      // 
      this.colAuctionDate.Caption = "Дата аукциона\r\n";
      this.colAuctionDate.ColumnEdit = this.repositoryItemDateEdit1;
      this.colAuctionDate.FieldName = "AuctionDate";
      this.colAuctionDate.Name = "colAuctionDate";
      this.colAuctionDate.Visible = true;
      this.colAuctionDate.VisibleIndex = 2;
      this.colAuctionDate.Width = 110;
      // 
      // repositoryItemDateEdit1
      // 
      this.repositoryItemDateEdit1.AutoHeight = false;
      this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
      // 
      // colIncomeDate
      // 
      this.colIncomeDate.Caption = "Дата размещения средств\r\n";
      this.colIncomeDate.ColumnEdit = this.riEditAuctionDates;
      this.colIncomeDate.FieldName = "IncomeDate";
      this.colIncomeDate.Name = "colIncomeDate";
      this.colIncomeDate.Visible = true;
      this.colIncomeDate.VisibleIndex = 3;
      this.colIncomeDate.Width = 145;
      // 
      // riEditAuctionDates
      // 
      this.riEditAuctionDates.AutoHeight = false;
      this.riEditAuctionDates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riEditAuctionDates.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riEditAuctionDates.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riEditAuctionDates.Name = "riEditAuctionDates";
      this.riEditAuctionDates.EditValueChanged += new System.EventHandler(this.riEditAuctionDates_EditValueChanged);
      // 
      // colOutgoDate
      // 
      this.colOutgoDate.Caption = "Дата возврата средств\r\n";
      this.colOutgoDate.ColumnEdit = this.riEditAuctionDates;
      this.colOutgoDate.FieldName = "OutgoDate";
      this.colOutgoDate.Name = "colOutgoDate";
      this.colOutgoDate.Visible = true;
      this.colOutgoDate.VisibleIndex = 4;
      this.colOutgoDate.Width = 110;
      // 
      // colDepositDays
      // 
      this.colDepositDays.Caption = "Срок депозита, дни\r\n";
      this.colDepositDays.ColumnEdit = this.riDepositDays;
      this.colDepositDays.FieldName = "DepositDays";
      this.colDepositDays.Name = "colDepositDays";
      this.colDepositDays.Visible = true;
      this.colDepositDays.VisibleIndex = 5;
      this.colDepositDays.Width = 110;
      // 
      // riDepositDays
      // 
      this.riDepositDays.AutoHeight = false;
      this.riDepositDays.Mask.EditMask = "n0";
      this.riDepositDays.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riDepositDays.Mask.UseMaskAsDisplayFormat = true;
      this.riDepositDays.Name = "riDepositDays";
      this.riDepositDays.EditValueChanged += new System.EventHandler(this.riDepositDays_EditValueChanged);
      // 
      // colCurrencyId
      // 
      this.colCurrencyId.Caption = "Валюта депозита";
      this.colCurrencyId.ColumnEdit = this.riCurrencyEdit;
      this.colCurrencyId.FieldName = "CurrencyId";
      this.colCurrencyId.Name = "colCurrencyId";
      this.colCurrencyId.Visible = true;
      this.colCurrencyId.VisibleIndex = 6;
      this.colCurrencyId.Width = 105;
      // 
      // riCurrencyEdit
      // 
      this.riCurrencyEdit.AutoHeight = false;
      this.riCurrencyEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riCurrencyEdit.Items.AddRange(new object[] {
            "RUB",
            "USD",
            "EUR"});
      this.riCurrencyEdit.Name = "riCurrencyEdit";
      this.riCurrencyEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.riCurrencyEdit.EditValueChanged += new System.EventHandler(this.riCurrencyEdit_EditValueChanged);
      // 
      // colMinRate
      // 
      this.colMinRate.Caption = "Минимальная ставка, %\r\n";
      this.colMinRate.ColumnEdit = this.riNumber2Digits;
      this.colMinRate.FieldName = "MinRate";
      this.colMinRate.Name = "colMinRate";
      this.colMinRate.Visible = true;
      this.colMinRate.VisibleIndex = 7;
      this.colMinRate.Width = 132;
      // 
      // riNumber2Digits
      // 
      this.riNumber2Digits.AutoHeight = false;
      this.riNumber2Digits.Mask.EditMask = "n2";
      this.riNumber2Digits.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riNumber2Digits.Mask.UseMaskAsDisplayFormat = true;
      this.riNumber2Digits.Name = "riNumber2Digits";
      this.riNumber2Digits.EditValueChanged += new System.EventHandler(this.riNumber2Digits_EditValueChanged);
      // 
      // colMaxValue
      // 
      this.colMaxValue.Caption = "Максимальный объем размещаемых средств";
      this.colMaxValue.ColumnEdit = this.riNumber2Digits;
      this.colMaxValue.FieldName = "MaxValue";
      this.colMaxValue.Name = "colMaxValue";
      this.colMaxValue.Visible = true;
      this.colMaxValue.VisibleIndex = 8;
      this.colMaxValue.Width = 144;
      // 
      // colAuctionForm
      // 
      this.colAuctionForm.Caption = "Форма аукциона";
      this.colAuctionForm.FieldName = "AuctionForm";
      this.colAuctionForm.Name = "colAuctionForm";
      this.colAuctionForm.Visible = true;
      this.colAuctionForm.VisibleIndex = 9;
      this.colAuctionForm.Width = 105;
      // 
      // colDepositType
      // 
      this.colDepositType.Caption = "Условия депозита";
      this.colDepositType.FieldName = "DepositType";
      this.colDepositType.Name = "colDepositType";
      this.colDepositType.Visible = true;
      this.colDepositType.VisibleIndex = 10;
      this.colDepositType.Width = 106;
      // 
      // colMaxOrdersCount
      // 
      this.colMaxOrdersCount.Caption = "Максимальное количество заявок от одного Участника";
      this.colMaxOrdersCount.ColumnEdit = this.riNumber0Digits;
      this.colMaxOrdersCount.FieldName = "MaxOrdersCount";
      this.colMaxOrdersCount.Name = "colMaxOrdersCount";
      this.colMaxOrdersCount.Visible = true;
      this.colMaxOrdersCount.VisibleIndex = 11;
      this.colMaxOrdersCount.Width = 134;
      // 
      // riNumber0Digits
      // 
      this.riNumber0Digits.AutoHeight = false;
      this.riNumber0Digits.Mask.EditMask = "n0";
      this.riNumber0Digits.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.riNumber0Digits.Mask.UseMaskAsDisplayFormat = true;
      this.riNumber0Digits.Name = "riNumber0Digits";
      // 
      // colMinOrderVolume
      // 
      this.colMinOrderVolume.Caption = "Минимальный объем заявки Участника";
      this.colMinOrderVolume.ColumnEdit = this.riNumber2Digits;
      this.colMinOrderVolume.DisplayFormat.FormatString = "n";
      this.colMinOrderVolume.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colMinOrderVolume.FieldName = "MinOrderVolume";
      this.colMinOrderVolume.Name = "colMinOrderVolume";
      this.colMinOrderVolume.Visible = true;
      this.colMinOrderVolume.VisibleIndex = 12;
      this.colMinOrderVolume.Width = 134;
      // 
      // colTimeOrdersStart
      // 
      this.colTimeOrdersStart.Caption = "Время начала сбора заявок";
      this.colTimeOrdersStart.ColumnEdit = this.riTimeEditCommon;
      this.colTimeOrdersStart.FieldName = "TimeOrdersStart";
      this.colTimeOrdersStart.Name = "colTimeOrdersStart";
      this.colTimeOrdersStart.Visible = true;
      this.colTimeOrdersStart.VisibleIndex = 13;
      this.colTimeOrdersStart.Width = 102;
      // 
      // riTimeEditCommon
      // 
      this.riTimeEditCommon.AutoHeight = false;
      this.riTimeEditCommon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riTimeEditCommon.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
      this.riTimeEditCommon.Mask.EditMask = "HH:mm";
      this.riTimeEditCommon.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riTimeEditCommon.Name = "riTimeEditCommon";
      this.riTimeEditCommon.EditValueChanged += new System.EventHandler(this.riTimeEditCommon_EditValueChanged);
      // 
      // colInterval1
      // 
      this.colInterval1.Caption = "Интервал до предварительного режима";
      this.colInterval1.ColumnEdit = this.riIntervalEdit;
      this.colInterval1.FieldName = "Interval1";
      this.colInterval1.Name = "colInterval1";
      this.colInterval1.Width = 118;
      // 
      // riIntervalEdit
      // 
      this.riIntervalEdit.AutoHeight = false;
      this.riIntervalEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riIntervalEdit.Mask.EditMask = "HH:mm";
      this.riIntervalEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riIntervalEdit.Mask.UseMaskAsDisplayFormat = true;
      this.riIntervalEdit.Name = "riIntervalEdit";
      this.riIntervalEdit.EditValueChanged += new System.EventHandler(this.riTimeEditCommon_EditValueChanged);
      // 
      // colInterval2
      // 
      this.colInterval2.Caption = "Интервал до завершения сбора заявок";
      this.colInterval2.ColumnEdit = this.riIntervalEdit;
      this.colInterval2.FieldName = "Interval2";
      this.colInterval2.Name = "colInterval2";
      this.colInterval2.Width = 87;
      // 
      // colTimeOrdersEnd
      // 
      this.colTimeOrdersEnd.Caption = "Время завершения сбора заявок";
      this.colTimeOrdersEnd.ColumnEdit = this.riTimeEditCommon;
      this.colTimeOrdersEnd.FieldName = "TimeOrdersEnd";
      this.colTimeOrdersEnd.Name = "colTimeOrdersEnd";
      this.colTimeOrdersEnd.Visible = true;
      this.colTimeOrdersEnd.VisibleIndex = 14;
      this.colTimeOrdersEnd.Width = 120;
      // 
      // colTimePrevOrdersEnd
      // 
      this.colTimePrevOrdersEnd.Caption = "Время завершения приема заявок в предварительном режиме";
      this.colTimePrevOrdersEnd.ColumnEdit = this.riTimePrevOrdersEnd;
      this.colTimePrevOrdersEnd.FieldName = "TimePrevOrdersEnd";
      this.colTimePrevOrdersEnd.Name = "colTimePrevOrdersEnd";
      this.colTimePrevOrdersEnd.Visible = true;
      this.colTimePrevOrdersEnd.VisibleIndex = 15;
      this.colTimePrevOrdersEnd.Width = 165;
      // 
      // riTimePrevOrdersEnd
      // 
      this.riTimePrevOrdersEnd.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.riTimePrevOrdersEnd.AutoHeight = false;
      this.riTimePrevOrdersEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riTimePrevOrdersEnd.Mask.EditMask = "HH:mm";
      this.riTimePrevOrdersEnd.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
      this.riTimePrevOrdersEnd.Name = "riTimePrevOrdersEnd";
      // 
      // colTimeRegistryEnd
      // 
      this.colTimeRegistryEnd.Caption = "Время завершения периода формирования сводного реестра заявок";
      this.colTimeRegistryEnd.ColumnEdit = this.riTimeEditCommon;
      this.colTimeRegistryEnd.FieldName = "TimeRegistryEnd";
      this.colTimeRegistryEnd.Name = "colTimeRegistryEnd";
      this.colTimeRegistryEnd.Visible = true;
      this.colTimeRegistryEnd.VisibleIndex = 16;
      this.colTimeRegistryEnd.Width = 170;
      // 
      // colTimeAuctionEnd
      // 
      this.colTimeAuctionEnd.Caption = "Время завершения периода ввода ставки отсечения";
      this.colTimeAuctionEnd.ColumnEdit = this.riTimeEditCommon;
      this.colTimeAuctionEnd.FieldName = "TimeAuctionEnd";
      this.colTimeAuctionEnd.Name = "colTimeAuctionEnd";
      this.colTimeAuctionEnd.Visible = true;
      this.colTimeAuctionEnd.VisibleIndex = 17;
      this.colTimeAuctionEnd.Width = 130;
      // 
      // colAddCondition
      // 
      this.colAddCondition.Caption = "Дополнительные условия";
      this.colAddCondition.ColumnEdit = this.riAddCondition;
      this.colAddCondition.FieldName = "AddCondition";
      this.colAddCondition.Name = "colAddCondition";
      this.colAddCondition.Visible = true;
      this.colAddCondition.VisibleIndex = 18;
      this.colAddCondition.Width = 222;
      // 
      // riAddCondition
      // 
      this.riAddCondition.AutoHeight = false;
      this.riAddCondition.MaxLength = 2056;
      this.riAddCondition.Name = "riAddCondition";
      // 
      // colAgreementType
      // 
      this.colAgreementType.Caption = "Основание Договора";
      this.colAgreementType.ColumnEdit = this.riAgreementType;
      this.colAgreementType.FieldName = "AgreementType";
      this.colAgreementType.Name = "colAgreementType";
      this.colAgreementType.Visible = true;
      this.colAgreementType.VisibleIndex = 19;
      this.colAgreementType.Width = 207;
      // 
      // riAgreementType
      // 
      this.riAgreementType.AutoHeight = false;
      this.riAgreementType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riAgreementType.Items.AddRange(new object[] {
            "Генеральное соглашение",
            "Спецификация депозитного договора №1",
            "Договор неснижаемого остатка"});
      this.riAgreementType.MaxLength = 120;
      this.riAgreementType.Name = "riAgreementType";
      // 
      // repositoryItemComboBox3
      // 
      this.repositoryItemComboBox3.AutoHeight = false;
      this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlItem1});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 15, 0, 15);
      this.layoutControlGroup1.Size = new System.Drawing.Size(1906, 518);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.AppearanceGroup.BorderColor = System.Drawing.Color.White;
      this.layoutControlGroup3.AppearanceGroup.Options.UseBorderColor = true;
      this.layoutControlGroup3.GroupBordersVisible = false;
      this.layoutControlGroup3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tcgGrids});
      this.layoutControlGroup3.Location = new System.Drawing.Point(0, 44);
      this.layoutControlGroup3.Name = "layoutControlGroup3";
      this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup3.Size = new System.Drawing.Size(1876, 459);
      this.layoutControlGroup3.Text = "Параметры аукционов";
      // 
      // tcgGrids
      // 
      this.tcgGrids.Location = new System.Drawing.Point(0, 0);
      this.tcgGrids.Name = "tcgGrids";
      this.tcgGrids.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.tcgGrids.SelectedTabPage = this.lcgTableView;
      this.tcgGrids.SelectedTabPageIndex = 0;
      this.tcgGrids.Size = new System.Drawing.Size(1876, 459);
      this.tcgGrids.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgTableView,
            this.lcgCardView});
      this.tcgGrids.TextLocation = DevExpress.Utils.Locations.Bottom;
      this.tcgGrids.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tcgGrids_SelectedPageChanged);
      // 
      // lcgTableView
      // 
      this.lcgTableView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGridView});
      this.lcgTableView.Location = new System.Drawing.Point(0, 0);
      this.lcgTableView.Name = "lcgTableView";
      this.lcgTableView.Size = new System.Drawing.Size(1866, 416);
      this.lcgTableView.Text = "В виде таблицы";
      // 
      // lciGridView
      // 
      this.lciGridView.Control = this.gridAuctions;
      this.lciGridView.Location = new System.Drawing.Point(0, 0);
      this.lciGridView.Name = "lciGridView";
      this.lciGridView.Size = new System.Drawing.Size(1866, 416);
      this.lciGridView.TextSize = new System.Drawing.Size(0, 0);
      this.lciGridView.TextVisible = false;
      // 
      // lcgCardView
      // 
      this.lcgCardView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
      this.lcgCardView.Location = new System.Drawing.Point(0, 0);
      this.lcgCardView.Name = "lcgCardView";
      this.lcgCardView.Size = new System.Drawing.Size(1866, 416);
      this.lcgCardView.Text = "В виде карточек";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.gridItemsCards;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(1866, 416);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.standaloneBarDockControl1;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(1876, 44);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutViewCard1
      // 
      this.layoutViewCard1.CustomizationFormText = "TemplateCard";
      this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
      this.layoutViewCard1.Name = "layoutViewCard1";
      this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
      this.layoutViewCard1.Text = "TemplateCard";
      // 
      // vpAuctParams
      // 
      this.vpAuctParams.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
      // 
      // pmGrid
      // 
      this.pmGrid.ItemLinks.Add(this.swTimeEditStyle);
      this.pmGrid.Name = "pmGrid";
      this.pmGrid.Ribbon = this.ribbonControl1;
      // 
      // ribbonControl1
      // 
      this.ribbonControl1.ExpandCollapseItem.Id = 0;
      this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.bbExportToWord});
      this.ribbonControl1.Location = new System.Drawing.Point(0, 177);
      this.ribbonControl1.MaxItemId = 2;
      this.ribbonControl1.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
      this.ribbonControl1.Name = "ribbonControl1";
      this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
      this.ribbonControl1.Size = new System.Drawing.Size(1906, 215);
      // 
      // bbExportToWord
      // 
      this.bbExportToWord.Caption = "Экспорт в Word";
      this.bbExportToWord.Id = 1;
      this.bbExportToWord.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources._1495888517_Word;
      this.bbExportToWord.Name = "bbExportToWord";
      this.bbExportToWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExportToWord_ItemClick);
      // 
      // ribbonPage1
      // 
      this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
      this.ribbonPage1.Name = "ribbonPage1";
      this.ribbonPage1.Text = "Основные";
      // 
      // ribbonPageGroup1
      // 
      this.ribbonPageGroup1.ItemLinks.Add(this.bbExportToWord);
      this.ribbonPageGroup1.Name = "ribbonPageGroup1";
      this.ribbonPageGroup1.Text = "Параметры аукциона";
      // 
      // imageCollection1
      // 
      this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      // 
      // barButtonItem1
      // 
      this.barButtonItem1.Caption = "Export to Word";
      this.barButtonItem1.Id = 1;
      this.barButtonItem1.Name = "barButtonItem1";
      // 
      // sfdWord
      // 
      this.sfdWord.DefaultExt = "*.docx";
      this.sfdWord.Filter = "Файлы MS Word|*.docx";
      // 
      // layoutViewCard2
      // 
      this.layoutViewCard2.CustomizationFormText = "TemplateCard";
      this.layoutViewCard2.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
      this.layoutViewCard2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colAuctionId1,
            this.layoutViewField_colSecId1,
            this.layoutViewField_colAuctionDate1,
            this.layoutViewField_colIncomeDate1,
            this.layoutViewField_colDepositDays1,
            this.layoutViewField_colCurrencyId1,
            this.layoutViewField_colMinRate1,
            this.layoutViewField_colAuctionForm1,
            this.layoutViewField_colMaxOrdersCount1,
            this.layoutViewField_colTimeOrdersStart1,
            this.layoutViewField_colTimePrevOrdersEnd1,
            this.layoutViewField_colOutgoDate1,
            this.layoutViewField_colMaxValue1,
            this.layoutViewField_colDepositType1,
            this.layoutViewField_colMinOrderVolume1,
            this.layoutViewField_colTimeAuctionEnd1,
            this.layoutViewField_colTimeOrdersEnd1,
            this.layoutViewField_colTimeRegistryEnd1,
            this.layoutViewField_colAddCondition1,
            this.layoutViewField_colAgreementType1,
            this.item2});
      this.layoutViewCard2.Name = "layoutViewCard2";
      this.layoutViewCard2.OptionsItemText.TextToControlDistance = 5;
      this.layoutViewCard2.Text = "TemplateCard";
      // 
      // layoutViewField_colAuctionId1
      // 
      this.layoutViewField_colAuctionId1.EditorPreferredWidth = 303;
      this.layoutViewField_colAuctionId1.Location = new System.Drawing.Point(0, 0);
      this.layoutViewField_colAuctionId1.Name = "layoutViewField_colAuctionId1";
      this.layoutViewField_colAuctionId1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colAuctionId1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colSecId1
      // 
      this.layoutViewField_colSecId1.EditorPreferredWidth = 303;
      this.layoutViewField_colSecId1.Location = new System.Drawing.Point(0, 32);
      this.layoutViewField_colSecId1.Name = "layoutViewField_colSecId1";
      this.layoutViewField_colSecId1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colSecId1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colAuctionDate1
      // 
      this.layoutViewField_colAuctionDate1.EditorPreferredWidth = 303;
      this.layoutViewField_colAuctionDate1.Location = new System.Drawing.Point(0, 64);
      this.layoutViewField_colAuctionDate1.Name = "layoutViewField_colAuctionDate1";
      this.layoutViewField_colAuctionDate1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colAuctionDate1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colIncomeDate1
      // 
      this.layoutViewField_colIncomeDate1.EditorPreferredWidth = 303;
      this.layoutViewField_colIncomeDate1.Location = new System.Drawing.Point(0, 96);
      this.layoutViewField_colIncomeDate1.Name = "layoutViewField_colIncomeDate1";
      this.layoutViewField_colIncomeDate1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colIncomeDate1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colDepositDays1
      // 
      this.layoutViewField_colDepositDays1.EditorPreferredWidth = 303;
      this.layoutViewField_colDepositDays1.Location = new System.Drawing.Point(0, 160);
      this.layoutViewField_colDepositDays1.Name = "layoutViewField_colDepositDays1";
      this.layoutViewField_colDepositDays1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colDepositDays1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colCurrencyId1
      // 
      this.layoutViewField_colCurrencyId1.EditorPreferredWidth = 303;
      this.layoutViewField_colCurrencyId1.Location = new System.Drawing.Point(0, 192);
      this.layoutViewField_colCurrencyId1.Name = "layoutViewField_colCurrencyId1";
      this.layoutViewField_colCurrencyId1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colCurrencyId1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colMinRate1
      // 
      this.layoutViewField_colMinRate1.EditorPreferredWidth = 303;
      this.layoutViewField_colMinRate1.Location = new System.Drawing.Point(0, 224);
      this.layoutViewField_colMinRate1.Name = "layoutViewField_colMinRate1";
      this.layoutViewField_colMinRate1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colMinRate1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colAuctionForm1
      // 
      this.layoutViewField_colAuctionForm1.EditorPreferredWidth = 303;
      this.layoutViewField_colAuctionForm1.Location = new System.Drawing.Point(0, 288);
      this.layoutViewField_colAuctionForm1.Name = "layoutViewField_colAuctionForm1";
      this.layoutViewField_colAuctionForm1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colAuctionForm1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colMaxOrdersCount1
      // 
      this.layoutViewField_colMaxOrdersCount1.EditorPreferredWidth = 303;
      this.layoutViewField_colMaxOrdersCount1.Location = new System.Drawing.Point(0, 384);
      this.layoutViewField_colMaxOrdersCount1.Name = "layoutViewField_colMaxOrdersCount1";
      this.layoutViewField_colMaxOrdersCount1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colMaxOrdersCount1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colTimeOrdersStart1
      // 
      this.layoutViewField_colTimeOrdersStart1.EditorPreferredWidth = 303;
      this.layoutViewField_colTimeOrdersStart1.Location = new System.Drawing.Point(0, 416);
      this.layoutViewField_colTimeOrdersStart1.Name = "layoutViewField_colTimeOrdersStart1";
      this.layoutViewField_colTimeOrdersStart1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colTimeOrdersStart1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colTimePrevOrdersEnd1
      // 
      this.layoutViewField_colTimePrevOrdersEnd1.EditorPreferredWidth = 303;
      this.layoutViewField_colTimePrevOrdersEnd1.Location = new System.Drawing.Point(0, 480);
      this.layoutViewField_colTimePrevOrdersEnd1.Name = "layoutViewField_colTimePrevOrdersEnd1";
      this.layoutViewField_colTimePrevOrdersEnd1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colTimePrevOrdersEnd1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colOutgoDate1
      // 
      this.layoutViewField_colOutgoDate1.EditorPreferredWidth = 303;
      this.layoutViewField_colOutgoDate1.Location = new System.Drawing.Point(0, 128);
      this.layoutViewField_colOutgoDate1.Name = "layoutViewField_colOutgoDate1";
      this.layoutViewField_colOutgoDate1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colOutgoDate1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colMaxValue1
      // 
      this.layoutViewField_colMaxValue1.EditorPreferredWidth = 303;
      this.layoutViewField_colMaxValue1.Location = new System.Drawing.Point(0, 256);
      this.layoutViewField_colMaxValue1.Name = "layoutViewField_colMaxValue1";
      this.layoutViewField_colMaxValue1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colMaxValue1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colDepositType1
      // 
      this.layoutViewField_colDepositType1.EditorPreferredWidth = 303;
      this.layoutViewField_colDepositType1.Location = new System.Drawing.Point(0, 320);
      this.layoutViewField_colDepositType1.Name = "layoutViewField_colDepositType1";
      this.layoutViewField_colDepositType1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colDepositType1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colMinOrderVolume1
      // 
      this.layoutViewField_colMinOrderVolume1.EditorPreferredWidth = 303;
      this.layoutViewField_colMinOrderVolume1.Location = new System.Drawing.Point(0, 352);
      this.layoutViewField_colMinOrderVolume1.Name = "layoutViewField_colMinOrderVolume1";
      this.layoutViewField_colMinOrderVolume1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colMinOrderVolume1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colTimeAuctionEnd1
      // 
      this.layoutViewField_colTimeAuctionEnd1.EditorPreferredWidth = 303;
      this.layoutViewField_colTimeAuctionEnd1.Location = new System.Drawing.Point(0, 544);
      this.layoutViewField_colTimeAuctionEnd1.Name = "layoutViewField_colTimeAuctionEnd1";
      this.layoutViewField_colTimeAuctionEnd1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colTimeAuctionEnd1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colTimeOrdersEnd1
      // 
      this.layoutViewField_colTimeOrdersEnd1.EditorPreferredWidth = 303;
      this.layoutViewField_colTimeOrdersEnd1.Location = new System.Drawing.Point(0, 448);
      this.layoutViewField_colTimeOrdersEnd1.Name = "layoutViewField_colTimeOrdersEnd1";
      this.layoutViewField_colTimeOrdersEnd1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colTimeOrdersEnd1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colTimeRegistryEnd1
      // 
      this.layoutViewField_colTimeRegistryEnd1.EditorPreferredWidth = 303;
      this.layoutViewField_colTimeRegistryEnd1.Location = new System.Drawing.Point(0, 512);
      this.layoutViewField_colTimeRegistryEnd1.Name = "layoutViewField_colTimeRegistryEnd1";
      this.layoutViewField_colTimeRegistryEnd1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colTimeRegistryEnd1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colAddCondition1
      // 
      this.layoutViewField_colAddCondition1.EditorPreferredWidth = 303;
      this.layoutViewField_colAddCondition1.Location = new System.Drawing.Point(0, 576);
      this.layoutViewField_colAddCondition1.Name = "layoutViewField_colAddCondition1";
      this.layoutViewField_colAddCondition1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colAddCondition1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // layoutViewField_colAgreementType1
      // 
      this.layoutViewField_colAgreementType1.EditorPreferredWidth = 303;
      this.layoutViewField_colAgreementType1.Location = new System.Drawing.Point(0, 608);
      this.layoutViewField_colAgreementType1.Name = "layoutViewField_colAgreementType1";
      this.layoutViewField_colAgreementType1.Size = new System.Drawing.Size(822, 32);
      this.layoutViewField_colAgreementType1.TextSize = new System.Drawing.Size(508, 19);
      // 
      // item2
      // 
      this.item2.AllowHotTrack = false;
      this.item2.CustomizationFormText = "item2";
      this.item2.Location = new System.Drawing.Point(0, 640);
      this.item2.Name = "item2";
      this.item2.Size = new System.Drawing.Size(822, 22);
      this.item2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // DocFormAuctParams
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
      this.ClientSize = new System.Drawing.Size(1906, 1117);
      this.Controls.Add(this.layoutControl1);
      this.Controls.Add(this.ribbonControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
      this.MinimumSize = new System.Drawing.Size(100, 500);
      this.Name = "DocFormAuctParams";
      this.Controls.SetChildIndex(this.barDockControlBottom, 0);
      this.Controls.SetChildIndex(this.barDockControlRight, 0);
      this.Controls.SetChildIndex(this.barDockControlLeft, 0);
      this.Controls.SetChildIndex(this.ribbonControl1, 0);
      this.Controls.SetChildIndex(this.layoutControl1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.edtFirmId.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocNum.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtDocDate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDefaultNumericEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridItemsCards)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsAuctionParams)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewAuctionsCards)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riSecsComboCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDateEditCommonCard.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDateEditCommonCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDepositDaysCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber0DigitsCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditCommonCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditPrevOrdersCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAddConditionCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAgreementTypeCard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridAuctions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.viewAuctions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEditAuctionDates.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riEditAuctionDates)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riDepositDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riCurrencyEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber2Digits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riNumber0Digits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimeEditCommon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riIntervalEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riTimePrevOrdersEnd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAddCondition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riAgreementType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tcgGrids)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgTableView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lciGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcgCardView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vpAuctParams)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pmGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionId1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colSecId1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionDate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colIncomeDate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepositDays1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colCurrencyId1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMinRate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAuctionForm1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMaxOrdersCount1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeOrdersStart1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimePrevOrdersEnd1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colOutgoDate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMaxValue1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colDepositType1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colMinOrderVolume1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeAuctionEnd1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeOrdersEnd1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colTimeRegistryEnd1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAddCondition1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colAgreementType1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.item2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraGrid.GridControl gridAuctions;
    private DevExpress.XtraGrid.Views.Grid.GridView viewAuctions;
    private DevExpress.XtraGrid.Columns.GridColumn colAuctionId;
    private DevExpress.XtraGrid.Columns.GridColumn colSecId;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSecCode;
    private DevExpress.XtraGrid.Columns.GridColumn colAuctionDate;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colIncomeDate;
    private DevExpress.XtraGrid.Columns.GridColumn colOutgoDate;
    private DevExpress.XtraGrid.Columns.GridColumn colDepositDays;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riCurrencyEdit;
    private DevExpress.XtraGrid.Columns.GridColumn colMinRate;
    private DevExpress.XtraGrid.Columns.GridColumn colMaxValue;
    private DevExpress.XtraGrid.Columns.GridColumn colAuctionForm;
    private DevExpress.XtraGrid.Columns.GridColumn colDepositType;
    private DevExpress.XtraGrid.Columns.GridColumn colMaxOrdersCount;
    private DevExpress.XtraGrid.Columns.GridColumn colMinOrderVolume;
    private DevExpress.XtraGrid.Columns.GridColumn colTimeOrdersStart;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeEditCommon;
    private DevExpress.XtraGrid.Columns.GridColumn colTimeOrdersEnd;
    private DevExpress.XtraGrid.Columns.GridColumn colTimePrevOrdersEnd;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimePrevOrdersEnd;
    private DevExpress.XtraGrid.Columns.GridColumn colTimeRegistryEnd;
    private DevExpress.XtraGrid.Columns.GridColumn colTimeAuctionEnd;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.TabbedControlGroup tcgGrids;
    private DevExpress.XtraLayout.LayoutControlGroup lcgTableView;
    private DevExpress.XtraLayout.LayoutControlItem lciGridView;
    private DevExpress.XtraLayout.LayoutControlGroup lcgCardView;
    private DevExpress.XtraGrid.GridControl gridItemsCards;
    private DevExpress.XtraGrid.Views.Layout.LayoutView viewAuctionsCards;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colAuctionId1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colSecId1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSecsComboCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colAuctionDateCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colIncomeDate1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colOutgoDate1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colDepositDaysCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colCurrencyId1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colMinRate1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colMaxValue1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colAuctionFormCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colDepositType1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colMaxOrdersCount1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colMinOrderVolume1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimeOrdersStart1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeEditCommonCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimeOrdersEnd1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimePrevOrdersEndCard;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimeRegistryEnd1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colTimeAuctionEnd1;
    private System.Windows.Forms.BindingSource bsAuctionParams;
    private System.Windows.Forms.BindingSource itemsBindingSource;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEditCommonCard;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeEditPrevOrdersCard;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riEditAuctionDates;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDepositDays;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDepositDaysCard;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDefaultNumericEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber2Digits;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber0Digits;
    private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider vpAuctParams;
    private DevExpress.XtraBars.PopupMenu pmGrid;
    private DevExpress.XtraBars.BarToggleSwitchItem swTimeEditStyle;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraGrid.Columns.GridColumn colInterval1;
    private DevExpress.XtraGrid.Columns.GridColumn colInterval2;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem bbAUAdd;
    private DevExpress.XtraBars.BarButtonItem bbAURemove;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraBars.BarToggleSwitchItem bbTimeIntervals;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit riIntervalEdit;
    private DevExpress.XtraGrid.Columns.GridColumn colAddCondition;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riAddCondition;
    private DevExpress.XtraGrid.Columns.GridColumn colAgreementType;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colAddCondition1;
    private DevExpress.XtraGrid.Columns.LayoutViewColumn colAgreementType1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riAgreementTypeCard;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riAddConditionCard;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riAgreementType;
    private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
    private DevExpress.XtraBars.BarButtonItem bbExportToWord;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
    private System.Windows.Forms.SaveFileDialog sfdWord;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber0DigitsCard;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAuctionId1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colSecId1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAuctionDate1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colIncomeDate1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colOutgoDate1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colDepositDays1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colCurrencyId1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMinRate1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMaxValue1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAuctionForm1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colDepositType1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMaxOrdersCount1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colMinOrderVolume1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimeOrdersStart1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimeOrdersEnd1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimePrevOrdersEnd1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimeRegistryEnd1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colTimeAuctionEnd1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAddCondition1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colAgreementType1;
    private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard2;
    private DevExpress.XtraLayout.EmptySpaceItem item2;
  }
}
