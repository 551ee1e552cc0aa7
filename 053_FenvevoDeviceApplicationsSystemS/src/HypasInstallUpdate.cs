/*
 * A collapsible WinForms section with two on/off settings, HyPAS install and HyPAS update, built
 * on PropSectionControl. InitializeComponent nests the controls: cpnlSection holds flowPanel, and
 * flowPanel holds one panel per setting, each with an Off/On radio pair and a label. The
 * constructor then hooks the base class's cpnlSection_OnPanelExpanding handler to the section's
 * PanelExpanding event. InitSectionEntity writes each panel's DeviceSettingKind into its Tag and
 * then lets the builder create the SectionEntity for the current MultiSetStyle.
 */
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
    /// Control width displays install, update property of install, update section 
    /// </summary>
    public class HypasInstallUpdate : PropSectionControl
    {
        /// <summary>
        /// SectionEntityBuilder for this control
        /// 
        /// </summary>
        readonly Device.Services.DeviceSettings.SectionEntityBuilders.System.MngmHypasInstallUpdateSectEntBuilder
            sectionEntityBuilder = new Device.Services.DeviceSettings.SectionEntityBuilders.System.MngmHypasInstallUpdateSectEntBuilder();
        
        /// <summary>
        /// Default id for this section; the SectionId setter can replace it at runtime.
        /// </summary>
        private string sectionId = "Management HyPAS install/update";
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// Row for the HyPAS install setting. rdbInstallOff, rdbInstallOn and lblHumanSensorPanel
        /// share this panel, so WinForms lets only one of the two radio buttons be checked at a
        /// time.
        /// </summary>
        private System.Windows.Forms.Panel panelHypasInstall;
        private System.Windows.Forms.RadioButton rdbInstallOff;
        private System.Windows.Forms.RadioButton rdbInstallOn;
        private System.Windows.Forms.Label lblHumanSensorPanel;
        /// <summary>
        /// Row for the HyPAS update setting with rdbUpdateOff, rdbUpdateOn and label1; the two
        /// radio buttons are exclusive because they share this container.
        /// </summary>
        private System.Windows.Forms.Panel panelHypasUpdate;
        private System.Windows.Forms.RadioButton rdbUpdateOff;
        private System.Windows.Forms.RadioButton rdbUpdateOn;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The contructor 
        /// <para>
        /// In this function, do initialize component. 
        /// </para>
        /// </summary>
        public HypasInstallUpdate()
        {
            // Must run first: cpnlSection is null until InitializeComponent creates it, so
            // subscribing to PanelExpanding before this call would throw a NullReferenceException.
            InitializeComponent();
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
                // Returns the outer collapsible panel, not flowPanel; Collapse acts on this same
                // object.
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
            // flowPanel lays the rows out in the order InitializeComponent added them: install
            // first, then update.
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
            // Each setting kind is stored as a boxed int on its panel here rather than in the
            // designer code, so the tags are written again on every call and are in place before
            // the builder's result is returned.
            panelHypasInstall.Tag = (int)DeviceSettingKind.MANAGEMENT_INSTALL_UPDATE_HYPAS_INSTALL;
            panelHypasUpdate.Tag = (int)DeviceSettingKind.MANAGEMENT_INSTALL_UPDATE_HYPAS_UPDATE;
            
            // MultiSetStyle comes from the base class and is passed through unchanged.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Render the control depend only on themselves property
        /// <para>
        /// In this function, render the control depend only on themselves property
        /// </para>
        /// </summary>
        /// <param name="property">
        /// </param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);
            // Set only after the base call returns; if base rendering throws, the flag stays
            // unset.
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// SetAdditinalMultiSetPanel 
        /// <para>Call base class's  SetStandartAdditinalMultiSetPanel method.</para>
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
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
            // components is null if InitializeComponent never ran. When it is set, it owns
            // cpnlSection, which was created with it.
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HypasInstallUpdate));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelHypasInstall = new System.Windows.Forms.Panel();
            this.rdbInstallOff = new System.Windows.Forms.RadioButton();
            this.rdbInstallOn = new System.Windows.Forms.RadioButton();
            this.lblHumanSensorPanel = new System.Windows.Forms.Label();
            this.panelHypasUpdate = new System.Windows.Forms.Panel();
            this.rdbUpdateOff = new System.Windows.Forms.RadioButton();
            this.rdbUpdateOn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelHypasInstall.SuspendLayout();
            this.panelHypasUpdate.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelHypasInstall);
            this.flowPanel.Controls.Add(this.panelHypasUpdate);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelHypasInstall
            // 
            this.panelHypasInstall.BackColor = System.Drawing.Color.Transparent;
            this.panelHypasInstall.Controls.Add(this.rdbInstallOff);
            this.panelHypasInstall.Controls.Add(this.rdbInstallOn);
            this.panelHypasInstall.Controls.Add(this.lblHumanSensorPanel);
            resources.ApplyResources(this.panelHypasInstall, "panelHypasInstall");
            this.panelHypasInstall.Name = "panelHypasInstall";
            // 
            // rdbInstallOff
            // 
            resources.ApplyResources(this.rdbInstallOff, "rdbInstallOff");
            this.rdbInstallOff.Name = "rdbInstallOff";
            this.rdbInstallOff.Tag = "Off";
            this.rdbInstallOff.UseVisualStyleBackColor = true;
            // 
            // rdbInstallOn
            // 
            resources.ApplyResources(this.rdbInstallOn, "rdbInstallOn");
            this.rdbInstallOn.Name = "rdbInstallOn";
            this.rdbInstallOn.Tag = "On";
            this.rdbInstallOn.UseVisualStyleBackColor = true;
            // 
            // lblHumanSensorPanel
            // 
            resources.ApplyResources(this.lblHumanSensorPanel, "lblHumanSensorPanel");
            this.lblHumanSensorPanel.Name = "lblHumanSensorPanel";
            // 
            // panelHypasUpdate
            // 
            this.panelHypasUpdate.BackColor = System.Drawing.Color.Transparent;
            this.panelHypasUpdate.Controls.Add(this.rdbUpdateOff);
            this.panelHypasUpdate.Controls.Add(this.rdbUpdateOn);
            this.panelHypasUpdate.Controls.Add(this.label1);
            resources.ApplyResources(this.panelHypasUpdate, "panelHypasUpdate");
            this.panelHypasUpdate.Name = "panelHypasUpdate";
            // 
            // rdbUpdateOff
            // 
            resources.ApplyResources(this.rdbUpdateOff, "rdbUpdateOff");
            this.rdbUpdateOff.Name = "rdbUpdateOff";
            this.rdbUpdateOff.Tag = "Off";
            this.rdbUpdateOff.UseVisualStyleBackColor = true;
            // 
            // rdbUpdateOn
            // 
            resources.ApplyResources(this.rdbUpdateOn, "rdbUpdateOn");
            this.rdbUpdateOn.Name = "rdbUpdateOn";
            this.rdbUpdateOn.Tag = "On";
            this.rdbUpdateOn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // HypasInstallUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "HypasInstallUpdate";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelHypasInstall.ResumeLayout(false);
            this.panelHypasInstall.PerformLayout();
            this.panelHypasUpdate.ResumeLayout(false);
            this.panelHypasUpdate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


        #region fields


        /// <summary>
        /// log4net returns one logger per name, so this static field refers to the same
        /// "fenvevo.log" logger as any other class that asks for that name.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        #endregion
    }

}
