/*
 * Shows a collapsible settings section with an ON/OFF radio pair and a port number box, bound to a
 * section entity that EnhancedVNCSectionEntBuilder creates. InitSectionEntity tags the two row
 * panels with the ids that UpdateControlStates later passes to GetPropertyById and
 * SetPropertyEnabled. FinishLoading runs FinishUpdate on the UI thread, and it saves, clears and
 * restores every property's rendered and changed flags around that call, so that toggling the port
 * row is not recorded as a user change. The port row follows the ON radio unless property 60010 is
 * reported as NotSupported.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// On the "EnhancedVNC" tab in the network settings app:
    /// </summary>
    public class EnhancedVNCSection : PropSectionControl
    {
        /// <summary>
        /// Matches FinishUpdate's signature so FinishLoading can hand it to Invoke.
        /// </summary>
        private delegate void DUpdateResolution();

        /// <summary>
        /// Starts as the class name and can be replaced through SectionId.
        /// </summary>
        private string sectionId;
        /// <summary>
        /// Builds the SectionEntity in InitSectionEntity from the base class's MultiSetStyle.
        /// </summary>
        private EnhancedVNCSectionEntBuilder sectionEntityBuilder;

        /// <summary>
        /// Container that owns cpnlSection; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlVNC;
        private RadioButton radioRFBOff;
        private RadioButton radioRFBON;
        private Label lblWsdpProtocol;
        private Panel pnlPort;
        private NumericUpDown RFBPortNumber;
        private Label lblTimer;

        /// <summary>
        /// Creates an instance of this section.
        /// </summary>
        public EnhancedVNCSection()
        {
            sectionId = "EnhancedVNCSection";
            sectionEntityBuilder = new EnhancedVNCSectionEntBuilder();

            InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection does not exist before that
            // call.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        /// <summary>
        /// Gets/sets the id of the section.
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Gets the section panel.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Gets the panel to flow the properties into.
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Initializes the section entity. Must be overriden to set the IDs of the properties.
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // These are the ids that UpdateControlStates looks up. They are assigned before the
            // builder runs.
            pnlVNC.Tag = 60010;
            pnlPort.Tag = 60011;

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Base implementation of SetAdditinalMultiSetPanel.
        /// It just shows the panel.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Is called when rendering is complete.
        /// Adjusts the control states.
        /// </summary>
        public override void FinishLoading()
        {
            // To avoid controls from bein' marked as Changed, when they don't contain
            // valid property entities or Don't have to be updated:
            SectionEntity sectionEntity = GetSectionEntity();

            // These lists run parallel to sectionEntity.Properties, so the restore loop relies on
            // that collection keeping its count and order while FinishUpdate runs.
            List<bool> isPropRenderedBuffer = new List<bool>();
            List<bool> isPropChangedBuffer = new List<bool>();
            foreach (PropertyEntity prop in sectionEntity.Properties)
            {
                isPropRenderedBuffer.Add(prop.IsPropertyRendered);
                isPropChangedBuffer.Add(prop.IsChanged);
                prop.IsPropertyRendered = false;
                prop.IsChanged = false;
            }

            // Controls must be changed on their creating thread. Invoke blocks until FinishUpdate
            // has finished, so the restore below runs after its effects.
            if (InvokeRequired)
            {
                DUpdateResolution handler = FinishUpdate;
                Invoke(handler);
            }
            else
                FinishUpdate();

            // Puts back each property's saved flags by index, undoing the cleared state used
            // during the update.
            for (int i=0; i < isPropRenderedBuffer.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = isPropRenderedBuffer[i];
                sectionEntity.Properties[i].IsChanged =  isPropChangedBuffer[i];
            }

            // Runs only after the original flags are back in place.
            base.FinishLoading();
        }

        private void UpdateControlStates()
        {
            // With 60010 supported, the port row is enabled exactly while ON is checked, so
            // checking OFF disables it. With NotSupported, the row's state is left untouched.
            if (GetPropertyById(60010).Access != PropertyEntity.PropertyAccess.NotSupported)
                SetPropertyEnabled(60011, radioRFBON.Checked);
        }

        private void FinishUpdate()
        {
            UpdateControlStates();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. It applies layout and text from the class's resources, with layout
        /// suspended until all children are added. RFBPortNumber accepts 1 to 32767 and starts at
        /// 1.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnhancedVNCSection));
            cpnlSection = new AutoSizeCollapsible(components);
            flowPanel = new FlowLayoutPanel();
            pnlVNC = new Panel();
            radioRFBOff = new RadioButton();
            radioRFBON = new RadioButton();
            lblWsdpProtocol = new Label();
            pnlPort = new Panel();
            RFBPortNumber = new NumericUpDown();
            lblTimer = new Label();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            pnlVNC.SuspendLayout();
            pnlPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RFBPortNumber).BeginInit();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            cpnlSection.BackColor = System.Drawing.Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(pnlVNC);
            flowPanel.Controls.Add(pnlPort);
            flowPanel.Name = "flowPanel";
            // 
            // pnlVNC
            // 
            pnlVNC.Controls.Add(radioRFBOff);
            pnlVNC.Controls.Add(radioRFBON);
            pnlVNC.Controls.Add(lblWsdpProtocol);
            resources.ApplyResources(pnlVNC, "pnlVNC");
            pnlVNC.Name = "pnlVNC";
            // 
            // radioRFBOff
            // 
            resources.ApplyResources(radioRFBOff, "radioRFBOff");
            radioRFBOff.Name = "radioRFBOff";
            radioRFBOff.Tag = "OFF";
            radioRFBOff.UseVisualStyleBackColor = true;
            // 
            // radioRFBON
            // 
            resources.ApplyResources(radioRFBON, "radioRFBON");
            radioRFBON.Name = "radioRFBON";
            radioRFBON.Tag = "ON";
            radioRFBON.UseVisualStyleBackColor = true;
            // 
            // lblWsdpProtocol
            // 
            resources.ApplyResources(lblWsdpProtocol, "lblWsdpProtocol");
            lblWsdpProtocol.Name = "lblWsdpProtocol";
            // 
            // pnlPort
            // 
            pnlPort.Controls.Add(RFBPortNumber);
            pnlPort.Controls.Add(lblTimer);
            resources.ApplyResources(pnlPort, "pnlPort");
            pnlPort.Name = "pnlPort";
            // 
            // RFBPortNumber
            // 
            resources.ApplyResources(RFBPortNumber, "RFBPortNumber");
            RFBPortNumber.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            RFBPortNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            RFBPortNumber.Name = "RFBPortNumber";
            RFBPortNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblTimer
            // 
            resources.ApplyResources(lblTimer, "lblTimer");
            lblTimer.Name = "lblTimer";
            // 
            // EnhancedVNCSection
            // 
            Controls.Add(cpnlSection);
            Name = "EnhancedVNCSection";
            resources.ApplyResources(this, "$this");
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            pnlVNC.ResumeLayout(false);
            pnlVNC.PerformLayout();
            pnlPort.ResumeLayout(false);
            pnlPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RFBPortNumber).EndInit();
            ResumeLayout(false);
        }
    }
}
