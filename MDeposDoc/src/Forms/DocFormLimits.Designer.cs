namespace MDeposDoc.Forms
{
    partial class DocFormLimits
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
            this.lcLimits = new DevExpress.XtraLayout.LayoutControl();
            this.edtLimitDate = new DevExpress.XtraEditors.DateEdit();
            this.edtAuctionId = new DevExpress.XtraEditors.SpinEdit();
            this.edtSecId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtCurrencyId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcgLimitsRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgAuction = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLimitDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAuctionId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSecId = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrencyId = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridLimits = new DevExpress.XtraGrid.GridControl();
            this.viewLimits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLimitDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colAuctionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirmId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riFirmId = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLimit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riNumber2Digits = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.lcLimits)).BeginInit();
            this.lcLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAuctionId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSecId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrencyId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLimitsRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAuction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLimitDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuctionId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrencyId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLimits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFirmId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber2Digits)).BeginInit();
            this.SuspendLayout();
            // 
            // lcLimits
            // 
            this.lcLimits.AllowCustomization = false;
            this.lcLimits.Controls.Add(this.edtLimitDate);
            this.lcLimits.Controls.Add(this.edtAuctionId);
            this.lcLimits.Controls.Add(this.edtSecId);
            this.lcLimits.Controls.Add(this.edtCurrencyId);
            this.lcLimits.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcLimits.Location = new System.Drawing.Point(0, 176);
            this.lcLimits.Name = "lcLimits";
            this.lcLimits.Root = this.lcgLimitsRoot;
            this.lcLimits.Size = new System.Drawing.Size(1429, 144);
            this.lcLimits.TabIndex = 2;
            this.lcLimits.Text = "layoutControl1";
            // 
            // edtLimitDate
            // 
            this.edtLimitDate.EditValue = null;
            this.edtLimitDate.Location = new System.Drawing.Point(257, 64);
            this.edtLimitDate.Name = "edtLimitDate";
            this.edtLimitDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtLimitDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtLimitDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.edtLimitDate.Size = new System.Drawing.Size(236, 26);
            this.edtLimitDate.StyleController = this.lcLimits;
            this.edtLimitDate.TabIndex = 4;
            // 
            // edtAuctionId
            // 
            this.edtAuctionId.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtAuctionId.Location = new System.Drawing.Point(719, 64);
            this.edtAuctionId.Name = "edtAuctionId";
            this.edtAuctionId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtAuctionId.Properties.IsFloatValue = false;
            this.edtAuctionId.Properties.Mask.EditMask = "N00";
            this.edtAuctionId.Size = new System.Drawing.Size(178, 26);
            this.edtAuctionId.StyleController = this.lcLimits;
            this.edtAuctionId.TabIndex = 5;
            // 
            // edtSecId
            // 
            this.edtSecId.Location = new System.Drawing.Point(257, 96);
            this.edtSecId.Name = "edtSecId";
            this.edtSecId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtSecId.Properties.MaxLength = 12;
            this.edtSecId.Size = new System.Drawing.Size(236, 26);
            this.edtSecId.StyleController = this.lcLimits;
            this.edtSecId.TabIndex = 6;
            // 
            // edtCurrencyId
            // 
            this.edtCurrencyId.Location = new System.Drawing.Point(719, 96);
            this.edtCurrencyId.Name = "edtCurrencyId";
            this.edtCurrencyId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtCurrencyId.Properties.Items.AddRange(new object[] {
            "RUB",
            "USD",
            "EUR"});
            this.edtCurrencyId.Size = new System.Drawing.Size(178, 26);
            this.edtCurrencyId.StyleController = this.lcLimits;
            this.edtCurrencyId.TabIndex = 7;
            // 
            // lcgLimitsRoot
            // 
            this.lcgLimitsRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgLimitsRoot.GroupBordersVisible = false;
            this.lcgLimitsRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgAuction});
            this.lcgLimitsRoot.Location = new System.Drawing.Point(0, 0);
            this.lcgLimitsRoot.Name = "Root";
            this.lcgLimitsRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 15, 15, 0);
            this.lcgLimitsRoot.Size = new System.Drawing.Size(1429, 144);
            this.lcgLimitsRoot.TextVisible = false;
            // 
            // lcgAuction
            // 
            this.lcgAuction.CustomizationFormText = "Параметры аукциона";
            this.lcgAuction.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLimitDate,
            this.lciAuctionId,
            this.lciSecId,
            this.lciCurrencyId});
            this.lcgAuction.Location = new System.Drawing.Point(0, 0);
            this.lcgAuction.Name = "lcgAuction";
            this.lcgAuction.Size = new System.Drawing.Size(1399, 129);
            this.lcgAuction.Text = "Параметры аукциона";
            // 
            // lciLimitDate
            // 
            this.lciLimitDate.Control = this.edtLimitDate;
            this.lciLimitDate.Location = new System.Drawing.Point(0, 0);
            this.lciLimitDate.Name = "lciLimitDate";
            this.lciLimitDate.Size = new System.Drawing.Size(462, 32);
            this.lciLimitDate.Text = "Дата аукциона";
            this.lciLimitDate.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciAuctionId
            // 
            this.lciAuctionId.Control = this.edtAuctionId;
            this.lciAuctionId.Location = new System.Drawing.Point(462, 0);
            this.lciAuctionId.Name = "lciAuctionId";
            this.lciAuctionId.Size = new System.Drawing.Size(404, 32);
            this.lciAuctionId.Text = "Номер аукциона";
            this.lciAuctionId.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciSecId
            // 
            this.lciSecId.Control = this.edtSecId;
            this.lciSecId.Location = new System.Drawing.Point(0, 32);
            this.lciSecId.Name = "lciSecId";
            this.lciSecId.Size = new System.Drawing.Size(462, 32);
            this.lciSecId.Text = "Код инструмента";
            this.lciSecId.TextSize = new System.Drawing.Size(215, 19);
            // 
            // lciCurrencyId
            // 
            this.lciCurrencyId.Control = this.edtCurrencyId;
            this.lciCurrencyId.Location = new System.Drawing.Point(462, 32);
            this.lciCurrencyId.Name = "lciCurrencyId";
            this.lciCurrencyId.Size = new System.Drawing.Size(404, 32);
            this.lciCurrencyId.Text = "Валюта депозита";
            this.lciCurrencyId.TextSize = new System.Drawing.Size(215, 19);
            // 
            // gridLimits
            // 
            this.gridLimits.DataSource = this.itemsBindingSource;
            this.gridLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLimits.MainView = this.viewLimits;
            this.gridLimits.Name = "gridLimits";
            this.gridLimits.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDate,
            this.riFirmId,
            this.riNumber2Digits});
            this.gridLimits.Size = new System.Drawing.Size(1429, 245);
            this.gridLimits.TabIndex = 3;
            this.gridLimits.UseEmbeddedNavigator = true;
            this.gridLimits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLimits});
            // 
            // viewLimits
            // 
            this.viewLimits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLimitDate,
            this.colAuctionId,
            this.colSecId,
            this.colFirmId,
            this.colShortName,
            this.colLimit,
            this.colCurrencyId});
            this.viewLimits.GridControl = this.gridLimits;
            this.viewLimits.Name = "viewLimits";
            this.viewLimits.OptionsView.ColumnAutoWidth = false;
            this.viewLimits.OptionsView.ShowGroupPanel = false;
            this.viewLimits.OptionsView.ShowIndicator = false;
            // 
            // colLimitDate
            // 
            this.colLimitDate.Caption = "Дата аукциона";
            this.colLimitDate.ColumnEdit = this.riDate;
            this.colLimitDate.FieldName = "LimitDate";
            this.colLimitDate.Name = "colLimitDate";
            this.colLimitDate.OptionsColumn.AllowEdit = false;
            this.colLimitDate.Visible = true;
            this.colLimitDate.VisibleIndex = 0;
            this.colLimitDate.Width = 120;
            // 
            // riDate
            // 
            this.riDate.AutoHeight = false;
            this.riDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDate.Name = "riDate";
            // 
            // colAuctionId
            // 
            this.colAuctionId.Caption = "Номер аукциона";
            this.colAuctionId.FieldName = "AuctionId";
            this.colAuctionId.Name = "colAuctionId";
            this.colAuctionId.OptionsColumn.AllowEdit = false;
            this.colAuctionId.Visible = true;
            this.colAuctionId.VisibleIndex = 1;
            this.colAuctionId.Width = 110;
            // 
            // colSecId
            // 
            this.colSecId.Caption = "Код инструмента";
            this.colSecId.FieldName = "SecId";
            this.colSecId.Name = "colSecId";
            this.colSecId.OptionsColumn.AllowEdit = false;
            this.colSecId.Visible = true;
            this.colSecId.VisibleIndex = 2;
            this.colSecId.Width = 140;
            // 
            // colFirmId
            // 
            this.colFirmId.Caption = "Идентификатор участника";
            this.colFirmId.ColumnEdit = this.riFirmId;
            this.colFirmId.FieldName = "FirmId";
            this.colFirmId.Name = "colFirmId";
            this.colFirmId.Visible = true;
            this.colFirmId.VisibleIndex = 3;
            this.colFirmId.Width = 160;
            // 
            // riFirmId
            // 
            this.riFirmId.AutoHeight = false;
            this.riFirmId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riFirmId.MaxLength = 12;
            this.riFirmId.Name = "riFirmId";
            // 
            // colShortName
            // 
            this.colShortName.Caption = "Краткое наименование";
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.Visible = true;
            this.colShortName.VisibleIndex = 4;
            this.colShortName.Width = 260;
            // 
            // colLimit
            // 
            this.colLimit.Caption = "Лимит";
            this.colLimit.ColumnEdit = this.riNumber2Digits;
            this.colLimit.FieldName = "Limit";
            this.colLimit.Name = "colLimit";
            this.colLimit.Visible = true;
            this.colLimit.VisibleIndex = 5;
            this.colLimit.Width = 160;
            // 
            // riNumber2Digits
            // 
            this.riNumber2Digits.AutoHeight = false;
            this.riNumber2Digits.Mask.EditMask = "n2";
            this.riNumber2Digits.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riNumber2Digits.Mask.UseMaskAsDisplayFormat = true;
            this.riNumber2Digits.Name = "riNumber2Digits";
            // 
            // colCurrencyId
            // 
            this.colCurrencyId.Caption = "Валюта депозита";
            this.colCurrencyId.FieldName = "CurrencyId";
            this.colCurrencyId.Name = "colCurrencyId";
            this.colCurrencyId.OptionsColumn.AllowEdit = false;
            this.colCurrencyId.Visible = true;
            this.colCurrencyId.VisibleIndex = 6;
            this.colCurrencyId.Width = 110;
            // 
            // DocFormLimits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.ClientSize = new System.Drawing.Size(1429, 962);
            this.Controls.Add(this.lcLimits);
            this.Controls.Add(this.gridLimits);
            this.Name = "DocFormLimits";
            this.Controls.SetChildIndex(this.lcLimits, 0);
            this.Controls.SetChildIndex(this.gridLimits, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lcLimits)).EndInit();
            this.lcLimits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLimitDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAuctionId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSecId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCurrencyId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLimitsRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgAuction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLimitDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuctionId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSecId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrencyId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLimits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFirmId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber2Digits)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcLimits;
        private DevExpress.XtraEditors.DateEdit edtLimitDate;
        private DevExpress.XtraEditors.SpinEdit edtAuctionId;
        private DevExpress.XtraEditors.ComboBoxEdit edtSecId;
        private DevExpress.XtraEditors.ComboBoxEdit edtCurrencyId;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLimitsRoot;
        private DevExpress.XtraLayout.LayoutControlGroup lcgAuction;
        private DevExpress.XtraLayout.LayoutControlItem lciLimitDate;
        private DevExpress.XtraLayout.LayoutControlItem lciAuctionId;
        private DevExpress.XtraLayout.LayoutControlItem lciSecId;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrencyId;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.GridControl gridLimits;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLimits;
        private DevExpress.XtraGrid.Columns.GridColumn colLimitDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAuctionId;
        private DevExpress.XtraGrid.Columns.GridColumn colSecId;
        private DevExpress.XtraGrid.Columns.GridColumn colFirmId;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riFirmId;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colLimit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber2Digits;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
    }
}
