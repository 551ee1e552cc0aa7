/*
 * Builds a collapsible settings section with one on/off radio pair for the LLTD protocol, on a
 * panel inside a flow panel within an AutoSizeCollapsible. The base PropSectionControl reaches
 * these through SectionPanel and FlowPanel. InitSectionEntity tags the panel with PROTOCOL.LLTD
 * and asks LltdSectionEntBuilder for the entity.
 */
#region N:.Namespaces


using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
#endregion


namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class LltdSection : PropSectionControl
    {

        //
        // N:.Members

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built with the components container, so Dispose releases it through that container.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlLltdProtocol;
        private RadioButton radioLltdOff;
        private RadioButton radioLltdOn;
        private Label lblLltdProtocol;
   
        private string sectionId;
        private LltdSectionEntBuilder sectionEntityBuilder;



        //
        // N:.constructors

        public LltdSection ()
            : base ()
        {
            sectionId = "LltdSection";
            sectionEntityBuilder = new LltdSectionEntBuilder();
            InitializeComponent();

            // Must follow InitializeComponent, because cpnlSection is still null until that call.
            this.cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }
 
    
        //
        // Dispose - очистка используемых ресурсов.
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposing the container also disposes cpnlSection.
                components.Dispose();
            }
            base.Dispose (disposing);
        }


        //
        // InitializeComponent 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LltdSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLltdProtocol = new System.Windows.Forms.Panel();
            this.radioLltdOff = new System.Windows.Forms.RadioButton();
            this.radioLltdOn = new System.Windows.Forms.RadioButton();
            lblLltdProtocol = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlLltdProtocol.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlLltdProtocol);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlLltdProtocol
            // 
            this.pnlLltdProtocol.Controls.Add(this.radioLltdOff);
            this.pnlLltdProtocol.Controls.Add(this.radioLltdOn);
            this.pnlLltdProtocol.Controls.Add(this.lblLltdProtocol);
            resources.ApplyResources(this.pnlLltdProtocol, "pnlLltdProtocol");
            this.pnlLltdProtocol.Name = "pnlLltdProtocol";
            // 
            // radioLltdOff
            // 
            resources.ApplyResources(this.radioLltdOff, "radioLltdOff");
            this.radioLltdOff.Name = "radioLltdOff";
            this.radioLltdOff.Tag = "OFF";
            this.radioLltdOff.UseVisualStyleBackColor = true;
            // 
            // radioLltdOn
            // 
            resources.ApplyResources(this.radioLltdOn, "radioLltdOn");
            this.radioLltdOn.Name = "radioLltdOn";
            this.radioLltdOn.Tag = "ON";
            this.radioLltdOn.UseVisualStyleBackColor = true;
            // 
            // lblLltdProtocol
            // 
            resources.ApplyResources(this.lblLltdProtocol, "lblLltdProtocol");
            this.lblLltdProtocol.Name = "lblLltdProtocol";
            // 
            // LltdSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "LltdSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlLltdProtocol.ResumeLayout(false);
            this.pnlLltdProtocol.PerformLayout();
            this.ResumeLayout(false);

        }

    
        //
        // N:.Properties

        public override string SectionId
        {
            get
            {
                return sectionId;
            }
 
            set
            {
                // Replaces the default "LltdSection" set in the constructor.
                sectionId = value;
            }
        }
 
     
        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }
    
     
        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }


        //
        // N:.Methods

        protected override SectionEntity InitSectionEntity()
        {
            // The panel gets its protocol tag here, and its radios carry "ON"/"OFF" tags from
            // InitializeComponent.
            pnlLltdProtocol.Tag = PROTOCOL.LLTD;
            // The current MultiSetStyle decides how the builder sets up the entity.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }


        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the base's standard extra multi-set panel.
            base.SetStandartAdditinalMultiSetPanel();
        }

    }
}
