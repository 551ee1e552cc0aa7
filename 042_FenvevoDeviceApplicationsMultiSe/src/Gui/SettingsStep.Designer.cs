namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    partial class SettingsStep
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsStep));
            this.pnlSection = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlSection
            // 
            resources.ApplyResources(this.pnlSection, "pnlSection");
            this.pnlSection.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSection.Name = "pnlSection";
            // 
            // SettingsStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlSection);
            this.Name = "SettingsStep";
            this.Load += new System.EventHandler(this.SettingsStep_Load);
            this.ResumeLayout(false);

        }

        #endregion



        private System.Windows.Forms.Panel pnlSection;
    }
}
