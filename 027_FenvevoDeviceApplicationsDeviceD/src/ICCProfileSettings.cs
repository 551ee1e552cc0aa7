/*
 * A settings section control for ICC profile options that ties each row panel to a device property
 * id and builds its section entity with ICCProfileSettingsSectEntBuilder. Once loading finishes,
 * it saves every property's rendered and changed flags and refreshes the dependent controls on the
 * UI thread. It then puts the flags back and hands off to the base class. Six dependent settings
 * are enabled only while the "use ICC profile" On button is checked, and toggling that button
 * re-runs the same enable logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class ICCProfileSettings : PropSectionControl
    {
        #region Initializing 

        /// <summary>
        /// Default section id, which callers may replace through SectionId.
        /// </summary>
        private string sectionId = "ICCProfileSettings";
        private ICCProfileSettingsSectEntBuilder sectionEntityBuilder = new ICCProfileSettingsSectEntBuilder();

        /// <summary>
        /// Parameterless delegate used only to marshal FinishUpdate onto the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void DUpdateResolution();

        public ICCProfileSettings()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection does not exist until that
            // call creates it.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each row panel's Tag holds its PropId as an int, replacing the string tags given to
            // the radio buttons in the designer.
            pnlUsingICCProfile.Tag = (int)PropId.IDC_USE_ICCPROFILE_W;
            pnlRGBSourceProfile.Tag = (int)PropId.IDC_RGB_SOURCEPROFILE_W;
            pnlRGBRenderingIntent.Tag = (int)PropId.IDC_RGB_RENDERINGINTENT_W;
            pnlUsingGrayscaleSource.Tag = (int)PropId.IDC_GRAY_CIE_SOURCE_W;
            pnlCMYKSimulationProfile.Tag = (int)PropId.IDC_CMYK_SIMPROFILE_W;
            pnlGCRLevelatOutput.Tag = (int)PropId.IDC_GCR_LEVEL_W;
            pnlProcessSpotColors.Tag = (int)PropId.IDC_CONVERT_SPOT_W;

            //Standart method
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }
        #endregion

        #region Control Panel Specific Methods & Events

        protected override void SetAdditinalMultiSetPanel()
        {
            //Standard method
            base.SetStandartAdditinalMultiSetPanel();
        }

        public override void FinishLoading()
        {
            //Save to restore after finish update current existing settings elements on the panel
            SectionEntity se = GetSectionEntity();
            // These two lists are index-aligned with se.Properties, so the restore loop assumes
            // FinishUpdate neither adds, removes nor reorders properties.
            List<bool> rendereds = new List<bool>();
            List<bool> changes = new List<bool>();
            foreach (PropertyEntity p in se.Properties)
            {
                rendereds.Add(p.IsPropertyRendered);
                changes.Add(p.IsChanged);

                // Cleared only for the duration of FinishUpdate; any flag changes made by the
                // update are overwritten by the saved values afterwards.
                p.IsPropertyRendered = false;
                p.IsChanged = false;
            }

            // Invoke blocks until FinishUpdate has run on the UI thread, so the restore below
            // always runs after the update.
            if (InvokeRequired)
            {
                DUpdateResolution s = new DUpdateResolution(FinishUpdate);
                this.Invoke(s);
            }
            else
            {
                FinishUpdate();
            }

            //Restore
            for (int i = 0; i < rendereds.Count; i++)
            {
                se.Properties[i].IsPropertyRendered = rendereds[i];
                se.Properties[i].IsChanged = changes[i];
            }
            // Called only after the flags are restored, so the base sees the state from before the
            // update.
            base.FinishLoading();
        }

        private void FinishUpdate()
        {
            UpdateICCProfileSettingsControls();
        }

        #region Update Additinal Controls

        void UpdateICCProfileSettingsControls()
        {
            //Get controls properties
            PropertyEntity geUsingICCProfileSettings = GetPropertyById((int)PropId.IDC_USE_ICCPROFILE_W);
            PropertyEntity geRGBSourceProfileSettings = GetPropertyById((int)PropId.IDC_RGB_SOURCEPROFILE_W);
            PropertyEntity geRGBRenderingIntentSettings = GetPropertyById((int)PropId.IDC_RGB_RENDERINGINTENT_W);
            PropertyEntity geUsingGrayscaleSourceSettings = GetPropertyById((int)PropId.IDC_GRAY_CIE_SOURCE_W);
            PropertyEntity geCMYKSimulationProfileSettings = GetPropertyById((int)PropId.IDC_CMYK_SIMPROFILE_W);
            PropertyEntity geGCRLevelatOutputSettings = GetPropertyById((int)PropId.IDC_GCR_LEVEL_W);
            PropertyEntity geProcessSpotColorsSettings = GetPropertyById((int)PropId.IDC_CONVERT_SPOT_W);

            // If the master property is read-only, nothing is changed and the dependents keep
            // whatever enabled state they already had. Each dependent that is itself read-only is
            // also skipped. For example, with On checked and no read-only dependents, all six are
            // enabled; with Off checked, all six are disabled.
            if (geUsingICCProfileSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
            {
                if (geRGBSourceProfileSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_RGB_SOURCEPROFILE_W, rbUsingICCProfileOn.Checked);
                if (geRGBRenderingIntentSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_RGB_RENDERINGINTENT_W, rbUsingICCProfileOn.Checked);
                if (geUsingGrayscaleSourceSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_GRAY_CIE_SOURCE_W, rbUsingICCProfileOn.Checked);
                if (geCMYKSimulationProfileSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_CMYK_SIMPROFILE_W, rbUsingICCProfileOn.Checked);
                if (geGCRLevelatOutputSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_GCR_LEVEL_W, rbUsingICCProfileOn.Checked);
                if (geProcessSpotColorsSettings.Access != PropertyEntity.PropertyAccess.ReadOnly)
                    SetPropertyEnabled((int)PropId.IDC_CONVERT_SPOT_W, rbUsingICCProfileOn.Checked);
            }
        }
        #endregion

        #endregion

        #region Control Elementts Events

        /// <summary>
        /// Only the On button is wired, but the two buttons share a panel, so checking Off unchecks
        /// On and this handler still fires.
        /// </summary>
        private void rbUsingICCProfileOn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateICCProfileSettingsControls();
        }
        #endregion
    }
}
