/*
 * Turns a settings section into two on/off switches, each with a port field, and enables each port
 * only while its matching "on" button is checked. InitSectionEntity tags the four panels with
 * property ids before the builder creates the section entity. FinishLoading later applies the
 * enable rules on the UI thread, then puts back every property's rendered and changed flags and
 * calls the base FinishLoading.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class VNCSection : PropSectionControl
    {
        /// <summary>
        /// Parameterless delegate through which FinishUpdate is marshalled onto the UI thread with
        /// Invoke.
        /// </summary>
        private delegate void DUpdateResolution();

        private string sectionId;
        private VNCSectionEntBuilder sectionEntityBuilder;       

        #region constructor
        public VNCSection()
            : base()
        {
            sectionId = "VNCSection";
            sectionEntityBuilder = new VNCSectionEntBuilder();
            // The PanelExpanding subscription must follow InitializeComponent, because cpnlSection
            // is null until it has run.
            InitializeComponent();
            this.cpnlSection.PanelExpanding +=
                new EventHandler(this.cpnlSection_OnPanelExpanding);
        }
        #endregion

        #region public properties
        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        public override Panel SectionPanel
        {
            get
            {
                return this.cpnlSection;
            }
        }
        #endregion

        #region protected
        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's tag is the id of its property: 60007 and 60008 are the first switch and
            // its port, 10469 and 10470 the second, matching the ids in UpdateControlStates.
            this.pnlVNC1.Tag = 60007;
            this.pnlPort1.Tag = 60008;
            this.pnlVNC.Tag = 10469;
            this.pnlPort.Tag = 10470;

            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        #region public
        public override void FinishLoading()
        {      
            SectionEntity secEntity = this.GetSectionEntity();
            // The flags are saved by index, so restoring them assumes FinishUpdate keeps the count
            // and order of Properties unchanged.
            System.Collections.Generic.List<bool> isPropertyRendered = new System.Collections.Generic.List<bool>();
            System.Collections.Generic.List<bool> isPropertyChanged = new System.Collections.Generic.List<bool>();
            foreach (PropertyEntity prop in secEntity.Properties)
            {
                isPropertyRendered.Add(prop.IsPropertyRendered);
                isPropertyChanged.Add(prop.IsChanged);
                // The flags are cleared only while FinishUpdate runs and are then restored, so
                // nothing it does to them is kept.
                prop.IsPropertyRendered = false;
                prop.IsChanged = false;
            }

            if (this.InvokeRequired)
            {
                DUpdateResolution del = new DUpdateResolution(FinishUpdate);
                // Invoke blocks until FinishUpdate has finished, so the restore loop below runs
                // after the update.
                this.Invoke(del);
            }
            else
            {
                FinishUpdate();
            }

            for (int i = 0; i < isPropertyRendered.Count; i++)
            {
                secEntity.Properties[i].IsPropertyRendered = isPropertyRendered[i];
                secEntity.Properties[i].IsChanged = isPropertyChanged[i];
            }

            base.FinishLoading();
        }
        #endregion

        #region private
        private void UpdateControlStates()
        {
            // Der Port darf nur bei Access != Read only enabled werden.

            if (GetPropertyById(60007).Access !=
                PropertyEntity.PropertyAccess.ReadOnly)
            {
                // If 60007 is writable and radioRFBON1 is unchecked, 60008 is disabled; if 60007
                // is read-only, the port keeps its current state.
                SetPropertyEnabled(
                    60008,
                    this.radioRFBON1.Checked);
            }
            if (GetPropertyById(10469).Access !=
                PropertyEntity.PropertyAccess.ReadOnly)
            {
                SetPropertyEnabled(
                    10470,
                    this.radioRFBON.Checked);
            }
        }

        private void FinishUpdate()
        {       
            this.UpdateControlStates();
        }
        #endregion
    }
}
