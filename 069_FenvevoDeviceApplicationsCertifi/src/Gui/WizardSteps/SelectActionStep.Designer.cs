namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    partial class SelectActionStep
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectActionStep));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rbScep = new System.Windows.Forms.RadioButton();
            this.rbnImport = new System.Windows.Forms.RadioButton();
            this.radioButtonDelete = new System.Windows.Forms.RadioButton();
            this.rbnAssign = new System.Windows.Forms.RadioButton();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.rbScep, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.rbnImport, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.radioButtonDelete, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.rbnAssign, 0, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // rbScep
            // 
            resources.ApplyResources(this.rbScep, "rbScep");
            this.rbScep.Name = "rbScep";
            this.rbScep.UseVisualStyleBackColor = true;
            this.rbScep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnImport_MouseClick);
            // 
            // rbnImport
            // 
            resources.ApplyResources(this.rbnImport, "rbnImport");
            this.rbnImport.Name = "rbnImport";
            this.rbnImport.UseVisualStyleBackColor = true;
            this.rbnImport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnImport_MouseClick);
            // 
            // radioButtonDelete
            // 
            resources.ApplyResources(this.radioButtonDelete, "radioButtonDelete");
            this.radioButtonDelete.Name = "radioButtonDelete";
            this.radioButtonDelete.UseVisualStyleBackColor = true;
            this.radioButtonDelete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnImport_MouseClick);
            // 
            // rbnAssign
            // 
            resources.ApplyResources(this.rbnAssign, "rbnAssign");
            this.rbnAssign.Name = "rbnAssign";
            this.rbnAssign.UseVisualStyleBackColor = true;
            this.rbnAssign.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnImport_MouseClick);
            // 
            // SelectActionStep
            // 
            this.Controls.Add(this.pnlMain);
            this.Name = "SelectActionStep";
            resources.ApplyResources(this, "$this");
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RadioButton rbnImport;
        private System.Windows.Forms.RadioButton radioButtonDelete;
        private System.Windows.Forms.RadioButton rbnAssign;
        private System.Windows.Forms.RadioButton rbScep;
    }
}
