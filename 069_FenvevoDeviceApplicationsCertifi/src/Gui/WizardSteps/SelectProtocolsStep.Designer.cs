namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    partial class SelectProtocolsStep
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectProtocolsStep));
            this.listBoxSource = new System.Windows.Forms.ListBox();
            this.listBoxTarget = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.lbSelected = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxSource
            // 
            this.listBoxSource.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxSource, "listBoxSource");
            this.listBoxSource.Name = "listBoxSource";
            this.listBoxSource.DoubleClick += new System.EventHandler(this.listBoxSource_DoubleClick);
            // 
            // listBoxTarget
            // 
            this.listBoxTarget.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxTarget, "listBoxTarget");
            this.listBoxTarget.Name = "listBoxTarget";
            this.listBoxTarget.SelectedIndexChanged += new System.EventHandler(this.listBoxTarget_SelectedIndexChanged);
            this.listBoxTarget.DoubleClick += new System.EventHandler(this.listBoxTarget_DoubleClick);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblSource
            // 
            resources.ApplyResources(this.lblSource, "lblSource");
            this.lblSource.Name = "lblSource";
            // 
            // lbSelected
            // 
            resources.ApplyResources(this.lbSelected, "lbSelected");
            this.lbSelected.Name = "lbSelected";
            // 
            // SelectProtocolsStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSelected);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listBoxTarget);
            this.Controls.Add(this.listBoxSource);
            this.Name = "SelectProtocolsStep";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxSource;
        private System.Windows.Forms.ListBox listBoxTarget;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lbSelected;
    }
}
