namespace MDeposDoc
{
    partial class ProxyCredentialsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            edtUser = new DevExpress.XtraEditors.TextEdit();
            edtPassword = new DevExpress.XtraEditors.TextEdit();
            cbStorePassword = new DevExpress.XtraEditors.CheckEdit();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciUser = new DevExpress.XtraLayout.LayoutControlItem();
            lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            lciStorePassword = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbStorePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(edtUser);
            layoutControl1.Controls.Add(edtPassword);
            layoutControl1.Controls.Add(cbStorePassword);
            layoutControl1.Controls.Add(btnOK);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(520, 190);
            layoutControl1.TabIndex = 0;
            // 
            // edtUser
            // 
            edtUser.Location = new System.Drawing.Point(142, 12);
            edtUser.Name = "edtUser";
            edtUser.Size = new System.Drawing.Size(366, 26);
            edtUser.StyleController = layoutControl1;
            edtUser.TabIndex = 0;
            // 
            // edtPassword
            // 
            edtPassword.Location = new System.Drawing.Point(142, 42);
            edtPassword.Name = "edtPassword";
            edtPassword.Properties.PasswordChar = '*';
            edtPassword.Size = new System.Drawing.Size(366, 26);
            edtPassword.StyleController = layoutControl1;
            edtPassword.TabIndex = 1;
            // 
            // cbStorePassword
            // 
            cbStorePassword.Location = new System.Drawing.Point(12, 72);
            cbStorePassword.Name = "cbStorePassword";
            cbStorePassword.Properties.Caption = "Сохранить пароль";
            cbStorePassword.Size = new System.Drawing.Size(496, 23);
            cbStorePassword.StyleController = layoutControl1;
            cbStorePassword.TabIndex = 2;
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(272, 144);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(116, 34);
            btnOK.StyleController = layoutControl1;
            btnOK.TabIndex = 3;
            btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(392, 144);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(116, 34);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Отмена";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lciUser,
                lciPassword,
                lciStorePassword,
                emptySpaceItem1,
                lciOK,
                lciCancel});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(520, 190);
            layoutControlGroup1.TextVisible = false;
            // 
            // lciUser
            // 
            lciUser.Control = edtUser;
            lciUser.Location = new System.Drawing.Point(0, 0);
            lciUser.Name = "lciUser";
            lciUser.Size = new System.Drawing.Size(500, 30);
            lciUser.Text = "Пользователь";
            lciUser.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciPassword
            // 
            lciPassword.Control = edtPassword;
            lciPassword.Location = new System.Drawing.Point(0, 30);
            lciPassword.Name = "lciPassword";
            lciPassword.Size = new System.Drawing.Size(500, 30);
            lciPassword.Text = "Пароль";
            lciPassword.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciStorePassword
            // 
            lciStorePassword.Control = cbStorePassword;
            lciStorePassword.Location = new System.Drawing.Point(0, 60);
            lciStorePassword.Name = "lciStorePassword";
            lciStorePassword.Size = new System.Drawing.Size(500, 27);
            lciStorePassword.TextSize = new System.Drawing.Size(0, 0);
            lciStorePassword.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 87);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(500, 45);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciOK
            // 
            lciOK.Control = btnOK;
            lciOK.Location = new System.Drawing.Point(260, 132);
            lciOK.Name = "lciOK";
            lciOK.Size = new System.Drawing.Size(120, 38);
            lciOK.TextSize = new System.Drawing.Size(0, 0);
            lciOK.TextVisible = false;
            // 
            // lciCancel
            // 
            lciCancel.Control = btnCancel;
            lciCancel.Location = new System.Drawing.Point(380, 132);
            lciCancel.Name = "lciCancel";
            lciCancel.Size = new System.Drawing.Size(120, 38);
            lciCancel.TextSize = new System.Drawing.Size(0, 0);
            lciCancel.TextVisible = false;
            // 
            // ProxyCredentialsForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(520, 190);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProxyCredentialsForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Авторизация на прокси-сервере";
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(edtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbStorePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        public DevExpress.XtraEditors.TextEdit edtUser;
        public DevExpress.XtraEditors.TextEdit edtPassword;
        public DevExpress.XtraEditors.CheckEdit cbStorePassword;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciUser;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciStorePassword;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
    }
}
