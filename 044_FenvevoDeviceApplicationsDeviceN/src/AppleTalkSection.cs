/*
 * Builds a collapsible property section for AppleTalk network settings. It holds an on/off radio
 * pair, a printer-name text box and a zone-name text box, laid out in a flow panel inside a
 * collapsible panel. The constructor creates the controls and hooks the panel's expanding event.
 * It also registers both text boxes with a value checker that it hands to the base class. When the
 * base asks for the section entity, each row panel is tagged with its UI property key before the
 * builder creates the entity.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.ComponentModel;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class AppleTalkSection : PropSectionControl
    {
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private string sectionId;
        private AppleTalkSectionEntBuilder sectionEntityBuilder;
        private Panel pnlPrinterName;
        private TextBox tbxPrinterName;
        private Label lblPrinterName;
        private Panel pnlAppleTalk;
        private RadioButton radioAppleTalkOff;
        private RadioButton radioAppleTalkOn;
        private Label lblAppleTalk;
        private System.Windows.Forms.Panel panelZoneName;
        private System.Windows.Forms.TextBox textBoxZoneName;
        private System.Windows.Forms.Label labelZoneName;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on every container, adds and localizes the controls, then resumes
        /// layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppleTalkSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAppleTalk = new System.Windows.Forms.Panel();
            this.radioAppleTalkOff = new System.Windows.Forms.RadioButton();
            this.radioAppleTalkOn = new System.Windows.Forms.RadioButton();
            this.lblAppleTalk = new System.Windows.Forms.Label();
            this.pnlPrinterName = new System.Windows.Forms.Panel();
            this.tbxPrinterName = new System.Windows.Forms.TextBox();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.panelZoneName = new System.Windows.Forms.Panel();
            this.textBoxZoneName = new System.Windows.Forms.TextBox();
            this.labelZoneName = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlAppleTalk.SuspendLayout();
            this.pnlPrinterName.SuspendLayout();
            this.panelZoneName.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlAppleTalk);
            this.flowPanel.Controls.Add(this.pnlPrinterName);
            this.flowPanel.Controls.Add(this.panelZoneName);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlAppleTalk
            // 
            this.pnlAppleTalk.Controls.Add(this.radioAppleTalkOff);
            this.pnlAppleTalk.Controls.Add(this.radioAppleTalkOn);
            this.pnlAppleTalk.Controls.Add(this.lblAppleTalk);
            resources.ApplyResources(this.pnlAppleTalk, "pnlAppleTalk");
            this.pnlAppleTalk.Name = "pnlAppleTalk";
            // 
            // radioAppleTalkOff
            // 
            resources.ApplyResources(this.radioAppleTalkOff, "radioAppleTalkOff");
            this.radioAppleTalkOff.Name = "radioAppleTalkOff";
            this.radioAppleTalkOff.Tag = "Off";
            this.radioAppleTalkOff.UseVisualStyleBackColor = true;
            // 
            // radioAppleTalkOn
            // 
            resources.ApplyResources(this.radioAppleTalkOn, "radioAppleTalkOn");
            this.radioAppleTalkOn.Name = "radioAppleTalkOn";
            this.radioAppleTalkOn.Tag = "On";
            this.radioAppleTalkOn.UseVisualStyleBackColor = true;
            // 
            // lblAppleTalk
            // 
            resources.ApplyResources(this.lblAppleTalk, "lblAppleTalk");
            this.lblAppleTalk.Name = "lblAppleTalk";
            // 
            // pnlPrinterName
            // 
            this.pnlPrinterName.Controls.Add(this.tbxPrinterName);
            this.pnlPrinterName.Controls.Add(this.lblPrinterName);
            resources.ApplyResources(this.pnlPrinterName, "pnlPrinterName");
            this.pnlPrinterName.Name = "pnlPrinterName";
            // 
            // tbxPrinterName
            // 
            this.tbxPrinterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxPrinterName, "tbxPrinterName");
            this.tbxPrinterName.Name = "tbxPrinterName";
            // 
            // lblPrinterName
            // 
            resources.ApplyResources(this.lblPrinterName, "lblPrinterName");
            this.lblPrinterName.Name = "lblPrinterName";
            // 
            // panelZoneName
            // 
            this.panelZoneName.Controls.Add(this.textBoxZoneName);
            this.panelZoneName.Controls.Add(this.labelZoneName);
            resources.ApplyResources(this.panelZoneName, "panelZoneName");
            this.panelZoneName.Name = "panelZoneName";
            // 
            // textBoxZoneName
            // 
            this.textBoxZoneName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxZoneName, "textBoxZoneName");
            this.textBoxZoneName.Name = "textBoxZoneName";
            // 
            // labelZoneName
            // 
            resources.ApplyResources(this.labelZoneName, "labelZoneName");
            this.labelZoneName.Name = "labelZoneName";
            // 
            // AppleTalkSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "AppleTalkSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlAppleTalk.ResumeLayout(false);
            this.pnlAppleTalk.PerformLayout();
            this.pnlPrinterName.ResumeLayout(false);
            this.pnlPrinterName.PerformLayout();
            this.panelZoneName.ResumeLayout(false);
            this.panelZoneName.PerformLayout();
            this.ResumeLayout(false);
        }

        public AppleTalkSection()
        {
            components = null;
            sectionId = "AppleTalkSection";
            sectionEntityBuilder = new AppleTalkSectionEntBuilder();
            InitializeComponent();
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

            A13Checker valChk = new A13Checker();

            valChk.RegisterTextBox(tbxPrinterName);

            valChk.RegisterTextBox(textBoxZoneName);

            // Both text boxes are registered before the checker is handed to the base.
            AddValueChecker(valChk);
        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            // Returns the outer collapsible panel, not the inner flow panel.
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            pnlAppleTalk.Tag = UIProperty.DEV_NETWORKAPPLETALK;
            pnlPrinterName.Tag = UIProperty.KMWS_APPLETALK_PRINTER_NAME;
            panelZoneName.Tag = UIProperty.KMWS_APPLETALK_ZONE_NAME;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
    }
}
