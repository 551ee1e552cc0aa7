namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    partial class AddressDiscoveryPage
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressDiscoveryPage));
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTopDescription = new System.Windows.Forms.Label();
            this.labelTopCaption = new System.Windows.Forms.Label();
            this.labelDetail = new System.Windows.Forms.Label();
            this.textBoxHostname = new System.Windows.Forms.TextBox();
            this.rdoHostname = new System.Windows.Forms.RadioButton();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.rdoIpAddress = new System.Windows.Forms.RadioButton();
            this.listBoxTargets = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.Controls.Add(this.labelTopDescription);
            this.panelTop.Controls.Add(this.labelTopCaption);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            this.labelTopDescription.Name = "labelTopDescription";
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            this.labelTopCaption.Name = "labelTopCaption";
            // 
            // labelDetail
            // 
            resources.ApplyResources(this.labelDetail, "labelDetail");
            this.labelDetail.Name = "labelDetail";
            // 
            // textBoxHostname
            // 
            this.textBoxHostname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxHostname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxHostname, "textBoxHostname");
            this.textBoxHostname.Name = "textBoxHostname";
            this.textBoxHostname.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // rdoHostname
            // 
            resources.ApplyResources(this.rdoHostname, "rdoHostname");
            this.rdoHostname.Name = "rdoHostname";
            this.rdoHostname.UseVisualStyleBackColor = true;
            this.rdoHostname.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // textBoxIP
            // 
            this.textBoxIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxIP, "textBoxIP");
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // rdoIpAddress
            // 
            resources.ApplyResources(this.rdoIpAddress, "rdoIpAddress");
            this.rdoIpAddress.Checked = true;
            this.rdoIpAddress.Name = "rdoIpAddress";
            this.rdoIpAddress.TabStop = true;
            this.rdoIpAddress.UseVisualStyleBackColor = true;
            this.rdoIpAddress.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // listBoxTargets
            // 
            resources.ApplyResources(this.listBoxTargets, "listBoxTargets");
            this.listBoxTargets.FormattingEnabled = true;
            this.listBoxTargets.Name = "listBoxTargets";
            this.listBoxTargets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTargets.SelectedValueChanged += new System.EventHandler(this.listBoxTargets_SelectedValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // AddressDiscoveryPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.listBoxTargets);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.textBoxHostname);
            this.Controls.Add(this.rdoHostname);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.rdoIpAddress);
            this.Controls.Add(this.labelDetail);
            this.Controls.Add(this.panelTop);
            this.Name = "AddressDiscoveryPage";
            this.VisibleChanged += new System.EventHandler(this.AddressDiscoveryPage_VisibleChanged);
            this.QueryCancel += new SELLELOR.Applications.MainDialog.Application.Discovery.WizardPageEventHandler(this.AddressDiscoveryPage_QueryCancel);
            this.WizardNext += new SELLELOR.Applications.MainDialog.Application.Discovery.WizardPageEventHandler(this.AddressDiscoveryPage_WizardNext);
            this.SetActive += new SELLELOR.Applications.MainDialog.Application.Discovery.WizardPageEventHandler(this.AddressDiscoveryPage_SetActive);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        protected System.Windows.Forms.Label labelTopDescription;
        protected System.Windows.Forms.Label labelTopCaption;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.TextBox textBoxHostname;
        private System.Windows.Forms.RadioButton rdoHostname;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.RadioButton rdoIpAddress;
        private System.Windows.Forms.ListBox listBoxTargets;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnImport;
    }
}
