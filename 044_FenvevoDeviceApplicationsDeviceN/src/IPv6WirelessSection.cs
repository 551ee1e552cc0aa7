/*
 * Edits a device's wireless IPv6 settings as a property section: it validates the address and name
 * fields, renders property values into controls, and reads them back. Each panel carries a numeric
 * property ID in its Tag. RenderPropertyValue and GetPropertyValue route four IDs to custom code
 * and leave the rest to the base section. StartLoading sets isLoading and FinishLoading clears it,
 * so the change handlers do not re-run UpdateControlStates while values are being loaded.
 * UpdateControlStates enables or disables the DNS properties from the DHCPv6 radios and two
 * combos. A cascade of four certificate checkboxes is stored as a '+'-joined string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using TextBoxValueCheckers = Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// Wireless IPv6 property section; its content depends on IsWifiCardInstalled at
    /// entity-initialisation time.
    /// </summary>
    public class IPv6WirelessSection : PropSectionControl
	{
        /// <summary>
        /// True from StartLoading until the end of FinishLoading; while set, the radio and combo
        /// change handlers skip UpdateControlStates.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Validates the IPv6 address and the primary and secondary DNS server text boxes
        /// registered in the constructor, using Address.IPv6BitMask.
        /// </summary>
        private readonly AddressChecker ipv6Checker = new AddressChecker(Address.IPv6BitMask, true);
        /// <summary>
        /// Restricts the domain name text box to the CharPatterns.DomainCharLine character set.
        /// </summary>
        private readonly TextBoxValueCharSetChecker a1Checker = new TextBoxValueCharSetChecker(CharPatterns.DomainCharLine);

        /// <summary>
        /// Stored as the LazyValue of property 10530 when UpdateUIDependentOnTCPIP locks IPv6 off
        /// before data is loaded.
        /// </summary>
        private const string Off = "OFF";

        /// <summary>
        /// These four names must equal the Tag strings the designer puts on the certificate
        /// checkboxes; server, chain and revocation are also looked up in the certificate
        /// property's Values list to decide whether the next level may be enabled.
        /// </summary>
        private const string validity ="Validity period";
        private const string server ="Server identity";
        private const string chain = "Chain";
        private const string revocation = "Revocation";
        /// <summary>
        /// Result of GetCertificateVerificationValue when the expiration box is unchecked.
        /// </summary>
        private const string none = "None";
        private const string SHA1 = "SHA1";
        private const string SHA2 = "SHA2(256/384)";

        /// <summary>
        /// Default identifier; the SectionId setter can replace it.
        /// </summary>
        private string sectionId = "IPv6WirelessSection";

        /// <summary>
        /// Builds the populated section entity; used only when a Wi-Fi card is reported installed.
        /// </summary>
        private readonly IPv6WirelessSectionEntBuilder sectionEntityBuilder = new IPv6WirelessSectionEntBuilder();

        public IPv6WirelessSection()
        {
            InitializeComponent();

            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            ipv6Checker.RegisterTextBox(textBoxIPAddressWireless);
            ipv6Checker.RegisterTextBox(textBoxDnsServerPrimaryWireless);
            ipv6Checker.RegisterTextBox(textBoxDnsServerSecondaryWireless);
            a1Checker.RegisterTextBox(textBoxDomainNameWireless);

            // The hash checker fails unless SHA1 or SHA2 is checked, and reports the localized
            // message through lblHash and panelHash.
            var hashChkBx = new TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker(new List<CheckBox> { cbServSha1, cbServSha2 }, lblHash, LocalizeManager.GetLocalized("messageSelectOneOrMoreHash"), panelHash);

            // Three checkers are registered: the hash pair, the domain name and the three IPv6
            // address boxes.
            AddValueChecker(hashChkBx);
            AddValueChecker(a1Checker);
            AddValueChecker(ipv6Checker);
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

        /// <summary>
        /// Tags every panel with the property ID it edits before the entity is built;
        /// GetPropertyValue finds a property's panel by that ID through FindPanel.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            pnlIPv6Wireless.Tag = 10530;
            panelRAWireless.Tag = 10531;
            panelDHCPv6Wireless.Tag = 10532;
            panelDomainNameWireless.Tag = 10533;
            panelIPAddressWireless.Tag = 10541;
            pnlPrefixLengthWireless.Tag = 10542;
            pnlDnsServerAddressSettingWireless.Tag = 60073;
            panelDnsServerPrimaryWireless.Tag = 60074;
            panelDnsServerSecondaryWireless.Tag = 60075;
            pnlDnsSearchSuffixWireless.Tag = 60076;
            pnlSearchSuffixPrimaryWireless.Tag = 60077;
            pnlSearchSuffixSecondaryWireless.Tag = 60078;
            panelDNsOverTLS.Tag = 60230;
            pnlCertVerification.Tag = 60244;
            panelRevocation.Tag = 60245;
            panelHash.Tag = 60246;

            // Without a Wi-Fi card an empty entity is returned; UpdateControlStates guards against
            // property 10533 being absent.
            if (IsWifiCardInstalled())
            {
                return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            }
            else
            {
                return new SectionEntity();
            }
        }

        /// <summary>
        /// Saves every property's IsPropertyRendered flag and clears them all while the base and
        /// ID-specific rendering run. It then restores the saved flags by index and marks this
        /// property rendered. The index restore assumes section.Properties keeps its order and
        /// count during rendering.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            SectionEntity section = GetSectionEntity();

            // Null unless the property is a list property; only the 60244 branch uses it.
            var lstProp = property as ListPropertyEntity;

            List<bool> renderingStates = new List<bool>();

            foreach (var sectionProperty in section.Properties)
            {
                renderingStates.Add(sectionProperty.IsPropertyRendered);
                sectionProperty.IsPropertyRendered = false;
            }

            base.RenderPropertyValue(property);

            // Kept false while the ID-specific renderers below run, then set true at the end.
            property.IsPropertyRendered = false;

            // 10500 has no panel in this section; its value only drives the IPv6 on/off lock.
            if (property.PropertyID == 10500)
                RenderTCPIPProtocolModePropertyValue(property);
            if (property.PropertyID == 60244)
                RenderCertificateAutoVerifcation(lstProp);
            // Hash rendering goes through the shared RenderHashValue with this section's hash
            // panel and its two checkboxes.
            if (property.PropertyID == 60246)
                RenderHashValue(property as ListPropertyEntity, panelHash, cbServSha1, cbServSha2, false, false);
            if (property.PropertyID == 60245)
                RenderRevocationMode(property);

            // Puts back each flag saved before rendering, position by position.
            for (int i = 0; i < renderingStates.Count; i++)
            {
                section.Properties[i].IsPropertyRendered = renderingStates[i];
            }
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// A null value leaves the UI unchanged. The comparison is ordinal and case-sensitive, so
        /// "Off" locks IPv6 off while "On", "OFF" or anything else passes true and re-enables the
        /// On radio.
        /// </summary>
        private void RenderTCPIPProtocolModePropertyValue(PropertyEntity property)
        {
            if (property.Value == null) return;

            bool isValueOff = string.CompareOrdinal(property.Value.ToString(), "Off") == 0;

            // For render of dependent fields
            UpdateUIDependentOnTCPIP(!isValueOff);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        public override void StartLoading()
        {
            isLoading = true;
            base.StartLoading();
        }

        /// <summary>
        /// A property whose panel is missing or disabled reads as null. Otherwise the certificate
        /// property becomes a '+'-joined string, the hash property becomes a Hash object, and every
        /// other ID goes to the base.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            var parentPanel = FindPanel(property.PropertyID) as Panel;

            if (parentPanel == null || !parentPanel.Enabled)
            {
                return null;
            }

            if (property.PropertyID.Equals(60244))
            {
                return GetCertificateVerificationValue(property as ListPropertyEntity);
            }
            else if (property.PropertyID.Equals(60246))
            {
                return getHashValue(cbServSha1, cbServSha2);
            }

            return base.GetPropertyValue(property);
        }

        /// <summary>
        /// An index past the end of the list, or a null entry, clears the control; for example,
        /// addresses ["x"] with index 1 gives "".
        /// </summary>
        private static void applyAddress(Control address, IList<string> addresses, int index)
        {
            if (index >= addresses.Count)
            {
                address.Text = "";
            }
            else
            {
                address.Text = addresses[index] ?? "";
            }
        }

        /// <summary>
        /// An index past the end sets 0 (prefixes {64}, index 1 gives 0); the control is enabled in
        /// both cases.
        /// </summary>
        private static void applyPrefix(NumericUpDown control, int[] prefixes, int index)
        {
            control.Value = index >= prefixes.Length ? 0 : prefixes[index];
            control.Enabled = true;
        }

        /// <summary>
        /// The base finishes first, then control states are recalculated on the UI thread,
        /// marshalled with Invoke when called from another thread. isLoading is cleared only
        /// afterwards, so combo changes made inside UpdateControlStates do not re-enter it through
        /// the handlers. Last, every property's IsChanged is reset so loaded values do not count as
        /// edits.
        /// </summary>
        public override void FinishLoading()
        {
            base.FinishLoading();

            if (!InvokeRequired)
            {
                UpdateControlStates(true);
            }
            else
            {
                Invoke(new UpdateControlStatesDelegate(UpdateControlStates), true);
            }

            isLoading = false;

            foreach (var property in GetSectionEntity().Properties)
            {
                property.IsChanged = false;
            }
        }

        /// <summary>
        /// Signature used to marshal UpdateControlStates onto the UI thread with Invoke.
        /// </summary>
        private delegate void UpdateControlStatesDelegate(bool doNotSetIsChanged);

        /// <summary>
        /// Recalculates which DNS properties are enabled. Each new state is the rule's condition
        /// ANDed with the property's current enabled state, so this method alone never turns a
        /// disabled property back on. With doNotSetIsChanged true, rendered flags are saved and
        /// cleared around the work and IsChanged is reset afterwards; with false, the changes stay
        /// marked as edits.
        /// </summary>
        private void
            UpdateControlStates(bool doNotSetIsChanged)
		{
            // Returns when property 10533 is not in the entity, as with the empty entity built
            // when no Wi-Fi card is present.
            if (GetPropertyById(10533) == null)
                return;
            List<bool> renderingStates = new List<bool>();

            SectionEntity section = null;

            if (doNotSetIsChanged)
            {
                section = GetSectionEntity();

                foreach (var sectionProperty in section.Properties)
                {
                    renderingStates.Add(sectionProperty.IsPropertyRendered);
                    sectionProperty.IsPropertyRendered = false;
                }
            }

            //for DNS/////////////////////////////////////
            PropertyEntity ipv6domainWireless = GetPropertyById(10533);
            PropertyEntity ipv6DnsTypeWireless = GetPropertyById(60073);
            PropertyEntity ipv6DnsPrimaryWireless = GetPropertyById(60074);
            PropertyEntity ipv6DnsSecondaryWireless = GetPropertyById(60075);
            // Domain name (10533) stays enabled only while DHCPv6 On is unchecked; the DNS setting
            // type (60073) stays enabled only while DHCPv6 Off is unchecked.
            SetPropertyEnabled(ipv6domainWireless.PropertyID, !radioButtonDHCPv6WirelessOn.Checked && IsPropertyEnabled(ipv6domainWireless));
            SetPropertyEnabled(ipv6DnsTypeWireless.PropertyID, !radioButtonDHCPv6WirelessOff.Checked && IsPropertyEnabled(ipv6DnsTypeWireless));

            // When the combo is disabled but its property is still enabled and it has at least two
            // items, index 1 is forced. The primary and secondary servers (60074, 60075) then keep
            // their state, because they stay enabled only at index 1.
            if (!cmbDnsServerAddressSettingWireless.Enabled)
            {
                if (IsPropertyEnabled(ipv6DnsTypeWireless) && cmbDnsServerAddressSettingWireless.ItemsCountExt > 1)
                {
                    cmbDnsServerAddressSettingWireless.SelectedIndexExt = 1;
                }
            }

            SetPropertyEnabled(ipv6DnsPrimaryWireless.PropertyID, cmbDnsServerAddressSettingWireless.SelectedIndexExt == 1 && IsPropertyEnabled(ipv6DnsPrimaryWireless));
            SetPropertyEnabled(ipv6DnsSecondaryWireless.PropertyID, cmbDnsServerAddressSettingWireless.SelectedIndexExt == 1 && IsPropertyEnabled(ipv6DnsSecondaryWireless));


            // Same pattern for the search suffix: 60076 follows the DHCPv6 Off radio, and 60077
            // and 60078 stay enabled only when cmbDnsSearchSuffixWireless is at index 1.
            PropertyEntity ipv6domainWifi = GetPropertyById(60076);
            PropertyEntity ipv6DnsTypeWifi = GetPropertyById(60077);
            PropertyEntity ipv6DnsPrimaryWifi = GetPropertyById(60078);
            SetPropertyEnabled(ipv6domainWireless.PropertyID, !radioButtonDHCPv6WirelessOn.Checked && IsPropertyEnabled(ipv6domainWireless));
            SetPropertyEnabled(ipv6domainWifi.PropertyID, !radioButtonDHCPv6WirelessOff.Checked && IsPropertyEnabled(ipv6domainWifi));

            if (!cmbDnsSearchSuffixWireless.Enabled)
            {
                if (IsPropertyEnabled(ipv6domainWifi) && cmbDnsSearchSuffixWireless.ItemsCountExt > 1)
                {
                    cmbDnsSearchSuffixWireless.SelectedIndexExt = 1;
                }
            }

            SetPropertyEnabled(ipv6DnsTypeWifi.PropertyID, cmbDnsSearchSuffixWireless.SelectedIndexExt == 1 && IsPropertyEnabled(ipv6DnsTypeWifi));
            SetPropertyEnabled(ipv6DnsPrimaryWifi.PropertyID, cmbDnsSearchSuffixWireless.SelectedIndexExt == 1 && IsPropertyEnabled(ipv6DnsPrimaryWifi));

            // Restores flags by index and resets IsChanged only when called from FinishLoading.
            if (doNotSetIsChanged)
            {
                for (int i = 0 ; i < renderingStates.Count ; i++ )
                {
                    section.Properties[i].IsPropertyRendered = renderingStates[i];
                    section.Properties[i].IsChanged = false;
                }
            }

            // Leaves focus on whichever IPv6 radio is checked, or on its panel when neither is.
            if (radioIPv6WirelessOn.Checked)
                radioIPv6WirelessOn.Focus();
            else if (radioIPv6WirelessOff.Checked)
                radioIPv6WirelessOff.Focus();
            else
                pnlIPv6Wireless.Focus();
        }

        /// <summary>
        /// Wired to both DHCPv6 radios; user changes re-run the enable rules, but changes during
        /// loading do not.
        /// </summary>
        private void radioButtonDHCPv6On_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates(false);
            }
        }

        /// <summary>
        /// Wired to the DNS server address setting combo; the chosen index decides whether 60074
        /// and 60075 stay enabled.
        /// </summary>
        private void cmbDnsServerAddressSettingWireless_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates(false);
            }
        }

        /// <summary>
        /// Wired to the search suffix combo; the chosen index decides whether 60077 and 60078 stay
        /// enabled.
        /// </summary>
        private void cmbDnsSearchSuffixWireless_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates(false);
            }
        }

        /// <summary>
        /// Wired to both RA radios; it re-runs the same recalculation although the RA state is not
        /// among its inputs.
        /// </summary>
        private void radioButtonRAOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates(false);
            }
        }

        /// <summary>
        /// Trims surrounding whitespace from the IPv6 address box when focus leaves it; a sender
        /// that is not a TextBox is ignored.
        /// </summary>
        private void textBoxIpAddress_Leave(object sender, System.EventArgs e)
        {
            if (!(sender is TextBox))
            {
                return;
            }

            (sender as TextBox).Text = (sender as TextBox).Text.Trim();
        }
		
        ///<summary>
        /// Updates UI dependent on the TCP/IP status.
        /// </summary>
        /// <param name="tcpipStatus"> if null then the status isn't known yet
        ///                                    if false IPv6 is turned off and locked</param>
        public void UpdateUIDependentOnTCPIP(bool? tcpipStatus)
        {
            // Only an explicit false disables; null (status unknown) behaves like true and
            // re-enables the On radio.
            bool disable = tcpipStatus == false;

            // Property 10530 is re-enabled when it is available and holds a value or a pending
            // lazy value.
            PropertyEntity vProp = GetPropertyById(10530);
            if (vProp.Available)
            {
                if (vProp.Value != null || vProp.LazyValue != null)
                {
                    SetPropertyEnabled(vProp.PropertyID, true);
                }
            }

            if (disable)
            {
                // Forces Off and locks the On radio. Before data has loaded, "OFF" is also queued
                // as the lazy value so the stored setting matches the UI.
                radioIPv6WirelessOff.Checked = true;
                radioIPv6WirelessOn.Enabled = false;

                if (!IsDataLoaded)
                {
                    GetPropertyById(vProp.PropertyID).LazyValue = Off;
                }
            }
            else
            {
                // Re-enables the On radio but does not undo an earlier forced Off selection.
                radioIPv6WirelessOn.Enabled = true;
            }

        }

        #region Certificate Auto Verification
        /// <summary>
        /// First level of the cascade Expiration, Hostname, Chain, Revocation. Hostname is enabled
        /// only if Expiration is checked and the property's Values list contains the server name.
        /// Otherwise the three later boxes are disabled and unchecked, and unchecking them fires
        /// their own handlers. Each handler then marks 60244 changed and notifies the owning
        /// dialog.
        /// </summary>
        private void checkBox_Expiration_CheckedChanged(object sender, System.EventArgs e)
		{
            PropertyEntity certVariEnt = GetPropertyById(60244);
            ListPropertyEntity lstProp = certVariEnt as ListPropertyEntity;
            if (checkBox_Expiration.Checked && lstProp.Values.Contains(server))
            {
                
                checkBox_Hostname.Enabled = true;
            }
            else
            {
                UpdateCertificateValidationControl();
                checkBox_Hostname.Checked = false;
                checkBox_Chain.Checked = false;
                checkBox_Revocation.Checked = false;
            }
            if (certVariEnt != null)
            certVariEnt.IsChanged = true;
            // The notification is sent only when Owner is a SectionsDialog.
            var dlg = base.Owner as SectionsDialog;
            if (dlg != null)
            {
                dlg.NotifyAboutPropertyChanged(certVariEnt);
            }
            
        }

        /// <summary>
        /// Chain is enabled only if Hostname is checked and Values lists the chain name; otherwise
        /// Chain and Revocation are disabled and unchecked.
        /// </summary>
        private void checkBox_Hostname_CheckedChanged(object sender, System.EventArgs e)
        {
            PropertyEntity certVariEnt = GetPropertyById(60244);
            ListPropertyEntity lstProp = certVariEnt as ListPropertyEntity ;
            if (checkBox_Hostname.Checked && lstProp.Values.Contains(chain))
            {
                checkBox_Chain.Enabled = true;
             
            }
            else
            {
                checkBox_Chain.Enabled = false;
                checkBox_Chain.Checked = false;
                checkBox_Revocation.Enabled = false;
                checkBox_Revocation.Checked = false;
            }
            if (certVariEnt != null)
                certVariEnt.IsChanged = true;
            var dlg = base.Owner as SectionsDialog;
            if (dlg != null)
            {
                dlg.NotifyAboutPropertyChanged(certVariEnt);
            }
        }

        /// <summary>
        /// Revocation is enabled only if Chain is checked and Values lists the revocation name;
        /// otherwise it is disabled and unchecked.
        /// </summary>
        private void checkBox_Chain_CheckedChanged(object sender, System.EventArgs e)
        {

            PropertyEntity certVariEnt = GetPropertyById(60244);
            ListPropertyEntity lstProp = certVariEnt as ListPropertyEntity;
            if (checkBox_Chain.Checked && lstProp.Values.Contains(revocation))
            {
                checkBox_Revocation.Enabled = true;
            }
            else
            {
                checkBox_Revocation.Enabled = false;
                checkBox_Revocation.Checked = false;
            }

            if (certVariEnt != null)
                certVariEnt.IsChanged = true;
            var dlg = base.Owner as SectionsDialog;
            if (dlg != null)
            {
                dlg.NotifyAboutPropertyChanged(certVariEnt);
            }
        }

		/// <summary>
		/// Last level with nothing below it; it only marks the property changed and notifies the
		/// dialog.
		/// </summary>
		private void checkBox_Revocation_CheckedChanged(object sender, System.EventArgs e)
		{
            PropertyEntity certVariEnt = GetPropertyById(60244);

            if (certVariEnt != null)
                certVariEnt.IsChanged = true;
            var dlg = base.Owner as SectionsDialog;
            if (dlg != null)
            {
                dlg.NotifyAboutPropertyChanged(certVariEnt);
            }
        }

        /// <summary>
        /// Disables the three dependent boxes; Expiration is not touched.
        /// </summary>
        private void UpdateCertificateValidationControl()
        {
            checkBox_Hostname.Enabled = false;
            checkBox_Chain.Enabled = false;
            checkBox_Revocation.Enabled = false;
        }

        /// <summary>
        /// Enables each level whose predecessor is checked and never disables any; used for
        /// four-level lists.
        /// </summary>
        private void UpdateCertificateValidationRestriction()
        {
            if (checkBox_Expiration.Checked)
            {
                checkBox_Hostname.Enabled = true;
            }

            if (checkBox_Hostname.Checked)
            {
                checkBox_Chain.Enabled = true;
            }

            if (checkBox_Chain.Checked)
            {
                checkBox_Revocation.Enabled = true;
            }
        }

        /// <summary>
        /// Same as above but stops at Chain, for lists without a revocation entry.
        /// </summary>
        private void UpdateCertificateValidationRestrictionWithoutRevocation()
        {
            if (checkBox_Expiration.Checked)
            {
                checkBox_Hostname.Enabled = true;
            }

            if (checkBox_Hostname.Checked)
            {
                checkBox_Chain.Enabled = true;
            }
        }

        /// <summary>
        /// Joins the Values entries of the checked prefix of the cascade with '+'. For example,
        /// Values ["a","b","c","d"] with Expiration and Hostname checked gives "a+b". If Expiration
        /// is unchecked the result is "None" whatever else is checked. Values needs as many entries
        /// as there are checked levels.
        /// </summary>
        private string GetCertificateVerificationValue(ListPropertyEntity prop)
        {
            string val = none;
            List<string> certVriication = prop.Values;
            if (checkBox_Expiration.Checked)
             {
                val = certVriication[0];
                if (checkBox_Hostname.Checked)
                {
                    val = val + "+" + certVriication[1];
                    if (checkBox_Chain.Checked)
                    {
                        val = val + "+" + certVriication[2];
                        if (checkBox_Revocation.Checked)
                        {
                            val = val + "+" + certVriication[3];
                             
                        }   
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Enables the property, clears all four boxes, disables the dependent ones, then checks
        /// each box whose Values entry appears in the stored value.
        /// </summary>
        private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
        {
            SetPropertyEnabled(prop);
            clearCertificateVerificationVal();
            // Mode 2 applies when the certificate property lists exactly three values: revocation
            // is not mapped and the three-level restriction is used. Any other count selects mode
            // 1.
            int removeRevocation = (GetPropertyById(60244) as ListPropertyEntity).Values.Count.Equals(3) ? 2 : 1;
            List<string> certVriication = prop.Values;

            //initial update
            UpdateCertificateValidationControl();
           
            if (prop.Value != null)
            {
                // A value "a+b" splits into ["a","b"]; a box is checked when its Values entry
                // matches one part exactly.
                string[] valueProp = prop.Value.ToString().Split('+');

                foreach (var pv in pnlCertVerification.Controls)
                {
                    if (pv is CheckBox)
                    {
                        switch (removeRevocation)
                        {
                            case 1:
                                switch ((pv as CheckBox).Tag.ToString())
                                {
                                    case validity:
                                        CheckBox chkBoxExp = pv as CheckBox;
                                        chkBoxExp.Checked = valueProp.Contains(certVriication[0]) ? true : false;
                                        break;
                                    case server:
                                        CheckBox chkBoxSer = pv as CheckBox;
                                        chkBoxSer.Checked = valueProp.Contains(certVriication[1]) ? true : false;
                                        break;
                                    case chain:
                                        CheckBox chkBoxchai = pv as CheckBox;
                                        chkBoxchai.Checked = valueProp.Contains(certVriication[2]) ? true : false;
                                        break;
                                    case revocation:
                                        CheckBox chkBoxrev = pv as CheckBox;
                                        chkBoxrev.Checked = valueProp.Contains(certVriication[3]) ? true : false;
                                        break;
                                }
                                // The restriction pass runs after each checkbox, so the enablement
                                // left by the final iteration reflects all the boxes.
                                UpdateCertificateValidationRestriction();
                                break;
                            case 2:
                                switch ((pv as CheckBox).Tag.ToString())
                                {
                                    case validity:
                                        CheckBox chkBoxExp = pv as CheckBox;
                                        chkBoxExp.Checked = valueProp.Contains(certVriication[0]) ? true : false;
                                        break;
                                    case server:
                                        CheckBox chkBoxSer = pv as CheckBox;
                                        chkBoxSer.Checked = valueProp.Contains(certVriication[1]) ? true : false;
                                        break;
                                    case chain:
                                        CheckBox chkBoxchai = pv as CheckBox;
                                        chkBoxchai.Checked = valueProp.Contains(certVriication[2]) ? true : false;
                                        break;
                                }
                                UpdateCertificateValidationRestrictionWithoutRevocation();
                                break;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Clearing fires each box's CheckedChanged handler for any box that was checked.
        /// </summary>
        private void clearCertificateVerificationVal()
        {
            checkBox_Expiration.Checked = false;
            checkBox_Hostname.Checked = false;
            checkBox_Chain.Checked = false;
            checkBox_Revocation.Checked = false;
        }

        #endregion
       
       

        /// <summary>
        /// Maps a stored string to a checkbox state. Null becomes Indeterminate in multi-set style
        /// and Unchecked otherwise; exactly "On" becomes Checked and any other text becomes
        /// Unchecked.
        /// </summary>
        private CheckState getChkBxState(string ch)
        {
            if (ch == null)
                return MultiSetStyle ? CheckState.Indeterminate : CheckState.Unchecked;
            else
                switch (ch)
                {
                    case "On":
                        return CheckState.Checked;
                    default:
                        return CheckState.Unchecked;
                }
        }

        /// <summary>
        /// Reverse mapping: Checked gives "On". Unchecked gives "Off" only in multi-set style, and
        /// null otherwise. Indeterminate always gives null.
        /// </summary>
        private string getChkBxState(CheckState ch)
        {
            switch (ch)
            {
                case CheckState.Checked:
                    return "On";
                default:
                    if (MultiSetStyle && ch == CheckState.Unchecked)
                        return "Off";
                    else
                        return null;
            }
        }

        /// <summary>
        /// Returns null when both boxes map to null or empty, for example both unchecked outside
        /// multi-set style. Otherwise only enabled boxes write their field, so with SHA1 checked
        /// and SHA2 unchecked in single-set style the Hash carries Sha1 "On" and Sha2 stays unset.
        /// </summary>
        private Hash getHashValue(CheckBox sha1, CheckBox sha2)
        {
            var sha1State = getChkBxState(sha1.CheckState);
            var sha2State = getChkBxState(sha2.CheckState);

            Hash curHash = null;
            if (!string.IsNullOrEmpty(sha1State) || !string.IsNullOrEmpty(sha2State))
            {
                curHash = new Hash();
                if (sha1.Enabled)
                    curHash.Sha1 = sha1State;
                if (sha2.Enabled)
                    curHash.Sha2 = sha2State;
            }

            return curHash;
        }

        /// <summary>
        /// Outside multi-set style, property 60239 is enabled when property 5011's value is exactly
        /// "Yes" or property 5085 has a non-empty value; a missing property counts as false. The
        /// base then renders the given property.
        /// </summary>
        private void RenderRevocationMode(PropertyEntity property)
        {
            var ocspUrl = base.GetSectionEntity().GetProperty(5011);
            var Scep_Url = base.GetSectionEntity().GetProperty(5085);
           
            bool isOcspUrlEnabled = ocspUrl != null ? ocspUrl.Value != null && ocspUrl.Value.ToString().Equals("Yes") : false;
            bool isSepcUrl = Scep_Url != null ? (Scep_Url.Value != null && !Scep_Url.Value.ToString().Equals("")) : false;

            if (!MultiSetStyle)
            {
                if (isOcspUrlEnabled || isSepcUrl)
                { 
                    SetPropertyEnabled(60239, true);
                }
                else
                {  
                    SetPropertyEnabled(60239, false);
                }
            }

            base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Disposes the designer container, which owns the components created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by Visual Designer
		
        /// <summary>
        /// Designer layout: the flowPanel add order sets the on-screen order of the panels, the
        /// checkbox Tag strings must match the cascade constants, each combo receives two items
        /// from resources, and the prefix length box allows up to 128.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv6WirelessSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlIPv6Wireless = new Panel();
            this.radioIPv6WirelessOff = new RadioButton();
            this.radioIPv6WirelessOn = new RadioButton();
            this.lblIPv6Wireless = new Label();
            this.panelRAWireless = new Panel();
            this.radioButtonRAWirelessOff = new RadioButton();
            this.radioButtonRAWirelessOn = new RadioButton();
            this.labelRAWireless = new Label();
            this.panelDHCPv6Wireless = new Panel();
            this.radioButtonDHCPv6WirelessOff = new RadioButton();
            this.radioButtonDHCPv6WirelessOn = new RadioButton();
            this.labelDHCPv6Wireless = new Label();
            this.panelDomainNameWireless = new Panel();
            this.textBoxDomainNameWireless = new TextBox();
            this.labelDomainNameWireless = new Label();
            this.panelIPAddressWireless = new Panel();
            this.textBoxIPAddressWireless = new TextBox();
            this.labelIPAddressWireless = new Label();
            this.pnlPrefixLengthWireless = new Panel();
            this.numPrefixLengthWireless = new NumericUpDown();
            this.lblPrefixLengthWireless = new Label();
            this.pnlDnsServerAddressSettingWireless = new Panel();
            this.cmbDnsServerAddressSettingWireless = new ComboBoxExt();
            this.lblDnsServerAddressSetting = new Label();
            this.panelDnsServerPrimaryWireless = new Panel();
            this.textBoxDnsServerPrimaryWireless = new TextBox();
            this.labelDnsServerPrimary = new Label();
            this.panelDnsServerSecondaryWireless = new Panel();
            this.textBoxDnsServerSecondaryWireless = new TextBox();
            this.labelDnsServerSecondary = new Label();
            this.panelDNsOverTLS = new Panel();
            this.comboBoxExt1 = new ComboBoxExt();
            this.label1 = new Label();
            this.pnlDnsSearchSuffixWireless = new Panel();
            this.cmbDnsSearchSuffixWireless = new ComboBoxExt();
            this.lblDnsSearchSuffix = new Label();
            this.pnlSearchSuffixPrimaryWireless = new Panel();
            this.textBoxDnsSearchSuffixPrimaryWireless = new TextBox();
            this.lblSearchSuffixPrimary = new Label();
            this.pnlSearchSuffixSecondaryWireless = new Panel();
            this.textBoxDnsSearchSuffixSecondaryWireless = new TextBox();
            this.lblSearchSuffixSecondary = new Label();
            this.pnlCertVerification = new Panel();
            this.checkBox_Revocation = new CheckBox();
            this.checkBox_Chain = new CheckBox();
            this.checkBox_Hostname = new CheckBox();
            this.checkBox_Expiration = new CheckBox();
            this.lblCertVerification = new Label();
            this.panelRevocation = new Panel();
            this.comboBoxRevocationCheckType = new ComboBoxExt();
            this.lblRevocationtype = new Label();
            this.panelHash = new Panel();
            this.cbServSha2 = new CheckBox();
            this.cbServSha1 = new CheckBox();
            this.lblHash = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlIPv6Wireless.SuspendLayout();
            this.panelRAWireless.SuspendLayout();
            this.panelDHCPv6Wireless.SuspendLayout();
            this.panelDomainNameWireless.SuspendLayout();
            this.panelIPAddressWireless.SuspendLayout();
            this.pnlPrefixLengthWireless.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrefixLengthWireless)).BeginInit();
            this.pnlDnsServerAddressSettingWireless.SuspendLayout();
            this.panelDnsServerPrimaryWireless.SuspendLayout();
            this.panelDnsServerSecondaryWireless.SuspendLayout();
            this.panelDNsOverTLS.SuspendLayout();
            this.pnlDnsSearchSuffixWireless.SuspendLayout();
            this.pnlSearchSuffixPrimaryWireless.SuspendLayout();
            this.pnlSearchSuffixSecondaryWireless.SuspendLayout();
            this.pnlCertVerification.SuspendLayout();
            this.panelRevocation.SuspendLayout();
            this.panelHash.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlIPv6Wireless);
            this.flowPanel.Controls.Add(this.panelRAWireless);
            this.flowPanel.Controls.Add(this.panelDHCPv6Wireless);
            this.flowPanel.Controls.Add(this.panelDomainNameWireless);
            this.flowPanel.Controls.Add(this.panelIPAddressWireless);
            this.flowPanel.Controls.Add(this.pnlPrefixLengthWireless);
            this.flowPanel.Controls.Add(this.pnlDnsServerAddressSettingWireless);
            this.flowPanel.Controls.Add(this.panelDnsServerPrimaryWireless);
            this.flowPanel.Controls.Add(this.panelDnsServerSecondaryWireless);
            this.flowPanel.Controls.Add(this.panelDNsOverTLS);
            this.flowPanel.Controls.Add(this.pnlCertVerification);
            this.flowPanel.Controls.Add(this.panelRevocation);
            this.flowPanel.Controls.Add(this.panelHash);
            this.flowPanel.Controls.Add(this.pnlDnsSearchSuffixWireless);
            this.flowPanel.Controls.Add(this.pnlSearchSuffixPrimaryWireless);
            this.flowPanel.Controls.Add(this.pnlSearchSuffixSecondaryWireless);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlIPv6Wireless
            // 
            this.pnlIPv6Wireless.Controls.Add(this.radioIPv6WirelessOff);
            this.pnlIPv6Wireless.Controls.Add(this.radioIPv6WirelessOn);
            this.pnlIPv6Wireless.Controls.Add(this.lblIPv6Wireless);
            resources.ApplyResources(this.pnlIPv6Wireless, "pnlIPv6Wireless");
            this.pnlIPv6Wireless.Name = "pnlIPv6Wireless";
            this.pnlIPv6Wireless.TabStop = true;
            // 
            // radioIPv6WirelessOff
            // 
            resources.ApplyResources(this.radioIPv6WirelessOff, "radioIPv6WirelessOff");
            this.radioIPv6WirelessOff.Name = "radioIPv6WirelessOff";
            this.radioIPv6WirelessOff.Tag = "OFF";
            this.radioIPv6WirelessOff.UseVisualStyleBackColor = true;
            // 
            // radioIPv6WirelessOn
            // 
            resources.ApplyResources(this.radioIPv6WirelessOn, "radioIPv6WirelessOn");
            this.radioIPv6WirelessOn.Name = "radioIPv6WirelessOn";
            this.radioIPv6WirelessOn.Tag = "ON";
            this.radioIPv6WirelessOn.UseVisualStyleBackColor = true;
            // 
            // lblIPv6Wireless
            // 
            resources.ApplyResources(this.lblIPv6Wireless, "lblIPv6Wireless");
            this.lblIPv6Wireless.Name = "lblIPv6Wireless";
            // 
            // panelRAWireless
            // 
            this.panelRAWireless.Controls.Add(this.radioButtonRAWirelessOff);
            this.panelRAWireless.Controls.Add(this.radioButtonRAWirelessOn);
            this.panelRAWireless.Controls.Add(this.labelRAWireless);
            resources.ApplyResources(this.panelRAWireless, "panelRAWireless");
            this.panelRAWireless.Name = "panelRAWireless";
            // 
            // radioButtonRAWirelessOff
            // 
            resources.ApplyResources(this.radioButtonRAWirelessOff, "radioButtonRAWirelessOff");
            this.radioButtonRAWirelessOff.Name = "radioButtonRAWirelessOff";
            this.radioButtonRAWirelessOff.Tag = "OFF";
            this.radioButtonRAWirelessOff.UseVisualStyleBackColor = true;
            this.radioButtonRAWirelessOff.CheckedChanged += new System.EventHandler(this.radioButtonRAOn_CheckedChanged);
            // 
            // radioButtonRAWirelessOn
            // 
            resources.ApplyResources(this.radioButtonRAWirelessOn, "radioButtonRAWirelessOn");
            this.radioButtonRAWirelessOn.Name = "radioButtonRAWirelessOn";
            this.radioButtonRAWirelessOn.Tag = "ON";
            this.radioButtonRAWirelessOn.UseVisualStyleBackColor = true;
            this.radioButtonRAWirelessOn.CheckedChanged += new System.EventHandler(this.radioButtonRAOn_CheckedChanged);
            // 
            // labelRAWireless
            // 
            resources.ApplyResources(this.labelRAWireless, "labelRAWireless");
            this.labelRAWireless.Name = "labelRAWireless";
            // 
            // panelDHCPv6Wireless
            // 
            this.panelDHCPv6Wireless.Controls.Add(this.radioButtonDHCPv6WirelessOff);
            this.panelDHCPv6Wireless.Controls.Add(this.radioButtonDHCPv6WirelessOn);
            this.panelDHCPv6Wireless.Controls.Add(this.labelDHCPv6Wireless);
            resources.ApplyResources(this.panelDHCPv6Wireless, "panelDHCPv6Wireless");
            this.panelDHCPv6Wireless.Name = "panelDHCPv6Wireless";
            // 
            // radioButtonDHCPv6WirelessOff
            // 
            resources.ApplyResources(this.radioButtonDHCPv6WirelessOff, "radioButtonDHCPv6WirelessOff");
            this.radioButtonDHCPv6WirelessOff.Name = "radioButtonDHCPv6WirelessOff";
            this.radioButtonDHCPv6WirelessOff.Tag = "OFF";
            this.radioButtonDHCPv6WirelessOff.UseVisualStyleBackColor = true;
            this.radioButtonDHCPv6WirelessOff.CheckedChanged += new System.EventHandler(this.radioButtonDHCPv6On_CheckedChanged);
            // 
            // radioButtonDHCPv6WirelessOn
            // 
            resources.ApplyResources(this.radioButtonDHCPv6WirelessOn, "radioButtonDHCPv6WirelessOn");
            this.radioButtonDHCPv6WirelessOn.Name = "radioButtonDHCPv6WirelessOn";
            this.radioButtonDHCPv6WirelessOn.Tag = "ON";
            this.radioButtonDHCPv6WirelessOn.UseVisualStyleBackColor = true;
            this.radioButtonDHCPv6WirelessOn.CheckedChanged += new System.EventHandler(this.radioButtonDHCPv6On_CheckedChanged);
            // 
            // labelDHCPv6Wireless
            // 
            resources.ApplyResources(this.labelDHCPv6Wireless, "labelDHCPv6Wireless");
            this.labelDHCPv6Wireless.Name = "labelDHCPv6Wireless";
            // 
            // panelDomainNameWireless
            // 
            this.panelDomainNameWireless.Controls.Add(this.textBoxDomainNameWireless);
            this.panelDomainNameWireless.Controls.Add(this.labelDomainNameWireless);
            resources.ApplyResources(this.panelDomainNameWireless, "panelDomainNameWireless");
            this.panelDomainNameWireless.Name = "panelDomainNameWireless";
            // 
            // textBoxDomainNameWireless
            // 
            resources.ApplyResources(this.textBoxDomainNameWireless, "textBoxDomainNameWireless");
            this.textBoxDomainNameWireless.Name = "textBoxDomainNameWireless";
            // 
            // labelDomainNameWireless
            // 
            resources.ApplyResources(this.labelDomainNameWireless, "labelDomainNameWireless");
            this.labelDomainNameWireless.Name = "labelDomainNameWireless";
            // 
            // panelIPAddressWireless
            // 
            this.panelIPAddressWireless.Controls.Add(this.textBoxIPAddressWireless);
            this.panelIPAddressWireless.Controls.Add(this.labelIPAddressWireless);
            resources.ApplyResources(this.panelIPAddressWireless, "panelIPAddressWireless");
            this.panelIPAddressWireless.Name = "panelIPAddressWireless";
            // 
            // textBoxIPAddressWireless
            // 
            resources.ApplyResources(this.textBoxIPAddressWireless, "textBoxIPAddressWireless");
            this.textBoxIPAddressWireless.Name = "textBoxIPAddressWireless";
            this.textBoxIPAddressWireless.Leave += new System.EventHandler(this.textBoxIpAddress_Leave);
            // 
            // labelIPAddressWireless
            // 
            resources.ApplyResources(this.labelIPAddressWireless, "labelIPAddressWireless");
            this.labelIPAddressWireless.Name = "labelIPAddressWireless";
            // 
            // pnlPrefixLengthWireless
            // 
            this.pnlPrefixLengthWireless.Controls.Add(this.numPrefixLengthWireless);
            this.pnlPrefixLengthWireless.Controls.Add(this.lblPrefixLengthWireless);
            resources.ApplyResources(this.pnlPrefixLengthWireless, "pnlPrefixLengthWireless");
            this.pnlPrefixLengthWireless.Name = "pnlPrefixLengthWireless";
            // 
            // numPrefixLengthWireless
            // 
            resources.ApplyResources(this.numPrefixLengthWireless, "numPrefixLengthWireless");
            this.numPrefixLengthWireless.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numPrefixLengthWireless.Name = "numPrefixLengthWireless";
            this.numPrefixLengthWireless.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // lblPrefixLengthWireless
            // 
            resources.ApplyResources(this.lblPrefixLengthWireless, "lblPrefixLengthWireless");
            this.lblPrefixLengthWireless.Name = "lblPrefixLengthWireless";
            // 
            // pnlDnsServerAddressSettingWireless
            // 
            this.pnlDnsServerAddressSettingWireless.Controls.Add(this.cmbDnsServerAddressSettingWireless);
            this.pnlDnsServerAddressSettingWireless.Controls.Add(this.lblDnsServerAddressSetting);
            resources.ApplyResources(this.pnlDnsServerAddressSettingWireless, "pnlDnsServerAddressSettingWireless");
            this.pnlDnsServerAddressSettingWireless.Name = "pnlDnsServerAddressSettingWireless";
            // 
            // cmbDnsServerAddressSettingWireless
            // 
            this.cmbDnsServerAddressSettingWireless.DataSourceExt = null;
            this.cmbDnsServerAddressSettingWireless.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDnsServerAddressSettingWireless.FormattingEnabled = true;
            this.cmbDnsServerAddressSettingWireless.IsMultiSetStyle = false;
            this.cmbDnsServerAddressSettingWireless.Items.AddRange(new object[] {
            resources.GetString("cmbDnsServerAddressSettingWireless.Items"),
            resources.GetString("cmbDnsServerAddressSettingWireless.Items1")});
            resources.ApplyResources(this.cmbDnsServerAddressSettingWireless, "cmbDnsServerAddressSettingWireless");
            this.cmbDnsServerAddressSettingWireless.Name = "cmbDnsServerAddressSettingWireless";
            this.cmbDnsServerAddressSettingWireless.SelectedIndexExt = -1;
            this.cmbDnsServerAddressSettingWireless.SelectedLSItem = null;
            this.cmbDnsServerAddressSettingWireless.SelectedLSString = null;
            this.cmbDnsServerAddressSettingWireless.SelectedIndexChanged += new System.EventHandler(this.cmbDnsServerAddressSettingWireless_SelectedIndexChanged);
            // 
            // lblDnsServerAddressSetting
            // 
            resources.ApplyResources(this.lblDnsServerAddressSetting, "lblDnsServerAddressSetting");
            this.lblDnsServerAddressSetting.Name = "lblDnsServerAddressSetting";
            // 
            // panelDnsServerPrimaryWireless
            // 
            this.panelDnsServerPrimaryWireless.Controls.Add(this.textBoxDnsServerPrimaryWireless);
            this.panelDnsServerPrimaryWireless.Controls.Add(this.labelDnsServerPrimary);
            resources.ApplyResources(this.panelDnsServerPrimaryWireless, "panelDnsServerPrimaryWireless");
            this.panelDnsServerPrimaryWireless.Name = "panelDnsServerPrimaryWireless";
            // 
            // textBoxDnsServerPrimaryWireless
            // 
            resources.ApplyResources(this.textBoxDnsServerPrimaryWireless, "textBoxDnsServerPrimaryWireless");
            this.textBoxDnsServerPrimaryWireless.Name = "textBoxDnsServerPrimaryWireless";
            // 
            // labelDnsServerPrimary
            // 
            resources.ApplyResources(this.labelDnsServerPrimary, "labelDnsServerPrimary");
            this.labelDnsServerPrimary.Name = "labelDnsServerPrimary";
            // 
            // panelDnsServerSecondaryWireless
            // 
            this.panelDnsServerSecondaryWireless.Controls.Add(this.textBoxDnsServerSecondaryWireless);
            this.panelDnsServerSecondaryWireless.Controls.Add(this.labelDnsServerSecondary);
            resources.ApplyResources(this.panelDnsServerSecondaryWireless, "panelDnsServerSecondaryWireless");
            this.panelDnsServerSecondaryWireless.Name = "panelDnsServerSecondaryWireless";
            // 
            // textBoxDnsServerSecondaryWireless
            // 
            resources.ApplyResources(this.textBoxDnsServerSecondaryWireless, "textBoxDnsServerSecondaryWireless");
            this.textBoxDnsServerSecondaryWireless.Name = "textBoxDnsServerSecondaryWireless";
            // 
            // labelDnsServerSecondary
            // 
            resources.ApplyResources(this.labelDnsServerSecondary, "labelDnsServerSecondary");
            this.labelDnsServerSecondary.Name = "labelDnsServerSecondary";
            // 
            // panelDNsOverTLS
            // 
            this.panelDNsOverTLS.Controls.Add(this.comboBoxExt1);
            this.panelDNsOverTLS.Controls.Add(this.label1);
            resources.ApplyResources(this.panelDNsOverTLS, "panelDNsOverTLS");
            this.panelDNsOverTLS.Name = "panelDNsOverTLS";
            // 
            // comboBoxExt1
            // 
            this.comboBoxExt1.DataSourceExt = null;
            this.comboBoxExt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExt1.FormattingEnabled = true;
            this.comboBoxExt1.IsMultiSetStyle = false;
            this.comboBoxExt1.Items.AddRange(new object[] {
            resources.GetString("comboBoxExt1.Items"),
            resources.GetString("comboBoxExt1.Items1")});
            resources.ApplyResources(this.comboBoxExt1, "comboBoxExt1");
            this.comboBoxExt1.Name = "comboBoxExt1";
            this.comboBoxExt1.SelectedIndexExt = -1;
            this.comboBoxExt1.SelectedLSItem = null;
            this.comboBoxExt1.SelectedLSString = null;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlDnsSearchSuffixWireless
            // 
            this.pnlDnsSearchSuffixWireless.Controls.Add(this.cmbDnsSearchSuffixWireless);
            this.pnlDnsSearchSuffixWireless.Controls.Add(this.lblDnsSearchSuffix);
            resources.ApplyResources(this.pnlDnsSearchSuffixWireless, "pnlDnsSearchSuffixWireless");
            this.pnlDnsSearchSuffixWireless.Name = "pnlDnsSearchSuffixWireless";
            // 
            // cmbDnsSearchSuffixWireless
            // 
            this.cmbDnsSearchSuffixWireless.DataSourceExt = null;
            this.cmbDnsSearchSuffixWireless.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDnsSearchSuffixWireless.FormattingEnabled = true;
            this.cmbDnsSearchSuffixWireless.IsMultiSetStyle = false;
            this.cmbDnsSearchSuffixWireless.Items.AddRange(new object[] {
            resources.GetString("cmbDnsSearchSuffixWireless.Items"),
            resources.GetString("cmbDnsSearchSuffixWireless.Items1")});
            resources.ApplyResources(this.cmbDnsSearchSuffixWireless, "cmbDnsSearchSuffixWireless");
            this.cmbDnsSearchSuffixWireless.Name = "cmbDnsSearchSuffixWireless";
            this.cmbDnsSearchSuffixWireless.SelectedIndexExt = -1;
            this.cmbDnsSearchSuffixWireless.SelectedLSItem = null;
            this.cmbDnsSearchSuffixWireless.SelectedLSString = null;
            this.cmbDnsSearchSuffixWireless.SelectedIndexChanged += new System.EventHandler(this.cmbDnsSearchSuffixWireless_SelectedIndexChanged);
            // 
            // lblDnsSearchSuffix
            // 
            resources.ApplyResources(this.lblDnsSearchSuffix, "lblDnsSearchSuffix");
            this.lblDnsSearchSuffix.Name = "lblDnsSearchSuffix";
            // 
            // pnlSearchSuffixPrimaryWireless
            // 
            this.pnlSearchSuffixPrimaryWireless.Controls.Add(this.textBoxDnsSearchSuffixPrimaryWireless);
            this.pnlSearchSuffixPrimaryWireless.Controls.Add(this.lblSearchSuffixPrimary);
            resources.ApplyResources(this.pnlSearchSuffixPrimaryWireless, "pnlSearchSuffixPrimaryWireless");
            this.pnlSearchSuffixPrimaryWireless.Name = "pnlSearchSuffixPrimaryWireless";
            // 
            // textBoxDnsSearchSuffixPrimaryWireless
            // 
            resources.ApplyResources(this.textBoxDnsSearchSuffixPrimaryWireless, "textBoxDnsSearchSuffixPrimaryWireless");
            this.textBoxDnsSearchSuffixPrimaryWireless.Name = "textBoxDnsSearchSuffixPrimaryWireless";
            // 
            // lblSearchSuffixPrimary
            // 
            resources.ApplyResources(this.lblSearchSuffixPrimary, "lblSearchSuffixPrimary");
            this.lblSearchSuffixPrimary.Name = "lblSearchSuffixPrimary";
            // 
            // pnlSearchSuffixSecondaryWireless
            // 
            this.pnlSearchSuffixSecondaryWireless.Controls.Add(this.textBoxDnsSearchSuffixSecondaryWireless);
            this.pnlSearchSuffixSecondaryWireless.Controls.Add(this.lblSearchSuffixSecondary);
            resources.ApplyResources(this.pnlSearchSuffixSecondaryWireless, "pnlSearchSuffixSecondaryWireless");
            this.pnlSearchSuffixSecondaryWireless.Name = "pnlSearchSuffixSecondaryWireless";
            // 
            // textBoxDnsSearchSuffixSecondaryWireless
            // 
            resources.ApplyResources(this.textBoxDnsSearchSuffixSecondaryWireless, "textBoxDnsSearchSuffixSecondaryWireless");
            this.textBoxDnsSearchSuffixSecondaryWireless.Name = "textBoxDnsSearchSuffixSecondaryWireless";
            // 
            // lblSearchSuffixSecondary
            // 
            resources.ApplyResources(this.lblSearchSuffixSecondary, "lblSearchSuffixSecondary");
            this.lblSearchSuffixSecondary.Name = "lblSearchSuffixSecondary";
            // 
            // pnlCertVerification
            // 
            this.pnlCertVerification.Controls.Add(this.checkBox_Revocation);
            this.pnlCertVerification.Controls.Add(this.checkBox_Chain);
            this.pnlCertVerification.Controls.Add(this.checkBox_Hostname);
            this.pnlCertVerification.Controls.Add(this.checkBox_Expiration);
            this.pnlCertVerification.Controls.Add(this.lblCertVerification);
            resources.ApplyResources(this.pnlCertVerification, "pnlCertVerification");
            this.pnlCertVerification.Name = "pnlCertVerification";
            // 
            // checkBox_Revocation
            // 
            resources.ApplyResources(this.checkBox_Revocation, "checkBox_Revocation");
            this.checkBox_Revocation.Name = "checkBox_Revocation";
            this.checkBox_Revocation.Tag = "Revocation";
            this.checkBox_Revocation.UseVisualStyleBackColor = true;
            this.checkBox_Revocation.CheckedChanged += new System.EventHandler(this.checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(this.checkBox_Chain, "checkBox_Chain");
            this.checkBox_Chain.Name = "checkBox_Chain";
            this.checkBox_Chain.Tag = "Chain";
            this.checkBox_Chain.UseVisualStyleBackColor = true;
            this.checkBox_Chain.CheckedChanged += new System.EventHandler(this.checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(this.checkBox_Hostname, "checkBox_Hostname");
            this.checkBox_Hostname.Name = "checkBox_Hostname";
            this.checkBox_Hostname.Tag = "Server identity";
            this.checkBox_Hostname.UseVisualStyleBackColor = true;
            this.checkBox_Hostname.CheckedChanged += new System.EventHandler(this.checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(this.checkBox_Expiration, "checkBox_Expiration");
            this.checkBox_Expiration.Name = "checkBox_Expiration";
            this.checkBox_Expiration.Tag = "Validity period";
            this.checkBox_Expiration.UseVisualStyleBackColor = true;
            this.checkBox_Expiration.CheckedChanged += new System.EventHandler(this.checkBox_Expiration_CheckedChanged);
            // 
            // lblCertVerification
            // 
            resources.ApplyResources(this.lblCertVerification, "lblCertVerification");
            this.lblCertVerification.Name = "lblCertVerification";
            // 
            // panelRevocation
            // 
            this.panelRevocation.Controls.Add(this.comboBoxRevocationCheckType);
            this.panelRevocation.Controls.Add(this.lblRevocationtype);
            resources.ApplyResources(this.panelRevocation, "panelRevocation");
            this.panelRevocation.Name = "panelRevocation";
            // 
            // comboBoxRevocationCheckType
            // 
            this.comboBoxRevocationCheckType.DataSourceExt = null;
            this.comboBoxRevocationCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRevocationCheckType.FormattingEnabled = true;
            this.comboBoxRevocationCheckType.IsMultiSetStyle = false;
            this.comboBoxRevocationCheckType.Items.AddRange(new object[] {
            resources.GetString("comboBoxRevocationCheckType.Items"),
            resources.GetString("comboBoxRevocationCheckType.Items1")});
            resources.ApplyResources(this.comboBoxRevocationCheckType, "comboBoxRevocationCheckType");
            this.comboBoxRevocationCheckType.Name = "comboBoxRevocationCheckType";
            this.comboBoxRevocationCheckType.SelectedIndexExt = -1;
            this.comboBoxRevocationCheckType.SelectedLSItem = null;
            this.comboBoxRevocationCheckType.SelectedLSString = null;
            // 
            // lblRevocationtype
            // 
            resources.ApplyResources(this.lblRevocationtype, "lblRevocationtype");
            this.lblRevocationtype.Name = "lblRevocationtype";
            // 
            // panelHash
            // 
            this.panelHash.Controls.Add(this.cbServSha2);
            this.panelHash.Controls.Add(this.cbServSha1);
            this.panelHash.Controls.Add(this.lblHash);
            resources.ApplyResources(this.panelHash, "panelHash");
            this.panelHash.Name = "panelHash";
            // 
            // cbServSha2
            // 
            resources.ApplyResources(this.cbServSha2, "cbServSha2");
            this.cbServSha2.Name = "cbServSha2";
            this.cbServSha2.Tag = "SHA2";
            this.cbServSha2.UseVisualStyleBackColor = true;
            // 
            // cbServSha1
            // 
            resources.ApplyResources(this.cbServSha1, "cbServSha1");
            this.cbServSha1.Name = "cbServSha1";
            this.cbServSha1.Tag = "SHA1";
            this.cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(this.lblHash, "lblHash");
            this.lblHash.Name = "lblHash";
            // 
            // IPv6WirelessSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "IPv6WirelessSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlIPv6Wireless.ResumeLayout(false);
            this.pnlIPv6Wireless.PerformLayout();
            this.panelRAWireless.ResumeLayout(false);
            this.panelRAWireless.PerformLayout();
            this.panelDHCPv6Wireless.ResumeLayout(false);
            this.panelDHCPv6Wireless.PerformLayout();
            this.panelDomainNameWireless.ResumeLayout(false);
            this.panelDomainNameWireless.PerformLayout();
            this.panelIPAddressWireless.ResumeLayout(false);
            this.panelIPAddressWireless.PerformLayout();
            this.pnlPrefixLengthWireless.ResumeLayout(false);
            this.pnlPrefixLengthWireless.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrefixLengthWireless)).EndInit();
            this.pnlDnsServerAddressSettingWireless.ResumeLayout(false);
            this.pnlDnsServerAddressSettingWireless.PerformLayout();
            this.panelDnsServerPrimaryWireless.ResumeLayout(false);
            this.panelDnsServerPrimaryWireless.PerformLayout();
            this.panelDnsServerSecondaryWireless.ResumeLayout(false);
            this.panelDnsServerSecondaryWireless.PerformLayout();
            this.panelDNsOverTLS.ResumeLayout(false);
            this.panelDNsOverTLS.PerformLayout();
            this.pnlDnsSearchSuffixWireless.ResumeLayout(false);
            this.pnlDnsSearchSuffixWireless.PerformLayout();
            this.pnlSearchSuffixPrimaryWireless.ResumeLayout(false);
            this.pnlSearchSuffixPrimaryWireless.PerformLayout();
            this.pnlSearchSuffixSecondaryWireless.ResumeLayout(false);
            this.pnlSearchSuffixSecondaryWireless.PerformLayout();
            this.pnlCertVerification.ResumeLayout(false);
            this.pnlCertVerification.PerformLayout();
            this.panelRevocation.ResumeLayout(false);
            this.panelRevocation.PerformLayout();
            this.panelHash.ResumeLayout(false);
            this.panelHash.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlIPv6Wireless;
        private RadioButton radioIPv6WirelessOff;
        private RadioButton radioIPv6WirelessOn;
        private Label lblIPv6Wireless;
        private Panel panelRAWireless;
        private RadioButton radioButtonRAWirelessOff;
        private RadioButton radioButtonRAWirelessOn;
        private Label labelRAWireless;
        private Panel panelDHCPv6Wireless;
        private RadioButton radioButtonDHCPv6WirelessOff;
        private RadioButton radioButtonDHCPv6WirelessOn;
        private Label labelDHCPv6Wireless;
        private Panel panelDomainNameWireless;
        private TextBox textBoxDomainNameWireless;
        private Label labelDomainNameWireless;
        private Panel panelIPAddressWireless;
        private TextBox textBoxIPAddressWireless;
        private Label labelIPAddressWireless;
        private Panel pnlPrefixLengthWireless;
        private NumericUpDown numPrefixLengthWireless;
        private Label lblPrefixLengthWireless;
        private Panel pnlDnsServerAddressSettingWireless;
        /// <summary>
        /// Index 1 keeps the primary and secondary DNS server properties enabled.
        /// </summary>
        private ComboBoxExt cmbDnsServerAddressSettingWireless;
        private Label lblDnsServerAddressSetting;
        private Panel panelDnsServerPrimaryWireless;
        private TextBox textBoxDnsServerPrimaryWireless;
        private Label labelDnsServerPrimary;
        private Panel panelDnsServerSecondaryWireless;
        private TextBox textBoxDnsServerSecondaryWireless;
        private Label labelDnsServerSecondary;
        private Panel pnlDnsSearchSuffixWireless;
        /// <summary>
        /// Index 1 keeps the search suffix properties 60077 and 60078 enabled.
        /// </summary>
        private ComboBoxExt cmbDnsSearchSuffixWireless;
        private Label lblDnsSearchSuffix;
        private Panel pnlSearchSuffixPrimaryWireless;
        private TextBox textBoxDnsSearchSuffixPrimaryWireless;
        private Label lblSearchSuffixPrimary;
        private Panel pnlSearchSuffixSecondaryWireless;
        private TextBox textBoxDnsSearchSuffixSecondaryWireless;
        private Label lblSearchSuffixSecondary;
        private Panel panelDNsOverTLS;
        private Label label1;
        /// <summary>
        /// Sits in the DNS-over-TLS panel tagged 60230; values flow only through the base section's
        /// handling.
        /// </summary>
        private ComboBoxExt comboBoxExt1;
        private Panel pnlCertVerification;
        /// <summary>
        /// The four cascade boxes; each one's Tag is matched against the constants at the top of
        /// the class.
        /// </summary>
        private CheckBox checkBox_Revocation;
        private CheckBox checkBox_Chain;
        private CheckBox checkBox_Hostname;
        private CheckBox checkBox_Expiration;
        protected Label lblCertVerification;
        private Panel panelRevocation;
        protected Label lblRevocationtype;
        private Panel panelHash;
        /// <summary>
        /// Read by getHashValue and required by the hash checker, which needs at least one of the
        /// two checked.
        /// </summary>
        private CheckBox cbServSha2;
        private CheckBox cbServSha1;
        protected Label lblHash;
        private ComboBoxExt comboBoxRevocationCheckType;
        #endregion
	}
}
