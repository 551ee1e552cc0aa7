/*
 * A collapsible WinForms section for the notification sent after an install or update, built on
 * PropSectionControl. It holds three rows: a destination text box, a subject text box, and an
 * Off/On radio pair. InitializeComponent nests them as cpnlSection, then flowPanel, then one panel
 * per row. The constructor then hooks the base class's expand handler and attaches a value checker
 * to the destination box. InitSectionEntity tags each row panel with its DeviceSettingKind and
 * returns the builder's SectionEntity for the current MultiSetStyle.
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
    /// Control width displays Destination, subject and notification settings property of Notification settings of Install/Update result section 
    /// </summary>
    public class MngmNotificationSettingOfInstallUpdate : PropSectionControl
    {
        /// <summary>
        /// SectionEntityBuilder for this control
        /// 
        /// </summary>
        readonly Device.Services.DeviceSettings.SectionEntityBuilders.System.MngmNotificationSettingOfInstallUpdateSectEntBuilder
            sectionEntityBuilder = new Device.Services.DeviceSettings.SectionEntityBuilders.System.MngmNotificationSettingOfInstallUpdateSectEntBuilder();
        
        /// <summary>
        /// Default id for this section; the SectionId setter can replace it.
        /// </summary>
        private string sectionId = "Notification setting of Install/Update result";
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// Row holding txtDestination and lblDestination; its Tag is set in InitSectionEntity.
        /// </summary>
        private System.Windows.Forms.Panel pnlDestination;
        private System.Windows.Forms.Label lblDestination;
        /// <summary>
        /// Row holding txtSubject and lblSubject; its Tag is set in InitSectionEntity.
        /// </summary>
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Label lblSubject;
        /// <summary>
        /// Row holding the Off/On radio pair, whose Tags are the strings "Off" and "On". Because
        /// both buttons sit in this one panel, only one of them can be checked at a time.
        /// </summary>
        private System.Windows.Forms.Panel pnlNotificationSetting;
        private System.Windows.Forms.RadioButton rbNotificationSettingOff;
        private System.Windows.Forms.RadioButton rbNotificationSettingOn;
        private System.Windows.Forms.Label lblNotificationSetting;
        /// <summary>
        /// The only text box in this control that has a value checker registered.
        /// </summary>
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtSubject;

        /// <summary>
        /// The contructor 
        /// <para>
        /// In this function, do initialize component, and register a value checker for the destination with a length of 128. 
        /// </para>
        /// </summary>
        public MngmNotificationSettingOfInstallUpdate()
        {
            // Must run first: cpnlSection and txtDestination are both null until
            // InitializeComponent creates them, so the event hook and the checker setup below
            // depend on it.
            InitializeComponent();
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
            //define default value set
            BeyondXByteStringEditBoxChecker txtDestinationValueChecker = new BeyondXByteStringEditBoxChecker(CharSets.CharPatterns.A1, 128, 128);
            // The checker is bound to the text box first and only then handed to the base class
            // through AddValueChecker. txtSubject gets no checker in this control.
            txtDestinationValueChecker.RegisterTextBox(txtDestination);
            AddValueChecker(txtDestinationValueChecker);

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
            // Each setting kind is stored as a boxed int on its row panel. The three rows are
            // tagged in the same order flowPanel shows them: destination, subject, then the on/off
            // setting.
            pnlDestination.Tag = (int)DeviceSettingKind.MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_DEST;
            pnlSubject.Tag = (int)DeviceSettingKind.MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_SUBJECT;
            pnlNotificationSetting.Tag = (int)DeviceSettingKind.MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_SETTING;
            // The tags are written before the builder runs, so they are in place when the
            // SectionEntity is returned; MultiSetStyle is passed through unchanged.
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
            // Marks the property as rendered only after the base call returns; if the base
            // rendering throws, the flag stays unset.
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
            // cpnlSection, which was created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always gets to release its
            // own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MngmNotificationSettingOfInstallUpdate));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pnlNotificationSetting = new System.Windows.Forms.Panel();
            this.rbNotificationSettingOff = new System.Windows.Forms.RadioButton();
            this.rbNotificationSettingOn = new System.Windows.Forms.RadioButton();
            this.lblNotificationSetting = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDestination.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlNotificationSetting.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlDestination);
            this.flowPanel.Controls.Add(this.pnlSubject);
            this.flowPanel.Controls.Add(this.pnlNotificationSetting);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDestination
            // 
            this.pnlDestination.BackColor = System.Drawing.Color.Transparent;
            this.pnlDestination.Controls.Add(this.txtDestination);
            this.pnlDestination.Controls.Add(this.lblDestination);
            resources.ApplyResources(this.pnlDestination, "pnlDestination");
            this.pnlDestination.Name = "pnlDestination";
            // 
            // txtDestination
            // 
            resources.ApplyResources(this.txtDestination, "txtDestination");
            this.txtDestination.Name = "txtDestination";
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // pnlSubject
            // 
            this.pnlSubject.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubject.Controls.Add(this.txtSubject);
            this.pnlSubject.Controls.Add(this.lblSubject);
            resources.ApplyResources(this.pnlSubject, "pnlSubject");
            this.pnlSubject.Name = "pnlSubject";
            // 
            // txtSubject
            // 
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.Name = "txtSubject";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // pnlNotificationSetting
            // 
            this.pnlNotificationSetting.BackColor = System.Drawing.Color.Transparent;
            this.pnlNotificationSetting.Controls.Add(this.rbNotificationSettingOff);
            this.pnlNotificationSetting.Controls.Add(this.rbNotificationSettingOn);
            this.pnlNotificationSetting.Controls.Add(this.lblNotificationSetting);
            resources.ApplyResources(this.pnlNotificationSetting, "pnlNotificationSetting");
            this.pnlNotificationSetting.Name = "pnlNotificationSetting";
            // 
            // rbNotificationSettingOff
            // 
            resources.ApplyResources(this.rbNotificationSettingOff, "rbNotificationSettingOff");
            this.rbNotificationSettingOff.Name = "rbNotificationSettingOff";
            this.rbNotificationSettingOff.Tag = "Off";
            this.rbNotificationSettingOff.UseVisualStyleBackColor = true;
            // 
            // rbNotificationSettingOn
            // 
            resources.ApplyResources(this.rbNotificationSettingOn, "rbNotificationSettingOn");
            this.rbNotificationSettingOn.Name = "rbNotificationSettingOn";
            this.rbNotificationSettingOn.Tag = "On";
            this.rbNotificationSettingOn.UseVisualStyleBackColor = true;
            // 
            // lblNotificationSetting
            // 
            resources.ApplyResources(this.lblNotificationSetting, "lblNotificationSetting");
            this.lblNotificationSetting.Name = "lblNotificationSetting";
            // 
            // MngmNotificationSettingOfInstallUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MngmNotificationSettingOfInstallUpdate";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDestination.ResumeLayout(false);
            this.pnlDestination.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlNotificationSetting.ResumeLayout(false);
            this.pnlNotificationSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


        #region fields


        /// <summary>
        /// log4net hands back one logger per name, so every section here shares the "fenvevo.log"
        /// logger.
        /// </summary>
        internal static ILog log = LogManager.GetLogger("fenvevo.log");

        #endregion
    }

}
