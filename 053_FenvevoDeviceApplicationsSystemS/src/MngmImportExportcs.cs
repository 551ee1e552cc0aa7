/*
 * Builds a collapsible settings section, derived from PropSectionControl, with one panel holding a
 * label and an Off/On radio pair. The constructor creates MngmImportExportSectEntityBuilder and
 * sets the section id. It then builds the controls and subscribes cpnlSection's PanelExpanding to
 * the base handler, which works only once the panel exists. InitSectionEntity tags the panel with
 * a number and delegates entity creation to the builder with MultiSetStyle. Rendering logs each
 * property id and marks the property as rendered.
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
    public class MngmImportExportcs : PropSectionControl
    {
        #region Attributes
        /// <summary>
        /// Readonly, so the builder made in the constructor is reused for every entity
        /// initialisation.
        /// </summary>
        private readonly MngmImportExportSectEntityBuilder sectionEntityBuilder;
        private string sectionId;
        /// <summary>
        /// Shared static logger; every instance writes to "fenvevo.log".
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        #endregion

        #region UI Elements
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelImportExport;
        private RadioButton radioImExportOff;
        private RadioButton radioImExportOn;
        private Label lblImportExport;
        #endregion

        #region Constructor
        public MngmImportExportcs()
        {
            sectionEntityBuilder = new MngmImportExportSectEntityBuilder();
            sectionId = "ManagementImportExport";
            InitializeComponent();
            // Placed after InitializeComponent, since cpnlSection is only assigned there.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Assigning SectionId overrides the constructor's default "ManagementImportExport".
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
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // The tag is set on each call, just before the builder creates the entity.
            panelImportExport.Tag = 60312;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

        }
        #endregion

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);
            log.Debug("Administrator Authentication on Import/Export render property id: " + property.PropertyID.ToString());
            // Reached only if base rendering and logging return normally.
            property.IsPropertyRendered = true;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            //set additinal multiset panel width to sectionPanel width
            SetStandartAdditinalMultiSetPanel();

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only when disposing is true and the container was
            // created.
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
        /// Layout of the section, flow panel, inner panel and control is suspended while controls
        /// are added and resources applied, then resumed so layout happens once. The two radio
        /// buttons carry the Tag strings "Off" and "On".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MngmImportExportcs));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.panelImportExport = new Panel();
            this.radioImExportOff = new RadioButton();
            this.radioImExportOn = new RadioButton();
            this.lblImportExport = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelImportExport.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelImportExport);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelImportExport
            // 
            this.panelImportExport.BackColor = Color.Transparent;
            this.panelImportExport.Controls.Add(this.radioImExportOff);
            this.panelImportExport.Controls.Add(this.radioImExportOn);
            this.panelImportExport.Controls.Add(this.lblImportExport);
            resources.ApplyResources(this.panelImportExport, "panelImportExport");
            this.panelImportExport.Name = "panelImportExport";
            // 
            // radioImExportOff
            // 
            resources.ApplyResources(this.radioImExportOff, "radioImExportOff");
            this.radioImExportOff.Name = "radioImExportOff";
            this.radioImExportOff.Tag = "Off";
            this.radioImExportOff.UseVisualStyleBackColor = true;
            // 
            // radioImExportOn
            // 
            resources.ApplyResources(this.radioImExportOn, "radioImExportOn");
            this.radioImExportOn.Name = "radioImExportOn";
            this.radioImExportOn.Tag = "On";
            this.radioImExportOn.UseVisualStyleBackColor = true;
            // 
            // lblImportExport
            // 
            resources.ApplyResources(this.lblImportExport, "lblImportExport");
            this.lblImportExport.Name = "lblImportExport";
            // 
            // MngmImportExportcs
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            resources.ApplyResources(this, "$this");
            this.Name = "MngmImportExportcs";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelImportExport.ResumeLayout(false);
            this.panelImportExport.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #endregion
    }
}
