namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    partial class SelectFirmwareStepControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFirmwareStepControl));
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelFirmwareFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.textBoxFile);
            this.panelCenter.Controls.Add(this.labelFirmwareFile);
            this.panelCenter.Controls.Add(this.buttonBrowse);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.ButtonBrowseClick);
            // 
            // labelFirmwareFile
            // 
            resources.ApplyResources(this.labelFirmwareFile, "labelFirmwareFile");
            this.labelFirmwareFile.Name = "labelFirmwareFile";
            // 
            // textBoxFile
            // 
            resources.ApplyResources(this.textBoxFile, "textBoxFile");
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.TextChanged += new System.EventHandler(this.TextBoxFileTextChanged);
            // 
            // SelectFirmwareStepControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "SelectFirmwareStepControl";
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Label labelFirmwareFile;
    }
}
