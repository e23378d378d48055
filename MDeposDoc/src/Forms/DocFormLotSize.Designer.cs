namespace MDeposDoc.Forms
{
    partial class DocFormLotSize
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
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridLotSize = new DevExpress.XtraGrid.GridControl();
            this.viewLotSize = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLotDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colSecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSecCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colLot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLotSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLotSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLotSize
            // 
            this.gridLotSize.DataSource = this.itemsBindingSource;
            this.gridLotSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLotSize.MainView = this.viewLotSize;
            this.gridLotSize.Name = "gridLotSize";
            this.gridLotSize.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDate,
            this.riSecCode,
            this.riNumber});
            this.gridLotSize.Size = new System.Drawing.Size(1429, 389);
            this.gridLotSize.TabIndex = 3;
            this.gridLotSize.UseEmbeddedNavigator = true;
            this.gridLotSize.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLotSize});
            // 
            // viewLotSize
            // 
            this.viewLotSize.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLotDate,
            this.colSecId,
            this.colLot});
            this.viewLotSize.GridControl = this.gridLotSize;
            this.viewLotSize.Name = "viewLotSize";
            this.viewLotSize.OptionsView.ColumnAutoWidth = false;
            this.viewLotSize.OptionsView.ShowGroupPanel = false;
            this.viewLotSize.OptionsView.ShowIndicator = false;
            // 
            // colLotDate
            // 
            this.colLotDate.Caption = "Дата, с которой меняется размер Лота";
            this.colLotDate.ColumnEdit = this.riDate;
            this.colLotDate.FieldName = "LotDate";
            this.colLotDate.Name = "colLotDate";
            this.colLotDate.Visible = true;
            this.colLotDate.VisibleIndex = 0;
            this.colLotDate.Width = 280;
            // 
            // riDate
            // 
            this.riDate.AutoHeight = false;
            this.riDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riDate.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.riDate.Name = "riDate";
            // 
            // colSecId
            // 
            this.colSecId.Caption = "Код инструмента";
            this.colSecId.ColumnEdit = this.riSecCode;
            this.colSecId.FieldName = "SecId";
            this.colSecId.Name = "colSecId";
            this.colSecId.Visible = true;
            this.colSecId.VisibleIndex = 1;
            this.colSecId.Width = 200;
            // 
            // riSecCode
            // 
            this.riSecCode.AutoHeight = false;
            this.riSecCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riSecCode.MaxLength = 12;
            this.riSecCode.Name = "riSecCode";
            // 
            // colLot
            // 
            this.colLot.Caption = "Новое значение размера Лота";
            this.colLot.ColumnEdit = this.riNumber;
            this.colLot.FieldName = "Lot";
            this.colLot.Name = "colLot";
            this.colLot.Visible = true;
            this.colLot.VisibleIndex = 2;
            this.colLot.Width = 200;
            // 
            // riNumber
            // 
            this.riNumber.AutoHeight = false;
            this.riNumber.Mask.EditMask = "n2";
            this.riNumber.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riNumber.Mask.UseMaskAsDisplayFormat = true;
            this.riNumber.Name = "riNumber";
            // 
            // DocFormLotSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.ClientSize = new System.Drawing.Size(1429, 962);
            this.Controls.Add(this.gridLotSize);
            this.Name = "DocFormLotSize";
            this.Controls.SetChildIndex(this.gridLotSize, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLotSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLotSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.GridControl gridLotSize;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLotSize;
        private DevExpress.XtraGrid.Columns.GridColumn colLotDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSecId;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSecCode;
        private DevExpress.XtraGrid.Columns.GridColumn colLot;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber;
    }
}
