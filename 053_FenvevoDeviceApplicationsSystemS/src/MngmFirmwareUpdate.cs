/*
 * Builds a collapsible settings section, derived from PropSectionControl, with two panels, each
 * holding a label and a pair of radio buttons. The constructor creates the entity builder and sets
 * the section id. It then builds the controls and only afterwards hooks cpnlSection's
 * PanelExpanding to the base handler. InitSectionEntity tags both panels with numbers and hands
 * MultiSetStyle to MngmFirmwareUpdateSectEntityBuilder. RenderPropertyValue defers to the base
 * rendering, logs the property id and marks the property as rendered.
 */
using Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using log4net;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public class MngmFirmwareUpdate : PropSectionControl
    {
        #region Attributes
        /// <summary>
        /// Created once in the constructor; being readonly, the same builder serves every
        /// InitSectionEntity call.
        /// </summary>
        private readonly MngmFirmwareUpdateSectEntityBuilder sectionEntityBuilder;
        private string sectionId;
        /// <summary>
        /// Static, so every instance writes to the one logger named "fenvevo.log".
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        #endregion

        #region UI Elements
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelFirmwareUpdate;
        private RadioButton radioHumanSensorPanelOff;
        private RadioButton radioHumanSensorPanelOn;
        private Label lblHumanSensorPanel;
        private Panel panelFwUpdateTool;
        private RadioButton radioButtonOff;
        private RadioButton radioButtonOn;
        private Label label1;
        #endregion

        #region Constructor
        public MngmFirmwareUpdate()
        {
            sectionEntityBuilder = new MngmFirmwareUpdateSectEntityBuilder();
            sectionId = "Management Firmware update";
            InitializeComponent();
            // This must follow InitializeComponent, because cpnlSection is null until that call
            // creates it.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// The setter replaces the default id assigned in the constructor.
        /// </summary>
        public override string SectionId { get => sectionId; set => sectionId = value; }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        #region Device Controllers

        public override void Collapse(bool isCollapsed)
        {
            // Forwards the flag unchanged to the collapsible panel.
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Both tags are reassigned on every call, before the builder runs.
            panelFirmwareUpdate.Tag = 60226;
            panelFwUpdateTool.Tag = 60594;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

        }
        #endregion

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);
            log.Debug("Administrator Authentication on Firmware Update render property id: " + property.PropertyID.ToString());
            // The flag is set only after base rendering and logging return; if either throws, it
            // stays unchanged.
            property.IsPropertyRendered = true;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            //set additinal multiset panel width to sectionPanel width
            SetStandartAdditinalMultiSetPanel();

        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose (disposing true).
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private

        #region UI Events
        #endregion

        #region Utils

        #region Construct UI
        /// <summary>
        /// Layout is suspended on the four containers while children are added and resources
        /// applied, then resumed at the end, so layout runs once rather than after every change.
        /// The radio buttons carry Tag strings: "No limitation"/"Administrator" in the first panel
        /// and "Off"/"On" in the second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MngmFirmwareUpdate));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.panelFirmwareUpdate = new Panel();
            this.radioHumanSensorPanelOff = new RadioButton();
            this.radioHumanSensorPanelOn = new RadioButton();
            this.lblHumanSensorPanel = new Label();
            this.panelFwUpdateTool = new Panel();
            this.radioButtonOff = new RadioButton();
            this.radioButtonOn = new RadioButton();
            this.label1 = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelFirmwareUpdate.SuspendLayout();
            this.panelFwUpdateTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.panelFirmwareUpdate);
            this.flowPanel.Controls.Add(this.panelFwUpdateTool);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelFirmwareUpdate
            // 
            this.panelFirmwareUpdate.BackColor = Color.Transparent;
            this.panelFirmwareUpdate.Controls.Add(this.radioHumanSensorPanelOff);
            this.panelFirmwareUpdate.Controls.Add(this.radioHumanSensorPanelOn);
            this.panelFirmwareUpdate.Controls.Add(this.lblHumanSensorPanel);
            resources.ApplyResources(this.panelFirmwareUpdate, "panelFirmwareUpdate");
            this.panelFirmwareUpdate.Name = "panelFirmwareUpdate";
            // 
            // radioHumanSensorPanelOff
            // 
            resources.ApplyResources(this.radioHumanSensorPanelOff, "radioHumanSensorPanelOff");
            this.radioHumanSensorPanelOff.Name = "radioHumanSensorPanelOff";
            this.radioHumanSensorPanelOff.Tag = "No limitation";
            this.radioHumanSensorPanelOff.UseVisualStyleBackColor = true;
            // 
            // radioHumanSensorPanelOn
            // 
            resources.ApplyResources(this.radioHumanSensorPanelOn, "radioHumanSensorPanelOn");
            this.radioHumanSensorPanelOn.Name = "radioHumanSensorPanelOn";
            this.radioHumanSensorPanelOn.Tag = "Administrator";
            this.radioHumanSensorPanelOn.UseVisualStyleBackColor = true;
            // 
            // lblHumanSensorPanel
            // 
            resources.ApplyResources(this.lblHumanSensorPanel, "lblHumanSensorPanel");
            this.lblHumanSensorPanel.Name = "lblHumanSensorPanel";
            // 
            // panelFwUpdateTool
            // 
            this.panelFwUpdateTool.BackColor = Color.Transparent;
            this.panelFwUpdateTool.Controls.Add(this.radioButtonOff);
            this.panelFwUpdateTool.Controls.Add(this.radioButtonOn);
            this.panelFwUpdateTool.Controls.Add(this.label1);
            resources.ApplyResources(this.panelFwUpdateTool, "panelFwUpdateTool");
            this.panelFwUpdateTool.Name = "panelFwUpdateTool";
            // 
            // radioButtonOff
            // 
            resources.ApplyResources(this.radioButtonOff, "radioButtonOff");
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Tag = "Off";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonOn
            // 
            resources.ApplyResources(this.radioButtonOn, "radioButtonOn");
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Tag = "On";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MngmFirmwareUpdate
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MngmFirmwareUpdate";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelFirmwareUpdate.ResumeLayout(false);
            this.panelFirmwareUpdate.PerformLayout();
            this.panelFwUpdateTool.ResumeLayout(false);
            this.panelFwUpdateTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
        #endregion
    }
}
