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
    /// Control displays the size error detection property of the error handling settings section 
    /// </summary>
    public class ErrorHandlingSettings : PropSectionControl
    {
        /// <summary>
        /// SectionEntityBuilder for this control
        /// 
        /// </summary>
        readonly Device.Services.DeviceSettings.SectionEntityBuilders.System.ErrorHandlingSettingsSectEntityBuilder
            sectionEntityBuilder = new Device.Services.DeviceSettings.SectionEntityBuilders.System.ErrorHandlingSettingsSectEntityBuilder();

        /// <summary>
        /// Default section id. The setter can replace it.
        /// </summary>
        private string sectionId = "ErrorHandlingSettings";
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlSizeErrorDet;
        private System.Windows.Forms.RadioButton rbSizeErrorOff;
        private System.Windows.Forms.RadioButton rbSizeErrorOn;
        private System.Windows.Forms.Label lblSizeErrorDet;

        /// <summary>
        /// The contructor 
        /// <para>
        /// In this function, do initialize component. 
        /// </para>
        /// </summary>
        public ErrorHandlingSettings()
        {
            // Creates cpnlSection and the size error row, so it must run before the subscription
            // below.
            InitializeComponent();
            // Sends expansion of this section to the base handler. It is attached once, here.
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
                // The outer collapsible panel, which holds flowPanel.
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
            // Holds the single row, pnlSizeErrorDet.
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
            // Writes the requested state straight to the panel.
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
            // The size error detection row is bound to its setting kind through Tag, stored as an
            // int. This must happen before the builder call returns the entity.
            pnlSizeErrorDet.Tag = (int)DeviceSettingKind.SIZE_ERROR_DETECTION;
            // Built with the base class's current multi-set style.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// SetAdditinalMultiSetPanel 
        /// <para>Call base class's  SetStandartAdditinalMultiSetPanel method.</para>
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses only the standard multi-set panel.
            base.SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        #endregion

        #endregion


        #region VS Generated Code: Component Designer generated code

        /// <summary>
        /// Attached to lblSizeErrorDet.Click in InitializeComponent. Deleting this method without
        /// removing that subscription stops the build.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container passed to the cpnlSection constructor. The base Dispose
                // runs in every case.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorHandlingSettings));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSizeErrorDet = new System.Windows.Forms.Panel();
            this.rbSizeErrorOff = new System.Windows.Forms.RadioButton();
            this.rbSizeErrorOn = new System.Windows.Forms.RadioButton();
            this.lblSizeErrorDet = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSizeErrorDet.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlSizeErrorDet);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSizeErrorDet
            // 
            this.pnlSizeErrorDet.BackColor = System.Drawing.Color.Transparent;
            this.pnlSizeErrorDet.Controls.Add(this.rbSizeErrorOff);
            this.pnlSizeErrorDet.Controls.Add(this.rbSizeErrorOn);
            this.pnlSizeErrorDet.Controls.Add(this.lblSizeErrorDet);
            resources.ApplyResources(this.pnlSizeErrorDet, "pnlSizeErrorDet");
            this.pnlSizeErrorDet.Name = "pnlSizeErrorDet";
            // 
            // rbSizeErrorOff
            // 
            resources.ApplyResources(this.rbSizeErrorOff, "rbSizeErrorOff");
            this.rbSizeErrorOff.Name = "rbSizeErrorOff";
            this.rbSizeErrorOff.Tag = "OFF";
            this.rbSizeErrorOff.UseVisualStyleBackColor = true;
            // 
            // rbSizeErrorOn
            // 
            resources.ApplyResources(this.rbSizeErrorOn, "rbSizeErrorOn");
            this.rbSizeErrorOn.Name = "rbSizeErrorOn";
            this.rbSizeErrorOn.Tag = "ON";
            this.rbSizeErrorOn.UseVisualStyleBackColor = true;
            // 
            // lblSizeErrorDet
            // 
            resources.ApplyResources(this.lblSizeErrorDet, "lblSizeErrorDet");
            this.lblSizeErrorDet.Name = "lblSizeErrorDet";
            this.lblSizeErrorDet.Click += new System.EventHandler(this.label1_Click);
            // 
            // ErrorHandlingSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ErrorHandlingSettings";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSizeErrorDet.ResumeLayout(false);
            this.pnlSizeErrorDet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


        #region fields


        /// <summary>
        /// log4net returns one logger per name, so this is the same "fenvevo.log" logger the other
        /// sections use.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        #endregion
    }

}
