namespace MDeposDoc.Forms
{
    partial class DocFormPriceStep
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
            this.gridPriceStep = new DevExpress.XtraGrid.GridControl();
            this.viewPriceStep = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDeltaDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colSecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riSecCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPriceStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPriceStep
            // 
            this.gridPriceStep.DataSource = this.itemsBindingSource;
            this.gridPriceStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPriceStep.MainView = this.viewPriceStep;
            this.gridPriceStep.Name = "gridPriceStep";
            this.gridPriceStep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDate,
            this.riSecCode,
            this.riNumber});
            this.gridPriceStep.Size = new System.Drawing.Size(1429, 389);
            this.gridPriceStep.TabIndex = 3;
            this.gridPriceStep.UseEmbeddedNavigator = true;
            this.gridPriceStep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPriceStep});
            // 
            // viewPriceStep
            // 
            this.viewPriceStep.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDeltaDate,
            this.colSecId,
            this.colDelta});
            this.viewPriceStep.GridControl = this.gridPriceStep;
            this.viewPriceStep.Name = "viewPriceStep";
            this.viewPriceStep.OptionsView.ColumnAutoWidth = false;
            this.viewPriceStep.OptionsView.ShowGroupPanel = false;
            this.viewPriceStep.OptionsView.ShowIndicator = false;
            // 
            // colDeltaDate
            // 
            this.colDeltaDate.Caption = "Дата, с которой меняется шаг цены";
            this.colDeltaDate.ColumnEdit = this.riDate;
            this.colDeltaDate.FieldName = "DeltaDate";
            this.colDeltaDate.Name = "colDeltaDate";
            this.colDeltaDate.Visible = true;
            this.colDeltaDate.VisibleIndex = 0;
            this.colDeltaDate.Width = 280;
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
            // colDelta
            // 
            this.colDelta.Caption = "Новое значение шага цены";
            this.colDelta.ColumnEdit = this.riNumber;
            this.colDelta.FieldName = "Delta";
            this.colDelta.Name = "colDelta";
            this.colDelta.Visible = true;
            this.colDelta.VisibleIndex = 2;
            this.colDelta.Width = 200;
            // 
            // riNumber
            // 
            this.riNumber.AutoHeight = false;
            this.riNumber.Mask.EditMask = "n4";
            this.riNumber.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riNumber.Mask.UseMaskAsDisplayFormat = true;
            this.riNumber.Name = "riNumber";
            // 
            // DocFormPriceStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.ClientSize = new System.Drawing.Size(1429, 962);
            this.Controls.Add(this.gridPriceStep);
            this.Name = "DocFormPriceStep";
            this.Controls.SetChildIndex(this.gridPriceStep, 0);
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPriceStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPriceStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSecCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.XtraGrid.GridControl gridPriceStep;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPriceStep;
        private DevExpress.XtraGrid.Columns.GridColumn colDeltaDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSecId;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSecCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDelta;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber;
    }
}
