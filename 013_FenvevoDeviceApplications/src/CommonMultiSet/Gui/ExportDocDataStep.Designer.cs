namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    partial class ExportDocDataStep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDocDataStep));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxSystem = new System.Windows.Forms.CheckBox();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.txtConfirmPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.cbxExport = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxSystem);
            this.panel1.Controls.Add(this.pnlPassword);
            this.panel1.Controls.Add(this.cbxExport);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbxSystem
            // 
            resources.ApplyResources(this.cbxSystem, "cbxSystem");
            this.cbxSystem.Name = "cbxSystem";
            this.cbxSystem.UseVisualStyleBackColor = true;
            this.cbxSystem.CheckedChanged += new System.EventHandler(this.cbxSystem_CheckedChanged);
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.lblPassword);
            this.pnlPassword.Controls.Add(this.txtPassword);
            this.pnlPassword.Controls.Add(this.txtConfirmPassword);
            this.pnlPassword.Controls.Add(this.lblConfirmPassword);
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Name = "pnlPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.IsChanged = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.IsChanged = false;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            // 
            // lblConfirmPassword
            // 
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // cbxExport
            // 
            resources.ApplyResources(this.cbxExport, "cbxExport");
            this.cbxExport.Name = "cbxExport";
            this.cbxExport.UseVisualStyleBackColor = true;
            this.cbxExport.CheckedChanged += new System.EventHandler(this.cbxExport_CheckedChanged);
            // 
            // ExportDocDataStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            this.Name = "ExportDocDataStep";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SourceDeviceStepLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox txtConfirmPassword;
        private System.Windows.Forms.CheckBox cbxExport;
        private System.Windows.Forms.Panel pnlPassword;
        private System.Windows.Forms.CheckBox cbxSystem;
    }
}
