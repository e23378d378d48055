namespace MDeposDoc
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bsAuctionParams = new System.Windows.Forms.BindingSource(this.components);
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl2 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel1 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel2 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.recentItemControl1 = new DevExpress.XtraBars.Ribbon.RecentItemControl();
            this.recentStackPanel3 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.recentStackPanel4 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rtiRecent = new DevExpress.XtraBars.Ribbon.RecentTabItem();
            this.recentStackPanel5 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.rtiDefaultPath = new DevExpress.XtraBars.Ribbon.RecentTabItem();
            this.recentStackPanel6 = new DevExpress.XtraBars.Ribbon.RecentStackPanel();
            this.bvtiNew = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.bvtiOpen = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.ilSmall = new System.Windows.Forms.ImageList(this.components);
            this.btnLoad = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbNew = new DevExpress.XtraBars.BarButtonItem();
            this.pmDocs = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbNewAuctParams = new DevExpress.XtraBars.BarButtonItem();
            this.bbNewLimits = new DevExpress.XtraBars.BarButtonItem();
            this.bbFirmsVoc = new DevExpress.XtraBars.BarButtonItem();
            this.cmbSignAndCrypt = new DevExpress.XtraBars.BarButtonItem();
            this.bbSignCryptAndSend = new DevExpress.XtraBars.BarButtonItem();
            this.ilLarge = new System.Windows.Forms.ImageList(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpbElroro = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repCommon = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.riDefaultNumericEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuctionParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).BeginInit();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDefaultNumericEdit)).BeginInit();
            this.SuspendLayout();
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
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.backstageViewControl1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.ilSmall;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.btnLoad,
            this.btnSave,
            this.bbNew,
            this.bbNewAuctParams,
            this.bbNewLimits,
            this.bbFirmsVoc,
            this.cmbSignAndCrypt,
            this.bbSignCryptAndSend});
            this.ribbon.LargeImages = this.ilLarge;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(4);
            this.ribbon.MaxItemId = 11;
            this.ribbon.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.OnlyWhenMaximized;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.Size = new System.Drawing.Size(1158, 224);
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.BackstageViewShowRibbonItems = ((DevExpress.XtraBars.Ribbon.BackstageViewShowRibbonItems)((DevExpress.XtraBars.Ribbon.BackstageViewShowRibbonItems.FormButtons | DevExpress.XtraBars.Ribbon.BackstageViewShowRibbonItems.Title)));
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Items.Add(this.bvtiNew);
            this.backstageViewControl1.Items.Add(this.bvtiOpen);
            this.backstageViewControl1.Location = new System.Drawing.Point(140, 269);
            this.backstageViewControl1.Margin = new System.Windows.Forms.Padding(4);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.OwnerControl = this.ribbon;
            this.backstageViewControl1.SelectedTab = this.bvtiNew;
            this.backstageViewControl1.SelectedTabIndex = 0;
            this.backstageViewControl1.Size = new System.Drawing.Size(1005, 463);
            this.backstageViewControl1.TabIndex = 2;
            this.backstageViewControl1.Text = "backstageViewControl1";
            this.backstageViewControl1.Showing += new System.EventHandler(this.backstageViewControl1_Showing);
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.recentItemControl2);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(176, 63);
            this.backstageViewClientControl2.Margin = new System.Windows.Forms.Padding(4);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(828, 399);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // recentItemControl2
            // 
            this.recentItemControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControl2.DefaultContentPanel = this.recentStackPanel1;
            this.recentItemControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl2.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl2.MainPanel = this.recentStackPanel2;
            this.recentItemControl2.Margin = new System.Windows.Forms.Padding(4);
            this.recentItemControl2.MinimumSize = new System.Drawing.Size(555, 146);
            this.recentItemControl2.Name = "recentItemControl2";
            this.recentItemControl2.SelectedTab = null;
            this.recentItemControl2.ShowTitle = false;
            this.recentItemControl2.Size = new System.Drawing.Size(828, 399);
            this.recentItemControl2.TabIndex = 0;
            this.recentItemControl2.Title = "Title";
            // 
            // recentStackPanel1
            // 
            this.recentStackPanel1.Name = "recentStackPanel1";
            this.recentStackPanel1.SelectedItem = null;
            // 
            // recentStackPanel2
            // 
            this.recentStackPanel2.Name = "recentStackPanel2";
            this.recentStackPanel2.SelectedItem = null;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.recentItemControl1);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(143, 63);
            this.backstageViewClientControl1.Margin = new System.Windows.Forms.Padding(4);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(861, 399);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // recentItemControl1
            // 
            this.recentItemControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.recentItemControl1.DefaultContentPanel = this.recentStackPanel3;
            this.recentItemControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentItemControl1.Location = new System.Drawing.Point(0, 0);
            this.recentItemControl1.MainPanel = this.recentStackPanel4;
            this.recentItemControl1.Margin = new System.Windows.Forms.Padding(4);
            this.recentItemControl1.MinimumSize = new System.Drawing.Size(555, 146);
            this.recentItemControl1.Name = "recentItemControl1";
            this.recentItemControl1.SelectedTab = this.rtiRecent;
            this.recentItemControl1.ShowTitle = false;
            this.recentItemControl1.Size = new System.Drawing.Size(861, 399);
            this.recentItemControl1.TabIndex = 0;
            this.recentItemControl1.Title = "Title";
            // 
            // recentStackPanel3
            // 
            this.recentStackPanel3.Caption = "Последние документы";
            this.recentStackPanel3.Name = "recentStackPanel3";
            this.recentStackPanel3.SelectedItem = null;
            // 
            // recentStackPanel4
            // 
            this.recentStackPanel4.Caption = "Открыть";
            this.recentStackPanel4.Items.AddRange(new DevExpress.XtraBars.Ribbon.RecentItemBase[] {
            this.rtiRecent,
            this.rtiDefaultPath});
            this.recentStackPanel4.Name = "recentStackPanel4";
            this.recentStackPanel4.SelectedItem = this.rtiRecent;
            // 
            // rtiRecent
            // 
            this.rtiRecent.Caption = "Последние документы";
            this.rtiRecent.Name = "rtiRecent";
            this.rtiRecent.TabPanel = this.recentStackPanel5;
            // 
            // recentStackPanel5
            // 
            this.recentStackPanel5.Caption = "Последние документы";
            this.recentStackPanel5.Name = "recentStackPanel5";
            this.recentStackPanel5.SelectedItem = null;
            // 
            // rtiDefaultPath
            // 
            this.rtiDefaultPath.Caption = "Путь по умолчанию";
            this.rtiDefaultPath.Name = "rtiDefaultPath";
            this.rtiDefaultPath.TabPanel = this.recentStackPanel6;
            // 
            // recentStackPanel6
            // 
            this.recentStackPanel6.Caption = "Путь по умолчанию";
            this.recentStackPanel6.Name = "recentStackPanel6";
            this.recentStackPanel6.SelectedItem = null;
            // 
            // bvtiNew
            // 
            this.bvtiNew.Caption = "Создать";
            this.bvtiNew.ContentControl = this.backstageViewClientControl2;
            this.bvtiNew.Name = "bvtiNew";
            this.bvtiNew.Selected = true;
            // 
            // bvtiOpen
            // 
            this.bvtiOpen.Caption = "Открыть";
            this.bvtiOpen.ContentControl = this.backstageViewClientControl1;
            this.bvtiOpen.Name = "bvtiOpen";
            // 
            // ilSmall
            // 
            this.ilSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmall.ImageStream")));
            this.ilSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmall.Images.SetKeyName(0, "basic_elaboration_document_plus.png");
            this.ilSmall.Images.SetKeyName(1, "basic_elaboration_document_previous.png");
            this.ilSmall.Images.SetKeyName(2, "basic_floppydisk.png");
            this.ilSmall.Images.SetKeyName(3, "basic_gear.png");
            this.ilSmall.Images.SetKeyName(4, "ecommerce_safe.png");
            // 
            // btnLoad
            // 
            this.btnLoad.Caption = "Загрузить";
            this.btnLoad.Id = 1;
            this.btnLoad.ImageOptions.ImageIndex = 1;
            this.btnLoad.ImageOptions.LargeImageIndex = 1;
            this.btnLoad.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.basic_elaboration_document_previous;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoad_ItemClick);
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Сохранить";
            this.btnSave.Id = 2;
            this.btnSave.ImageOptions.ImageIndex = 2;
            this.btnSave.ImageOptions.LargeImageIndex = 2;
            this.btnSave.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.basic_floppydisk;
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // bbNew
            // 
            this.bbNew.ActAsDropDown = true;
            this.bbNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbNew.Caption = "Новый";
            this.bbNew.DropDownControl = this.pmDocs;
            this.bbNew.Id = 3;
            this.bbNew.ImageOptions.ImageIndex = 0;
            this.bbNew.ImageOptions.LargeImageIndex = 0;
            this.bbNew.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.basic_elaboration_document_plus;
            this.bbNew.Name = "bbNew";
            // 
            // pmDocs
            // 
            this.pmDocs.ItemLinks.Add(this.bbNewAuctParams);
            this.pmDocs.ItemLinks.Add(this.bbNewLimits);
            this.pmDocs.Name = "pmDocs";
            this.pmDocs.Ribbon = this.ribbon;
            // 
            // bbNewAuctParams
            // 
            this.bbNewAuctParams.Caption = "Параметры аукциона";
            this.bbNewAuctParams.Id = 4;
            this.bbNewAuctParams.Name = "bbNewAuctParams";
            // 
            // bbNewLimits
            // 
            this.bbNewLimits.Caption = "Лимиты участников";
            this.bbNewLimits.Id = 6;
            this.bbNewLimits.Name = "bbNewLimits";
            // 
            // bbFirmsVoc
            // 
            this.bbFirmsVoc.Caption = "Настройки";
            this.bbFirmsVoc.Id = 7;
            this.bbFirmsVoc.ImageOptions.ImageIndex = 3;
            this.bbFirmsVoc.ImageOptions.LargeImageIndex = 3;
            this.bbFirmsVoc.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.basic_gear;
            this.bbFirmsVoc.Name = "bbFirmsVoc";
            this.bbFirmsVoc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbFirmsVoc_ItemClick);
            // 
            // cmbSignAndCrypt
            // 
            this.cmbSignAndCrypt.Caption = "Подписать и зашифровать";
            this.cmbSignAndCrypt.Id = 8;
            this.cmbSignAndCrypt.ImageOptions.ImageIndex = 4;
            this.cmbSignAndCrypt.ImageOptions.LargeImageIndex = 4;
            this.cmbSignAndCrypt.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.ecommerce_safe;
            this.cmbSignAndCrypt.Name = "cmbSignAndCrypt";
            this.cmbSignAndCrypt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmbSignAndCrypt_ItemClick);
            // 
            // bbSignCryptAndSend
            // 
            this.bbSignCryptAndSend.Caption = "Подписать, зашифровать и отправить";
            this.bbSignCryptAndSend.Id = 9;
            this.bbSignCryptAndSend.ImageOptions.LargeImageIndex = 4;
            this.bbSignCryptAndSend.ImageOptions.SvgImage = global::MDeposDoc.Properties.Resources.ecommerce_safe;
            this.bbSignCryptAndSend.Name = "bbSignCryptAndSend";
            this.bbSignCryptAndSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbSignCryptAndSend_ItemClick);
            // 
            // ilLarge
            // 
            this.ilLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLarge.ImageStream")));
            this.ilLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLarge.Images.SetKeyName(0, "basic_elaboration_document_plus.png");
            this.ilLarge.Images.SetKeyName(1, "basic_elaboration_document_previous.png");
            this.ilLarge.Images.SetKeyName(2, "basic_floppydisk.png");
            this.ilLarge.Images.SetKeyName(3, "basic_gear.png");
            this.ilLarge.Images.SetKeyName(4, "ecommerce_safe.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.rpbElroro,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Основные";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.bbNew);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnLoad);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnSave);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Основные";
            // 
            // rpbElroro
            // 
            this.rpbElroro.ItemLinks.Add(this.cmbSignAndCrypt);
            this.rpbElroro.ItemLinks.Add(this.bbSignCryptAndSend);
            this.rpbElroro.Name = "rpbElroro";
            this.rpbElroro.Text = "Валидата";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.bbFirmsVoc);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Параметры";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2016 Colorful";
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "*.txt";
            this.sfd.Filter = "Текстовые файлы|*.txt|Файлы XML|*.xml";
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "*.txt";
            this.ofd.Filter = "Текстовые файлы|*.txt|Файлы XML|*.xml";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // repCommon
            // 
            this.repCommon.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDefaultNumericEdit});
            // 
            // riDefaultNumericEdit
            // 
            this.riDefaultNumericEdit.Mask.EditMask = "n2";
            this.riDefaultNumericEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riDefaultNumericEdit.Name = "riDefaultNumericEdit";
            // 
            // MainForm
            // 
            this.AllowMdiBar = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(1158, 750);
            this.Controls.Add(this.backstageViewControl1);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Редактор документов";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuctionParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl2)).EndInit();
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recentItemControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDefaultNumericEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsAuctionParams;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraBars.BarButtonItem btnLoad;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem bbNew;
        private DevExpress.XtraBars.BarButtonItem bbNewAuctParams;
        private DevExpress.XtraBars.PopupMenu pmDocs;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.OpenFileDialog ofd;
        private DevExpress.XtraBars.BarButtonItem bbNewLimits;
        private DevExpress.XtraBars.BarButtonItem bbFirmsVoc;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private System.Windows.Forms.ImageList ilLarge;
        private System.Windows.Forms.ImageList ilSmall;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiOpen;
        private DevExpress.XtraBars.Ribbon.RecentTabItem rtiRecent;
        private DevExpress.XtraBars.Ribbon.RecentTabItem rtiDefaultPath;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtiNew;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl2;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riDefaultNumericEdit;
        public DevExpress.XtraEditors.Repository.PersistentRepository repCommon;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpbElroro;
        private DevExpress.XtraBars.BarButtonItem cmbSignAndCrypt;
        private DevExpress.XtraBars.BarButtonItem bbSignCryptAndSend;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel1;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel2;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel3;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel4;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel5;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentStackPanel6;
    }
}
