namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
    partial class SelectCertificateType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCertificateType));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rbnDevice = new System.Windows.Forms.RadioButton();
            this.rbnRoot = new System.Windows.Forms.RadioButton();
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
            this.tableLayoutPanel.Controls.Add(this.rbnDevice, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rbnRoot, 0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // rbnDevice
            // 
            resources.ApplyResources(this.rbnDevice, "rbnDevice");
            this.rbnDevice.Name = "rbnDevice";
            this.rbnDevice.UseVisualStyleBackColor = true;
            this.rbnDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnDevice_MouseClick);
            // 
            // rbnRoot
            // 
            resources.ApplyResources(this.rbnRoot, "rbnRoot");
            this.rbnRoot.Name = "rbnRoot";
            this.rbnRoot.UseVisualStyleBackColor = true;
            this.rbnRoot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnDevice_MouseClick);
            // 
            // SelectCertificateType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "SelectCertificateType";
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RadioButton rbnDevice;
        private System.Windows.Forms.RadioButton rbnRoot;
    }
}
