namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    partial class WarningStepControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningStepControl));
            this.labelWelcome = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.checkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.checkBoxConfirm);
            this.panelCenter.Controls.Add(this.labelWarning);
            this.panelCenter.Controls.Add(this.labelWelcome);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // labelWelcome
            // 
            resources.ApplyResources(this.labelWelcome, "labelWelcome");
            this.labelWelcome.Name = "labelWelcome";
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // checkBoxConfirm
            // 
            resources.ApplyResources(this.checkBoxConfirm, "checkBoxConfirm");
            this.checkBoxConfirm.Name = "checkBoxConfirm";
            this.checkBoxConfirm.UseVisualStyleBackColor = true;
            this.checkBoxConfirm.CheckedChanged += new System.EventHandler(this.CheckBoxConfirmCheckedChanged);
            // 
            // WarningStepControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "WarningStepControl";
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.CheckBox checkBoxConfirm;
    }
}
