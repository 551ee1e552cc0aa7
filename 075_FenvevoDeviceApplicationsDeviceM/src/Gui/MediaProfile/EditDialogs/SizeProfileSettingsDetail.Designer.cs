namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs
{
    partial class SizeProfileSettingsDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SizeProfileSettingsDetail));
            this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.textBoxProfileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelOriginalPages = new System.Windows.Forms.Panel();
            this.textBoxDimensionUnit = new System.Windows.Forms.TextBox();
            this.labelOriginalPages = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxDimensionX = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBoxDimensionY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.flowPanelDetails.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelOriginalPages.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelDetails
            // 
            resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
            this.flowPanelDetails.BackColor = System.Drawing.Color.White;
            this.flowPanelDetails.Controls.Add(this.panelStatus);
            this.flowPanelDetails.Controls.Add(this.panelOriginalPages);
            this.flowPanelDetails.Controls.Add(this.panel1);
            this.flowPanelDetails.Controls.Add(this.panel2);
            this.flowPanelDetails.Name = "flowPanelDetails";
            // 
            // panelStatus
            // 
            resources.ApplyResources(this.panelStatus, "panelStatus");
            this.panelStatus.Controls.Add(this.textBoxProfileName);
            this.panelStatus.Controls.Add(this.label2);
            this.panelStatus.Name = "panelStatus";
            // 
            // textBoxProfileName
            // 
            resources.ApplyResources(this.textBoxProfileName, "textBoxProfileName");
            this.textBoxProfileName.Name = "textBoxProfileName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelOriginalPages
            // 
            this.panelOriginalPages.Controls.Add(this.textBoxDimensionUnit);
            this.panelOriginalPages.Controls.Add(this.labelOriginalPages);
            resources.ApplyResources(this.panelOriginalPages, "panelOriginalPages");
            this.panelOriginalPages.Name = "panelOriginalPages";
            // 
            // textBoxDimensionUnit
            // 
            resources.ApplyResources(this.textBoxDimensionUnit, "textBoxDimensionUnit");
            this.textBoxDimensionUnit.Name = "textBoxDimensionUnit";
            this.textBoxDimensionUnit.ReadOnly = true;
            // 
            // labelOriginalPages
            // 
            resources.ApplyResources(this.labelOriginalPages, "labelOriginalPages");
            this.labelOriginalPages.Name = "labelOriginalPages";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxDimensionX);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBoxDimensionX
            // 
            resources.ApplyResources(this.textBoxDimensionX, "textBoxDimensionX");
            this.textBoxDimensionX.Name = "textBoxDimensionX";
            this.textBoxDimensionX.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxDimensionY);
            this.panel2.Controls.Add(this.label3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // textBoxDimensionY
            // 
            resources.ApplyResources(this.textBoxDimensionY, "textBoxDimensionY");
            this.textBoxDimensionY.Name = "textBoxDimensionY";
            this.textBoxDimensionY.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.buttonClose);
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // SizeProfileSettingsDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowPanelDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SizeProfileSettingsDetail";
            this.ShowIcon = false;
            this.flowPanelDetails.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelOriginalPages.ResumeLayout(false);
            this.panelOriginalPages.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.TextBox textBoxProfileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelOriginalPages;
        private System.Windows.Forms.TextBox textBoxDimensionUnit;
        private System.Windows.Forms.Label labelOriginalPages;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxDimensionX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBoxDimensionY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
