namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    partial class RangeDiscoveryControl
    {
        /// <summary>
        /// Designer variables is required.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.Panel panelCenterLeft;
        private System.Windows.Forms.TextBox textBoxStartIP;
        private System.Windows.Forms.Label labelStartIP;
        private System.Windows.Forms.TextBox textBoxEndIP;
        private System.Windows.Forms.Label labelEndIP;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.ListView listViewRanges;
        private System.Windows.Forms.Label labelTargets;
        private System.Windows.Forms.ColumnHeader columnHeaderStartIP;
        private System.Windows.Forms.ColumnHeader columnHeaderEndIP;
        private System.Windows.Forms.Label lblPrompt;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeDiscoveryControl));
            this.labelPrompt = new System.Windows.Forms.Label();
            this.panelCenterLeft = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxEndIP = new System.Windows.Forms.TextBox();
            this.labelEndIP = new System.Windows.Forms.Label();
            this.textBoxStartIP = new System.Windows.Forms.TextBox();
            this.labelStartIP = new System.Windows.Forms.Label();
            this.listViewRanges = new System.Windows.Forms.ListView();
            this.columnHeaderStartIP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEndIP = new System.Windows.Forms.ColumnHeader();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelTargets = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            this.panelCenterLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.lblPrompt);
            this.panelCenter.Controls.Add(this.buttonRemove);
            this.panelCenter.Controls.Add(this.listViewRanges);
            this.panelCenter.Controls.Add(this.panelCenterLeft);
            this.panelCenter.Controls.Add(this.labelPrompt);
            this.panelCenter.Controls.Add(this.labelTargets);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // labelPrompt
            // 
            resources.ApplyResources(this.labelPrompt, "labelPrompt");
            this.labelPrompt.Name = "labelPrompt";
            // 
            // panelCenterLeft
            // 
            this.panelCenterLeft.Controls.Add(this.buttonAdd);
            this.panelCenterLeft.Controls.Add(this.textBoxEndIP);
            this.panelCenterLeft.Controls.Add(this.labelEndIP);
            this.panelCenterLeft.Controls.Add(this.textBoxStartIP);
            this.panelCenterLeft.Controls.Add(this.labelStartIP);
            resources.ApplyResources(this.panelCenterLeft, "panelCenterLeft");
            this.panelCenterLeft.Name = "panelCenterLeft";
            this.panelCenterLeft.SizeChanged += new System.EventHandler(this.PanelCenterLeftSizeChanged);
            this.panelCenterLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelCenterLeftPaint);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // textBoxEndIP
            // 
            this.textBoxEndIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxEndIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxEndIP, "textBoxEndIP");
            this.textBoxEndIP.Name = "textBoxEndIP";
            this.textBoxEndIP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelEndIP
            // 
            resources.ApplyResources(this.labelEndIP, "labelEndIP");
            this.labelEndIP.Name = "labelEndIP";
            // 
            // textBoxStartIP
            // 
            this.textBoxStartIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxStartIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxStartIP, "textBoxStartIP");
            this.textBoxStartIP.Name = "textBoxStartIP";
            this.textBoxStartIP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // labelStartIP
            // 
            resources.ApplyResources(this.labelStartIP, "labelStartIP");
            this.labelStartIP.Name = "labelStartIP";
            // 
            // listViewRanges
            // 
            resources.ApplyResources(this.listViewRanges, "listViewRanges");
            this.listViewRanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStartIP,
            this.columnHeaderEndIP});
            this.listViewRanges.FullRowSelect = true;
            this.listViewRanges.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRanges.Name = "listViewRanges";
            this.listViewRanges.UseCompatibleStateImageBehavior = false;
            this.listViewRanges.View = System.Windows.Forms.View.Details;
            this.listViewRanges.SelectedIndexChanged += new System.EventHandler(this.ListViewRangesSelectedIndexChanged);
            // 
            // columnHeaderStartIP
            // 
            resources.ApplyResources(this.columnHeaderStartIP, "columnHeaderStartIP");
            // 
            // columnHeaderEndIP
            // 
            resources.ApplyResources(this.columnHeaderEndIP, "columnHeaderEndIP");
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // labelTargets
            // 
            resources.ApplyResources(this.labelTargets, "labelTargets");
            this.labelTargets.Name = "labelTargets";
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.Name = "lblPrompt";
            // 
            // RangeDiscoveryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "RangeDiscoveryControl";
            this.Load += new System.EventHandler(this.RangeDiscoveryDlg_Shown);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.panelCenterLeft.ResumeLayout(false);
            this.panelCenterLeft.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
