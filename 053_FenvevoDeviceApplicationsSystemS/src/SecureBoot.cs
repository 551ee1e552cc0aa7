using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Control displays the secure boot property of the secure boot section 
    /// </summary>
    public class SecureBoot : PropSectionControl
    {
        /// <summary>
        /// SectionEntityBuilder for this control
        /// 
        /// </summary>
        readonly Device.Services.DeviceSettings.SectionEntityBuilders.System.SecureBootSectEntityBuilder
            sectionEntityBuilder = new Device.Services.DeviceSettings.SectionEntityBuilders.System.SecureBootSectEntityBuilder();
        
        /// <summary>
        /// Default section id. The setter can replace it.
        /// </summary>
        private string sectionId = "SecureBoot";
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlAllowListing;
        private System.Windows.Forms.RadioButton rbAllowOff;
        private System.Windows.Forms.RadioButton rbAllowOn;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The contructor 
        /// <para>
        /// In this function, do initialize component. 
        /// </para>
        /// </summary>
        public SecureBoot()
        {
            // cpnlSection is built here and is used on the next line, so this call must stay
            // first.
            InitializeComponent();
            // Routes expansion to the base handler. It is subscribed once per instance.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }
        #region SectionControl override 

        #region implement abstract member

        #region override Peroperty

        /// <summary>
        /// SectionId property
        /// </summary>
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

        /// <summary>
        /// SectionPanel property
        /// <para>
        /// Need to be overrided in the subclass
        /// </para>
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                // The collapsible outer panel, which contains flowPanel.
                return cpnlSection;
            }

        }

        /// <summary>
        /// FlowPanel property
        /// <para>
        /// Need to be overrided in the subclass
        /// </para>
        /// </summary>
        protected override Panel FlowPanel
        {
            // Its only row is pnlAllowListing.
            get { return flowPanel; }
        }
        #endregion

        #region override method 
        /// <summary>
        /// Navigation direction
        /// <para>
        /// Set the IsCollapsed property value of cpnlSection
        /// </para>
        /// </summary>
        /// <param name="isCollapsed"></param>
        public override void Collapse(bool isCollapsed)
        {
            // Sets the panel state directly from the requested value.
            cpnlSection.Collapsed = isCollapsed;
        }
        /// <summary>
        /// Initialize a collection of PropertyEntity cpnlSection
        /// <para>
        /// In this function, need to defined the control type of MultiSet in the subclass of this
        /// </para>
        /// </summary>
        /// <returns>
        /// A collection of PropertyEntity
        /// </returns>
        protected override SectionEntity InitSectionEntity()
        {
            // The single row is tied to the SECUREBOOT setting kind through Tag, stored as an int,
            // before the entity is built.
            pnlAllowListing.Tag = (int)DeviceSettingKind.SECUREBOOT;
            // The entity follows the base class's current multi-set style.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// SetAdditinalMultiSetPanel 
        /// <para>Call base class's  SetStandartAdditinalMultiSetPanel method.</para>
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the standard multi-set panel with no extras.
            base.SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        #endregion

        #endregion


        #region VS Generated Code: Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container that cpnlSection was created with. The base Dispose
                // always runs afterwards.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecureBoot));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAllowListing = new System.Windows.Forms.Panel();
            this.rbAllowOff = new System.Windows.Forms.RadioButton();
            this.rbAllowOn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlAllowListing.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlAllowListing);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlAllowListing
            // 
            this.pnlAllowListing.BackColor = System.Drawing.Color.Transparent;
            this.pnlAllowListing.Controls.Add(this.rbAllowOff);
            this.pnlAllowListing.Controls.Add(this.rbAllowOn);
            this.pnlAllowListing.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlAllowListing, "pnlAllowListing");
            this.pnlAllowListing.Name = "pnlAllowListing";
            // 
            // rbAllowOff
            // 
            resources.ApplyResources(this.rbAllowOff, "rbAllowOff");
            this.rbAllowOff.Name = "rbAllowOff";
            this.rbAllowOff.Tag = "OFF";
            this.rbAllowOff.UseVisualStyleBackColor = true;
            // 
            // rbAllowOn
            // 
            resources.ApplyResources(this.rbAllowOn, "rbAllowOn");
            this.rbAllowOn.Name = "rbAllowOn";
            this.rbAllowOn.Tag = "ON";
            this.rbAllowOn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SecureBoot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            resources.ApplyResources(this, "$this");
            this.Name = "SecureBoot";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlAllowListing.ResumeLayout(false);
            this.pnlAllowListing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion


        #region fields


        /// <summary>
        /// Shares the "fenvevo.log" logger with the other sections, because log4net returns one
        /// logger per name.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        #endregion
    }

}
