namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    partial class OperateSimpleLogin
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を渡してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateSimpleLogin));
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlID = new System.Windows.Forms.Panel();
            this.cmbID = new System.Windows.Forms.ComboBox();
            this.lblID = new System.Windows.Forms.Label();
            this.pnlIcon = new System.Windows.Forms.Panel();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.pnlName = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.pnlAuthenticationMode = new System.Windows.Forms.Panel();
            this.cmbAuthenticationMode = new System.Windows.Forms.ComboBox();
            this.lblAuthenticationMode = new System.Windows.Forms.Label();
            this.pnlLoginUserName = new System.Windows.Forms.Panel();
            this.btnSelectFromList = new System.Windows.Forms.Button();
            this.lblLoginUserName = new System.Windows.Forms.Label();
            this.txbLoginUserName = new System.Windows.Forms.TextBox();
            this.pnlLoginPassword = new System.Windows.Forms.Panel();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.txbLoginPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.pnlPasswordLogin = new System.Windows.Forms.Panel();
            this.rdbPasswordLoginOn = new System.Windows.Forms.RadioButton();
            this.lblPasswordLogin = new System.Windows.Forms.Label();
            this.rdbPasswordLoginOff = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.flowPanel.SuspendLayout();
            this.pnlID.SuspendLayout();
            this.pnlIcon.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlAuthenticationMode.SuspendLayout();
            this.pnlLoginUserName.SuspendLayout();
            this.pnlLoginPassword.SuspendLayout();
            this.pnlPasswordLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlID);
            this.flowPanel.Controls.Add(this.pnlIcon);
            this.flowPanel.Controls.Add(this.pnlName);
            this.flowPanel.Controls.Add(this.pnlAuthenticationMode);
            this.flowPanel.Controls.Add(this.pnlLoginUserName);
            this.flowPanel.Controls.Add(this.pnlLoginPassword);
            this.flowPanel.Controls.Add(this.pnlPasswordLogin);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlID
            // 
            this.pnlID.Controls.Add(this.cmbID);
            this.pnlID.Controls.Add(this.lblID);
            resources.ApplyResources(this.pnlID, "pnlID");
            this.pnlID.Name = "pnlID";
            // 
            // cmbID
            // 
            resources.ApplyResources(this.cmbID, "cmbID");
            this.cmbID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID.FormattingEnabled = true;
            this.cmbID.Items.AddRange(new object[] {
            resources.GetString("cmbID.Items"),
            resources.GetString("cmbID.Items1"),
            resources.GetString("cmbID.Items2"),
            resources.GetString("cmbID.Items3"),
            resources.GetString("cmbID.Items4"),
            resources.GetString("cmbID.Items5"),
            resources.GetString("cmbID.Items6"),
            resources.GetString("cmbID.Items7"),
            resources.GetString("cmbID.Items8"),
            resources.GetString("cmbID.Items9"),
            resources.GetString("cmbID.Items10"),
            resources.GetString("cmbID.Items11"),
            resources.GetString("cmbID.Items12"),
            resources.GetString("cmbID.Items13"),
            resources.GetString("cmbID.Items14"),
            resources.GetString("cmbID.Items15"),
            resources.GetString("cmbID.Items16"),
            resources.GetString("cmbID.Items17"),
            resources.GetString("cmbID.Items18")});
            this.cmbID.Name = "cmbID";
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // pnlIcon
            // 
            this.pnlIcon.Controls.Add(this.cmbIcon);
            this.pnlIcon.Controls.Add(this.lblIcon);
            resources.ApplyResources(this.pnlIcon, "pnlIcon");
            this.pnlIcon.Name = "pnlIcon";
            // 
            // cmbIcon
            // 
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.FormattingEnabled = true;
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIcon_DrawItem);
            // 
            // lblIcon
            // 
            resources.ApplyResources(this.lblIcon, "lblIcon");
            this.lblIcon.Name = "lblIcon";
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.lblName);
            this.pnlName.Controls.Add(this.txbName);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            // 
            // pnlAuthenticationMode
            // 
            this.pnlAuthenticationMode.Controls.Add(this.cmbAuthenticationMode);
            this.pnlAuthenticationMode.Controls.Add(this.lblAuthenticationMode);
            resources.ApplyResources(this.pnlAuthenticationMode, "pnlAuthenticationMode");
            this.pnlAuthenticationMode.Name = "pnlAuthenticationMode";
            // 
            // cmbAuthenticationMode
            // 
            resources.ApplyResources(this.cmbAuthenticationMode, "cmbAuthenticationMode");
            this.cmbAuthenticationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthenticationMode.FormattingEnabled = true;
            this.cmbAuthenticationMode.Items.AddRange(new object[] {
            resources.GetString("cmbAuthenticationMode.Items"),
            resources.GetString("cmbAuthenticationMode.Items1")});
            this.cmbAuthenticationMode.Name = "cmbAuthenticationMode";
            this.cmbAuthenticationMode.SelectedIndexChanged += new System.EventHandler(this.cmbAuthenticationMode_SelectedIndexChanged);
            // 
            // lblAuthenticationMode
            // 
            resources.ApplyResources(this.lblAuthenticationMode, "lblAuthenticationMode");
            this.lblAuthenticationMode.Name = "lblAuthenticationMode";
            // 
            // pnlLoginUserName
            // 
            this.pnlLoginUserName.Controls.Add(this.btnSelectFromList);
            this.pnlLoginUserName.Controls.Add(this.lblLoginUserName);
            this.pnlLoginUserName.Controls.Add(this.txbLoginUserName);
            resources.ApplyResources(this.pnlLoginUserName, "pnlLoginUserName");
            this.pnlLoginUserName.Name = "pnlLoginUserName";
            // 
            // btnSelectFromList
            // 
            resources.ApplyResources(this.btnSelectFromList, "btnSelectFromList");
            this.btnSelectFromList.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectFromList.Name = "btnSelectFromList";
            this.btnSelectFromList.UseVisualStyleBackColor = false;
            this.btnSelectFromList.Click += new System.EventHandler(this.btnSelectFromList_Click);
            // 
            // lblLoginUserName
            // 
            resources.ApplyResources(this.lblLoginUserName, "lblLoginUserName");
            this.lblLoginUserName.Name = "lblLoginUserName";
            // 
            // txbLoginUserName
            // 
            resources.ApplyResources(this.txbLoginUserName, "txbLoginUserName");
            this.txbLoginUserName.Name = "txbLoginUserName";
            // 
            // pnlLoginPassword
            // 
            this.pnlLoginPassword.Controls.Add(this.lblLoginPassword);
            this.pnlLoginPassword.Controls.Add(this.txbLoginPassword);
            resources.ApplyResources(this.pnlLoginPassword, "pnlLoginPassword");
            this.pnlLoginPassword.Name = "pnlLoginPassword";
            // 
            // lblLoginPassword
            // 
            resources.ApplyResources(this.lblLoginPassword, "lblLoginPassword");
            this.lblLoginPassword.Name = "lblLoginPassword";
            // 
            // txbLoginPassword
            // 
            resources.ApplyResources(this.txbLoginPassword, "txbLoginPassword");
            this.txbLoginPassword.IsChanged = false;
            this.txbLoginPassword.Name = "txbLoginPassword";
            this.txbLoginPassword.UseSystemPasswordChar = true;
            // 
            // pnlPasswordLogin
            // 
            this.pnlPasswordLogin.Controls.Add(this.rdbPasswordLoginOn);
            this.pnlPasswordLogin.Controls.Add(this.lblPasswordLogin);
            this.pnlPasswordLogin.Controls.Add(this.rdbPasswordLoginOff);
            resources.ApplyResources(this.pnlPasswordLogin, "pnlPasswordLogin");
            this.pnlPasswordLogin.Name = "pnlPasswordLogin";
            // 
            // rdbPasswordLoginOn
            // 
            resources.ApplyResources(this.rdbPasswordLoginOn, "rdbPasswordLoginOn");
            this.rdbPasswordLoginOn.Name = "rdbPasswordLoginOn";
            this.rdbPasswordLoginOn.UseVisualStyleBackColor = true;
            // 
            // lblPasswordLogin
            // 
            resources.ApplyResources(this.lblPasswordLogin, "lblPasswordLogin");
            this.lblPasswordLogin.Name = "lblPasswordLogin";
            // 
            // rdbPasswordLoginOff
            // 
            resources.ApplyResources(this.rdbPasswordLoginOff, "rdbPasswordLoginOff");
            this.rdbPasswordLoginOff.Checked = true;
            this.rdbPasswordLoginOff.Name = "rdbPasswordLoginOff";
            this.rdbPasswordLoginOff.TabStop = true;
            this.rdbPasswordLoginOff.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // OperateSimpleLogin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.flowPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OperateSimpleLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OperateSimpleLogin_HelpRequested);
            this.flowPanel.ResumeLayout(false);
            this.pnlID.ResumeLayout(false);
            this.pnlID.PerformLayout();
            this.pnlIcon.ResumeLayout(false);
            this.pnlIcon.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlAuthenticationMode.ResumeLayout(false);
            this.pnlAuthenticationMode.PerformLayout();
            this.pnlLoginUserName.ResumeLayout(false);
            this.pnlLoginUserName.PerformLayout();
            this.pnlLoginPassword.ResumeLayout(false);
            this.pnlLoginPassword.PerformLayout();
            this.pnlPasswordLogin.ResumeLayout(false);
            this.pnlPasswordLogin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlID;
        private System.Windows.Forms.ComboBox cmbID;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Panel pnlIcon;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Panel pnlAuthenticationMode;
        private System.Windows.Forms.ComboBox cmbAuthenticationMode;
        private System.Windows.Forms.Label lblAuthenticationMode;
        private System.Windows.Forms.Panel pnlLoginUserName;
        private System.Windows.Forms.Button btnSelectFromList;
        private System.Windows.Forms.Label lblLoginUserName;
        private System.Windows.Forms.TextBox txbLoginUserName;
        private System.Windows.Forms.Panel pnlLoginPassword;
        private System.Windows.Forms.Label lblLoginPassword;
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox txbLoginPassword;
        private System.Windows.Forms.Panel pnlPasswordLogin;
        private System.Windows.Forms.RadioButton rdbPasswordLoginOn;
        private System.Windows.Forms.Label lblPasswordLogin;
        private System.Windows.Forms.RadioButton rdbPasswordLoginOff;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
