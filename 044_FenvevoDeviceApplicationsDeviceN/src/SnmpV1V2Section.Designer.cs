namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class SnmpV1V2Section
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.SnmpV1V2Section));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSNMPv1v2c = new System.Windows.Forms.Panel();
            this.radioSnmpV1V2cOff = new System.Windows.Forms.RadioButton();
            this.radioSnmpV1V2cOn = new System.Windows.Forms.RadioButton();
            this.lblSNMPv1v2c = new System.Windows.Forms.Label();
            this.pnlReadCommunity = new System.Windows.Forms.Panel();
            this.tbxReadCommunity = new System.Windows.Forms.TextBox();
            this.lblReadCommunity = new System.Windows.Forms.Label();
            this.panelWriteCommunity = new System.Windows.Forms.Panel();
            this.textBoxWriteCommunity = new System.Windows.Forms.TextBox();
            this.labelWriteCommunity = new System.Windows.Forms.Label();
            this.panelSysContact = new System.Windows.Forms.Panel();
            this.textBoxSysContact = new System.Windows.Forms.TextBox();
            this.labelSysContact = new System.Windows.Forms.Label();
            this.panelSysName = new System.Windows.Forms.Panel();
            this.textBoxSysName = new System.Windows.Forms.TextBox();
            this.labelSysName = new System.Windows.Forms.Label();
            this.panelSysLocation = new System.Windows.Forms.Panel();
            this.textBoxSysLocation = new System.Windows.Forms.TextBox();
            this.labelSysLocation = new System.Windows.Forms.Label();
            this.panelHP = new System.Windows.Forms.Panel();
            this.radioButtonHpOff = new System.Windows.Forms.RadioButton();
            this.radioButtonHpOn = new System.Windows.Forms.RadioButton();
            this.labelHP = new System.Windows.Forms.Label();
            this.panelTraps = new System.Windows.Forms.Panel();
            this.radioButtonTrapsOff = new System.Windows.Forms.RadioButton();
            this.radioButtonTrapsOn = new System.Windows.Forms.RadioButton();
            this.labelTraps = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSNMPv1v2c.SuspendLayout();
            this.pnlReadCommunity.SuspendLayout();
            this.panelWriteCommunity.SuspendLayout();
            this.panelSysContact.SuspendLayout();
            this.panelSysName.SuspendLayout();
            this.panelSysLocation.SuspendLayout();
            this.panelHP.SuspendLayout();
            this.panelTraps.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlSNMPv1v2c);
            this.flowPanel.Controls.Add(this.pnlReadCommunity);
            this.flowPanel.Controls.Add(this.panelWriteCommunity);
            this.flowPanel.Controls.Add(this.panelSysContact);
            this.flowPanel.Controls.Add(this.panelSysName);
            this.flowPanel.Controls.Add(this.panelSysLocation);
            this.flowPanel.Controls.Add(this.panelHP);
            this.flowPanel.Controls.Add(this.panelTraps);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSNMPv1v2c
            // 
            this.pnlSNMPv1v2c.Controls.Add(this.radioSnmpV1V2cOff);
            this.pnlSNMPv1v2c.Controls.Add(this.radioSnmpV1V2cOn);
            this.pnlSNMPv1v2c.Controls.Add(this.lblSNMPv1v2c);
            resources.ApplyResources(this.pnlSNMPv1v2c, "pnlSNMPv1v2c");
            this.pnlSNMPv1v2c.Name = "pnlSNMPv1v2c";
            // 
            // radioSnmpV1V2cOff
            // 
            resources.ApplyResources(this.radioSnmpV1V2cOff, "radioSnmpV1V2cOff");
            this.radioSnmpV1V2cOff.Name = "radioSnmpV1V2cOff";
            this.radioSnmpV1V2cOff.Tag = "OFF";
            this.radioSnmpV1V2cOff.UseVisualStyleBackColor = true;
            // 
            // radioSnmpV1V2cOn
            // 
            resources.ApplyResources(this.radioSnmpV1V2cOn, "radioSnmpV1V2cOn");
            this.radioSnmpV1V2cOn.Name = "radioSnmpV1V2cOn";
            this.radioSnmpV1V2cOn.Tag = "ON";
            this.radioSnmpV1V2cOn.UseVisualStyleBackColor = true;
            // 
            // lblSNMPv1v2c
            // 
            resources.ApplyResources(this.lblSNMPv1v2c, "lblSNMPv1v2c");
            this.lblSNMPv1v2c.Name = "lblSNMPv1v2c";
            // 
            // pnlReadCommunity
            // 
            this.pnlReadCommunity.Controls.Add(this.tbxReadCommunity);
            this.pnlReadCommunity.Controls.Add(this.lblReadCommunity);
            resources.ApplyResources(this.pnlReadCommunity, "pnlReadCommunity");
            this.pnlReadCommunity.Name = "pnlReadCommunity";
            // 
            // tbxReadCommunity
            // 
            this.tbxReadCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxReadCommunity, "tbxReadCommunity");
            this.tbxReadCommunity.Name = "tbxReadCommunity";
            // 
            // lblReadCommunity
            // 
            resources.ApplyResources(this.lblReadCommunity, "lblReadCommunity");
            this.lblReadCommunity.Name = "lblReadCommunity";
            // 
            // panelWriteCommunity
            // 
            this.panelWriteCommunity.Controls.Add(this.textBoxWriteCommunity);
            this.panelWriteCommunity.Controls.Add(this.labelWriteCommunity);
            resources.ApplyResources(this.panelWriteCommunity, "panelWriteCommunity");
            this.panelWriteCommunity.Name = "panelWriteCommunity";
            // 
            // textBoxWriteCommunity
            // 
            this.textBoxWriteCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxWriteCommunity, "textBoxWriteCommunity");
            this.textBoxWriteCommunity.Name = "textBoxWriteCommunity";
            // 
            // labelWriteCommunity
            // 
            resources.ApplyResources(this.labelWriteCommunity, "labelWriteCommunity");
            this.labelWriteCommunity.Name = "labelWriteCommunity";
            // 
            // panelSysContact
            // 
            this.panelSysContact.Controls.Add(this.textBoxSysContact);
            this.panelSysContact.Controls.Add(this.labelSysContact);
            resources.ApplyResources(this.panelSysContact, "panelSysContact");
            this.panelSysContact.Name = "panelSysContact";
            // 
            // textBoxSysContact
            // 
            this.textBoxSysContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSysContact, "textBoxSysContact");
            this.textBoxSysContact.Name = "textBoxSysContact";
            // 
            // labelSysContact
            // 
            resources.ApplyResources(this.labelSysContact, "labelSysContact");
            this.labelSysContact.Name = "labelSysContact";
            // 
            // panelSysName
            // 
            this.panelSysName.Controls.Add(this.textBoxSysName);
            this.panelSysName.Controls.Add(this.labelSysName);
            resources.ApplyResources(this.panelSysName, "panelSysName");
            this.panelSysName.Name = "panelSysName";
            // 
            // textBoxSysName
            // 
            this.textBoxSysName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSysName, "textBoxSysName");
            this.textBoxSysName.Name = "textBoxSysName";
            // 
            // labelSysName
            // 
            resources.ApplyResources(this.labelSysName, "labelSysName");
            this.labelSysName.Name = "labelSysName";
            // 
            // panelSysLocation
            // 
            this.panelSysLocation.Controls.Add(this.textBoxSysLocation);
            this.panelSysLocation.Controls.Add(this.labelSysLocation);
            resources.ApplyResources(this.panelSysLocation, "panelSysLocation");
            this.panelSysLocation.Name = "panelSysLocation";
            // 
            // textBoxSysLocation
            // 
            this.textBoxSysLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxSysLocation, "textBoxSysLocation");
            this.textBoxSysLocation.Name = "textBoxSysLocation";
            // 
            // labelSysLocation
            // 
            resources.ApplyResources(this.labelSysLocation, "labelSysLocation");
            this.labelSysLocation.Name = "labelSysLocation";
            // 
            // panelHP
            // 
            this.panelHP.Controls.Add(this.radioButtonHpOff);
            this.panelHP.Controls.Add(this.radioButtonHpOn);
            this.panelHP.Controls.Add(this.labelHP);
            resources.ApplyResources(this.panelHP, "panelHP");
            this.panelHP.Name = "panelHP";
            // 
            // radioButtonHpOff
            // 
            resources.ApplyResources(this.radioButtonHpOff, "radioButtonHpOff");
            this.radioButtonHpOff.Name = "radioButtonHpOff";
            this.radioButtonHpOff.Tag = "OFF";
            this.radioButtonHpOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonHpOn
            // 
            resources.ApplyResources(this.radioButtonHpOn, "radioButtonHpOn");
            this.radioButtonHpOn.Name = "radioButtonHpOn";
            this.radioButtonHpOn.Tag = "ON";
            this.radioButtonHpOn.UseVisualStyleBackColor = true;
            // 
            // labelHP
            // 
            resources.ApplyResources(this.labelHP, "labelHP");
            this.labelHP.Name = "labelHP";
            // 
            // panelTraps
            // 
            this.panelTraps.Controls.Add(this.radioButtonTrapsOff);
            this.panelTraps.Controls.Add(this.radioButtonTrapsOn);
            this.panelTraps.Controls.Add(this.labelTraps);
            resources.ApplyResources(this.panelTraps, "panelTraps");
            this.panelTraps.Name = "panelTraps";
            // 
            // radioButtonTrapsOff
            // 
            resources.ApplyResources(this.radioButtonTrapsOff, "radioButtonTrapsOff");
            this.radioButtonTrapsOff.Name = "radioButtonTrapsOff";
            this.radioButtonTrapsOff.Tag = "OFF";
            this.radioButtonTrapsOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonTrapsOn
            // 
            resources.ApplyResources(this.radioButtonTrapsOn, "radioButtonTrapsOn");
            this.radioButtonTrapsOn.Name = "radioButtonTrapsOn";
            this.radioButtonTrapsOn.Tag = "ON";
            this.radioButtonTrapsOn.UseVisualStyleBackColor = true;
            // 
            // labelTraps
            // 
            resources.ApplyResources(this.labelTraps, "labelTraps");
            this.labelTraps.Name = "labelTraps";
            // 
            // SnmpV1V2Section
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "SnmpV1V2Section";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSNMPv1v2c.ResumeLayout(false);
            this.pnlSNMPv1v2c.PerformLayout();
            this.pnlReadCommunity.ResumeLayout(false);
            this.pnlReadCommunity.PerformLayout();
            this.panelWriteCommunity.ResumeLayout(false);
            this.panelWriteCommunity.PerformLayout();
            this.panelSysContact.ResumeLayout(false);
            this.panelSysContact.PerformLayout();
            this.panelSysName.ResumeLayout(false);
            this.panelSysName.PerformLayout();
            this.panelSysLocation.ResumeLayout(false);
            this.panelSysLocation.PerformLayout();
            this.panelHP.ResumeLayout(false);
            this.panelHP.PerformLayout();
            this.panelTraps.ResumeLayout(false);
            this.panelTraps.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlReadCommunity;
        private System.Windows.Forms.TextBox tbxReadCommunity;
        private System.Windows.Forms.Label lblReadCommunity;
        private System.Windows.Forms.Panel pnlSNMPv1v2c;
        private System.Windows.Forms.RadioButton radioSnmpV1V2cOff;
        private System.Windows.Forms.RadioButton radioSnmpV1V2cOn;
        private System.Windows.Forms.Label lblSNMPv1v2c;
        private System.Windows.Forms.Panel panelWriteCommunity;
        private System.Windows.Forms.TextBox textBoxWriteCommunity;
        private System.Windows.Forms.Label labelWriteCommunity;
        private System.Windows.Forms.Panel panelSysContact;
        private System.Windows.Forms.TextBox textBoxSysContact;
        private System.Windows.Forms.Label labelSysContact;
        private System.Windows.Forms.Panel panelSysName;
        private System.Windows.Forms.TextBox textBoxSysName;
        private System.Windows.Forms.Label labelSysName;
        private System.Windows.Forms.Panel panelSysLocation;
        private System.Windows.Forms.TextBox textBoxSysLocation;
        private System.Windows.Forms.Label labelSysLocation;
        private System.Windows.Forms.Panel panelHP;
        private System.Windows.Forms.RadioButton radioButtonHpOff;
        private System.Windows.Forms.RadioButton radioButtonHpOn;
        private System.Windows.Forms.Label labelHP;
        private System.Windows.Forms.Panel panelTraps;
        private System.Windows.Forms.RadioButton radioButtonTrapsOff;
        private System.Windows.Forms.RadioButton radioButtonTrapsOn;
        private System.Windows.Forms.Label labelTraps;


    }
}
