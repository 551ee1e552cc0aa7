using Fenvevo.Core.Common.Gui;
using static Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui {
    public partial class MultiSecureProtocolSettingsSection {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSecureProtocolSettingsSection));
            this.cpnlWsdl = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.cbxUseSSL = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.cpnlWsdl.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // cpnlWsdl
            // 
            this.cpnlWsdl.BackColor = System.Drawing.Color.White;
            this.cpnlWsdl.Collapsed = false;
            this.cpnlWsdl.Controls.Add(this.pnlContent);
            this.cpnlWsdl.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlWsdl, "cpnlWsdl");
            this.cpnlWsdl.Name = "cpnlWsdl";
            this.cpnlWsdl.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlWsdl.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.cbxUseSSL);
            this.pnlContent.Name = "pnlContent";
            // 
            // cbxUseSSL
            // 
            resources.ApplyResources(this.cbxUseSSL, "cbxUseSSL");
            this.cbxUseSSL.Checked = true;
            this.cbxUseSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxUseSSL.Name = "cbxUseSSL";
            this.cbxUseSSL.UseVisualStyleBackColor = true;
            // 
            // MultiSecureProtocolSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlWsdl);
            this.Name = "MultiSecureProtocolSettingsSection";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.LoginSection_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cpnlWsdl.ResumeLayout(false);
            this.cpnlWsdl.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlWsdl;
        private System.Windows.Forms.CheckBox cbxUseSSL;
        private System.Windows.Forms.Panel pnlContent;
    }
}
