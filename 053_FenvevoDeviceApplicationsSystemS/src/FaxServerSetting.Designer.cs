using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public sealed partial class FaxServerSetting
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxServerSetting));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFAXServer = new System.Windows.Forms.Panel();
            this.rdBtnFAXServerOff = new System.Windows.Forms.RadioButton();
            this.rdBtnFAXServerOn = new System.Windows.Forms.RadioButton();
            this.lblFAXserver = new System.Windows.Forms.Label();
            this.pnlAddressSettings = new System.Windows.Forms.Panel();
            this.lblAddressSettings = new System.Windows.Forms.Label();
            this.pnlPrefix = new System.Windows.Forms.Panel();
            this.txtBoxPrefix = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.pnlSuffix = new System.Windows.Forms.Panel();
            this.txtBoxSuffix = new System.Windows.Forms.TextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.pnlDomainName = new System.Windows.Forms.Panel();
            this.txtBoxDomainName = new System.Windows.Forms.TextBox();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.pnlFileFormat = new System.Windows.Forms.Panel();
            this.cmbBoxFileFormat = new ComboBoxExt();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.pnlAddressBookDefaults = new System.Windows.Forms.Panel();
            this.cmbBoxAddressBookDefaults = new ComboBoxExt();
            this.lblAddressBookDefaults = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFAXServer.SuspendLayout();
            this.pnlAddressSettings.SuspendLayout();
            this.pnlPrefix.SuspendLayout();
            this.pnlSuffix.SuspendLayout();
            this.pnlDomainName.SuspendLayout();
            this.pnlFileFormat.SuspendLayout();
            this.pnlAddressBookDefaults.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFAXServer);
            this.flowPanel.Controls.Add(this.pnlAddressSettings);
            this.flowPanel.Controls.Add(this.pnlPrefix);
            this.flowPanel.Controls.Add(this.pnlSuffix);
            this.flowPanel.Controls.Add(this.pnlDomainName);
            this.flowPanel.Controls.Add(this.pnlFileFormat);
            this.flowPanel.Controls.Add(this.pnlAddressBookDefaults);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFAXServer
            // 
            this.pnlFAXServer.Controls.Add(this.rdBtnFAXServerOff);
            this.pnlFAXServer.Controls.Add(this.rdBtnFAXServerOn);
            this.pnlFAXServer.Controls.Add(this.lblFAXserver);
            resources.ApplyResources(this.pnlFAXServer, "pnlFAXServer");
            this.pnlFAXServer.Name = "pnlFAXServer";
            // 
            // rdBtnFAXServerOff
            // 
            resources.ApplyResources(this.rdBtnFAXServerOff, "rdBtnFAXServerOff");
            this.rdBtnFAXServerOff.Name = "rdBtnFAXServerOff";
            this.rdBtnFAXServerOff.TabStop = true;
            this.rdBtnFAXServerOff.Tag = "Off";
            this.rdBtnFAXServerOff.UseVisualStyleBackColor = true;
            this.rdBtnFAXServerOff.CheckedChanged += new System.EventHandler(this.rdBtnFAXServerOn_CheckedChanged);
            // 
            // rdBtnFAXServerOn
            // 
            resources.ApplyResources(this.rdBtnFAXServerOn, "rdBtnFAXServerOn");
            this.rdBtnFAXServerOn.Name = "rdBtnFAXServerOn";
            this.rdBtnFAXServerOn.TabStop = true;
            this.rdBtnFAXServerOn.Tag = "On";
            this.rdBtnFAXServerOn.UseVisualStyleBackColor = true;
            this.rdBtnFAXServerOn.CheckedChanged += new System.EventHandler(this.rdBtnFAXServerOn_CheckedChanged);
            // 
            // lblFAXserver
            // 
            resources.ApplyResources(this.lblFAXserver, "lblFAXserver");
            this.lblFAXserver.Name = "lblFAXserver";
            // 
            // pnlAddressSettings
            // 
            this.pnlAddressSettings.Controls.Add(this.lblAddressSettings);
            resources.ApplyResources(this.pnlAddressSettings, "pnlAddressSettings");
            this.pnlAddressSettings.Name = "pnlAddressSettings";
            // 
            // lblAddressSettings
            // 
            resources.ApplyResources(this.lblAddressSettings, "lblAddressSettings");
            this.lblAddressSettings.Name = "lblAddressSettings";
            // 
            // pnlPrefix
            // 
            this.pnlPrefix.Controls.Add(this.txtBoxPrefix);
            this.pnlPrefix.Controls.Add(this.lblPrefix);
            resources.ApplyResources(this.pnlPrefix, "pnlPrefix");
            this.pnlPrefix.Name = "pnlPrefix";
            // 
            // txtBoxPrefix
            // 
            resources.ApplyResources(this.txtBoxPrefix, "txtBoxPrefix");
            this.txtBoxPrefix.Name = "txtBoxPrefix";
            // 
            // lblPrefix
            // 
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.Name = "lblPrefix";
            // 
            // pnlSuffix
            // 
            this.pnlSuffix.Controls.Add(this.txtBoxSuffix);
            this.pnlSuffix.Controls.Add(this.lblSuffix);
            resources.ApplyResources(this.pnlSuffix, "pnlSuffix");
            this.pnlSuffix.Name = "pnlSuffix";
            // 
            // txtBoxSuffix
            // 
            resources.ApplyResources(this.txtBoxSuffix, "txtBoxSuffix");
            this.txtBoxSuffix.Name = "txtBoxSuffix";
            // 
            // lblSuffix
            // 
            resources.ApplyResources(this.lblSuffix, "lblSuffix");
            this.lblSuffix.Name = "lblSuffix";
            // 
            // pnlDomainName
            // 
            this.pnlDomainName.Controls.Add(this.txtBoxDomainName);
            this.pnlDomainName.Controls.Add(this.lblDomainName);
            resources.ApplyResources(this.pnlDomainName, "pnlDomainName");
            this.pnlDomainName.Name = "pnlDomainName";
            // 
            // txtBoxDomainName
            // 
            resources.ApplyResources(this.txtBoxDomainName, "txtBoxDomainName");
            this.txtBoxDomainName.Name = "txtBoxDomainName";
            // 
            // lblDomainName
            // 
            resources.ApplyResources(this.lblDomainName, "lblDomainName");
            this.lblDomainName.Name = "lblDomainName";
            // 
            // pnlFileFormat
            // 
            this.pnlFileFormat.Controls.Add(this.cmbBoxFileFormat);
            this.pnlFileFormat.Controls.Add(this.lblFileFormat);
            resources.ApplyResources(this.pnlFileFormat, "pnlFileFormat");
            this.pnlFileFormat.Name = "pnlFileFormat";
            // 
            // cmbBoxFileFormat
            // 
            this.cmbBoxFileFormat.DataSourceExt = null;
            this.cmbBoxFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxFileFormat.FormattingEnabled = true;
            this.cmbBoxFileFormat.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbBoxFileFormat, "cmbBoxFileFormat");
            this.cmbBoxFileFormat.Name = "cmbBoxFileFormat";
            this.cmbBoxFileFormat.SelectedIndexExt = -1;
            this.cmbBoxFileFormat.SelectedLSItem = null;
            this.cmbBoxFileFormat.SelectedLSString = null;
            // 
            // lblFileFormat
            // 
            resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
            this.lblFileFormat.Name = "lblFileFormat";
            // 
            // pnlAddressBookDefaults
            // 
            this.pnlAddressBookDefaults.Controls.Add(this.cmbBoxAddressBookDefaults);
            this.pnlAddressBookDefaults.Controls.Add(this.lblAddressBookDefaults);
            resources.ApplyResources(this.pnlAddressBookDefaults, "pnlAddressBookDefaults");
            this.pnlAddressBookDefaults.Name = "pnlAddressBookDefaults";
            // 
            // cmbBoxAddressBookDefaults
            // 
            this.cmbBoxAddressBookDefaults.DataSourceExt = null;
            this.cmbBoxAddressBookDefaults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxAddressBookDefaults.FormattingEnabled = true;
            this.cmbBoxAddressBookDefaults.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbBoxAddressBookDefaults, "cmbBoxAddressBookDefaults");
            this.cmbBoxAddressBookDefaults.Name = "cmbBoxAddressBookDefaults";
            this.cmbBoxAddressBookDefaults.SelectedIndexExt = -1;
            this.cmbBoxAddressBookDefaults.SelectedLSItem = null;
            this.cmbBoxAddressBookDefaults.SelectedLSString = null;
            // 
            // lblAddressBookDefaults
            // 
            resources.ApplyResources(this.lblAddressBookDefaults, "lblAddressBookDefaults");
            this.lblAddressBookDefaults.Name = "lblAddressBookDefaults";
            // 
            // FaxServerSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cpnlSection);
            this.Name = "FaxServerSetting";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFAXServer.ResumeLayout(false);
            this.pnlFAXServer.PerformLayout();
            this.pnlAddressSettings.ResumeLayout(false);
            this.pnlAddressSettings.PerformLayout();
            this.pnlPrefix.ResumeLayout(false);
            this.pnlPrefix.PerformLayout();
            this.pnlSuffix.ResumeLayout(false);
            this.pnlSuffix.PerformLayout();
            this.pnlDomainName.ResumeLayout(false);
            this.pnlDomainName.PerformLayout();
            this.pnlFileFormat.ResumeLayout(false);
            this.pnlFileFormat.PerformLayout();
            this.pnlAddressBookDefaults.ResumeLayout(false);
            this.pnlAddressBookDefaults.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFAXServer;
        private System.Windows.Forms.RadioButton rdBtnFAXServerOff;
        private System.Windows.Forms.RadioButton rdBtnFAXServerOn;
        private System.Windows.Forms.Label lblFAXserver;
        private System.Windows.Forms.Panel pnlAddressSettings;
        private System.Windows.Forms.Label lblAddressSettings;
        private System.Windows.Forms.Panel pnlPrefix;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.Panel pnlSuffix;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Panel pnlDomainName;
        private System.Windows.Forms.Label lblDomainName;
        private System.Windows.Forms.TextBox txtBoxPrefix;
        private System.Windows.Forms.TextBox txtBoxSuffix;
        private System.Windows.Forms.TextBox txtBoxDomainName;
        private System.Windows.Forms.Panel pnlFileFormat;
        private ComboBoxExt cmbBoxFileFormat;
        private System.Windows.Forms.Label lblFileFormat;
        private System.Windows.Forms.Panel pnlAddressBookDefaults;
        private ComboBoxExt cmbBoxAddressBookDefaults;
        private System.Windows.Forms.Label lblAddressBookDefaults;
    }
}
