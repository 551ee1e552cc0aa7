/*
 * Shows NetWare print server and remote printer settings as one collapsible property section. The
 * constructor builds the controls, hooks the panel's expanding event and registers character-set
 * checkers for the name and password boxes. InitSectionEntity puts a UIProperty id in each row
 * panel's Tag and then has the builder create the section entity. RenderPropertyValue draws one
 * property at a time by clearing every rendered flag and restoring the flags afterwards. All four
 * mode radio buttons share one handler that marks two properties changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Common;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui {

    public class NetwarePrinterSection : PropSectionControl {

        /// <summary>
        /// Set to "NetwarePrinterSection" in the constructor; SectionId can replace it later.
        /// </summary>
        private string sectionId;
        /// <summary>
        /// Creates the SectionEntity that InitSectionEntity returns.
        /// </summary>
        private NetwarePrinterSectionEntBuilder sectionEntityBuilder;

        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlPrintServerName;
        private TextBox tbxPrintServerName;
        private Label lblPrintServerName;
        private Panel pnlNetWarePrintServerMode;
        private RadioButton radioNetWarePrintServerModeOff;
        private RadioButton radioNetWarePrintServerModeOn;
        private Label lblNetWarePrintServerMode;
        private Panel pnlQueuePollingInterval;
        private NumericUpDown numQueuePollingInterval;
        private Label lblQueuePollingInterval;
        private Panel panelPassword;
        private PasswordTextBox textBoxPassword;
        private Label labelPassword;
        private Panel pnlRemotePrinterMode;
        private RadioButton radioRemotePrinterModeOff;
        private RadioButton radioRemotePrinterModeOn;
        private Label lblRemotePrinterMode;
        private Panel pnlRemotePrinterName;
        private TextBox tbxRemotePrinterName;
        private Label lblRemotePrinterName;
        private Panel pnlJobTimeout;
        private NumericUpDown numJobTimeout;
        private Label lblJobTimeout;

        public NetwarePrinterSection() {

            sectionId = "NetwarePrinterSection";
            sectionEntityBuilder = new NetwarePrinterSectionEntBuilder();

            InitializeComponent();
            // Subscribed only after InitializeComponent, because cpnlSection is null until the
            // designer code creates it.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            //Add error Checker for TextBoxes.
            TextBoxValueCharSetChecker textBoxValueChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            // Both name boxes share one checker that uses the A1 character pattern.
            textBoxValueChecker.RegisterTextBox( tbxPrintServerName );
            textBoxValueChecker.RegisterTextBox( tbxRemotePrinterName );
            AddValueChecker(textBoxValueChecker);

            //Adding validation for queue names
            TextBoxValueCharSetChecker textBoxValueCheckerQueues = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            // The password box gets its own checker instance, with the same A1 pattern.
            textBoxValueCheckerQueues.RegisterTextBox(textBoxPassword);
            AddValueChecker(textBoxValueCheckerQueues);	
        }

        #region Properties.

        public override string SectionId {
            get {
                return sectionId;
            }
            set {
                sectionId = value;
            }
        }

        public override Panel SectionPanel {
            get {
                return cpnlSection;
            }
        }

        protected override Panel FlowPanel {
            get {
                return flowPanel;
            }
        }

        #endregion


        #region Protected methods.

        /// <summary>
        /// The Tags are set before the builder runs, and the builder receives the current
        /// MultiSetStyle.
        /// </summary>
        protected override SectionEntity InitSectionEntity() {

            // Connecting controls (if needed) with property in 'sectionEntity' via 'propertyId'
            pnlNetWarePrintServerMode.Tag           = UIProperty.KMWS_NETWARE_PRINT_SERVER_MODE;
            pnlPrintServerName.Tag                  = UIProperty.KMWS_NETWARE_PRINT_SERVER_NAME;
            pnlQueuePollingInterval.Tag             = UIProperty.KMWS_NETWARE_PRINT_SERVER_INTERVAL;
            panelPassword.Tag                       = UIProperty.KMWS_NETWARE_PRINT_SERVER_PASSWORD;
            pnlRemotePrinterMode.Tag                = UIProperty.KMWS_NETWARE_REMOTE_PRINTER_ENABLED;
            pnlRemotePrinterName.Tag                = UIProperty.KMWS_NETWARE_REMOTE_PRINTER_NAME;
            pnlJobTimeout.Tag                       = UIProperty.KMWS_NETWARE_REMOTE_PRINTER_JOB_TIMEOUT;            

            return this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

        }

        /// <summary>
        /// Saves each property's IsPropertyRendered flag, clears it, lets the base render only the
        /// given property, then restores the flags by index. For example, flags [true, false, true]
        /// become [false, false, false] during the base call and are [true, false, true] again
        /// afterwards. Restoring by index depends on Properties keeping the same count and order
        /// during the base call.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property) {

            SectionEntity sectionEntity = GetSectionEntity();

            List<bool> initPropertiesState = new List<bool>();

            #region Setting the Rendered properties status for all properties in this section to false.

            foreach( PropertyEntity itemProperty in sectionEntity.Properties ) {
                initPropertiesState.Add(itemProperty.IsPropertyRendered);
                itemProperty.IsPropertyRendered = false;
            }

            #endregion

            #region Rendering the current property by calling RenderPropertyValue()

            base.RenderPropertyValue(property);

            #endregion

            #region Resetting the Rendered status.

            for( int i = 0; i < initPropertiesState.Count; i++) {
                sectionEntity.Properties[i].IsPropertyRendered = initPropertiesState[i];
            }

            // Set after the restore loop, so the property just drawn ends up marked rendered even
            // if its saved flag was false.
            property.IsPropertyRendered = true;

            #endregion

        }

        /// <summary>
        /// This section uses the standard multi-set panel and adds nothing of its own.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel() {

            SetStandartAdditinalMultiSetPanel();

        }

        #endregion


        #region Event handlers.

        /// <summary>
        /// Wired to all four radio buttons in both mode groups. CheckedChanged fires for the button
        /// that is unchecked as well as the one that is checked, so a single switch runs this
        /// handler twice. It looks up KMWS_NETWARE_PRINT_SERVER_MODE and
        /// KMWS_NETWARE_REMOTE_PRINTER_ENABLED, whatever the local names say.
        /// </summary>
        private void radioRemotePrinterModeOn_CheckedChanged(object sender, EventArgs e) {

            PropertyEntity remotePrinterMode = GetPropertyById(UIProperty.KMWS_NETWARE_PRINT_SERVER_MODE);
            PropertyEntity remotePrinterName = GetPropertyById(UIProperty.KMWS_NETWARE_REMOTE_PRINTER_ENABLED);

            // Only rendered properties are flagged. If a radio changes while RenderPropertyValue
            // has cleared the flags, IsChanged stays untouched.
            if( remotePrinterMode.IsPropertyRendered) {
                remotePrinterMode.IsChanged = true;    
            }

            if( remotePrinterName.IsPropertyRendered) {
                remotePrinterName.IsChanged = true;    
            }

        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns cpnlSection, before the base
        /// control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetwarePrinterSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNetWarePrintServerMode = new System.Windows.Forms.Panel();
            this.radioNetWarePrintServerModeOff = new System.Windows.Forms.RadioButton();
            this.radioNetWarePrintServerModeOn = new System.Windows.Forms.RadioButton();
            this.lblNetWarePrintServerMode = new System.Windows.Forms.Label();
            this.pnlPrintServerName = new System.Windows.Forms.Panel();
            this.tbxPrintServerName = new System.Windows.Forms.TextBox();
            this.lblPrintServerName = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.textBoxPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.pnlQueuePollingInterval = new System.Windows.Forms.Panel();
            this.numQueuePollingInterval = new System.Windows.Forms.NumericUpDown();
            this.lblQueuePollingInterval = new System.Windows.Forms.Label();
            this.pnlRemotePrinterMode = new System.Windows.Forms.Panel();
            this.radioRemotePrinterModeOff = new System.Windows.Forms.RadioButton();
            this.radioRemotePrinterModeOn = new System.Windows.Forms.RadioButton();
            this.lblRemotePrinterMode = new System.Windows.Forms.Label();
            this.pnlRemotePrinterName = new System.Windows.Forms.Panel();
            this.tbxRemotePrinterName = new System.Windows.Forms.TextBox();
            this.lblRemotePrinterName = new System.Windows.Forms.Label();
            this.pnlJobTimeout = new System.Windows.Forms.Panel();
            this.numJobTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblJobTimeout = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlNetWarePrintServerMode.SuspendLayout();
            this.pnlPrintServerName.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.pnlQueuePollingInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQueuePollingInterval)).BeginInit();
            this.pnlRemotePrinterMode.SuspendLayout();
            this.pnlRemotePrinterName.SuspendLayout();
            this.pnlJobTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJobTimeout)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlNetWarePrintServerMode);
            this.flowPanel.Controls.Add(this.pnlPrintServerName);
            this.flowPanel.Controls.Add(this.panelPassword);
            this.flowPanel.Controls.Add(this.pnlQueuePollingInterval);
            this.flowPanel.Controls.Add(this.pnlRemotePrinterMode);
            this.flowPanel.Controls.Add(this.pnlRemotePrinterName);
            this.flowPanel.Controls.Add(this.pnlJobTimeout);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlNetWarePrintServerMode
            // 
            this.pnlNetWarePrintServerMode.Controls.Add(this.radioNetWarePrintServerModeOff);
            this.pnlNetWarePrintServerMode.Controls.Add(this.radioNetWarePrintServerModeOn);
            this.pnlNetWarePrintServerMode.Controls.Add(this.lblNetWarePrintServerMode);
            resources.ApplyResources(this.pnlNetWarePrintServerMode, "pnlNetWarePrintServerMode");
            this.pnlNetWarePrintServerMode.Name = "pnlNetWarePrintServerMode";
            // 
            // radioNetWarePrintServerModeOff
            // 
            resources.ApplyResources(this.radioNetWarePrintServerModeOff, "radioNetWarePrintServerModeOff");
            this.radioNetWarePrintServerModeOff.Name = "radioNetWarePrintServerModeOff";
            this.radioNetWarePrintServerModeOff.Tag = "OFF";
            this.radioNetWarePrintServerModeOff.UseVisualStyleBackColor = true;
            this.radioNetWarePrintServerModeOff.CheckedChanged += new System.EventHandler(this.radioRemotePrinterModeOn_CheckedChanged);
            // 
            // radioNetWarePrintServerModeOn
            // 
            resources.ApplyResources(this.radioNetWarePrintServerModeOn, "radioNetWarePrintServerModeOn");
            this.radioNetWarePrintServerModeOn.Name = "radioNetWarePrintServerModeOn";
            this.radioNetWarePrintServerModeOn.Tag = "ON";
            this.radioNetWarePrintServerModeOn.UseVisualStyleBackColor = true;
            this.radioNetWarePrintServerModeOn.CheckedChanged += new System.EventHandler(this.radioRemotePrinterModeOn_CheckedChanged);
            // 
            // lblNetWarePrintServerMode
            // 
            resources.ApplyResources(this.lblNetWarePrintServerMode, "lblNetWarePrintServerMode");
            this.lblNetWarePrintServerMode.Name = "lblNetWarePrintServerMode";
            // 
            // pnlPrintServerName
            // 
            this.pnlPrintServerName.Controls.Add(this.tbxPrintServerName);
            this.pnlPrintServerName.Controls.Add(this.lblPrintServerName);
            resources.ApplyResources(this.pnlPrintServerName, "pnlPrintServerName");
            this.pnlPrintServerName.Name = "pnlPrintServerName";
            // 
            // tbxPrintServerName
            // 
            this.tbxPrintServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxPrintServerName, "tbxPrintServerName");
            this.tbxPrintServerName.Name = "tbxPrintServerName";
            // 
            // lblPrintServerName
            // 
            resources.ApplyResources(this.lblPrintServerName, "lblPrintServerName");
            this.lblPrintServerName.Name = "lblPrintServerName";
            // 
            // panelPassword
            // 
            this.panelPassword.Controls.Add(this.textBoxPassword);
            this.panelPassword.Controls.Add(this.labelPassword);
            resources.ApplyResources(this.panelPassword, "panelPassword");
            this.panelPassword.Name = "panelPassword";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPassword.IsChanged = false;
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // pnlQueuePollingInterval
            // 
            this.pnlQueuePollingInterval.Controls.Add(this.numQueuePollingInterval);
            this.pnlQueuePollingInterval.Controls.Add(this.lblQueuePollingInterval);
            resources.ApplyResources(this.pnlQueuePollingInterval, "pnlQueuePollingInterval");
            this.pnlQueuePollingInterval.Name = "pnlQueuePollingInterval";
            // 
            // numQueuePollingInterval
            // 
            resources.ApplyResources(this.numQueuePollingInterval, "numQueuePollingInterval");
            this.numQueuePollingInterval.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numQueuePollingInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQueuePollingInterval.Name = "numQueuePollingInterval";
            this.numQueuePollingInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblQueuePollingInterval
            // 
            resources.ApplyResources(this.lblQueuePollingInterval, "lblQueuePollingInterval");
            this.lblQueuePollingInterval.Name = "lblQueuePollingInterval";
            // 
            // pnlRemotePrinterMode
            // 
            this.pnlRemotePrinterMode.Controls.Add(this.radioRemotePrinterModeOff);
            this.pnlRemotePrinterMode.Controls.Add(this.radioRemotePrinterModeOn);
            this.pnlRemotePrinterMode.Controls.Add(this.lblRemotePrinterMode);
            resources.ApplyResources(this.pnlRemotePrinterMode, "pnlRemotePrinterMode");
            this.pnlRemotePrinterMode.Name = "pnlRemotePrinterMode";
            // 
            // radioRemotePrinterModeOff
            // 
            resources.ApplyResources(this.radioRemotePrinterModeOff, "radioRemotePrinterModeOff");
            this.radioRemotePrinterModeOff.Name = "radioRemotePrinterModeOff";
            this.radioRemotePrinterModeOff.Tag = "OFF";
            this.radioRemotePrinterModeOff.UseVisualStyleBackColor = true;
            this.radioRemotePrinterModeOff.CheckedChanged += new System.EventHandler(this.radioRemotePrinterModeOn_CheckedChanged);
            // 
            // radioRemotePrinterModeOn
            // 
            resources.ApplyResources(this.radioRemotePrinterModeOn, "radioRemotePrinterModeOn");
            this.radioRemotePrinterModeOn.Name = "radioRemotePrinterModeOn";
            this.radioRemotePrinterModeOn.Tag = "ON";
            this.radioRemotePrinterModeOn.UseVisualStyleBackColor = true;
            this.radioRemotePrinterModeOn.CheckedChanged += new System.EventHandler(this.radioRemotePrinterModeOn_CheckedChanged);
            // 
            // lblRemotePrinterMode
            // 
            resources.ApplyResources(this.lblRemotePrinterMode, "lblRemotePrinterMode");
            this.lblRemotePrinterMode.Name = "lblRemotePrinterMode";
            // 
            // pnlRemotePrinterName
            // 
            this.pnlRemotePrinterName.Controls.Add(this.tbxRemotePrinterName);
            this.pnlRemotePrinterName.Controls.Add(this.lblRemotePrinterName);
            resources.ApplyResources(this.pnlRemotePrinterName, "pnlRemotePrinterName");
            this.pnlRemotePrinterName.Name = "pnlRemotePrinterName";
            // 
            // tbxRemotePrinterName
            // 
            this.tbxRemotePrinterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxRemotePrinterName, "tbxRemotePrinterName");
            this.tbxRemotePrinterName.Name = "tbxRemotePrinterName";
            // 
            // lblRemotePrinterName
            // 
            resources.ApplyResources(this.lblRemotePrinterName, "lblRemotePrinterName");
            this.lblRemotePrinterName.Name = "lblRemotePrinterName";
            // 
            // pnlJobTimeout
            // 
            this.pnlJobTimeout.Controls.Add(this.numJobTimeout);
            this.pnlJobTimeout.Controls.Add(this.lblJobTimeout);
            resources.ApplyResources(this.pnlJobTimeout, "pnlJobTimeout");
            this.pnlJobTimeout.Name = "pnlJobTimeout";
            // 
            // numJobTimeout
            // 
            resources.ApplyResources(this.numJobTimeout, "numJobTimeout");
            this.numJobTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numJobTimeout.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numJobTimeout.Name = "numJobTimeout";
            this.numJobTimeout.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblJobTimeout
            // 
            resources.ApplyResources(this.lblJobTimeout, "lblJobTimeout");
            this.lblJobTimeout.Name = "lblJobTimeout";
            // 
            // NetwarePrinterSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "NetwarePrinterSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlNetWarePrintServerMode.ResumeLayout(false);
            this.pnlNetWarePrintServerMode.PerformLayout();
            this.pnlPrintServerName.ResumeLayout(false);
            this.pnlPrintServerName.PerformLayout();
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.pnlQueuePollingInterval.ResumeLayout(false);
            this.pnlQueuePollingInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQueuePollingInterval)).EndInit();
            this.pnlRemotePrinterMode.ResumeLayout(false);
            this.pnlRemotePrinterMode.PerformLayout();
            this.pnlRemotePrinterName.ResumeLayout(false);
            this.pnlRemotePrinterName.PerformLayout();
            this.pnlJobTimeout.ResumeLayout(false);
            this.pnlJobTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJobTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
