/*
 * Shows a collapsible settings section with an on/off radio pair and a port number box, each row
 * bound to a device property through a numeric id stored in its panel's Tag. Building the section
 * entity is handed to a separate builder. FinishLoading re-applies the rule that the port row is
 * enabled only when the switch is On. Property flags are kept unchanged across that step.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class XJMFSection : PropSectionControl
    {
        private string sectionId = "XJMFSection";
        private XJMFSectionEntBuilder sectionEntityBuilder;
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlXJMF;
        private RadioButton radioXJMFOff;
        private RadioButton radioXJMFOn;
        private Label lblXJMF;
        private Panel pnlXJMFPort;
        private NumericUpDown numPortXJMF;
        private Label lblXJMFPort;

        private delegate void DUpdateResolution();

        public XJMFSection()
        {
            sectionEntityBuilder = new XJMFSectionEntBuilder();
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region PropSectionControl overrides
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {

            // These Tags tie each row panel to a property id. UpdateControlStates looks up the
            // same ids, 60612 and 60617, so both places must change together.
            this.pnlXJMF.Tag = 60612;
            this.pnlXJMFPort.Tag = 60617;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }


        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        public override void FinishLoading()
        {
            var sectionEntity = GetSectionEntity();
            //save rendered flags
            var renderedFlags = new List<bool>();
            var changedFlags = new List<bool>();

            // Flags are saved by list position, so the restore loop below assumes FinishUpdate
            // leaves the count and order of Properties unchanged.
            foreach (var property in sectionEntity.Properties)
            {
                renderedFlags.Add(property.IsPropertyRendered);
                changedFlags.Add(property.IsChanged);
                // The rendered and changed flags are cleared only while FinishUpdate runs and are
                // put back afterwards, so whatever that update does to them does not persist.
                property.IsPropertyRendered = false;
                property.IsChanged = false;
            }

            //update 
            if (InvokeRequired)
            {
                Invoke((DUpdateResolution)delegate()
                {
                    FinishUpdate();
                });
            }
            else
            {
                FinishUpdate();
            }

            //restore rendered flags
            for (int i = 0; i < renderedFlags.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = renderedFlags[i];
                sectionEntity.Properties[i].IsChanged = changedFlags[i];
            }

            base.FinishLoading();
        }

        #endregion

        #region Устновка управляющих состояний контролов
        private void UpdateControlStates()
        {
        	// если радио переключатели доступны
        	if (GetPropertyById(60612).Access != PropertyEntity.PropertyAccess.ReadOnly)
        	{
                this.SetPropertyEnabled(60617, this.radioXJMFOn.Checked);
        	}
        }

        private void FinishUpdate()
        {
            UpdateControlStates();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The port box accepts 1 to 32767 and starts at 1. The radio buttons carry the Tags "ON"
        /// and "OFF".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XJMFSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlXJMF = new System.Windows.Forms.Panel();
            this.radioXJMFOff = new System.Windows.Forms.RadioButton();
            this.radioXJMFOn = new System.Windows.Forms.RadioButton();
            this.lblXJMF = new System.Windows.Forms.Label();
            this.pnlXJMFPort = new System.Windows.Forms.Panel();
            this.numPortXJMF = new System.Windows.Forms.NumericUpDown();
            this.lblXJMFPort = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlXJMF.SuspendLayout();
            this.pnlXJMFPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortXJMF)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlXJMF);
            this.flowPanel.Controls.Add(this.pnlXJMFPort);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlXJMF
            // 
            this.pnlXJMF.Controls.Add(this.radioXJMFOff);
            this.pnlXJMF.Controls.Add(this.radioXJMFOn);
            this.pnlXJMF.Controls.Add(this.lblXJMF);
            resources.ApplyResources(this.pnlXJMF, "pnlXJMF");
            this.pnlXJMF.Name = "pnlXJMF";
            // 
            // radioXJMFOff
            // 
            resources.ApplyResources(this.radioXJMFOff, "radioXJMFOff");
            this.radioXJMFOff.Name = "radioXJMFOff";
            this.radioXJMFOff.Tag = "OFF";
            this.radioXJMFOff.UseVisualStyleBackColor = true;
            // 
            // radioXJMFOn
            // 
            resources.ApplyResources(this.radioXJMFOn, "radioXJMFOn");
            this.radioXJMFOn.Name = "radioXJMFOn";
            this.radioXJMFOn.Tag = "ON";
            this.radioXJMFOn.UseVisualStyleBackColor = true;
            // 
            // lblXJMF
            // 
            resources.ApplyResources(this.lblXJMF, "lblXJMF");
            this.lblXJMF.Name = "lblXJMF";
            // 
            // pnlXJMFPort
            // 
            this.pnlXJMFPort.Controls.Add(this.numPortXJMF);
            this.pnlXJMFPort.Controls.Add(this.lblXJMFPort);
            resources.ApplyResources(this.pnlXJMFPort, "pnlXJMFPort");
            this.pnlXJMFPort.Name = "pnlXJMFPort";
            // 
            // numPortXJMF
            // 
            resources.ApplyResources(this.numPortXJMF, "numPortXJMF");
            this.numPortXJMF.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numPortXJMF.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPortXJMF.Name = "numPortXJMF";
            this.numPortXJMF.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblXJMFPort
            // 
            resources.ApplyResources(this.lblXJMFPort, "lblXJMFPort");
            this.lblXJMFPort.Name = "lblXJMFPort";
            // 
            // XJMFSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "XJMFSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlXJMF.ResumeLayout(false);
            this.pnlXJMF.PerformLayout();
            this.pnlXJMFPort.ResumeLayout(false);
            this.pnlXJMFPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPortXJMF)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
