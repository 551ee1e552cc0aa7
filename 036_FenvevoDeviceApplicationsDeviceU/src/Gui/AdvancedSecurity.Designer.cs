namespace Fenvevo.Device.Applications.DeviceUsers.Gui {
    partial class AdvancedSecurity {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSecurity));
            this.groupAuthentication = new System.Windows.Forms.GroupBox();
            this.panelNetwork = new System.Windows.Forms.Panel();
            this.comboBoxServerType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.labelServerName = new System.Windows.Forms.Label();
            this.textBoxDomainName = new System.Windows.Forms.TextBox();
            this.labelDomainName = new System.Windows.Forms.Label();
            this.radioButtonNetwork = new System.Windows.Forms.RadioButton();
            this.radioButtonLocal = new System.Windows.Forms.RadioButton();
            this.checkBoxPermitUnknownJob = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxUserLogin = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupAuthentication.SuspendLayout();
            this.panelNetwork.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAuthentication
            // 
            resources.ApplyResources(this.groupAuthentication, "groupAuthentication");
            this.groupAuthentication.Controls.Add(this.panelNetwork);
            this.groupAuthentication.Controls.Add(this.radioButtonNetwork);
            this.groupAuthentication.Controls.Add(this.radioButtonLocal);
            this.groupAuthentication.Name = "groupAuthentication";
            this.groupAuthentication.TabStop = false;
            // 
            // panelNetwork
            // 
            resources.ApplyResources(this.panelNetwork, "panelNetwork");
            this.panelNetwork.Controls.Add(this.comboBoxServerType);
            this.panelNetwork.Controls.Add(this.label3);
            this.panelNetwork.Controls.Add(this.textBoxServerName);
            this.panelNetwork.Controls.Add(this.labelServerName);
            this.panelNetwork.Controls.Add(this.textBoxDomainName);
            this.panelNetwork.Controls.Add(this.labelDomainName);
            this.panelNetwork.Name = "panelNetwork";
            this.panelNetwork.EnabledChanged += new System.EventHandler(this.panelNetwork_EnabledChanged);
            // 
            // comboBoxServerType
            // 
            this.comboBoxServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServerType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxServerType, "comboBoxServerType");
            this.comboBoxServerType.Name = "comboBoxServerType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxServerName
            // 
            resources.ApplyResources(this.textBoxServerName, "textBoxServerName");
            this.textBoxServerName.Name = "textBoxServerName";
            // 
            // labelServerName
            // 
            resources.ApplyResources(this.labelServerName, "labelServerName");
            this.labelServerName.Name = "labelServerName";
            // 
            // textBoxDomainName
            // 
            resources.ApplyResources(this.textBoxDomainName, "textBoxDomainName");
            this.textBoxDomainName.Name = "textBoxDomainName";
            // 
            // labelDomainName
            // 
            resources.ApplyResources(this.labelDomainName, "labelDomainName");
            this.labelDomainName.Name = "labelDomainName";
            // 
            // radioButtonNetwork
            // 
            resources.ApplyResources(this.radioButtonNetwork, "radioButtonNetwork");
            this.radioButtonNetwork.Name = "radioButtonNetwork";
            this.radioButtonNetwork.UseVisualStyleBackColor = true;
            this.radioButtonNetwork.CheckedChanged += new System.EventHandler(this.radioButtonNetwork_CheckedChanged);
            this.radioButtonNetwork.EnabledChanged += new System.EventHandler(this.radioButtonNetwork_EnabledChanged);
            // 
            // radioButtonLocal
            // 
            resources.ApplyResources(this.radioButtonLocal, "radioButtonLocal");
            this.radioButtonLocal.Checked = true;
            this.radioButtonLocal.Name = "radioButtonLocal";
            this.radioButtonLocal.TabStop = true;
            this.radioButtonLocal.UseVisualStyleBackColor = true;
            this.radioButtonLocal.CheckedChanged += new System.EventHandler(this.radioButtonLocal_CheckedChanged);
            this.radioButtonLocal.EnabledChanged += new System.EventHandler(this.radioButtonLocal_EnabledChanged);
            // 
            // checkBoxPermitUnknownJob
            // 
            resources.ApplyResources(this.checkBoxPermitUnknownJob, "checkBoxPermitUnknownJob");
            this.checkBoxPermitUnknownJob.Name = "checkBoxPermitUnknownJob";
            this.checkBoxPermitUnknownJob.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxUserLogin
            // 
            resources.ApplyResources(this.checkBoxUserLogin, "checkBoxUserLogin");
            this.checkBoxUserLogin.Name = "checkBoxUserLogin";
            this.checkBoxUserLogin.UseVisualStyleBackColor = true;
            this.checkBoxUserLogin.CheckedChanged += new System.EventHandler(this.checkBoxUserLogin_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.checkBoxUserLogin);
            this.panel1.Name = "panel1";
            // 
            // AdvancedSecurity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxPermitUnknownJob);
            this.Controls.Add(this.groupAuthentication);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSecurity";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AdvancedSecurity_Load);
            this.Activated += new System.EventHandler(this.AdvancedSecurity_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AdvancedSecurity_HelpRequested);
            this.groupAuthentication.ResumeLayout(false);
            this.groupAuthentication.PerformLayout();
            this.panelNetwork.ResumeLayout(false);
            this.panelNetwork.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupAuthentication;
        private System.Windows.Forms.RadioButton radioButtonNetwork;
        private System.Windows.Forms.RadioButton radioButtonLocal;
        private System.Windows.Forms.CheckBox checkBoxPermitUnknownJob;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxUserLogin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelNetwork;
        private System.Windows.Forms.ComboBox comboBoxServerType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.TextBox textBoxDomainName;
        private System.Windows.Forms.Label labelDomainName;
    }
}
