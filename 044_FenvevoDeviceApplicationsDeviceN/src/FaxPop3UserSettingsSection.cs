/*
 * Shows a collapsible section with six rows (server name, port, timeout, login user name, password
 * and an APOP On/Off pair), bound to an entity from FaxPop3UserSettingsSectionEntBuilder. The
 * constructor attaches input checkers: one character-set checker for server name and user name,
 * and a byte-string checker for the password. InitSectionEntity tags each row panel with the
 * property id that RenderPropertyValue later enables or disables. On each render,
 * RenderPropertyValue runs the base render with all rendered flags cleared, restores them, clears
 * every IsChanged flag, and then gates all six rows on properties 31420 and 10447.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// On the "DeviceNetworkSettings" tab in the network settings app:
    /// </summary>
    public class FaxPop3UserSettingsSection : PropSectionControl
    {
        /// <summary>
        /// Starts as the class name and can be replaced through SectionId.
        /// </summary>
        private string sectionId;
        /// <summary>
        /// Creates the entity in InitSectionEntity using MultiSetStyle.
        /// </summary>
        private FaxPop3UserSettingsSectionEntBuilder sectionEntityBuilder;

        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelPort;
        private NumericUpDown numPort;
        private Label lblPort;
        private Panel panelServerTimeout;
        private NumericUpDown numericServerTimeout;
        private Label labelServerTimeout;
        private Panel panelLoginUserName;
        private TextBox textBoxLoginUserName;
        private Label labelLoginUserName;
        private Panel panelLoginPassword;
        /// <summary>
        /// Password box, checked by the byte-string checker instead of the plain character-set
        /// checker.
        /// </summary>
        private PasswordTextBox textBoxLoginPassword;
        private Label labelLoginPassword;
        private Panel panelServerName;
        private TextBox textBoxServerName;
        private Label lblServerName;
        private Panel panelApop;
        private RadioButton radioButtonApopOff;
        private RadioButton radioButtonApopOn;
        private Label lblSmtpEnabled;

        /// <summary>
        /// Creates an instance of this section.
        /// </summary>
        public FaxPop3UserSettingsSection()
        {
            sectionId = "FaxPop3UserSettingsSection";
            sectionEntityBuilder = new FaxPop3UserSettingsSectionEntBuilder();

            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;


            // One checker instance serves both text boxes registered below.
            TextBoxValueCharSetChecker commonTextBoxChecker =
                    new TextBoxValueCharSetChecker(CharPatterns.A1);
            BeyondXByteStringEditBoxChecker twoHalfByteEditboxChecker =
                new BeyondXByteStringEditBoxChecker(CharPatterns.A1, 256, 256);

            commonTextBoxChecker.RegisterTextBox(textBoxServerName);
            commonTextBoxChecker.RegisterTextBox(textBoxLoginUserName);
            twoHalfByteEditboxChecker.RegisterTextBox(textBoxLoginPassword);

            // The two checker kinds are registered with the base class through separate methods.
            AddValueChecker(commonTextBoxChecker);
            AddBeyondXByteValueChecker(twoHalfByteEditboxChecker);
        }

        /// <summary>
        /// Gets/sets the id of the section.
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Gets the section panel.
        /// </summary>
        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Gets the panel to flow the properties into.
        /// </summary>
        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Initializes the section entity. Must be overriden to set the IDs of the properties.
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // The same six ids are re-gated at the end of RenderPropertyValue.
            panelApop.Tag = 10467;
            panelPort.Tag = 10463;
            panelServerName.Tag = 10462;
            panelServerTimeout.Tag = 10464;
            panelLoginUserName.Tag = 10465;
            panelLoginPassword.Tag = 10466;

            // Set after InitializeComponent has applied resources, so this localized text replaces
            // the resource text.
            labelLoginUserName.Text = LocalizeManager.GetLocalized("Login_user_name_");

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Render a value from the section entity into the control values.
        /// </summary>
        /// <param name="property"></param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Speicher der isPropertyRendered-Werte aller PropertyControls
            List<bool> isPropRenderedBuffer = new List<bool>();

            // Speicher der isPropertyRendered-Werteder SectionEntity
            SectionEntity sectionEntity = GetSectionEntity();
            // Saves each property's rendered flag and clears it, so the base render sees every
            // property as unrendered.
            foreach (PropertyEntity prop in sectionEntity.Properties)
            {
                isPropRenderedBuffer.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
            }

            base.RenderPropertyValue(property);

            // Restores the rendered flags by index but resets IsChanged to false for all
            // properties, so any render also discards pending change marks.
            for (int i = 0; i < isPropRenderedBuffer.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = isPropRenderedBuffer[i];
                sectionEntity.Properties[i].IsChanged = false;
            }

            // The property just rendered ends up flagged as rendered whatever its saved value was.
            property.IsPropertyRendered = true;

            string onMessage = LocalizeManager.GetLocalized("On");

            PropertyEntity smtpAuthProperty = GetPropertyById(10447);
            bool smtpAuthEnabled = false;
            // Both sides are localized before comparing. A value "On" matches the localized "On"
            // and sets the flag, while "Off" leaves it false.
            if (LocalizeManager.GetLocalized(smtpAuthProperty.Value.ToString()).Equals(onMessage))
            {
                smtpAuthEnabled = true;
            }

            bool faxEnabled = false;
            if (LocalizeManager.GetLocalized(GetPropertyById(31420).Value.ToString()).Equals(onMessage))
            {
                faxEnabled = true;
            }
            
            // Each row stays enabled only if fax is On, SMTP auth is not On, and the row is
            // already enabled. For example, with fax On and auth Off an enabled row stays enabled,
            // but turning auth On disables all six rows.
            SetPropertyEnabled(10467, faxEnabled && !smtpAuthEnabled && IsPropertyEnabled(GetPropertyById(10467)));
            SetPropertyEnabled(10463, faxEnabled && !smtpAuthEnabled &&  IsPropertyEnabled(GetPropertyById(10463)));
            SetPropertyEnabled(10462, faxEnabled && !smtpAuthEnabled &&  IsPropertyEnabled(GetPropertyById(10462)));
            SetPropertyEnabled(10464, faxEnabled && !smtpAuthEnabled &&  IsPropertyEnabled(GetPropertyById(10464)));
            SetPropertyEnabled(10465, faxEnabled && !smtpAuthEnabled &&  IsPropertyEnabled(GetPropertyById(10465)));
            SetPropertyEnabled(10466, faxEnabled && !smtpAuthEnabled &&  IsPropertyEnabled(GetPropertyById(10466)));
        }

        /// <summary>
        /// Base implementation of SetAdditinalMultiSetPanel.
        /// It just shows the panel.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. numPort accepts 1 to 65535 and starts at 110, the timeout accepts
        /// 5 to 180 and starts at 10, and the APOP radios carry the tags "Off" and "On".
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxPop3UserSettingsSection));
            cpnlSection = new AutoSizeCollapsible(components);
            flowPanel = new FlowLayoutPanel();
            panelServerName = new Panel();
            textBoxServerName = new TextBox();
            lblServerName = new Label();
            panelPort = new Panel();
            numPort = new NumericUpDown();
            lblPort = new Label();
            panelServerTimeout = new Panel();
            numericServerTimeout = new NumericUpDown();
            labelServerTimeout = new Label();
            panelLoginUserName = new Panel();
            textBoxLoginUserName = new TextBox();
            labelLoginUserName = new Label();
            panelLoginPassword = new Panel();
            textBoxLoginPassword = new PasswordTextBox();
            labelLoginPassword = new Label();
            panelApop = new Panel();
            radioButtonApopOff = new RadioButton();
            radioButtonApopOn = new RadioButton();
            lblSmtpEnabled = new Label();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            panelServerName.SuspendLayout();
            panelPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPort).BeginInit();
            panelServerTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericServerTimeout).BeginInit();
            panelLoginUserName.SuspendLayout();
            panelLoginPassword.SuspendLayout();
            panelApop.SuspendLayout();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            cpnlSection.BackColor = System.Drawing.Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(panelServerName);
            flowPanel.Controls.Add(panelPort);
            flowPanel.Controls.Add(panelServerTimeout);
            flowPanel.Controls.Add(panelLoginUserName);
            flowPanel.Controls.Add(panelLoginPassword);
            flowPanel.Controls.Add(panelApop);
            flowPanel.Name = "flowPanel";
            // 
            // panelServerName
            // 
            panelServerName.Controls.Add(textBoxServerName);
            panelServerName.Controls.Add(lblServerName);
            resources.ApplyResources(panelServerName, "panelServerName");
            panelServerName.Name = "panelServerName";
            // 
            // textBoxServerName
            // 
            textBoxServerName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxServerName, "textBoxServerName");
            textBoxServerName.Name = "textBoxServerName";
            // 
            // lblServerName
            // 
            resources.ApplyResources(lblServerName, "lblServerName");
            lblServerName.Name = "lblServerName";
            // 
            // panelPort
            // 
            panelPort.Controls.Add(numPort);
            panelPort.Controls.Add(lblPort);
            resources.ApplyResources(panelPort, "panelPort");
            panelPort.Name = "panelPort";
            // 
            // numPort
            // 
            resources.ApplyResources(numPort, "numPort");
            numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numPort.Name = "numPort";
            numPort.Value = new decimal(new int[] { 110, 0, 0, 0 });
            // 
            // lblPort
            // 
            resources.ApplyResources(lblPort, "lblPort");
            lblPort.Name = "lblPort";
            // 
            // panelServerTimeout
            // 
            panelServerTimeout.Controls.Add(numericServerTimeout);
            panelServerTimeout.Controls.Add(labelServerTimeout);
            resources.ApplyResources(panelServerTimeout, "panelServerTimeout");
            panelServerTimeout.Name = "panelServerTimeout";
            // 
            // numericServerTimeout
            // 
            resources.ApplyResources(numericServerTimeout, "numericServerTimeout");
            numericServerTimeout.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            numericServerTimeout.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numericServerTimeout.Name = "numericServerTimeout";
            numericServerTimeout.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelServerTimeout
            // 
            resources.ApplyResources(labelServerTimeout, "labelServerTimeout");
            labelServerTimeout.Name = "labelServerTimeout";
            // 
            // panelLoginUserName
            // 
            panelLoginUserName.Controls.Add(textBoxLoginUserName);
            panelLoginUserName.Controls.Add(labelLoginUserName);
            resources.ApplyResources(panelLoginUserName, "panelLoginUserName");
            panelLoginUserName.Name = "panelLoginUserName";
            // 
            // textBoxLoginUserName
            // 
            textBoxLoginUserName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(textBoxLoginUserName, "textBoxLoginUserName");
            textBoxLoginUserName.Name = "textBoxLoginUserName";
            // 
            // labelLoginUserName
            // 
            resources.ApplyResources(labelLoginUserName, "labelLoginUserName");
            labelLoginUserName.Name = "labelLoginUserName";
            // 
            // panelLoginPassword
            // 
            panelLoginPassword.Controls.Add(textBoxLoginPassword);
            panelLoginPassword.Controls.Add(labelLoginPassword);
            resources.ApplyResources(panelLoginPassword, "panelLoginPassword");
            panelLoginPassword.Name = "panelLoginPassword";
            // 
            // textBoxLoginPassword
            // 
            textBoxLoginPassword.BorderStyle = BorderStyle.FixedSingle;
            textBoxLoginPassword.IsChanged = false;
            resources.ApplyResources(textBoxLoginPassword, "textBoxLoginPassword");
            textBoxLoginPassword.Name = "textBoxLoginPassword";
            textBoxLoginPassword.UseSystemPasswordChar = true;
            // 
            // labelLoginPassword
            // 
            resources.ApplyResources(labelLoginPassword, "labelLoginPassword");
            labelLoginPassword.Name = "labelLoginPassword";
            // 
            // panelApop
            // 
            panelApop.Controls.Add(radioButtonApopOff);
            panelApop.Controls.Add(radioButtonApopOn);
            panelApop.Controls.Add(lblSmtpEnabled);
            resources.ApplyResources(panelApop, "panelApop");
            panelApop.Name = "panelApop";
            // 
            // radioButtonApopOff
            // 
            resources.ApplyResources(radioButtonApopOff, "radioButtonApopOff");
            radioButtonApopOff.Name = "radioButtonApopOff";
            radioButtonApopOff.Tag = "Off";
            radioButtonApopOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonApopOn
            // 
            resources.ApplyResources(radioButtonApopOn, "radioButtonApopOn");
            radioButtonApopOn.Name = "radioButtonApopOn";
            radioButtonApopOn.Tag = "On";
            radioButtonApopOn.UseVisualStyleBackColor = true;
            // 
            // lblSmtpEnabled
            // 
            resources.ApplyResources(lblSmtpEnabled, "lblSmtpEnabled");
            lblSmtpEnabled.Name = "lblSmtpEnabled";
            // 
            // FaxPop3UserSettingsSection
            // 
            Controls.Add(cpnlSection);
            Name = "FaxPop3UserSettingsSection";
            resources.ApplyResources(this, "$this");
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            panelServerName.ResumeLayout(false);
            panelServerName.PerformLayout();
            panelPort.ResumeLayout(false);
            panelPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPort).EndInit();
            panelServerTimeout.ResumeLayout(false);
            panelServerTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericServerTimeout).EndInit();
            panelLoginUserName.ResumeLayout(false);
            panelLoginUserName.PerformLayout();
            panelLoginPassword.ResumeLayout(false);
            panelLoginPassword.PerformLayout();
            panelApop.ResumeLayout(false);
            panelApop.PerformLayout();
            ResumeLayout(false);
        }
    }
}
