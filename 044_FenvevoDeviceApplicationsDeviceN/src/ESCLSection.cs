/*
 * Builds a collapsible settings section with two independent on/off choices, one for ESCL and one
 * for ESCL over SSL, each a labelled radio pair on its own panel. The panels stack inside a flow
 * panel, which sits inside an AutoSizeCollapsible. The base PropSectionControl reaches these
 * through the overridden SectionPanel and FlowPanel properties. When InitSectionEntity runs, it
 * tags each panel with its PROTOCOL value and asks ESCLSectionEntBuilder for the section's entity.
 * The radios already carry "ON"/"OFF" tags from InitializeComponent.
 */
#region N:.Namespaces


using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
#endregion


namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class ESCLSection : PropSectionControl
	{

		//
		// N:.Members
		private string sectionId;
        /// <summary>
        /// Created in the constructor before InitializeComponent and used only by
        /// InitSectionEntity, so it is never null when that method runs.
        /// </summary>
        private ESCLSectionEntBuilder sectionEntityBuilder;

		/// <summary>
		/// Owns cpnlSection, which is built with this container, so Dispose releases the
		/// collapsible through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        /// <summary>
        /// WinForms groups radio buttons by parent, so radioESCLOn and radioESCLOff exclude only
        /// each other and do not affect the SSL pair.
        /// </summary>
        private Panel pnlESCL;
        private RadioButton radioESCLOff;
        private RadioButton radioESCLOn;
        private Label lblESCL;
        /// <summary>
        /// A separate parent from pnlESCL, so the SSL choice is made independently of the plain
        /// ESCL choice.
        /// </summary>
        private Panel pnlESCL_ssl;
        private RadioButton radioESCL_sslOff;
        private RadioButton radioESCL_sslOn;
        private Label lblESCL_ssl;


		//
		// N:.Constructors
		public ESCLSection ()
            : base ()
		{
			// Default identifier; the public SectionId setter can replace it later.
			sectionId = "ESCLSection";
            sectionEntityBuilder = new ESCLSectionEntBuilder();
			InitializeComponent();

			// Must follow InitializeComponent, because cpnlSection is still null before that call
			// and subscribing earlier would throw.
			this.cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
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
                sectionId = value;
            }
        }


        public override Panel SectionPanel
        {
            get
            {
                // Returns the collapsible rather than this control, so the caller gets the framed,
                // titled panel.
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
            // Each panel's Tag is paired with its PROTOCOL value here, while its radios got their
            // "ON"/"OFF" tags in InitializeComponent. A panel and its checked radio together give
            // a protocol and a state.
            pnlESCL.Tag = PROTOCOL.ESCL;
            pnlESCL_ssl.Tag = PROTOCOL.ESCLSSL;
            // The current MultiSetStyle is passed on, so the entity is built for whichever mode
            // the base control is in at that moment.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }


        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the base's standard extra multi-set panel, with nothing specific to this
            // section.
            base.SetStandartAdditinalMultiSetPanel();
        }

      
        // Dispose - очистка используемых ресурсов.
        protected override void Dispose (bool disposing)
        {
            // Disposing the container also disposes cpnlSection; base.Dispose then handles this
            // control and its children.
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }


        // InitializeComponent 
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            // Supplies the localized layout and text that ApplyResources reads below, keyed by
            // each control's name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESCLSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlESCL = new System.Windows.Forms.Panel();
            this.radioESCLOff = new System.Windows.Forms.RadioButton();
            this.radioESCLOn = new System.Windows.Forms.RadioButton();
            this.lblESCL = new System.Windows.Forms.Label();
            this.pnlESCL_ssl = new System.Windows.Forms.Panel();
            this.radioESCL_sslOff = new System.Windows.Forms.RadioButton();
            this.radioESCL_sslOn = new System.Windows.Forms.RadioButton();
            this.lblESCL_ssl = new System.Windows.Forms.Label();
            // Layout is suspended on every container until all children are added and configured,
            // so no intermediate layouts run.
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlESCL.SuspendLayout();
            this.pnlESCL_ssl.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlESCL);
            this.flowPanel.Controls.Add(this.pnlESCL_ssl);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlESCL
            // 
            this.pnlESCL.Controls.Add(this.radioESCLOff);
            this.pnlESCL.Controls.Add(this.radioESCLOn);
            this.pnlESCL.Controls.Add(this.lblESCL);
            resources.ApplyResources(this.pnlESCL, "pnlESCL");
            this.pnlESCL.Name = "pnlESCL";
            // 
            // radioESCLOff
            // 
            resources.ApplyResources(this.radioESCLOff, "radioESCLOff");
            this.radioESCLOff.Name = "radioESCLOff";
            // The string tag marks this radio as the off state; the matching on radio carries
            // "ON".
            this.radioESCLOff.Tag = "OFF";
            this.radioESCLOff.UseVisualStyleBackColor = true;
            // 
            // radioESCLOn
            // 
            resources.ApplyResources(this.radioESCLOn, "radioESCLOn");
            this.radioESCLOn.Name = "radioESCLOn";
            this.radioESCLOn.Tag = "ON";
            this.radioESCLOn.UseVisualStyleBackColor = true;
            // 
            // lblESCL
            // 
            resources.ApplyResources(this.lblESCL, "lblESCL");
            this.lblESCL.Name = "lblESCL";
            // 
            // pnlESCL_ssl
            // 
            this.pnlESCL_ssl.Controls.Add(this.radioESCL_sslOff);
            this.pnlESCL_ssl.Controls.Add(this.radioESCL_sslOn);
            this.pnlESCL_ssl.Controls.Add(this.lblESCL_ssl);
            resources.ApplyResources(this.pnlESCL_ssl, "pnlESCL_ssl");
            this.pnlESCL_ssl.Name = "pnlESCL_ssl";
            // 
            // radioESCL_sslOff
            // 
            resources.ApplyResources(this.radioESCL_sslOff, "radioESCL_sslOff");
            this.radioESCL_sslOff.Name = "radioESCL_sslOff";
            this.radioESCL_sslOff.Tag = "OFF";
            this.radioESCL_sslOff.UseVisualStyleBackColor = true;
            // 
            // radioESCL_sslOn
            // 
            resources.ApplyResources(this.radioESCL_sslOn, "radioESCL_sslOn");
            this.radioESCL_sslOn.Name = "radioESCL_sslOn";
            this.radioESCL_sslOn.Tag = "ON";
            this.radioESCL_sslOn.UseVisualStyleBackColor = true;
            // 
            // lblESCL_ssl
            // 
            resources.ApplyResources(this.lblESCL_ssl, "lblESCL_ssl");
            this.lblESCL_ssl.Name = "lblESCL_ssl";
            // 
            // ESCLSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "ESCLSection";
            // "$this" is the resource key for the section control itself.
            resources.ApplyResources(this, "$this");
            // ResumeLayout(false) skips the pending layout; PerformLayout is then called
            // explicitly on the containers that need it.
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlESCL.ResumeLayout(false);
            this.pnlESCL.PerformLayout();
            this.pnlESCL_ssl.ResumeLayout(false);
            this.pnlESCL_ssl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
