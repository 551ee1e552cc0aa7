/*
 * Runs a collapsible settings section for a device's optional wireless network interface. At load
 * it decides whether the section gets any wireless properties, then keeps the controls consistent
 * while the user edits them. InitSectionEntity tags each panel with a property id and asks the
 * entity builder for the section. After loading, UpdateControlStates enables or disables fields
 * from the selected mode, authentication type and Wi-Fi direct switch, and CheckNetworkAuth and
 * CheckEncryptionType then rebuild the authentication and encryption lists to fit the current
 * choice. Key text boxes share character-set, length and empty-value checkers whose registration
 * and accepted key format are refreshed on every relevant change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.DeviceRestart;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement;
using Fenvevo.Core.Services;
using Fenvevo.Core.Common.Gui;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// Section control for the optional wireless interface settings, built on PropSectionControl,
    /// which supplies property lookup, enabling, rendering and saving. The owning SectionsDialog,
    /// when there is one, is told about changes through its IsAnyProprtyChanged and
    /// EnableEnableApplyButton flags.
    /// </summary>
    public class OptionNICWirelessSection : PropSectionControl
    {
        // Char checkers declaration
        private readonly TextBoxValueCharSetChecker   a1ValueChecker;
        /// <summary>
        /// Checkers for the CharPatterns.A1 and A4 character sets. A1 blocks input on the SSID and
        /// key boxes. A4 is only queried, through CheckIntermediateValue, to pick the accepted key
        /// format.
        /// </summary>
        private readonly TextBoxValueCharSetChecker   a4ValueChecker;
        /// <summary>
        /// Length checker for the WEP key box. It is registered or unregistered as the WEP key
        /// panel's Enabled state changes, and its Format is reset from the current text.
        /// </summary>
        private readonly WEPKeyLengthChecker            wepChecker;
        /// <summary>
        /// A single length checker shared by both pre-shared key boxes, so its one Format value is
        /// derived from the text of both boxes together.
        /// </summary>
        private readonly PresharedKeyLengthChecker  presharedChecker;
        /// <summary>
        /// Rejects an empty SSID.
        /// </summary>
        private readonly EmptyStringEditBoxChecker  emptyBoxCheckers;

        /// <summary>
        /// Identifier returned by SectionId. The setter lets the host replace it.
        /// </summary>
        private string sectionId = "OptionNICWirelessSection";
        /// <summary>
        /// Builds the populated section entity in the three supported interface cases of
        /// InitSectionEntity.
        /// </summary>
        private readonly OptionNICWirelessSectionEntBuilder sectionEntityBuilder;
        /// <summary>
        /// Delegate type used by FinishLoading to marshal itself onto the UI thread.
        /// </summary>
        private delegate void UpdateControlStatesDelegate();
        /// <summary>
        /// The checkers are created before InitializeComponent. The PanelExpanding subscription and
        /// InitValueChecker come after it, because both need controls that only exist once
        /// InitializeComponent has run.
        /// </summary>
        public OptionNICWirelessSection()
        {
            a1ValueChecker = new TextBoxValueCharSetChecker(CharPatterns.A1);
            a4ValueChecker = new TextBoxValueCharSetChecker(CharPatterns.A4);
            wepChecker = new WEPKeyLengthChecker(0);
            presharedChecker = new PresharedKeyLengthChecker(0);
            emptyBoxCheckers = new EmptyStringEditBoxChecker();

            sectionEntityBuilder = new OptionNICWirelessSectionEntBuilder();
            InitializeComponent();
            this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_OnPanelExpanding);

            InitValueChecker();
        }

        /// <summary>
        /// Overrides the base identifier with the value held in sectionId, which defaults to the
        /// class name.
        /// </summary>
        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        /// <summary>
        /// Exposes the collapsible container as the panel the base class places in the dialog.
        /// </summary>
        public override System.Windows.Forms.Panel SectionPanel
        {
            get
            {
                return this.cpnlSection;
            }
        }

        /// <summary>
        /// Exposes the flow panel that holds the per-property panels, in the order they were added
        /// in InitializeComponent.
        /// </summary>
        protected override Panel FlowPanel
        {
            get
	        {
                return this.flowPanel;
            }
        }

        /// <summary>
        /// Holds the first value of the list property loaded in InitSectionEntity. It stays null
        /// until that method runs, and GetSaveSection only acts when it equals "GDI2".
        /// </summary>
        string deviceGeneration;
        /// <summary>
        /// Produces the section's entity. The builder's populated entity is returned for GDI2
        /// devices, for devices where IsOptNICInstalled is true, and for an attached wireless
        /// option of type CP. Type FD counts only outside multi-set style. Every other case gets an
        /// empty SectionEntity.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {

            // Each panel's Tag carries the property id it edits. The same ids are passed to
            // GetPropertyById in UpdateControlStates, CheckNetworkAuth, CheckEncryptionType and
            // GetSaveSection, so a panel's tag and those lookups must change together.
            this.pnlWirelessMode.Tag = 60673;
            this.pnlOptNICAuthType.Tag = 60672;
            this.pnlWirelessSsid.Tag = 60674;
            this.pnlWirelessChannel.Tag = 60675;
            this.pnlPinCode.Tag = 60676;
            this.pnlWepMode.Tag = 60677;
            this.pnlWepKey.Tag = 60678;
            this.pnlOptNicWirelessEncrypt.Tag = 60679;
            this.pnlWirelessPresharedKey.Tag = 60680;
            this.pnlWifiMode.Tag = 60681;
            this.pnlDeviceName.Tag = 60682;
            this.pnlWifiChannel.Tag = 60683;
            this.pnlWifiIpAddress.Tag = 60684;
            this.pnlWifiSubnetMask.Tag = 60685;
            this.pnlStartIpAddress.Tag = 60686;
            this.pnlEndIpAddress.Tag = 60687;
            this.pnlLeaseTime.Tag = 60688;
            this.pnlWifiSsid.Tag = 60689;
            this.pnlWifiPresharedKey.Tag = 60690;

            // A throwaway list property is used only to read the values of property 2105152
            // through the flow controller. Its first value, converted to a string, becomes
            // deviceGeneration.
            ListPropertyEntity property = new ListPropertyEntity(-1);
            property.ValuesPropertyId = 2105152;
            GetFlowController().LoadSingleProperty(property);
            deviceGeneration = property.Values[0].ToString();

            // GDI2 devices get the wireless fields (GetSaveSection sends their mode, auth type and
            // encryption together); other devices with no matching wireless option interface get an
            // empty section, so none of the wireless fields are loaded.
            if (deviceGeneration != null && deviceGeneration.Equals("GDI2")) {
                return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            } else {
                // With no installed option interface, the attached interface type decides the
                // outcome. In multi-set style only the CP type yields the wireless entity.
                if (IsOptNICInstalled())
                {
                    return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
                }
                else
                {
                    if ((!MultiSetStyle && this.AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.OPT_NIC_TYPE_WIRELESS_FD) ||
                        this.AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.OPT_NIC_TYPE_WIRELESS_CP)
                    {
                        return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
                    }
                    else
                    {
                        // An empty entity means none of the section's properties are loaded.
                        return new SectionEntity();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Uses the base class's standard extra panel for multi-set editing.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Marshals to the UI thread, because the control states read and write WinForms controls.
        /// The base call runs once, on the UI thread.
        /// </summary>
        public override void FinishLoading()
        {
            // Called off the UI thread, the method re-enters itself through Invoke and returns.
            // UpdateControlStates and the base call therefore execute only in that UI-thread pass,
            // with the control states set before base.FinishLoading.
            if (InvokeRequired)
            {
                Invoke(new UpdateControlStatesDelegate(this.FinishLoading));
                return;
            }
            else
            {
               UpdateControlStates();
            }
            base.FinishLoading();
        }

        /// <summary>
        /// Renders one property without re-rendering the rest. Every property's IsPropertyRendered
        /// flag is saved and cleared, the base renders, and then the flags are restored by index.
        /// Finally the given property is marked rendered.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            //do not render all entity allways... Render only 'property' input
            SectionEntity se = GetSectionEntity();
            // The saved flags line up with se.Properties by position, so the section's property
            // list must keep the same order and count across the base call.
            List<bool> propIsRenderedList = new List<bool>();
            foreach (PropertyEntity p in se.Properties)
            {
                propIsRenderedList.Add(p.IsPropertyRendered);
                p.IsPropertyRendered = false;
            }

            // Render single property input
            base.RenderPropertyValue(property);

            // Restore render flags to make sure they displayed in future
            for (int i = 0; i < propIsRenderedList.Count; i++)
            {
                se.Properties[i].IsPropertyRendered = propIsRenderedList[i];
            }
            // Set after the restore so the rendered property stays flagged even if it was not
            // rendered before.
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Derives every field's enabled state from three inputs: the mode combo's display text,
        /// the authentication combo's display text and the Wi-Fi direct Off radio. Each result is
        /// also ANDed with IsPropertyEnabled, so a property the base considers disabled stays
        /// disabled. The method then rebuilds the authentication and encryption lists.
        /// </summary>
        private void UpdateControlStates()
        {
            // The combos are compared by display text, so the reference strings are localized the
            // same way before comparing.
            string wifidirectLocalized = LocalizeManager.GetLocalized("Wi-Fi direct");
            string openLocalized = LocalizeManager.GetLocalized("Open");
            string sharedlocalized = LocalizeManager.GetLocalized("Shared");
            string wpapsklocalized = LocalizeManager.GetLocalized("WPA-PSK");
            string wpa2psklocalized = LocalizeManager.GetLocalized("WPA2-PSK");
            string wpa3localized = LocalizeManager.GetLocalized("WPA3-SAE");


            // Owner is null outside a SectionsDialog. The dialog flags are then left alone, and
            // initValueCarriedOut stays false so the finally block does nothing.
            SectionsDialog owner = Owner as SectionsDialog;
            bool initValueCarriedOut = false;
            try
            {
                if (owner != null)
                {
                    // The apply button is disabled while the enabled states change and is turned
                    // back on in the finally block.
                    owner.EnableEnableApplyButton = false;
                    initValueCarriedOut = true;
                }

            // Looks up every property by the ids assigned to the panel tags. The lookups run
            // before any enabling.
            PropertyEntity pnlWirelessModePE = this.GetPropertyById(60673);
            PropertyEntity pnlOptNICAuthTypePE = this.GetPropertyById(60672);
            PropertyEntity pnlWirelessSsidPE = this.GetPropertyById(60674);
            PropertyEntity pnlWirelessChannelPE = this.GetPropertyById(60675);
            PropertyEntity pnlPinCodePE = this.GetPropertyById(60676);
            PropertyEntity pnlWepModePE = this.GetPropertyById(60677);
            PropertyEntity pnlWepKeyPE = this.GetPropertyById(60678);
            PropertyEntity pnlOptNicWirelessEncryptPE = this.GetPropertyById(60679);
            PropertyEntity pnlWirelessPresharedKeyPE = this.GetPropertyById(60680);
            PropertyEntity pnlWifiModePE = this.GetPropertyById(60681);
            PropertyEntity pnlDeviceNamePE = this.GetPropertyById(60682);
            PropertyEntity pnlWifiChannelPE = this.GetPropertyById(60683);
            PropertyEntity pnlWifiIpAddressPE = this.GetPropertyById(60684);
            PropertyEntity pnlWifiSubnetMaskPE = this.GetPropertyById(60685);
            PropertyEntity pnlStartIpAddressPE = this.GetPropertyById(60686);
            PropertyEntity pnlEndIpAddressPE = this.GetPropertyById(60687);
            PropertyEntity pnlLeaseTimePE = this.GetPropertyById(60688);
            PropertyEntity pnlWifiSsidPE = this.GetPropertyById(60689);
            PropertyEntity pnlWifiPresharedKeyPE = this.GetPropertyById(60690);

            // Mode stays as the base decides. The infrastructure-style fields that follow are
            // disabled whenever the mode text equals the localized "Wi-Fi direct".
            SetPropertyEnabled(pnlWirelessModePE.PropertyID, IsPropertyEnabled(pnlWirelessModePE));
            SetPropertyEnabled(pnlOptNICAuthTypePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && IsPropertyEnabled(pnlOptNICAuthTypePE));
            SetPropertyEnabled(pnlWirelessSsidPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && IsPropertyEnabled(pnlWirelessSsidPE));
            SetPropertyEnabled(pnlWirelessChannelPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && IsPropertyEnabled(pnlWirelessChannelPE));
            SetPropertyEnabled(pnlPinCodePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && IsPropertyEnabled(pnlPinCodePE));
            // WEP mode and key are enabled only for Open or Shared authentication. For example,
            // with mode "Infrastructure" and authentication "Shared", both are enabled, as long as
            // the base allows them.
            SetPropertyEnabled(pnlWepModePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && (cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == openLocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == sharedlocalized) && IsPropertyEnabled(pnlWepModePE));
            SetPropertyEnabled(pnlWepKeyPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && (cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == openLocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == sharedlocalized) && IsPropertyEnabled(pnlWepKeyPE));
            // Encryption and pre-shared key are enabled only for WPA-PSK, WPA2-PSK or WPA3-SAE,
            // and never in Wi-Fi direct mode.
            SetPropertyEnabled(pnlOptNicWirelessEncryptPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && (cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpapsklocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpa2psklocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpa3localized) && IsPropertyEnabled(pnlOptNicWirelessEncryptPE));
            SetPropertyEnabled(pnlWirelessPresharedKeyPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() != wifidirectLocalized && (cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpapsklocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpa2psklocalized || cmbwirelessAuthtype.GetItemText(cmbwirelessAuthtype.SelectedItem).ToString() == wpa3localized) && IsPropertyEnabled(pnlWirelessPresharedKeyPE));
            // The Wi-Fi direct on/off choice is enabled only in Wi-Fi direct mode.
            SetPropertyEnabled(pnlWifiModePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && IsPropertyEnabled(pnlWifiModePE));
            // The remaining Wi-Fi direct fields also need the Off radio unchecked. In Wi-Fi direct
            // mode with Off checked, only the on/off choice stays enabled.
            SetPropertyEnabled(pnlDeviceNamePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlDeviceNamePE));
            SetPropertyEnabled(pnlWifiChannelPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlWifiChannelPE));
            SetPropertyEnabled(pnlWifiIpAddressPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlWifiIpAddressPE));
            SetPropertyEnabled(pnlWifiSubnetMaskPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlWifiSubnetMaskPE));
            SetPropertyEnabled(pnlStartIpAddressPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlStartIpAddressPE));
            SetPropertyEnabled(pnlEndIpAddressPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlEndIpAddressPE));
            SetPropertyEnabled(pnlLeaseTimePE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlLeaseTimePE));
            SetPropertyEnabled(pnlWifiSsidPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlWifiSsidPE));
            SetPropertyEnabled(pnlWifiPresharedKeyPE.PropertyID, cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && !wifidirectmodebtnOff.Checked && IsPropertyEnabled(pnlWifiPresharedKeyPE));

            // The two heading labels follow the Wi-Fi direct mode and the Wi-Fi mode property, not
            // the Off radio.
            lblwifi.Enabled = cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && IsPropertyEnabled(pnlWifiModePE);
            lblwifiDipv4.Enabled = cmbwirelessMode.GetItemText(cmbwirelessMode.SelectedItem).ToString() == wifidirectLocalized && IsPropertyEnabled(pnlWifiModePE);
            }
            finally { 
                // Clears IsAnyProprtyChanged because enabling controls here is not a user edit.
                // This is why the event handlers set the flag to true only after calling this
                // method.
                if (owner != null && initValueCarriedOut)
                {
                    owner.IsAnyProprtyChanged = false;
                    owner.EnableEnableApplyButton = true;
                }
            }
            // These two run after the enabling pass and read panel Enabled states. Authentication
            // comes first because its list can reset the selected authentication, and the
            // encryption list depends on that selection.
            CheckNetworkAuth();
            CheckEncryptionType();
        }

        /// <summary>
        /// Registers text boxes with each checker before handing the checkers to the base through
        /// AddValueChecker.
        /// </summary>
        private void InitValueChecker()
        {
            RegisterPresharedValCheckers();
            RegisterWEPValCheckers();
            RegisterEmptyValueCheckers();

            // Adds each of the five checkers once.
            AddValueChecker(a1ValueChecker);
            AddValueChecker(a4ValueChecker);
            AddValueChecker(wepChecker);
            AddValueChecker(presharedChecker);
            AddValueChecker(emptyBoxCheckers);
        }

        /// <summary>
        /// The wireless SSID must match the A1 set and must not be empty.
        /// </summary>
        private void RegisterEmptyValueCheckers()
        {
                a1ValueChecker.RegisterTextBox(txtwirelessSsid);
                emptyBoxCheckers.RegisterTextBox(txtwirelessSsid);



        }

        /// <summary>
        /// Keeps the WEP key checks in step with the panel and the text. A1 always applies. The
        /// length checker applies only while the WEP key panel is enabled. The Format comes from
        /// the current text: passing both A4 and A1 gives PrefixAllowed, passing only A4 gives
        /// PrefixOnly, and anything else gives NoPrefixOnly.
        /// </summary>
        public  void RegisterWEPValCheckers()
        {
            a1ValueChecker.RegisterTextBox(txtwirelessWepkey);
            if (pnlWepKey.Enabled)
            {
                wepChecker.RegisterTextBox(txtwirelessWepkey);
            }
            else
            {
                wepChecker.UnregisterTextBox(txtwirelessWepkey);
            }

            // The format is re-evaluated on every call, so each text change in the WEP key box can
            // switch it.
            if (a4ValueChecker.CheckIntermediateValue(txtwirelessWepkey.Text) && a1ValueChecker.CheckIntermediateValue(txtwirelessWepkey.Text))
            {
                wepChecker.Format = WEPFormat.PrefixAllowed;
            }
            else if (a4ValueChecker.CheckIntermediateValue(txtwirelessWepkey.Text))
            {
                wepChecker.Format = WEPFormat.PrefixOnly;
            }
            else
            {
                wepChecker.Format = WEPFormat.NoPrefixOnly;
            }
        }

        /// <summary>
        /// Does the same as the WEP version for both pre-shared key boxes, which share one length
        /// checker. Each box is registered for length checking only while its own panel is enabled.
        /// </summary>
        public void RegisterPresharedValCheckers()
        {
            a1ValueChecker.RegisterTextBox(txtwirelessPresharedkey);

            if (pnlWirelessPresharedKey.Enabled)
            {
                presharedChecker.RegisterTextBox(txtwirelessPresharedkey);
            } else
            {
                presharedChecker.UnregisterTextBox(txtwirelessPresharedkey);
            }

            a1ValueChecker.RegisterTextBox(txtwifiPresharedkey);

            if (pnlWifiPresharedKey.Enabled)
            {
                presharedChecker.RegisterTextBox(txtwifiPresharedkey);
            } else
            {
                presharedChecker.UnregisterTextBox(txtwifiPresharedkey);
            }

            // Since && binds tighter than ||, either box passing both A4 and A1 yields
            // PrefixAllowed. For example, one box passing both and the other passing neither still
            // gives PrefixAllowed. PrefixOnly needs some box to pass A4 while neither passes both.
            if (a4ValueChecker.CheckIntermediateValue(txtwirelessPresharedkey.Text) && a1ValueChecker.CheckIntermediateValue(txtwirelessPresharedkey.Text) || a4ValueChecker.CheckIntermediateValue(txtwifiPresharedkey.Text) && a1ValueChecker.CheckIntermediateValue(txtwifiPresharedkey.Text))
            {
                presharedChecker.Format = PresharedKeyFormat.PrefixAllowed;
            }
            else if (a4ValueChecker.CheckIntermediateValue(txtwirelessPresharedkey.Text) || a4ValueChecker.CheckIntermediateValue(txtwifiPresharedkey.Text))
            {
                presharedChecker.Format = PresharedKeyFormat.PrefixOnly;
            }
            else
            {
                presharedChecker.Format = PresharedKeyFormat.NoPrefixOnly;
            }
        }

        /// <summary>
        /// UpdateControlStates runs first because its finally block clears IsAnyProprtyChanged.
        /// Setting the flag afterwards keeps the user's mode change marked.
        /// </summary>
        private void cmbwirelessMode_SelectedIndexChanged(object sender, EventArgs e)
        {

            UpdateControlStates();
            SectionsDialog owner = Owner as SectionsDialog;
            if (owner != null)
            {
                owner.IsAnyProprtyChanged = true;
                owner.EnableEnableApplyButton = true;
            }
        }

        /// <summary>
        /// Rebuilds the authentication list for the selected mode, keeping the current selection
        /// where possible, and then refreshes the key checkers. The list is rebuilt only when a
        /// mode is selected, the authentication panel is enabled, the combo has a data source and
        /// the base allows the property.
        /// </summary>
        private void CheckNetworkAuth()
        {
            string adHocLocalized         = LocalizeManager.GetLocalized("Ad hoc");
            string infrastructureLocalized = LocalizeManager.GetLocalized("Infrastructure");
            string wifidirectLocalized = LocalizeManager.GetLocalized("Wi-Fi direct");
            SectionsDialog owner = Owner as SectionsDialog;
            bool initValueCarriedOut = false;
            if (cmbwirelessMode.SelectedValue != null && pnlOptNICAuthType.Enabled)
            {
                // Takes the Localized text of a LocalizedString value, or ToString otherwise. The
                // result is passed through GetLocalized once more and then compared with the
                // localized mode names.
                String wirelessMode = cmbwirelessMode.SelectedValue as LocalizedString != null ? (cmbwirelessMode.SelectedValue as LocalizedString).Localized : cmbwirelessMode.SelectedValue.ToString();

                if (wirelessMode != null)
                {
                    wirelessMode = LocalizeManager.GetLocalized(wirelessMode);
                    bool isAdHoc = wirelessMode.Equals(adHocLocalized);
                    bool isInfrastructure = wirelessMode.Equals(infrastructureLocalized);
                    bool isWifi = wirelessMode.Equals(wifidirectLocalized);
                    PropertyEntity AuthenticationType = GetPropertyById(60672);

                    if (cmbwirelessAuthtype.DataSource != null && IsPropertyEnabled(AuthenticationType))
                    {
                        List<string> listDataSource = new List<string>();

                        if (AuthenticationType as ListPropertyEntity != null)
                        {
                            // Copies the property's values, so editing the list leaves the
                            // entity's own list untouched. A non-list property starts from an
                            // empty list.
                            listDataSource = new List<string>((AuthenticationType as ListPropertyEntity).Values);
                        }

                        // Ad hoc: every known type is removed, then Open and Shared are appended.
                        // Values [WPA2-PSK, Open] become [Open, Shared], while any unlisted value
                        // from the property stays ahead of them.
                        if (isAdHoc)
                        {
                            if (listDataSource.Contains("Open"))
                            {
                                listDataSource.Remove("Open");
                            }
                            if (listDataSource.Contains("Shared"))
                            {
                                listDataSource.Remove("Shared");
                            }
                            if (listDataSource.Contains("WPA-PSK"))
                            {
                                listDataSource.Remove("WPA-PSK");
                            }
                            if (listDataSource.Contains("WPA2-PSK"))
                            {
                                listDataSource.Remove("WPA2-PSK");
                            }
                            if (listDataSource.Contains("WPA3-SAE"))
                            {
                                listDataSource.Remove("WPA3-SAE");
                            }
                            if (listDataSource.Contains("WPA-Enterprise"))
                            {
                                listDataSource.Remove("WPA-Enterprise");
                            }
                            if (listDataSource.Contains("WPA2-Enterprise"))
                            {
                                listDataSource.Remove("WPA2-Enterprise");
                            }
                            if (listDataSource.Contains("WPA3-Enterprise"))
                            {
                                listDataSource.Remove("WPA3-Enterprise");
                            }
                            if (!listDataSource.Contains("Open"))
                            {
                                listDataSource.Add("Open");
                            }
                            if (!listDataSource.Contains("Shared"))
                            {
                                listDataSource.Add("Shared");
                            }
                        }
                        else if (isInfrastructure || isWifi)
                        {
                            // Infrastructure or Wi-Fi direct: the enterprise types are dropped,
                            // and Open, Shared, WPA-PSK, WPA2-PSK and WPA3-SAE are appended in
                            // that fixed order, whatever order the property gave. For any other
                            // mode the copied list is used unchanged.
                            if (listDataSource.Contains("Open"))
                            {
                                listDataSource.Remove("Open");
                            }
                            if (listDataSource.Contains("Shared"))
                            {
                                listDataSource.Remove("Shared");
                            }
                            if (listDataSource.Contains("WPA-PSK"))
                            {
                                listDataSource.Remove("WPA-PSK");
                            }
                            if (listDataSource.Contains("WPA2-PSK"))
                            {
                                listDataSource.Remove("WPA2-PSK");
                            }
                            if (listDataSource.Contains("WPA3-SAE"))
                            {
                                listDataSource.Remove("WPA3-SAE");
                            }
                            if (listDataSource.Contains("WPA-Enterprise"))
                            {
                                listDataSource.Remove("WPA-Enterprise");
                            }
                            if (listDataSource.Contains("WPA2-Enterprise"))
                            {
                                listDataSource.Remove("WPA2-Enterprise");
                            }
                            if (listDataSource.Contains("WPA3-Enterprise"))
                            {
                                listDataSource.Remove("WPA3-Enterprise");
                            }
                            if (!listDataSource.Contains("Open"))
                            {
                                listDataSource.Add("Open");
                            }
                            if (!listDataSource.Contains("Shared"))
                            {
                                listDataSource.Add("Shared");
                            }
                            if (!listDataSource.Contains("WPA-PSK"))
                            {
                                listDataSource.Add("WPA-PSK");
                            }
                            if (!listDataSource.Contains("WPA2-PSK"))
                            {
                                listDataSource.Add("WPA2-PSK");
                            }
                            if (!listDataSource.Contains("WPA3-SAE"))
                            {
                                listDataSource.Add("WPA3-SAE");
                            }
                        }

                        // Records the change flag and the selection before repopulating, so they
                        // can be compared and restored afterwards.
                        bool isChangedBefour = this.GetPropertyById(60672).IsChanged;
                        object SelValue = cmbwirelessAuthtype.SelectedValue;

                        try { 
                         
                        if (owner != null)
                        {
                            owner.EnableEnableApplyButton = false;
                            initValueCarriedOut = true;
                        }

                        // The handler is detached while the list is replaced. Any selection change
                        // raised during repopulation then does not run UpdateControlStates again
                        // or mark the dialog changed.
                        cmbwirelessAuthtype.SelectedIndexChanged -= cmbwirelessAuthtype_SelectedIndexChanged;
                        LocalizeManager.Instance.setComboBoxValues(cmbwirelessAuthtype, listDataSource, SelValue);
                        cmbwirelessAuthtype.SelectedIndexChanged += cmbwirelessAuthtype_SelectedIndexChanged;

                        // If the old selection is not in the new list, the first item is selected.
                        // Switching to ad hoc from WPA2-PSK, for example, selects Open.
                        if (cmbwirelessAuthtype.SelectedItem == null && cmbwirelessAuthtype.ItemsCountExt > 0)
                        {
                            // In multi-set style with nothing selected before, the combo is left
                            // blank rather than defaulting.
                            if (!MultiSetStyle || SelValue != null)
                            {
                                    cmbwirelessAuthtype.SelectedIndexExt = 0;                           
                            }
                        }
                        // When the selection survived the rebuild, the property's IsChanged goes
                        // back to its earlier value, so repopulating alone does not count as an
                        // edit.
                        if (cmbwirelessAuthtype.SelectedValue != null && cmbwirelessAuthtype.SelectedValue.Equals(SelValue))
                        {
                            this.GetPropertyById(60672).IsChanged = isChangedBefour;
                        }
                    }
                    finally {
                        // Restores the dialog flags only if this method disabled the apply button.
                        if (owner != null && initValueCarriedOut)
                        {
                            owner.IsAnyProprtyChanged = false;
                            owner.EnableEnableApplyButton = true;
                        }
                    }
                }
                }
            }
            // Panel states and selections may have changed, so the WEP and pre-shared checkers are
            // re-registered and their formats recomputed.
            RegisterWEPValCheckers();
            RegisterPresharedValCheckers();
        }


        /// <summary>
        /// Beyond the shared ordering with UpdateControlStates, this handler also refreshes the
        /// pre-shared checkers for the new authentication type before marking the dialog changed.
        /// </summary>
        private void cmbwirelessAuthtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            RegisterPresharedValCheckers();
            SectionsDialog owner = Owner as SectionsDialog;
            if (owner != null)
            {
                owner.IsAnyProprtyChanged = true;
                owner.EnableEnableApplyButton = true;
            }
        }

        /// <summary>
        /// Rebuilds the encryption list from the selected authentication type, using the same
        /// guards, selection-keeping and flag handling as CheckNetworkAuth.
        /// </summary>
        private void CheckEncryptionType()
        {
            string WpaPskLocalized = LocalizeManager.GetLocalized("WPA-PSK");
            string Wpa2PskLocalized = LocalizeManager.GetLocalized("WPA2-PSK");
            string Wpa3PskLocalized = LocalizeManager.GetLocalized("WPA3-SAE");
            SectionsDialog owner = Owner as SectionsDialog;
            bool initValueCarriedOut = false;

            // Skipped when no authentication is selected or the encryption panel is disabled,
            // which UpdateControlStates does for non-WPA types.
            if (cmbwirelessAuthtype.SelectedValue != null && pnlOptNicWirelessEncrypt.Enabled)
            {

                String wirelessAuth = cmbwirelessAuthtype.SelectedValue as LocalizedString != null ? (cmbwirelessAuthtype.SelectedValue as LocalizedString).Localized : cmbwirelessAuthtype.SelectedValue.ToString();

                if (wirelessAuth != null)
                {
                    wirelessAuth = LocalizeManager.GetLocalized(wirelessAuth);
                    bool isWPAPSK = wirelessAuth.Equals(WpaPskLocalized);
                    bool isWPA2PSK = wirelessAuth.Equals(Wpa2PskLocalized);
                    bool isWPA3PSK = wirelessAuth.Equals(Wpa3PskLocalized);
                    PropertyEntity encryption = GetPropertyById(60679);

                    if (cmbwirelessEncrypt.DataSource != null && IsPropertyEnabled(encryption))
                    {
                        List<string> listDataSource = new List<string>();

                        if (encryption as ListPropertyEntity != null)
                        {
                            listDataSource = new List<string>((encryption as ListPropertyEntity).Values);
                        }

                        // WPA-PSK: TKIP, AES and Auto are removed and appended again in that
                        // order, so values [AES, TKIP] become [TKIP, AES, Auto].
                        if (isWPAPSK)
                        {
                            if (listDataSource.Contains("TKIP"))
                            {
                                listDataSource.Remove("TKIP");
                            }
                            if (listDataSource.Contains("AES"))
                            {
                                listDataSource.Remove("AES");
                            }
                            if (listDataSource.Contains("Auto"))
                            {
                                listDataSource.Remove("Auto");
                            }
                            if (!listDataSource.Contains("TKIP"))
                            {
                                listDataSource.Add("TKIP");
                            }
                            if (!listDataSource.Contains("AES"))
                            {
                                listDataSource.Add("AES");
                            }
                            if (!listDataSource.Contains("Auto"))
                            {
                                listDataSource.Add("Auto");
                            }
                        }
                        else if (isWPA2PSK || isWPA3PSK)
                        {
                            // WPA2-PSK or WPA3-SAE: TKIP and Auto are dropped and only AES is
                            // appended, so [TKIP, AES, Auto] becomes [AES]. Other authentication
                            // types keep the property's list.
                            if (listDataSource.Contains("TKIP"))
                            {
                                listDataSource.Remove("TKIP");
                            }
                            if (listDataSource.Contains("AES"))
                            {
                                listDataSource.Remove("AES");
                            }
                            if (listDataSource.Contains("Auto"))
                            {
                                listDataSource.Remove("Auto");
                            }
                            if (!listDataSource.Contains("AES"))
                            {
                                listDataSource.Add("AES");
                            }
                        }

                        // Captures the state to restore, as in CheckNetworkAuth. A previous TKIP
                        // selection that drops out of the list falls back to the first item, AES.
                        bool isChangedBefour = this.GetPropertyById(60679).IsChanged;
                        object SelValue = cmbwirelessEncrypt.SelectedValue;
                        try { 
                        if (owner != null)
                        {
                            owner.EnableEnableApplyButton = false;
                            initValueCarriedOut = true;
                        }

                        // Detached for the same reason as the authentication combo: a rebuild must
                        // not re-enter UpdateControlStates or mark the dialog changed.
                        cmbwirelessEncrypt.SelectedIndexChanged -= cmbwirelessEncrypt_SelectedIndexChanged;
                        LocalizeManager.Instance.setComboBoxValues(cmbwirelessEncrypt, listDataSource, SelValue);
                        cmbwirelessEncrypt.SelectedIndexChanged += cmbwirelessEncrypt_SelectedIndexChanged;

                        if (cmbwirelessEncrypt.SelectedItem == null && cmbwirelessEncrypt.ItemsCountExt > 0)
                        {
                            if (!MultiSetStyle || SelValue != null)
                            {
                                    cmbwirelessEncrypt.SelectedIndexExt = 0;                            
                            }
                        }
                        if (cmbwirelessEncrypt.SelectedValue != null && cmbwirelessEncrypt.SelectedValue.Equals(SelValue))
                        {
                            this.GetPropertyById(60679).IsChanged = isChangedBefour;
                        }
                    }
                    finally {
                        if (owner != null && initValueCarriedOut)
                        {
                            owner.IsAnyProprtyChanged = false;
                            owner.EnableEnableApplyButton = true;
                        }
                    }
                }
                }
            }
            // Refreshes the key checkers after the encryption list may have changed.
            RegisterWEPValCheckers();
            RegisterPresharedValCheckers();
        }

        /// <summary>
        /// Repeats the authentication handler's steps for an encryption change.
        /// </summary>
        private void cmbwirelessEncrypt_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            RegisterPresharedValCheckers();
            SectionsDialog owner = Owner as SectionsDialog;
            if (owner != null)
            {
                owner.IsAnyProprtyChanged = true;
                owner.EnableEnableApplyButton = true;
            }
        }
       

        /// <summary>
        /// Both Wi-Fi direct radios are wired to this handler, so either one toggling re-evaluates
        /// which Wi-Fi direct fields are enabled.
        /// </summary>
        private void WifidirectmodebtnOff_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
            SectionsDialog owner = Owner as SectionsDialog;
            if (owner != null)
            {
                owner.IsAnyProprtyChanged = true;
                owner.EnableEnableApplyButton = true;
            }
        }

        /// <summary>
        /// Recomputes the WEP key format on every edit, because the accepted format depends on the
        /// current text.
        /// </summary>
        private void txtwirelessWepkey_TextChanged(object sender, EventArgs e)
        {
            RegisterWEPValCheckers();
        }

        /// <summary>
        /// Either pre-shared box can change the shared checker's format, so both text handlers
        /// recompute it from both boxes.
        /// </summary>
        private void txtwirelessPresharedkey_TextChanged(object sender, EventArgs e)
        {
            RegisterPresharedValCheckers();
        }
        
        private void txtwifiPresharedkey_TextChanged(object sender, EventArgs e)
        {
            RegisterPresharedValCheckers();
        }


        /// <summary>
        /// Builds the save section, and for GDI2 devices makes sure mode, authentication and
        /// encryption are saved together. If the first result contains any of the three ids, they
        /// are flagged as changed and the section is built again. For example, a change to
        /// encryption alone leads to a second build after 60673, 60672 and 60679 are flagged,
        /// provided their panels are enabled.
        /// </summary>
        public override SectionEntity GetSaveSection()
        {
            SectionEntity ret = base.GetSaveSection();

            // Other device generations return the base section unchanged.
            if (!string.IsNullOrEmpty(deviceGeneration)  && deviceGeneration.Equals("GDI2")) {
                bool hasToNotify = false;
                foreach (PropertyEntity item in ret.Properties) {
                    switch (item.PropertyID) {
                        // 60672 auth type
                        case 60672:
                        // 60673 mode
                        case 60673:
                        // 60679 encryption
                        case 60679:
                            hasToNotify = true;
                            break;
                    }
                }

                if (hasToNotify) {
                    NotifyProperties();
                    // Rebuilt so the returned section reflects the change flags just set. The
                    // first build came before them.
                    ret = base.GetSaveSection();
                }
            }
            return ret;
        }

        /// <summary>
        /// Flags mode and authentication when the authentication panel is enabled, and all three
        /// when the encryption panel is enabled. With both panels disabled nothing is flagged.
        /// </summary>
        public void NotifyProperties() {
            if (pnlOptNICAuthType.Enabled)
            {
                NotifyAboutPropertyChanged(60673);
                NotifyAboutPropertyChanged(60672);
            }
            if (pnlOptNicWirelessEncrypt.Enabled)
            {
                NotifyAboutPropertyChanged(60673);
                NotifyAboutPropertyChanged(60672);
                NotifyAboutPropertyChanged(60679);
            }
        }

        /// <summary>
        /// Resolves the id through the section entity. An id missing from the entity yields null,
        /// which the overload ignores.
        /// </summary>
        private void NotifyAboutPropertyChanged(int propertyId)
        {
            PropertyEntity property = GetSectionEntity().GetProperty(propertyId);

            NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// Marks the property changed and rendered, then forwards it to the owning SectionsDialog
        /// when there is one.
        /// </summary>
        private void NotifyAboutPropertyChanged(PropertyEntity property)
        {
            if (property != null)
            {
                property.IsChanged = true;
                property.IsPropertyRendered = true;
                SectionsDialog sectionsDialog = Owner as SectionsDialog;
                if (sectionsDialog != null)
                {
                    sectionsDialog.NotifyAboutPropertyChanged(property);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree in flow order, with layout suspended while the children are
        /// added. It wires the three combos' SelectedIndexChanged, the WEP and pre-shared boxes'
        /// TextChanged, and both Wi-Fi direct radios to one shared CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionNICWirelessSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlwireless = new System.Windows.Forms.Panel();
            this.lblwireless = new System.Windows.Forms.Label();
            this.pnlWirelessMode = new System.Windows.Forms.Panel();
            this.cmbwirelessMode = new ComboBoxExt();
            this.lblwirelessmode = new System.Windows.Forms.Label();
            this.pnlOptNICAuthType = new System.Windows.Forms.Panel();
            this.cmbwirelessAuthtype = new ComboBoxExt();
            this.lblwirelessnetworkauth = new System.Windows.Forms.Label();
            this.pnlWirelessSsid = new System.Windows.Forms.Panel();
            this.txtwirelessSsid = new System.Windows.Forms.TextBox();
            this.lblwirelessssid = new System.Windows.Forms.Label();
            this.pnlWirelessChannel = new System.Windows.Forms.Panel();
            this.numericwirelessChannel = new System.Windows.Forms.NumericUpDown();
            this.lblwirelesschannel = new System.Windows.Forms.Label();
            this.pnlPinCode = new System.Windows.Forms.Panel();
            this.txtwirelessPincode = new System.Windows.Forms.TextBox();
            this.lblwirelesspincode = new System.Windows.Forms.Label();
            this.pnlWepMode = new System.Windows.Forms.Panel();
            this.wirelesswepmodebtnOff = new System.Windows.Forms.RadioButton();
            this.wirelesswepmodebtnOn = new System.Windows.Forms.RadioButton();
            this.lblwirelesswepmode = new System.Windows.Forms.Label();
            this.pnlWepKey = new System.Windows.Forms.Panel();
            this.txtwirelessWepkey = new System.Windows.Forms.TextBox();
            this.lblwirelesswepkey = new System.Windows.Forms.Label();
            this.pnlOptNicWirelessEncrypt = new System.Windows.Forms.Panel();
            this.cmbwirelessEncrypt = new ComboBoxExt();
            this.lblwirelessencrypt = new System.Windows.Forms.Label();
            this.pnlWirelessPresharedKey = new System.Windows.Forms.Panel();
            this.txtwirelessPresharedkey = new System.Windows.Forms.TextBox();
            this.lblpresharedkey = new System.Windows.Forms.Label();
            this.pnlwifi = new System.Windows.Forms.Panel();
            this.lblwifi = new System.Windows.Forms.Label();
            this.pnlWifiMode = new System.Windows.Forms.Panel();
            this.wifidirectmodebtnOff = new System.Windows.Forms.RadioButton();
            this.wifidirectmodebtnOn = new System.Windows.Forms.RadioButton();
            this.lblwifimode = new System.Windows.Forms.Label();
            this.pnlDeviceName = new System.Windows.Forms.Panel();
            this.txtwifiDevicename = new System.Windows.Forms.TextBox();
            this.lblwifidevicename = new System.Windows.Forms.Label();
            this.pnlWifiChannel = new System.Windows.Forms.Panel();
            this.numericwifiChannel = new System.Windows.Forms.NumericUpDown();
            this.lblwifichannel = new System.Windows.Forms.Label();
            this.pnlwifiDipv4 = new System.Windows.Forms.Panel();
            this.lblwifiDipv4 = new System.Windows.Forms.Label();
            this.pnlWifiIpAddress = new System.Windows.Forms.Panel();
            this.txtwifiIpaddress = new System.Windows.Forms.TextBox();
            this.lblwifiipaddress = new System.Windows.Forms.Label();
            this.pnlWifiSubnetMask = new System.Windows.Forms.Panel();
            this.txtwifiSubnetmask = new System.Windows.Forms.TextBox();
            this.lblwifisubnetmask = new System.Windows.Forms.Label();
            this.pnlStartIpAddress = new System.Windows.Forms.Panel();
            this.txtwifiStartipaddress = new System.Windows.Forms.TextBox();
            this.lblwifistartipaddress = new System.Windows.Forms.Label();
            this.pnlEndIpAddress = new System.Windows.Forms.Panel();
            this.txtwifiEndipaddress = new System.Windows.Forms.TextBox();
            this.lblwifiendipaddress = new System.Windows.Forms.Label();
            this.pnlLeaseTime = new System.Windows.Forms.Panel();
            this.numericwifiLeasetime = new System.Windows.Forms.NumericUpDown();
            this.lblleasetime = new System.Windows.Forms.Label();
            this.pnlWifiSsid = new System.Windows.Forms.Panel();
            this.lbldirectdashSSID = new System.Windows.Forms.Label();
            this.txtwifiSsid = new System.Windows.Forms.TextBox();
            this.lblwifissid = new System.Windows.Forms.Label();
            this.pnlWifiPresharedKey = new System.Windows.Forms.Panel();
            this.txtwifiPresharedkey = new System.Windows.Forms.TextBox();
            this.lblwifipresharedkey = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlwireless.SuspendLayout();
            this.pnlWirelessMode.SuspendLayout();
            this.pnlOptNICAuthType.SuspendLayout();
            this.pnlWirelessSsid.SuspendLayout();
            this.pnlWirelessChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwirelessChannel)).BeginInit();
            this.pnlPinCode.SuspendLayout();
            this.pnlWepMode.SuspendLayout();
            this.pnlWepKey.SuspendLayout();
            this.pnlOptNicWirelessEncrypt.SuspendLayout();
            this.pnlWirelessPresharedKey.SuspendLayout();
            this.pnlwifi.SuspendLayout();
            this.pnlWifiMode.SuspendLayout();
            this.pnlDeviceName.SuspendLayout();
            this.pnlWifiChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwifiChannel)).BeginInit();
            this.pnlwifiDipv4.SuspendLayout();
            this.pnlWifiIpAddress.SuspendLayout();
            this.pnlWifiSubnetMask.SuspendLayout();
            this.pnlStartIpAddress.SuspendLayout();
            this.pnlEndIpAddress.SuspendLayout();
            this.pnlLeaseTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwifiLeasetime)).BeginInit();
            this.pnlWifiSsid.SuspendLayout();
            this.pnlWifiPresharedKey.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlwireless);
            this.flowPanel.Controls.Add(this.pnlWirelessMode);
            this.flowPanel.Controls.Add(this.pnlOptNICAuthType);
            this.flowPanel.Controls.Add(this.pnlWirelessSsid);
            this.flowPanel.Controls.Add(this.pnlWirelessChannel);
            this.flowPanel.Controls.Add(this.pnlPinCode);
            this.flowPanel.Controls.Add(this.pnlWepMode);
            this.flowPanel.Controls.Add(this.pnlWepKey);
            this.flowPanel.Controls.Add(this.pnlOptNicWirelessEncrypt);
            this.flowPanel.Controls.Add(this.pnlWirelessPresharedKey);
            this.flowPanel.Controls.Add(this.pnlwifi);
            this.flowPanel.Controls.Add(this.pnlWifiMode);
            this.flowPanel.Controls.Add(this.pnlDeviceName);
            this.flowPanel.Controls.Add(this.pnlWifiChannel);
            this.flowPanel.Controls.Add(this.pnlwifiDipv4);
            this.flowPanel.Controls.Add(this.pnlWifiIpAddress);
            this.flowPanel.Controls.Add(this.pnlWifiSubnetMask);
            this.flowPanel.Controls.Add(this.pnlStartIpAddress);
            this.flowPanel.Controls.Add(this.pnlEndIpAddress);
            this.flowPanel.Controls.Add(this.pnlLeaseTime);
            this.flowPanel.Controls.Add(this.pnlWifiSsid);
            this.flowPanel.Controls.Add(this.pnlWifiPresharedKey);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlwireless
            // 
            this.pnlwireless.Controls.Add(this.lblwireless);
            resources.ApplyResources(this.pnlwireless, "pnlwireless");
            this.pnlwireless.Name = "pnlwireless";
            // 
            // lblwireless
            // 
            resources.ApplyResources(this.lblwireless, "lblwireless");
            this.lblwireless.Name = "lblwireless";
            // 
            // pnlWirelessMode
            // 
            this.pnlWirelessMode.Controls.Add(this.cmbwirelessMode);
            this.pnlWirelessMode.Controls.Add(this.lblwirelessmode);
            resources.ApplyResources(this.pnlWirelessMode, "pnlWirelessMode");
            this.pnlWirelessMode.Name = "pnlWirelessMode";
            // 
            // cmbwirelessMode
            // 
            this.cmbwirelessMode.DataSourceExt = null;
            this.cmbwirelessMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbwirelessMode.FormattingEnabled = true;
            this.cmbwirelessMode.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbwirelessMode, "cmbwirelessMode");
            this.cmbwirelessMode.Name = "cmbwirelessMode";
            this.cmbwirelessMode.SelectedIndexExt = -1;
            this.cmbwirelessMode.SelectedLSItem = null;
            this.cmbwirelessMode.SelectedLSString = null;
            this.cmbwirelessMode.SelectedIndexChanged += new System.EventHandler(this.cmbwirelessMode_SelectedIndexChanged);
            // 
            // lblwirelessmode
            // 
            resources.ApplyResources(this.lblwirelessmode, "lblwirelessmode");
            this.lblwirelessmode.Name = "lblwirelessmode";
            // 
            // pnlOptNICAuthType
            // 
            this.pnlOptNICAuthType.Controls.Add(this.cmbwirelessAuthtype);
            this.pnlOptNICAuthType.Controls.Add(this.lblwirelessnetworkauth);
            resources.ApplyResources(this.pnlOptNICAuthType, "pnlOptNICAuthType");
            this.pnlOptNICAuthType.Name = "pnlOptNICAuthType";
            // 
            // cmbwirelessAuthtype
            // 
            this.cmbwirelessAuthtype.DataSourceExt = null;
            this.cmbwirelessAuthtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbwirelessAuthtype.FormattingEnabled = true;
            this.cmbwirelessAuthtype.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbwirelessAuthtype, "cmbwirelessAuthtype");
            this.cmbwirelessAuthtype.Name = "cmbwirelessAuthtype";
            this.cmbwirelessAuthtype.SelectedIndexExt = -1;
            this.cmbwirelessAuthtype.SelectedLSItem = null;
            this.cmbwirelessAuthtype.SelectedLSString = null;
            this.cmbwirelessAuthtype.SelectedIndexChanged += new System.EventHandler(this.cmbwirelessAuthtype_SelectedIndexChanged);
            // 
            // lblwirelessnetworkauth
            // 
            resources.ApplyResources(this.lblwirelessnetworkauth, "lblwirelessnetworkauth");
            this.lblwirelessnetworkauth.Name = "lblwirelessnetworkauth";
            // 
            // pnlWirelessSsid
            // 
            this.pnlWirelessSsid.Controls.Add(this.txtwirelessSsid);
            this.pnlWirelessSsid.Controls.Add(this.lblwirelessssid);
            resources.ApplyResources(this.pnlWirelessSsid, "pnlWirelessSsid");
            this.pnlWirelessSsid.Name = "pnlWirelessSsid";
            // 
            // txtwirelessSsid
            // 
            resources.ApplyResources(this.txtwirelessSsid, "txtwirelessSsid");
            this.txtwirelessSsid.Name = "txtwirelessSsid";
            // 
            // lblwirelessssid
            // 
            resources.ApplyResources(this.lblwirelessssid, "lblwirelessssid");
            this.lblwirelessssid.Name = "lblwirelessssid";
            // 
            // pnlWirelessChannel
            // 
            this.pnlWirelessChannel.Controls.Add(this.numericwirelessChannel);
            this.pnlWirelessChannel.Controls.Add(this.lblwirelesschannel);
            resources.ApplyResources(this.pnlWirelessChannel, "pnlWirelessChannel");
            this.pnlWirelessChannel.Name = "pnlWirelessChannel";
            // 
            // numericwirelessChannel
            // 
            resources.ApplyResources(this.numericwirelessChannel, "numericwirelessChannel");
            this.numericwirelessChannel.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.numericwirelessChannel.Name = "numericwirelessChannel";
            this.numericwirelessChannel.Value = new decimal(new int[] { 11, 0, 0, 0 });
            // 
            // lblwirelesschannel
            // 
            resources.ApplyResources(this.lblwirelesschannel, "lblwirelesschannel");
            this.lblwirelesschannel.Name = "lblwirelesschannel";
            // 
            // pnlPinCode
            // 
            this.pnlPinCode.Controls.Add(this.txtwirelessPincode);
            this.pnlPinCode.Controls.Add(this.lblwirelesspincode);
            resources.ApplyResources(this.pnlPinCode, "pnlPinCode");
            this.pnlPinCode.Name = "pnlPinCode";
            // 
            // txtwirelessPincode
            // 
            resources.ApplyResources(this.txtwirelessPincode, "txtwirelessPincode");
            this.txtwirelessPincode.Name = "txtwirelessPincode";
            // 
            // lblwirelesspincode
            // 
            resources.ApplyResources(this.lblwirelesspincode, "lblwirelesspincode");
            this.lblwirelesspincode.Name = "lblwirelesspincode";
            // 
            // pnlWepMode
            // 
            this.pnlWepMode.Controls.Add(this.wirelesswepmodebtnOff);
            this.pnlWepMode.Controls.Add(this.wirelesswepmodebtnOn);
            this.pnlWepMode.Controls.Add(this.lblwirelesswepmode);
            resources.ApplyResources(this.pnlWepMode, "pnlWepMode");
            this.pnlWepMode.Name = "pnlWepMode";
            // 
            // wirelesswepmodebtnOff
            // 
            resources.ApplyResources(this.wirelesswepmodebtnOff, "wirelesswepmodebtnOff");
            this.wirelesswepmodebtnOff.Name = "wirelesswepmodebtnOff";
            this.wirelesswepmodebtnOff.Tag = "Off";
            this.wirelesswepmodebtnOff.UseVisualStyleBackColor = true;
            // 
            // wirelesswepmodebtnOn
            // 
            resources.ApplyResources(this.wirelesswepmodebtnOn, "wirelesswepmodebtnOn");
            this.wirelesswepmodebtnOn.Name = "wirelesswepmodebtnOn";
            this.wirelesswepmodebtnOn.Tag = "On";
            this.wirelesswepmodebtnOn.UseVisualStyleBackColor = true;
            // 
            // lblwirelesswepmode
            // 
            resources.ApplyResources(this.lblwirelesswepmode, "lblwirelesswepmode");
            this.lblwirelesswepmode.Name = "lblwirelesswepmode";
            // 
            // pnlWepKey
            // 
            this.pnlWepKey.Controls.Add(this.txtwirelessWepkey);
            this.pnlWepKey.Controls.Add(this.lblwirelesswepkey);
            resources.ApplyResources(this.pnlWepKey, "pnlWepKey");
            this.pnlWepKey.Name = "pnlWepKey";
            // 
            // txtwirelessWepkey
            // 
            resources.ApplyResources(this.txtwirelessWepkey, "txtwirelessWepkey");
            this.txtwirelessWepkey.Name = "txtwirelessWepkey";
            this.txtwirelessWepkey.TextChanged += new System.EventHandler(this.txtwirelessWepkey_TextChanged);
            // 
            // lblwirelesswepkey
            // 
            resources.ApplyResources(this.lblwirelesswepkey, "lblwirelesswepkey");
            this.lblwirelesswepkey.Name = "lblwirelesswepkey";
            // 
            // pnlOptNicWirelessEncrypt
            // 
            this.pnlOptNicWirelessEncrypt.Controls.Add(this.cmbwirelessEncrypt);
            this.pnlOptNicWirelessEncrypt.Controls.Add(this.lblwirelessencrypt);
            resources.ApplyResources(this.pnlOptNicWirelessEncrypt, "pnlOptNicWirelessEncrypt");
            this.pnlOptNicWirelessEncrypt.Name = "pnlOptNicWirelessEncrypt";
            // 
            // cmbwirelessEncrypt
            // 
            this.cmbwirelessEncrypt.DataSourceExt = null;
            this.cmbwirelessEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbwirelessEncrypt.FormattingEnabled = true;
            this.cmbwirelessEncrypt.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbwirelessEncrypt, "cmbwirelessEncrypt");
            this.cmbwirelessEncrypt.Name = "cmbwirelessEncrypt";
            this.cmbwirelessEncrypt.SelectedIndexExt = -1;
            this.cmbwirelessEncrypt.SelectedLSItem = null;
            this.cmbwirelessEncrypt.SelectedLSString = null;
            this.cmbwirelessEncrypt.SelectedIndexChanged += new System.EventHandler(this.cmbwirelessEncrypt_SelectedIndexChanged);
            // 
            // lblwirelessencrypt
            // 
            resources.ApplyResources(this.lblwirelessencrypt, "lblwirelessencrypt");
            this.lblwirelessencrypt.Name = "lblwirelessencrypt";
            // 
            // pnlWirelessPresharedKey
            // 
            this.pnlWirelessPresharedKey.Controls.Add(this.txtwirelessPresharedkey);
            this.pnlWirelessPresharedKey.Controls.Add(this.lblpresharedkey);
            resources.ApplyResources(this.pnlWirelessPresharedKey, "pnlWirelessPresharedKey");
            this.pnlWirelessPresharedKey.Name = "pnlWirelessPresharedKey";
            // 
            // txtwirelessPresharedkey
            // 
            resources.ApplyResources(this.txtwirelessPresharedkey, "txtwirelessPresharedkey");
            this.txtwirelessPresharedkey.Name = "txtwirelessPresharedkey";
            this.txtwirelessPresharedkey.UseSystemPasswordChar = true;
            this.txtwirelessPresharedkey.TextChanged += new System.EventHandler(this.txtwirelessPresharedkey_TextChanged);
            // 
            // lblpresharedkey
            // 
            resources.ApplyResources(this.lblpresharedkey, "lblpresharedkey");
            this.lblpresharedkey.Name = "lblpresharedkey";
            // 
            // pnlwifi
            // 
            this.pnlwifi.Controls.Add(this.lblwifi);
            resources.ApplyResources(this.pnlwifi, "pnlwifi");
            this.pnlwifi.Name = "pnlwifi";
            // 
            // lblwifi
            // 
            resources.ApplyResources(this.lblwifi, "lblwifi");
            this.lblwifi.Name = "lblwifi";
            // 
            // pnlWifiMode
            // 
            this.pnlWifiMode.Controls.Add(this.wifidirectmodebtnOff);
            this.pnlWifiMode.Controls.Add(this.wifidirectmodebtnOn);
            this.pnlWifiMode.Controls.Add(this.lblwifimode);
            resources.ApplyResources(this.pnlWifiMode, "pnlWifiMode");
            this.pnlWifiMode.Name = "pnlWifiMode";
            // 
            // wifidirectmodebtnOff
            // 
            resources.ApplyResources(this.wifidirectmodebtnOff, "wifidirectmodebtnOff");
            this.wifidirectmodebtnOff.Name = "wifidirectmodebtnOff";
            this.wifidirectmodebtnOff.Tag = "OFF";
            this.wifidirectmodebtnOff.UseVisualStyleBackColor = true;
            this.wifidirectmodebtnOff.CheckedChanged += new System.EventHandler(this.WifidirectmodebtnOff_CheckedChanged);
            // 
            // wifidirectmodebtnOn
            // 
            resources.ApplyResources(this.wifidirectmodebtnOn, "wifidirectmodebtnOn");
            this.wifidirectmodebtnOn.Name = "wifidirectmodebtnOn";
            this.wifidirectmodebtnOn.Tag = "ON";
            this.wifidirectmodebtnOn.UseVisualStyleBackColor = true;
            this.wifidirectmodebtnOn.CheckedChanged += new System.EventHandler(this.WifidirectmodebtnOff_CheckedChanged);
            // 
            // lblwifimode
            // 
            resources.ApplyResources(this.lblwifimode, "lblwifimode");
            this.lblwifimode.Name = "lblwifimode";
            // 
            // pnlDeviceName
            // 
            this.pnlDeviceName.Controls.Add(this.txtwifiDevicename);
            this.pnlDeviceName.Controls.Add(this.lblwifidevicename);
            resources.ApplyResources(this.pnlDeviceName, "pnlDeviceName");
            this.pnlDeviceName.Name = "pnlDeviceName";
            // 
            // txtwifiDevicename
            // 
            resources.ApplyResources(this.txtwifiDevicename, "txtwifiDevicename");
            this.txtwifiDevicename.Name = "txtwifiDevicename";
            // 
            // lblwifidevicename
            // 
            resources.ApplyResources(this.lblwifidevicename, "lblwifidevicename");
            this.lblwifidevicename.Name = "lblwifidevicename";
            // 
            // pnlWifiChannel
            // 
            this.pnlWifiChannel.Controls.Add(this.numericwifiChannel);
            this.pnlWifiChannel.Controls.Add(this.lblwifichannel);
            resources.ApplyResources(this.pnlWifiChannel, "pnlWifiChannel");
            this.pnlWifiChannel.Name = "pnlWifiChannel";
            // 
            // numericwifiChannel
            // 
            resources.ApplyResources(this.numericwifiChannel, "numericwifiChannel");
            this.numericwifiChannel.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.numericwifiChannel.Name = "numericwifiChannel";
            this.numericwifiChannel.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lblwifichannel
            // 
            resources.ApplyResources(this.lblwifichannel, "lblwifichannel");
            this.lblwifichannel.Name = "lblwifichannel";
            // 
            // pnlwifiDipv4
            // 
            this.pnlwifiDipv4.Controls.Add(this.lblwifiDipv4);
            resources.ApplyResources(this.pnlwifiDipv4, "pnlwifiDipv4");
            this.pnlwifiDipv4.Name = "pnlwifiDipv4";
            // 
            // lblwifiDipv4
            // 
            resources.ApplyResources(this.lblwifiDipv4, "lblwifiDipv4");
            this.lblwifiDipv4.Name = "lblwifiDipv4";
            // 
            // pnlWifiIpAddress
            // 
            this.pnlWifiIpAddress.Controls.Add(this.txtwifiIpaddress);
            this.pnlWifiIpAddress.Controls.Add(this.lblwifiipaddress);
            resources.ApplyResources(this.pnlWifiIpAddress, "pnlWifiIpAddress");
            this.pnlWifiIpAddress.Name = "pnlWifiIpAddress";
            // 
            // txtwifiIpaddress
            // 
            resources.ApplyResources(this.txtwifiIpaddress, "txtwifiIpaddress");
            this.txtwifiIpaddress.Name = "txtwifiIpaddress";
            // 
            // lblwifiipaddress
            // 
            resources.ApplyResources(this.lblwifiipaddress, "lblwifiipaddress");
            this.lblwifiipaddress.Name = "lblwifiipaddress";
            // 
            // pnlWifiSubnetMask
            // 
            this.pnlWifiSubnetMask.Controls.Add(this.txtwifiSubnetmask);
            this.pnlWifiSubnetMask.Controls.Add(this.lblwifisubnetmask);
            resources.ApplyResources(this.pnlWifiSubnetMask, "pnlWifiSubnetMask");
            this.pnlWifiSubnetMask.Name = "pnlWifiSubnetMask";
            // 
            // txtwifiSubnetmask
            // 
            resources.ApplyResources(this.txtwifiSubnetmask, "txtwifiSubnetmask");
            this.txtwifiSubnetmask.Name = "txtwifiSubnetmask";
            // 
            // lblwifisubnetmask
            // 
            resources.ApplyResources(this.lblwifisubnetmask, "lblwifisubnetmask");
            this.lblwifisubnetmask.Name = "lblwifisubnetmask";
            // 
            // pnlStartIpAddress
            // 
            this.pnlStartIpAddress.Controls.Add(this.txtwifiStartipaddress);
            this.pnlStartIpAddress.Controls.Add(this.lblwifistartipaddress);
            resources.ApplyResources(this.pnlStartIpAddress, "pnlStartIpAddress");
            this.pnlStartIpAddress.Name = "pnlStartIpAddress";
            // 
            // txtwifiStartipaddress
            // 
            resources.ApplyResources(this.txtwifiStartipaddress, "txtwifiStartipaddress");
            this.txtwifiStartipaddress.Name = "txtwifiStartipaddress";
            // 
            // lblwifistartipaddress
            // 
            resources.ApplyResources(this.lblwifistartipaddress, "lblwifistartipaddress");
            this.lblwifistartipaddress.Name = "lblwifistartipaddress";
            // 
            // pnlEndIpAddress
            // 
            this.pnlEndIpAddress.Controls.Add(this.txtwifiEndipaddress);
            this.pnlEndIpAddress.Controls.Add(this.lblwifiendipaddress);
            resources.ApplyResources(this.pnlEndIpAddress, "pnlEndIpAddress");
            this.pnlEndIpAddress.Name = "pnlEndIpAddress";
            // 
            // txtwifiEndipaddress
            // 
            resources.ApplyResources(this.txtwifiEndipaddress, "txtwifiEndipaddress");
            this.txtwifiEndipaddress.Name = "txtwifiEndipaddress";
            // 
            // lblwifiendipaddress
            // 
            resources.ApplyResources(this.lblwifiendipaddress, "lblwifiendipaddress");
            this.lblwifiendipaddress.Name = "lblwifiendipaddress";
            // 
            // pnlLeaseTime
            // 
            this.pnlLeaseTime.Controls.Add(this.numericwifiLeasetime);
            this.pnlLeaseTime.Controls.Add(this.lblleasetime);
            resources.ApplyResources(this.pnlLeaseTime, "pnlLeaseTime");
            this.pnlLeaseTime.Name = "pnlLeaseTime";
            // 
            // numericwifiLeasetime
            // 
            resources.ApplyResources(this.numericwifiLeasetime, "numericwifiLeasetime");
            this.numericwifiLeasetime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericwifiLeasetime.Name = "numericwifiLeasetime";
            this.numericwifiLeasetime.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lblleasetime
            // 
            resources.ApplyResources(this.lblleasetime, "lblleasetime");
            this.lblleasetime.Name = "lblleasetime";
            // 
            // pnlWifiSsid
            // 
            this.pnlWifiSsid.Controls.Add(this.lbldirectdashSSID);
            this.pnlWifiSsid.Controls.Add(this.txtwifiSsid);
            this.pnlWifiSsid.Controls.Add(this.lblwifissid);
            resources.ApplyResources(this.pnlWifiSsid, "pnlWifiSsid");
            this.pnlWifiSsid.Name = "pnlWifiSsid";
            // 
            // lbldirectdashSSID
            // 
            resources.ApplyResources(this.lbldirectdashSSID, "lbldirectdashSSID");
            this.lbldirectdashSSID.Name = "lbldirectdashSSID";
            // 
            // txtwifiSsid
            // 
            resources.ApplyResources(this.txtwifiSsid, "txtwifiSsid");
            this.txtwifiSsid.Name = "txtwifiSsid";
            // 
            // lblwifissid
            // 
            resources.ApplyResources(this.lblwifissid, "lblwifissid");
            this.lblwifissid.Name = "lblwifissid";
            // 
            // pnlWifiPresharedKey
            // 
            this.pnlWifiPresharedKey.Controls.Add(this.txtwifiPresharedkey);
            this.pnlWifiPresharedKey.Controls.Add(this.lblwifipresharedkey);
            resources.ApplyResources(this.pnlWifiPresharedKey, "pnlWifiPresharedKey");
            this.pnlWifiPresharedKey.Name = "pnlWifiPresharedKey";
            // 
            // txtwifiPresharedkey
            // 
            resources.ApplyResources(this.txtwifiPresharedkey, "txtwifiPresharedkey");
            this.txtwifiPresharedkey.Name = "txtwifiPresharedkey";
            this.txtwifiPresharedkey.UseSystemPasswordChar = true;
            this.txtwifiPresharedkey.TextChanged += new System.EventHandler(this.txtwifiPresharedkey_TextChanged);
            // 
            // lblwifipresharedkey
            // 
            resources.ApplyResources(this.lblwifipresharedkey, "lblwifipresharedkey");
            this.lblwifipresharedkey.Name = "lblwifipresharedkey";
            // 
            // OptionNICWirelessSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "OptionNICWirelessSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlwireless.ResumeLayout(false);
            this.pnlwireless.PerformLayout();
            this.pnlWirelessMode.ResumeLayout(false);
            this.pnlWirelessMode.PerformLayout();
            this.pnlOptNICAuthType.ResumeLayout(false);
            this.pnlOptNICAuthType.PerformLayout();
            this.pnlWirelessSsid.ResumeLayout(false);
            this.pnlWirelessSsid.PerformLayout();
            this.pnlWirelessChannel.ResumeLayout(false);
            this.pnlWirelessChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwirelessChannel)).EndInit();
            this.pnlPinCode.ResumeLayout(false);
            this.pnlPinCode.PerformLayout();
            this.pnlWepMode.ResumeLayout(false);
            this.pnlWepMode.PerformLayout();
            this.pnlWepKey.ResumeLayout(false);
            this.pnlWepKey.PerformLayout();
            this.pnlOptNicWirelessEncrypt.ResumeLayout(false);
            this.pnlOptNicWirelessEncrypt.PerformLayout();
            this.pnlWirelessPresharedKey.ResumeLayout(false);
            this.pnlWirelessPresharedKey.PerformLayout();
            this.pnlwifi.ResumeLayout(false);
            this.pnlwifi.PerformLayout();
            this.pnlWifiMode.ResumeLayout(false);
            this.pnlWifiMode.PerformLayout();
            this.pnlDeviceName.ResumeLayout(false);
            this.pnlDeviceName.PerformLayout();
            this.pnlWifiChannel.ResumeLayout(false);
            this.pnlWifiChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwifiChannel)).EndInit();
            this.pnlwifiDipv4.ResumeLayout(false);
            this.pnlwifiDipv4.PerformLayout();
            this.pnlWifiIpAddress.ResumeLayout(false);
            this.pnlWifiIpAddress.PerformLayout();
            this.pnlWifiSubnetMask.ResumeLayout(false);
            this.pnlWifiSubnetMask.PerformLayout();
            this.pnlStartIpAddress.ResumeLayout(false);
            this.pnlStartIpAddress.PerformLayout();
            this.pnlEndIpAddress.ResumeLayout(false);
            this.pnlEndIpAddress.PerformLayout();
            this.pnlLeaseTime.ResumeLayout(false);
            this.pnlLeaseTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericwifiLeasetime)).EndInit();
            this.pnlWifiSsid.ResumeLayout(false);
            this.pnlWifiSsid.PerformLayout();
            this.pnlWifiPresharedKey.ResumeLayout(false);
            this.pnlWifiPresharedKey.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Owns the designer components and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the per-property panels, and is returned by FlowPanel.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        /// <summary>
        /// Collapsible container returned by SectionPanel. Its PanelExpanding event is subscribed
        /// in the constructor.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlwireless;
        private System.Windows.Forms.Label lblwireless;
        private System.Windows.Forms.Panel pnlOptNICAuthType;
        /// <summary>
        /// Its list is rebuilt by CheckNetworkAuth. Its display text gates the WEP, encryption and
        /// pre-shared key fields.
        /// </summary>
        private ComboBoxExt cmbwirelessAuthtype;
        private System.Windows.Forms.Label lblwirelessnetworkauth;
        private System.Windows.Forms.Panel pnlWirelessMode;
        private System.Windows.Forms.Label lblwirelessmode;
        private System.Windows.Forms.Panel pnlWirelessSsid;
        private System.Windows.Forms.TextBox txtwirelessSsid;
        private System.Windows.Forms.Label lblwirelessssid;
        private System.Windows.Forms.Panel pnlWirelessChannel;
        private System.Windows.Forms.NumericUpDown numericwirelessChannel;
        private System.Windows.Forms.Label lblwirelesschannel;
        private System.Windows.Forms.Panel pnlPinCode;
        private System.Windows.Forms.TextBox txtwirelessPincode;
        private System.Windows.Forms.Label lblwirelesspincode;
        private System.Windows.Forms.Panel pnlWepMode;
        private System.Windows.Forms.RadioButton wirelesswepmodebtnOff;
        private System.Windows.Forms.RadioButton wirelesswepmodebtnOn;
        protected System.Windows.Forms.Label lblwirelesswepmode;
        private System.Windows.Forms.Panel pnlWepKey;
        /// <summary>
        /// Registered with the A1 and WEP length checkers. Its text picks the WEP format.
        /// </summary>
        private System.Windows.Forms.TextBox txtwirelessWepkey;
        private System.Windows.Forms.Label lblwirelesswepkey;
        private System.Windows.Forms.Panel pnlOptNicWirelessEncrypt;
        /// <summary>
        /// Its list is rebuilt by CheckEncryptionType from the selected authentication type.
        /// </summary>
        private ComboBoxExt cmbwirelessEncrypt;
        private System.Windows.Forms.Label lblwirelessencrypt;
        private System.Windows.Forms.Panel pnlWirelessPresharedKey;
        /// <summary>
        /// One of the two boxes feeding the shared pre-shared checker.
        /// </summary>
        private System.Windows.Forms.TextBox txtwirelessPresharedkey;
        private System.Windows.Forms.Label lblpresharedkey;
        private System.Windows.Forms.Panel pnlWifiMode;
        /// <summary>
        /// While checked, it disables the Wi-Fi direct fields after the on/off choice.
        /// </summary>
        private System.Windows.Forms.RadioButton wifidirectmodebtnOff;
        private System.Windows.Forms.RadioButton wifidirectmodebtnOn;
        protected System.Windows.Forms.Label lblwifimode;
        private System.Windows.Forms.Panel pnlDeviceName;
        private System.Windows.Forms.TextBox txtwifiDevicename;
        private System.Windows.Forms.Label lblwifidevicename;
        private System.Windows.Forms.Panel pnlWifiChannel;
        private System.Windows.Forms.NumericUpDown numericwifiChannel;
        private System.Windows.Forms.Label lblwifichannel;
        private System.Windows.Forms.Panel pnlWifiIpAddress;
        private System.Windows.Forms.TextBox txtwifiIpaddress;
        private System.Windows.Forms.Label lblwifiipaddress;
        private System.Windows.Forms.Panel pnlWifiSubnetMask;
        private System.Windows.Forms.TextBox txtwifiSubnetmask;
        private System.Windows.Forms.Label lblwifisubnetmask;
        private System.Windows.Forms.Panel pnlStartIpAddress;
        private System.Windows.Forms.TextBox txtwifiStartipaddress;
        private System.Windows.Forms.Label lblwifistartipaddress;
        private System.Windows.Forms.Panel pnlEndIpAddress;
        private System.Windows.Forms.TextBox txtwifiEndipaddress;
        private System.Windows.Forms.Label lblwifiendipaddress;
        private System.Windows.Forms.Panel pnlLeaseTime;
        private System.Windows.Forms.NumericUpDown numericwifiLeasetime;
        private System.Windows.Forms.Label lblleasetime;
        private System.Windows.Forms.Panel pnlWifiSsid;
        private System.Windows.Forms.TextBox txtwifiSsid;
        private System.Windows.Forms.Label lblwifissid;
        private System.Windows.Forms.Panel pnlWifiPresharedKey;
        /// <summary>
        /// The second box feeding the shared pre-shared checker. It is checked for length only
        /// while its panel is enabled.
        /// </summary>
        private System.Windows.Forms.TextBox txtwifiPresharedkey;
        private System.Windows.Forms.Label lblwifipresharedkey;
        /// <summary>
        /// Its display text is compared with the localized "Wi-Fi direct" to switch between the two
        /// groups of fields.
        /// </summary>
        private ComboBoxExt cmbwirelessMode;
        private System.Windows.Forms.Label lbldirectdashSSID;
        private System.Windows.Forms.Panel pnlwifi;
        private System.Windows.Forms.Label lblwifi;
        private System.Windows.Forms.Panel pnlwifiDipv4;
        /// <summary>
        /// Heading label enabled together with lblwifi in UpdateControlStates.
        /// </summary>
        private System.Windows.Forms.Label lblwifiDipv4;
    }
}
