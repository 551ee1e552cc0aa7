/*
 * Edits a device's wireless IPv4 settings as a property section. The section covers DHCP and
 * AutoIP radios, address fields, DNS and WINS server and search suffix choices, and certificate
 * verification and hash options. InitSectionEntity binds each row panel to a numeric property ID
 * through its Tag. It builds the entity only when IsWifiCardInstalled reports a card. Base-class
 * rendering and GetPropertyValue then move values between controls and properties, with overrides
 * for certificate verification, hash and revocation. Loading runs StartLoading, the base load,
 * then FinishLoading, and the isLoading flag holds back enabled-state updates until FinishLoading
 * does one pass that leaves nothing marked changed.
 */
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceSettings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class IPv4WirelessSection : PropSectionControl, ISectionDependency
    {
        /// <summary>
        /// Set by StartLoading and cleared at the end of FinishLoading. While it is true, the
        /// shared DHCP/combo change handler skips UpdateControlStates, so values set during load
        /// don't recompute enabled states one change at a time.
        /// </summary>
        private bool isLoading = false;

        /// <summary>
        /// These four strings are the Tags of the four certificate verification check boxes.
        /// RenderCertificateAutoVerifcation switches on them, and the check box handlers test
        /// whether the 60241 property's Values list contains them before enabling the next box.
        /// </summary>
        private const string validity = "Validity period";
        private const string server = "Server identity";
        private const string chain = "Chain";
        private const string revocation = "Revocation";
        /// <summary>
        /// Returned by GetCertificateVerificationValue when the expiration box is unchecked.
        /// </summary>
        private const string none = "None";
        private const string SHA1 = "SHA1";
        private const string SHA2 = "SHA2(256/384)";
        private string sectionId;
        /// <summary>
        /// Stored as the pending AutoIP LazyValue and compared against in getChkBxState(string);
        /// getChkBxState(CheckState) returns it for a checked box.
        /// </summary>
        private const string ON = "On";

        /// <summary>
        /// Supplies the SectionEntity built in InitSectionEntity when a wifi card is reported.
        /// </summary>
        private readonly IPv4WirelessSectionEntBuilder sectionEntityBuilder;
        /// <summary>
        /// Used to fire the AirPrint event from the AutoIP radios, the shared change handler and
        /// TrueRefreshPane.
        /// </summary>
        private readonly IEventManager _eventManager;

        private IContainer components;
        private FlowLayoutPanel flowPanel;
        private Panel pnlDHCPWireless;
        private RadioButton radioDHCPWirelessOff;
        private RadioButton radioDHCPWirelessOn;
        protected Label lblDHCPWireless;
        private Panel panelAutoIPWireless;
        private RadioButton radioButtonAutoIPWirelessOff;
        private RadioButton radioButtonAutoIPWirelessOn;
        protected Label labelAutoIPWireless;
        private Panel panelIPAddressWireless;
        private TextBox textBoxIPAddressWireless;
        private Label labelIPAddressWireless;
        private Panel panelSubnetMaskWireless;
        private TextBox textBoxSubnetMaskWireless;
        private Label labelSubnetMaskWireless;
        private Panel panelDomainNameWireless;
        private TextBox textBoxDomainNameWireless;
        private Label labelDomainNameWireless;
        private AutoSizeCollapsible cpnlSection;
        private Panel pnlDnsServerAddressSettingWireless;
        private ComboBoxExt cmbDnsServerAddressSettingWireless;
        private Label lblDnsServerAddressSetting;
        private Panel panelDnsServerPrimaryWireless;
        private TextBox textBoxDnsServerPrimaryWireless;
        private Label labelDnsServerPrimary;
        private Panel panelDnsServerSecondaryWireless;
        private TextBox textBoxDnsServerSecondaryWireless;
        private Label labelDnsServerSecondary;
        private Panel pnlDnsSearchSuffixWireless;
        private ComboBoxExt cmbDnsSearchSuffixWireless;
        private Label lblDnsSearchSuffix;
        private Panel pnlSearchSuffixPrimaryWireless;
        private TextBox textBoxDnsSearchSuffixPrimaryWireless;
        private Label lblSearchSuffixPrimary;
        private Panel pnlSearchSuffixSecondaryWireless;
        private TextBox textBoxDnsSearchSuffixSecondaryWireless;
        private Label lblSearchSuffixSecondary;
        private Panel panelWinsServerAddressSettingWireless;
        private ComboBoxExt comboBoxWinsServerAddressSettingWireless;
        private Label labelWinsServerAddressSetting;
        private Panel panelWinsServerPrimaryWireless;
        private TextBox textBoxWinsServerPrimaryWireless;
        private Label labelWinsServerPrimary;
        private Panel panelWinsServerSecondaryWireless;
        private TextBox textBoxWinsServerSecondaryWireless;
        private Label labelWinsServerSecondary;
        private Panel panelDNsOverTLS;
        private Label label1;
        private ComboBoxExt comboBoxExt1;
        private Panel pnlCertVerification;
        private CheckBox checkBox_Revocation;
        private CheckBox checkBox_Chain;
        private CheckBox checkBox_Hostname;
        private CheckBox checkBox_Expiration;
        protected Label lblCertVerification;
        private Panel panelRevocation;
        protected Label lblRevocationtype;
        private Panel panelHash;
        private CheckBox cbServSha2;
        private CheckBox cbServSha1;
        protected Label lblHash;
        private ComboBoxExt comboBoxRevocationCheckType;

        /// <summary>
        /// Lets FinishLoading run UpdateControlStates through Control.Invoke when it is called off
        /// the UI thread.
        /// </summary>
        private delegate void UpdateControlStatesDelegate(bool doNotSetIsChanged);

        /// <summary>
        /// InitializeComponent must create the controls before the collapsible's expand event is
        /// hooked and checkers are attached to the text boxes. Right-to-left layout is decided once
        /// here, from the current thread's culture.
        /// </summary>
        public IPv4WirelessSection()
        {
            sectionId = "IPv4WirelessSection";

            sectionEntityBuilder = new IPv4WirelessSectionEntBuilder();

            _eventManager = EventManagerFactory.GetEventManager();

            InitializeComponent();

            cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;

            // The domain name box is limited to the ALL_BINARY pattern. The subnet mask box gets
            // the SubnetMask address type and the other five address boxes get Unicast.
            TextBoxValueCharSetChecker domainCharCheker = new TextBoxValueCharSetChecker(CharPatterns.ALL_BINARY);
            domainCharCheker.RegisterTextBox(this.textBoxDomainNameWireless);
            this.AddValueChecker(domainCharCheker);

            SetIPv4FilterForTextBox(textBoxIPAddressWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.Unicast);
            SetIPv4FilterForTextBox(textBoxSubnetMaskWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.SubnetMask);
            SetIPv4FilterForTextBox(textBoxDnsServerPrimaryWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.Unicast);
            SetIPv4FilterForTextBox(textBoxDnsServerSecondaryWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.Unicast);
            SetIPv4FilterForTextBox(textBoxWinsServerPrimaryWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.Unicast);
            SetIPv4FilterForTextBox(textBoxWinsServerSecondaryWireless, Fenvevo.Device.Applications.CommonDeviceProperties.Address.Unicast);
            bool isRightToLeft = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft;
            UpdateControlOrientation(isRightToLeft);
        }
        /// <summary>
        /// Creates one AddressChecker per box and adds it to the section's checker list, so each
        /// box has its own checker instance.
        /// </summary>
        private void SetIPv4FilterForTextBox(TextBox textBox, Fenvevo.Device.Applications.CommonDeviceProperties.Address addressType)
        {
            AddressChecker ipv4Cheker = new AddressChecker(addressType, true);
            ipv4Cheker.RegisterTextBox(textBox);
            this.AddValueChecker(ipv4Cheker);
        }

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
                return cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        /// <summary>
        /// Each row panel's Tag is set to the property ID it edits, the same numbers used with
        /// GetPropertyById, SetPropertyEnabled and FindPanel in this class. The hash checker
        /// requires at least one of the SHA1/SHA2 boxes to be checked and reports against lblHash
        /// and panelHash with a localized message. Without a wifi card an empty SectionEntity is
        /// returned.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            this.pnlDHCPWireless.Tag = 10510;
            this.panelAutoIPWireless.Tag = 10524;
            this.panelIPAddressWireless.Tag = 10511;
            this.panelSubnetMaskWireless.Tag = 10512;
            this.panelDomainNameWireless.Tag = 10514;
            this.pnlDnsServerAddressSettingWireless.Tag = 60064;
            this.panelDnsServerPrimaryWireless.Tag = 60065;
            this.panelDnsServerSecondaryWireless.Tag = 60066;
            this.pnlDnsSearchSuffixWireless.Tag = 60067;
            this.pnlSearchSuffixPrimaryWireless.Tag = 60068;
            this.pnlSearchSuffixSecondaryWireless.Tag = 60069;
            this.panelWinsServerAddressSettingWireless.Tag = 60070;
            this.panelWinsServerPrimaryWireless.Tag = 60071;
            this.panelWinsServerSecondaryWireless.Tag = 60072;
            this.panelDNsOverTLS.Tag = 60229;
            this.pnlCertVerification.Tag = 60241;
            this.panelRevocation.Tag = 60242;
            this.panelHash.Tag = 60243;
            var hashChecker = new AtLeastOneCheckBoxIsCheckedChecker(new List<CheckBox> { cbServSha1, cbServSha2 }, lblHash, LocalizeManager.GetLocalized("messageSelectOneOrMoreHash"), panelHash);
            this.AddValueChecker(hashChecker);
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
        /// Every property's IsPropertyRendered flag is saved and cleared before this one property
        /// renders, so anything consulted while controls are set sees no property as rendered. The
        /// flags are restored by index afterwards, which relies on section.Properties keeping its
        /// count and order during rendering. Finally the rendered property itself is marked
        /// rendered.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            SectionEntity section = GetSectionEntity();
            var lastPropVisibility = new List<bool>();
            foreach (PropertyEntity prop in section.Properties)
            {
                lastPropVisibility.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
            }
            ListPropertyEntity prop_obj = property as ListPropertyEntity;
            // Certificate verification, hash and revocation get custom rendering; every other ID
            // goes to the base renderer.
            switch (property.PropertyID)
            {
                case 60241:
                    RenderCertificateAutoVerifcation(prop_obj);
                    break;
                case 60243:
                    base.RenderHashValue(property as ListPropertyEntity, panelHash, cbServSha1, cbServSha2, false, false);
                    break;
                case 60242:
                    RenderRevocationMode(property);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }

            for (var i = 0; i < lastPropVisibility.Count; i++)
            {
                section.Properties[i].IsPropertyRendered = lastPropVisibility[i];
            }
            property.IsPropertyRendered = true;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// The flag is raised before the base load so control changes made by that load skip
        /// UpdateControlStates.
        /// </summary>
        public override void StartLoading()
        {
            isLoading = true;
            base.StartLoading();
        }

        /// <summary>
        /// After the base load, enabled states are computed once with doNotSetIsChanged true,
        /// through Invoke when off the UI thread, and only then is isLoading cleared. A LazyValue
        /// that UpdateDependentProperties left on property 10524 becomes a real change here. The
        /// property is flagged changed and the lazy value is dropped, so later GetPropertyValue
        /// calls take the panel-based path.
        /// </summary>
        public override void FinishLoading()
        {
            base.FinishLoading();
            if (!this.InvokeRequired)
            {
                UpdateControlStates(true);
            }
            else
            {
                this.Invoke(new UpdateControlStatesDelegate(UpdateControlStates), true);
            }
            isLoading = false;
            PropertyEntity airprintProp = GetPropertyById(10524);
            if (airprintProp != null && airprintProp.LazyValue != null)
            {
                airprintProp.IsChanged = true;
                airprintProp.LazyValue = null;
            }
        }
        /// <summary>
        /// After the base refresh, and only once data is loaded, property 10524's value is pushed
        /// into InterSectionalDependence as a bool. It is true only when the upper-cased text
        /// equals "ON", so "On" and "on" both count, and false when the property or its value is
        /// missing. A still-pending LazyValue also fires the AirPrint event with the back argument.
        /// </summary>
        public override bool TrueRefreshPane(ISectionRefreshedListener sectionRefreshedListener)
        {
            var retVal = base.TrueRefreshPane(sectionRefreshedListener);
            if (IsDataLoaded)
            {
                PropertyEntity airprintProp = GetPropertyById(10524);
                if (airprintProp != null && airprintProp.Value != null)
                {
                    InterSectionalDependence.SetPropertyValue(10524, airprintProp.Value.ToString().ToUpper().Equals("ON")
);
                }
                else
                {
                    InterSectionalDependence.SetPropertyValue(10524, false);
                }
                if (airprintProp != null && airprintProp.LazyValue != null)
                {
                    var eventArg = new GlobalEventArgs(DeviceNetworkSettingsDlg.AirPrintEventArgBack);
                    _eventManager.FireEvent(DeviceNetworkSettingsDlg.AirPrintEvent, this, eventArg);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Property 10524 returns its pending LazyValue when set, and certificate verification and
        /// hash are built from their check boxes. Any other property yields null when its panel
        /// can't be found or is disabled, so disabled rows contribute no value.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID.Equals(10524) && property.LazyValue != null)
            { return property.LazyValue; }
            else if (property.PropertyID.Equals(60241))
            {
                return GetCertificateVerificationValue(property as ListPropertyEntity);
            }
            else if (property.PropertyID.Equals(60243))
            {
                return getHashValue(cbServSha1, cbServSha2);
            }
            else
            {
                Panel po = FindPanel(property.PropertyID) as Panel;
                if (po == null || !po.Enabled)
                {
                    return null;
                }
                return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// Shared by both DHCP radios and by the SelectedIndexChanged of the DNS server, DNS search
        /// suffix and WINS combos. Outside loading it recomputes enabled states. Even during
        /// loading, it fires the AirPrint event whenever the AutoIP Off radio is checked at the
        /// time of the change.
        /// </summary>
        private void radioDHCPWirelessOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates(false);
            }
            if (this.radioButtonAutoIPWirelessOff.Checked)
            {
                GlobalEventArgs eventArgs = new GlobalEventArgs(DeviceNetworkSettingsDlg.AirPrintEventArgBack);
                _eventManager.FireEvent(DeviceNetworkSettingsDlg.AirPrintEvent, this, eventArgs);
            }
        }

        /// <summary>
        /// Returns early when property 10511 is absent; the other lookups below are dereferenced
        /// without null checks. With doNotSetIsChanged true, rendered flags are hidden during the
        /// update and afterwards every property's IsChanged is reset to false, so a load-time pass
        /// marks nothing changed. With false, IsChanged is not touched here.
        /// </summary>
        private void UpdateControlStates(bool doNotSetIsChanged)
        {
            if (GetPropertyById(10511) == null)
                return;
            List<bool> lastPropVisibility = new List<bool>();
            SectionEntity section = null;
            if (doNotSetIsChanged)
            {
                section = GetSectionEntity();
                foreach (PropertyEntity prop in section.Properties)
                {
                    lastPropVisibility.Add(prop.IsPropertyRendered);
                    prop.IsPropertyRendered = false;
                }
            }
            PropertyEntity IpAddress = GetPropertyById(10511);
            PropertyEntity SubNetMask = GetPropertyById(10512);
            PropertyEntity DomainName = GetPropertyById(10514);
            var DnsServerAddressSetting = GetPropertyById(60064);
            var DnsSearchSuffix = GetPropertyById(60067);
            var WinsServerAddressSettingWireless = GetPropertyById(60070);
            var DnsServerPrimaryWireless = GetPropertyById(60065);
            var DnsServerSecondaryWireless = GetPropertyById(60066);
            var DnsSearchSuffixPrimaryWireless = GetPropertyById(60068);
            var DnsSearchSuffixSecondaryWireless = GetPropertyById(60069);
            var WinsServerPrimaryWireless = GetPropertyById(60071);
            var WinsServerSecondaryWireless = GetPropertyById(60072);


            // With DHCP On checked, the IP address, subnet mask and domain name rows are disabled.
            // Otherwise each keeps what IsPropertyEnabled reports, so a row is never enabled
            // beyond that.
            this.SetPropertyEnabled(IpAddress.PropertyID, !radioDHCPWirelessOn.Checked && this.IsPropertyEnabled(IpAddress));
            this.SetPropertyEnabled(SubNetMask.PropertyID, !radioDHCPWirelessOn.Checked && this.IsPropertyEnabled(SubNetMask));
            this.SetPropertyEnabled(DomainName.PropertyID, !radioDHCPWirelessOn.Checked && this.IsPropertyEnabled(DomainName));

            // The three server and suffix setting combos are enabled only while the DHCP Off radio
            // is unchecked. If neither radio is checked, both these combos and the static address
            // rows above can be enabled at once.
            this.SetPropertyEnabled(DnsServerAddressSetting.PropertyID, !radioDHCPWirelessOff.Checked && this.IsPropertyEnabled(DnsServerAddressSetting));
            this.SetPropertyEnabled(DnsSearchSuffix.PropertyID, !radioDHCPWirelessOff.Checked && this.IsPropertyEnabled(DnsSearchSuffix));
            this.SetPropertyEnabled(WinsServerAddressSettingWireless.PropertyID, !radioDHCPWirelessOff.Checked && this.IsPropertyEnabled(WinsServerAddressSettingWireless));

            // A combo that is disabled at this point while its property is enabled is forced to
            // index 1 when it has at least two items. Its primary and secondary rows are then
            // enabled only when index 1 is selected and IsPropertyEnabled allows them.
            if (cmbDnsServerAddressSettingWireless.Enabled != true)
            {
                if (this.IsPropertyEnabled(DnsServerAddressSetting))
                {
                    if (cmbDnsServerAddressSettingWireless.ItemsCountExt > 1)
                        cmbDnsServerAddressSettingWireless.SelectedIndexExt = 1;
                }
            }
            this.SetPropertyEnabled(DnsServerPrimaryWireless.PropertyID, (cmbDnsServerAddressSettingWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(DnsServerPrimaryWireless));
            this.SetPropertyEnabled(DnsServerSecondaryWireless.PropertyID, (cmbDnsServerAddressSettingWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(DnsServerSecondaryWireless));

            if (cmbDnsSearchSuffixWireless.Enabled != true)
            {
                if (this.IsPropertyEnabled(DnsSearchSuffix))
                {
                    if (cmbDnsSearchSuffixWireless.ItemsCountExt > 1)
                        cmbDnsSearchSuffixWireless.SelectedIndexExt = 1;
                }
            }
            this.SetPropertyEnabled(DnsSearchSuffixPrimaryWireless.PropertyID, (cmbDnsSearchSuffixWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(DnsSearchSuffixPrimaryWireless));
            this.SetPropertyEnabled(DnsSearchSuffixSecondaryWireless.PropertyID, (cmbDnsSearchSuffixWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(DnsSearchSuffixSecondaryWireless));

            if (comboBoxWinsServerAddressSettingWireless.Enabled != true)
            {
                if (this.IsPropertyEnabled(WinsServerAddressSettingWireless))
                {
                    if (comboBoxWinsServerAddressSettingWireless.ItemsCountExt > 1)
                        comboBoxWinsServerAddressSettingWireless.SelectedIndexExt = 1;
                }
            }
            this.SetPropertyEnabled(WinsServerPrimaryWireless.PropertyID, (comboBoxWinsServerAddressSettingWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(WinsServerPrimaryWireless));
            this.SetPropertyEnabled(WinsServerSecondaryWireless.PropertyID, (comboBoxWinsServerAddressSettingWireless.SelectedIndexExt == 1) && this.IsPropertyEnabled(WinsServerSecondaryWireless));




            // This pass overrides the index-based result above. When a combo has a selected value,
            // its primary and secondary rows are enabled exactly when that value's text equals the
            // given English string, with no IsPropertyEnabled check.
            if (cmbDnsServerAddressSettingWireless.SelectedValue != null)
            {
                var DnsServerAndSearchSuffixSetting = cmbDnsServerAddressSettingWireless.SelectedValue.ToString().Equals("Use following DNS Server");

                this.SetPropertyEnabled(60065, DnsServerAndSearchSuffixSetting);
                this.SetPropertyEnabled(60066, DnsServerAndSearchSuffixSetting);
            }

            if (cmbDnsSearchSuffixWireless.SelectedValue != null)
            {
                var DnsSearchSuffixSetting = cmbDnsSearchSuffixWireless.SelectedValue.ToString().Equals("Use following DNS Search Suffix");
                this.SetPropertyEnabled(60068, DnsSearchSuffixSetting);
                this.SetPropertyEnabled(60069, DnsSearchSuffixSetting);
            }

            if (comboBoxWinsServerAddressSettingWireless.SelectedValue != null)
            {
                var WinsServerSetting = comboBoxWinsServerAddressSettingWireless.SelectedValue.ToString().Equals("Use following WINS Server");
                this.SetPropertyEnabled(60071, WinsServerSetting);
                this.SetPropertyEnabled(60072, WinsServerSetting);
            }

            // Restores by the same index order as the save at the top and clears IsChanged on
            // every property.
            if (doNotSetIsChanged)
            {
                for (int i = 0; i < lastPropVisibility.Count; i++)
                {
                    section.Properties[i].IsPropertyRendered = lastPropVisibility[i];
                    section.Properties[i].IsChanged = false;
                }
            }
        }

        /// <summary>
        /// Wired only to the IP address box; trims surrounding whitespace when focus leaves it.
        /// </summary>
        private void textBoxIpAddress_Leave(object sender, EventArgs e)
        {
            if (!(sender is TextBox))
            { return; }

            (sender as TextBox).Text = (sender as TextBox).Text.Trim();
        }

        /// <summary>
        /// Visits only direct children of flowPanel whose runtime type is exactly Panel, and inside
        /// them only controls of exact type Label; the GetType comparison skips derived types.
        /// Those labels are docked right with top-right text. Left-to-right cultures keep the
        /// designer layout.
        /// </summary>
        private void UpdateControlOrientation(bool isRightToLeft)
        {
            if (isRightToLeft)
            {
                Panel prop = null;
                for (int i = 0; i < flowPanel.Controls.Count; i++)
                {
                    if (flowPanel.Controls[i].GetType() == typeof(Panel))
                    {
                        prop = (Panel)flowPanel.Controls[i];

                        for (int j = 0; j < prop.Controls.Count; j++)
                        {
                            if (prop.Controls[j].GetType() == typeof(Label))
                            {
                                Label lbl = (Label)prop.Controls[j];
                                lbl.TextAlign = ContentAlignment.TopRight;
                                lbl.Dock = DockStyle.Right;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both AutoIP radios. When neither is checked and property 10524 has no value,
        /// the dependency for 10524 is set to false.
        /// </summary>
        private void radioButtonAutoIPWirelessOn_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity prop = GetPropertyById(10524);
            if (!radioButtonAutoIPWirelessOn.Checked && !radioButtonAutoIPWirelessOff.Checked && prop.Value == null)
                InterSectionalDependence.SetPropertyValue(10524, false);
        }

        /// <summary>
        /// Before data is loaded, "On" is stored as property 10524's LazyValue, the property is
        /// marked rendered, changed and read-only, and the owning SectionsDialog is notified.
        /// FinishLoading and GetPropertyValue consume that lazy value later. Once data is loaded,
        /// the On radio is checked directly, which raises its CheckedChanged.
        /// </summary>
        public void UpdateDependentProperties(bool isDepCalled)
        {
            PropertyEntity prop = GetPropertyById(10524);
            if (!IsDataLoaded && prop != null)
            {
                prop.LazyValue = ON;
                prop.IsPropertyRendered = prop.IsChanged = true;
                prop.Access = PropertyEntity.PropertyAccess.ReadOnly;
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(prop);
            }
            else
                this.radioButtonAutoIPWirelessOn.Checked = true;
        }

        /// <summary>
        /// Runs on mouse release over either AutoIP radio, so keyboard selection doesn't reach it.
        /// It pushes the On radio's checked state into InterSectionalDependence and fires the
        /// AirPrint back event.
        /// </summary>
        private void radioButtonAutoIPWirelessOn_MouseUp(object sender, MouseEventArgs e)
        {
            InterSectionalDependence.SetPropertyValue(10524, this.radioButtonAutoIPWirelessOn.Checked);
            GlobalEventArgs eventArgs = new GlobalEventArgs(DeviceNetworkSettingsDlg.AirPrintEventArgBack);
            _eventManager.FireEvent(DeviceNetworkSettingsDlg.AirPrintEvent, this, eventArgs);
        }

        /// <summary>
        /// Disables every box after expiration. UpdateCertificateValidationRestriction re-enables
        /// each one whose predecessor is checked.
        /// </summary>
        private void UpdateCertificateValidationControl()
        {
            this.checkBox_Hostname.Enabled = false;
            this.checkBox_Chain.Enabled = false;
            this.checkBox_Revocation.Enabled = false;
        }

        /// <summary>
        /// Applies the chain expiration, hostname, chain, revocation: each box is enabled when the
        /// one before it is checked. It only enables; disabling is left to
        /// UpdateCertificateValidationControl.
        /// </summary>
        private void UpdateCertificateValidationRestriction()
        {
            if (this.checkBox_Expiration.Checked)
            {
                this.checkBox_Hostname.Enabled = true;
            }
            if (this.checkBox_Hostname.Checked)
            {
                this.checkBox_Chain.Enabled = true;
            }
            if (this.checkBox_Chain.Checked)
            {
                this.checkBox_Revocation.Enabled = true;
            }
        }
        /// <summary>
        /// Same chain stopped at the chain box, for the three-value case in which revocation is not
        /// read.
        /// </summary>
        private void UpdateCertificateValidationRestrictionWithoutRevocation()
        {
            if (this.checkBox_Expiration.Checked)
            {
                this.checkBox_Hostname.Enabled = true;
            }
            if (this.checkBox_Hostname.Checked)
            {
                this.checkBox_Chain.Enabled = true;
            }

        }
        /// <summary>
        /// Joins Values entries with '+' for the leading run of checked boxes in the order
        /// expiration, hostname, chain, revocation, stopping at the first unchecked one. Example:
        /// Values [V, S, C, R] with expiration and hostname checked gives "V+S". Chain checked
        /// without hostname still gives "V". Values must hold an entry at every index reached.
        /// </summary>
        private string GetCertificateVerificationValue(ListPropertyEntity prop)
        {
            string returnVal = none;
            var values = prop.Values;
            if (this.checkBox_Expiration.Checked)
            {
                returnVal = values[0];
                if (this.checkBox_Hostname.Checked)
                {

                    returnVal = returnVal + "+" + values[1];

                    if (this.checkBox_Chain.Checked)
                    {
                        returnVal = returnVal + "+" + values[2];
                        if (this.checkBox_Revocation.Checked)
                        {
                            returnVal = returnVal + "+" + values[3];
                        }
                    }
                }
            }

            return returnVal;
        }
        /// <summary>
        /// Unchecks all four boxes first, which runs the CheckedChanged handler of any box that was
        /// checked. A Values list of exactly three entries selects MEKFP, which sets only
        /// expiration, hostname and chain. Any other count selects MEX, which also reads values[3]
        /// for revocation.
        /// </summary>
        private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
        {
            SetPropertyEnabled(prop);
            clearCertificateVerificationVal();
            int Flag;
            if (((GetPropertyById(60241)) as ListPropertyEntity).Values.Count.Equals(3))
                Flag = (int)Flags.MEKFP;
            else
                Flag = (int)Flags.MEX;

            var values = prop.Values;
            UpdateCertificateValidationControl();

            // The stored value is split on '+', and each box is checked when its Values entry is
            // among the parts; "V+S" checks expiration and hostname. Boxes are visited in the
            // order they were added to pnlCertVerification, revocation first and expiration last.
            // Each Checked change can fire that box's handler, and the enabling chain is
            // re-applied after every box.
            if (prop.Value != null)
            {
                var sValues = prop.Value.ToString().Split('+');
                foreach (Control ControlObject in pnlCertVerification.Controls)
                {
                    if (ControlObject is CheckBox)
                    {
                        switch (Flag)
                        {
                            case (int)Flags.MEX:
                                switch (ControlObject.Tag.ToString())
                                {
                                    case validity:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[0]) ? true : false;
                                        break;
                                    case server:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[1]) ? true : false;
                                        break;
                                    case chain:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[2]) ? true : false;
                                        break;
                                    case revocation:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[3]) ? true : false;
                                        break;
                                }
                                UpdateCertificateValidationRestriction();
                                break;
                            case (int)Flags.MEKFP:
                                switch (ControlObject.Tag.ToString())
                                {
                                    case validity:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[0]) ? true : false;
                                        break;
                                    case server:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[1]) ? true : false;
                                        break;
                                    case chain:
                                        (ControlObject as CheckBox).Checked = sValues.Contains(values[2]) ? true : false;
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
        /// Each box that changes fires its CheckedChanged handler, which marks property 60241
        /// changed and notifies the owner.
        /// </summary>
        private void clearCertificateVerificationVal()
        {
            this.checkBox_Expiration.Checked = false;
            this.checkBox_Hostname.Checked = false;
            this.checkBox_Chain.Checked = false;
            this.checkBox_Revocation.Checked = false;
        }
        /// <summary>
        /// Null becomes Indeterminate in multi-set mode and Unchecked otherwise. "On" becomes
        /// Checked, and any other text becomes Unchecked.
        /// </summary>
        private CheckState getChkBxState(string ch)
        {
            if (ch == null)
            {
                if (MultiSetStyle)
                {
                    return CheckState.Indeterminate;
                }
                return CheckState.Unchecked;
            }
            else
            {
                if (ch.Equals(ON))
                {
                    return CheckState.Checked;
                }
                return CheckState.Unchecked;
            }
        }
        /// <summary>
        /// Checked gives "On", and Unchecked gives "Off" only in multi-set mode. Every other case
        /// gives null, including Unchecked in single mode and Indeterminate.
        /// </summary>
        private string getChkBxState(CheckState ch)
        {
            if (ch.Equals(CheckState.Checked))
            {
                return ON;
            }
            else if (MultiSetStyle && ch.Equals(CheckState.Unchecked))
            {

                return "Off";
             }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null when both boxes map to null, as in single mode with both unchecked.
        /// Otherwise a Hash is created and each enabled box's string is copied in, while a disabled
        /// box leaves its field unset. Example: single mode with SHA1 checked and SHA2 unchecked
        /// gives Sha1 "On" and Sha2 null.
        /// </summary>
        private Hash getHashValue(CheckBox sha1, CheckBox sha2)
        {
            string sha1State = getChkBxState(sha1.CheckState);
            string sha2State = getChkBxState(sha2.CheckState);
            Hash hashValue = null;

            if (!String.IsNullOrEmpty(sha1State) || !String.IsNullOrEmpty(sha2State))
            {
                hashValue = new Hash();
                if (sha1.Enabled)
                {
                    hashValue.Sha1 = sha1State;
                }
                if (sha2.Enabled)
                {
                    hashValue.Sha2 = sha2State;
                }
            }
            return hashValue;
        }

        /// <summary>
        /// In single mode, revocation row 60242 is enabled when property 5011 reads "Yes" or
        /// property 5085 has non-empty text. It is disabled otherwise, including when either
        /// property is missing. Multi-set mode leaves its enabled state alone before the base
        /// renderer runs.
        /// </summary>
        private void RenderRevocationMode(PropertyEntity property)
        {
            PropertyEntity certVerification = GetSectionEntity().GetProperty(5011);
            PropertyEntity Pkcs11 = GetSectionEntity().GetProperty(5085);
            bool verifState = certVerification != null ? (certVerification.Value != null && certVerification.Value.ToString().Equals("Yes")) : false;
            bool Pkcs11State = Pkcs11 != null ? (Pkcs11.Value != null && !Pkcs11.Value.ToString().Equals("")) : false;
            if (!MultiSetStyle)
            {
                if (verifState || Pkcs11State)
                {
                    this.SetPropertyEnabled(60242, true);
                }
                else
                {
                    this.SetPropertyEnabled(60242, false);
                }
            }
            base.RenderPropertyValue(property);
        }
        /// <summary>
        /// Hostname is enabled only when expiration is checked and Values contains the server
        /// constant. Otherwise the three later boxes are disabled and unchecked, which can cascade
        /// through their own handlers. Either way property 60241 is marked changed and the owning
        /// SectionsDialog, if any, is notified.
        /// </summary>
        private void checkBox_Expiration_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity prop = this.GetPropertyById(60241);
            ListPropertyEntity prop_obj = prop as ListPropertyEntity;
            if (checkBox_Expiration.Checked && prop_obj != null && prop_obj.Values.Contains(server))
            {
                this.checkBox_Hostname.Enabled = true;
            }
            else
            {
                UpdateCertificateValidationControl();
                checkBox_Hostname.Checked = false;
                checkBox_Chain.Checked = false;
                checkBox_Revocation.Checked = false;
            }

            if (prop != null)
                prop.IsChanged = true;

            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(prop);
        }
        /// <summary>
        /// Chain is enabled only when hostname is checked and Values contains the chain constant.
        /// Otherwise chain and revocation are disabled and cleared.
        /// </summary>
        private void checkBox_Hostname_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity prop = this.GetPropertyById(60241);
            ListPropertyEntity prop_obj = prop as ListPropertyEntity;
            if (checkBox_Hostname.Checked && prop_obj != null && prop_obj.Values.Contains(chain))
            {
                this.checkBox_Chain.Enabled = true;
            }
            else
            {
                this.checkBox_Chain.Enabled = false;
                this.checkBox_Chain.Checked = false;
                this.checkBox_Revocation.Enabled = false;
                this.checkBox_Revocation.Checked = false;
            }
            if (prop != null)
                prop.IsChanged = true;
            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(prop);
        }
        /// <summary>
        /// Revocation is enabled only when chain is checked and Values contains the revocation
        /// constant. Otherwise it is disabled and cleared.
        /// </summary>
        private void checkBox_Chain_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity prop = this.GetPropertyById(60241);
            ListPropertyEntity prop_obj = prop as ListPropertyEntity;
            if (checkBox_Chain.Checked && prop_obj != null && prop_obj.Values.Contains(revocation))
            {
                this.checkBox_Revocation.Enabled = true;
            }
            else
            {
                this.checkBox_Revocation.Enabled = false;
                this.checkBox_Revocation.Checked = false;
            }
            if (prop != null)
                prop.IsChanged = true;
            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(prop);
        }
        /// <summary>
        /// Revocation is the last box in the chain, so this handler only records the change and
        /// notifies the owner.
        /// </summary>
        private void checkBox_Revocation_CheckedChanged(object sender, EventArgs e)
        {
            PropertyEntity prop = this.GetPropertyById(60241);
            if (prop != null)
                prop.IsChanged = true;
            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(prop);
        }

        /// <summary>
        /// Disposes the designer component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In flowPanel, the DNS over TLS, certificate verification, revocation and hash rows sit
        /// between the DNS server rows and the search suffix rows. The certificate check boxes get
        /// the string constants as Tags, which RenderCertificateAutoVerifcation matches. The DNS
        /// server, search suffix and WINS combos share radioDHCPWirelessOn_CheckedChanged with the
        /// DHCP radios. Text, layout and combo items come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPv4WirelessSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlDHCPWireless = new Panel();
            this.radioDHCPWirelessOff = new RadioButton();
            this.radioDHCPWirelessOn = new RadioButton();
            this.lblDHCPWireless = new Label();
            this.panelAutoIPWireless = new Panel();
            this.radioButtonAutoIPWirelessOff = new RadioButton();
            this.radioButtonAutoIPWirelessOn = new RadioButton();
            this.labelAutoIPWireless = new Label();
            this.panelIPAddressWireless = new Panel();
            this.textBoxIPAddressWireless = new TextBox();
            this.labelIPAddressWireless = new Label();
            this.panelSubnetMaskWireless = new Panel();
            this.textBoxSubnetMaskWireless = new TextBox();
            this.labelSubnetMaskWireless = new Label();
            this.panelDomainNameWireless = new Panel();
            this.textBoxDomainNameWireless = new TextBox();
            this.labelDomainNameWireless = new Label();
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
            this.panelWinsServerAddressSettingWireless = new Panel();
            this.comboBoxWinsServerAddressSettingWireless = new ComboBoxExt();
            this.labelWinsServerAddressSetting = new Label();
            this.panelWinsServerPrimaryWireless = new Panel();
            this.textBoxWinsServerPrimaryWireless = new TextBox();
            this.labelWinsServerPrimary = new Label();
            this.panelWinsServerSecondaryWireless = new Panel();
            this.textBoxWinsServerSecondaryWireless = new TextBox();
            this.labelWinsServerSecondary = new Label();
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
            this.pnlDHCPWireless.SuspendLayout();
            this.panelAutoIPWireless.SuspendLayout();
            this.panelIPAddressWireless.SuspendLayout();
            this.panelSubnetMaskWireless.SuspendLayout();
            this.panelDomainNameWireless.SuspendLayout();
            this.pnlDnsServerAddressSettingWireless.SuspendLayout();
            this.panelDnsServerPrimaryWireless.SuspendLayout();
            this.panelDnsServerSecondaryWireless.SuspendLayout();
            this.panelDNsOverTLS.SuspendLayout();
            this.pnlDnsSearchSuffixWireless.SuspendLayout();
            this.pnlSearchSuffixPrimaryWireless.SuspendLayout();
            this.pnlSearchSuffixSecondaryWireless.SuspendLayout();
            this.panelWinsServerAddressSettingWireless.SuspendLayout();
            this.panelWinsServerPrimaryWireless.SuspendLayout();
            this.panelWinsServerSecondaryWireless.SuspendLayout();
            this.pnlCertVerification.SuspendLayout();
            this.panelRevocation.SuspendLayout();
            this.panelHash.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlDHCPWireless);
            this.flowPanel.Controls.Add(this.panelAutoIPWireless);
            this.flowPanel.Controls.Add(this.panelIPAddressWireless);
            this.flowPanel.Controls.Add(this.panelSubnetMaskWireless);
            this.flowPanel.Controls.Add(this.panelDomainNameWireless);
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
            this.flowPanel.Controls.Add(this.panelWinsServerAddressSettingWireless);
            this.flowPanel.Controls.Add(this.panelWinsServerPrimaryWireless);
            this.flowPanel.Controls.Add(this.panelWinsServerSecondaryWireless);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlDHCPWireless
            // 
            this.pnlDHCPWireless.Controls.Add(this.radioDHCPWirelessOff);
            this.pnlDHCPWireless.Controls.Add(this.radioDHCPWirelessOn);
            this.pnlDHCPWireless.Controls.Add(this.lblDHCPWireless);
            resources.ApplyResources(this.pnlDHCPWireless, "pnlDHCPWireless");
            this.pnlDHCPWireless.Name = "pnlDHCPWireless";
            // 
            // radioDHCPWirelessOff
            // 
            resources.ApplyResources(this.radioDHCPWirelessOff, "radioDHCPWirelessOff");
            this.radioDHCPWirelessOff.Name = "radioDHCPWirelessOff";
            this.radioDHCPWirelessOff.Tag = "OFF";
            this.radioDHCPWirelessOff.UseVisualStyleBackColor = true;
            this.radioDHCPWirelessOff.CheckedChanged += new EventHandler(this.radioDHCPWirelessOn_CheckedChanged);
            // 
            // radioDHCPWirelessOn
            // 
            resources.ApplyResources(this.radioDHCPWirelessOn, "radioDHCPWirelessOn");
            this.radioDHCPWirelessOn.Name = "radioDHCPWirelessOn";
            this.radioDHCPWirelessOn.Tag = "ON";
            this.radioDHCPWirelessOn.UseVisualStyleBackColor = true;
            this.radioDHCPWirelessOn.CheckedChanged += new EventHandler(this.radioDHCPWirelessOn_CheckedChanged);
            // 
            // lblDHCPWireless
            // 
            resources.ApplyResources(this.lblDHCPWireless, "lblDHCPWireless");
            this.lblDHCPWireless.Name = "lblDHCPWireless";
            // 
            // panelAutoIPWireless
            // 
            this.panelAutoIPWireless.Controls.Add(this.radioButtonAutoIPWirelessOff);
            this.panelAutoIPWireless.Controls.Add(this.radioButtonAutoIPWirelessOn);
            this.panelAutoIPWireless.Controls.Add(this.labelAutoIPWireless);
            resources.ApplyResources(this.panelAutoIPWireless, "panelAutoIPWireless");
            this.panelAutoIPWireless.Name = "panelAutoIPWireless";
            // 
            // radioButtonAutoIPWirelessOff
            // 
            resources.ApplyResources(this.radioButtonAutoIPWirelessOff, "radioButtonAutoIPWirelessOff");
            this.radioButtonAutoIPWirelessOff.Name = "radioButtonAutoIPWirelessOff";
            this.radioButtonAutoIPWirelessOff.Tag = "Off";
            this.radioButtonAutoIPWirelessOff.UseVisualStyleBackColor = true;
            this.radioButtonAutoIPWirelessOff.CheckedChanged += new EventHandler(this.radioButtonAutoIPWirelessOn_CheckedChanged);
            this.radioButtonAutoIPWirelessOff.MouseUp += new MouseEventHandler(this.radioButtonAutoIPWirelessOn_MouseUp);
            // 
            // radioButtonAutoIPWirelessOn
            // 
            resources.ApplyResources(this.radioButtonAutoIPWirelessOn, "radioButtonAutoIPWirelessOn");
            this.radioButtonAutoIPWirelessOn.Name = "radioButtonAutoIPWirelessOn";
            this.radioButtonAutoIPWirelessOn.Tag = ON;
            this.radioButtonAutoIPWirelessOn.UseVisualStyleBackColor = true;
            this.radioButtonAutoIPWirelessOn.CheckedChanged += new EventHandler(this.radioButtonAutoIPWirelessOn_CheckedChanged);
            this.radioButtonAutoIPWirelessOn.MouseUp += new MouseEventHandler(this.radioButtonAutoIPWirelessOn_MouseUp);
            // 
            // labelAutoIPWireless
            // 
            resources.ApplyResources(this.labelAutoIPWireless, "labelAutoIPWireless");
            this.labelAutoIPWireless.Name = "labelAutoIPWireless";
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
            this.textBoxIPAddressWireless.Leave += new EventHandler(this.textBoxIpAddress_Leave);
            // 
            // labelIPAddressWireless
            // 
            resources.ApplyResources(this.labelIPAddressWireless, "labelIPAddressWireless");
            this.labelIPAddressWireless.Name = "labelIPAddressWireless";
            // 
            // panelSubnetMaskWireless
            // 
            this.panelSubnetMaskWireless.Controls.Add(this.textBoxSubnetMaskWireless);
            this.panelSubnetMaskWireless.Controls.Add(this.labelSubnetMaskWireless);
            resources.ApplyResources(this.panelSubnetMaskWireless, "panelSubnetMaskWireless");
            this.panelSubnetMaskWireless.Name = "panelSubnetMaskWireless";
            // 
            // textBoxSubnetMaskWireless
            // 
            resources.ApplyResources(this.textBoxSubnetMaskWireless, "textBoxSubnetMaskWireless");
            this.textBoxSubnetMaskWireless.Name = "textBoxSubnetMaskWireless";
            // 
            // labelSubnetMaskWireless
            // 
            resources.ApplyResources(this.labelSubnetMaskWireless, "labelSubnetMaskWireless");
            this.labelSubnetMaskWireless.Name = "labelSubnetMaskWireless";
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
            this.cmbDnsServerAddressSettingWireless.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cmbDnsServerAddressSettingWireless.SelectedIndexChanged += new EventHandler(this.radioDHCPWirelessOn_CheckedChanged);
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
            this.comboBoxExt1.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cmbDnsSearchSuffixWireless.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cmbDnsSearchSuffixWireless.SelectedIndexChanged += new EventHandler(this.radioDHCPWirelessOn_CheckedChanged);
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
            // panelWinsServerAddressSettingWireless
            // 
            this.panelWinsServerAddressSettingWireless.Controls.Add(this.comboBoxWinsServerAddressSettingWireless);
            this.panelWinsServerAddressSettingWireless.Controls.Add(this.labelWinsServerAddressSetting);
            resources.ApplyResources(this.panelWinsServerAddressSettingWireless, "panelWinsServerAddressSettingWireless");
            this.panelWinsServerAddressSettingWireless.Name = "panelWinsServerAddressSettingWireless";
            // 
            // comboBoxWinsServerAddressSettingWireless
            // 
            this.comboBoxWinsServerAddressSettingWireless.DataSourceExt = null;
            this.comboBoxWinsServerAddressSettingWireless.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxWinsServerAddressSettingWireless.FormattingEnabled = true;
            this.comboBoxWinsServerAddressSettingWireless.IsMultiSetStyle = false;
            this.comboBoxWinsServerAddressSettingWireless.Items.AddRange(new object[] {
            resources.GetString("comboBoxWinsServerAddressSettingWireless.Items"),
            resources.GetString("comboBoxWinsServerAddressSettingWireless.Items1")});
            resources.ApplyResources(this.comboBoxWinsServerAddressSettingWireless, "comboBoxWinsServerAddressSettingWireless");
            this.comboBoxWinsServerAddressSettingWireless.Name = "comboBoxWinsServerAddressSettingWireless";
            this.comboBoxWinsServerAddressSettingWireless.SelectedIndexExt = -1;
            this.comboBoxWinsServerAddressSettingWireless.SelectedLSItem = null;
            this.comboBoxWinsServerAddressSettingWireless.SelectedLSString = null;
            this.comboBoxWinsServerAddressSettingWireless.SelectedIndexChanged += new EventHandler(this.radioDHCPWirelessOn_CheckedChanged);
            // 
            // labelWinsServerAddressSetting
            // 
            resources.ApplyResources(this.labelWinsServerAddressSetting, "labelWinsServerAddressSetting");
            this.labelWinsServerAddressSetting.Name = "labelWinsServerAddressSetting";
            // 
            // panelWinsServerPrimaryWireless
            // 
            this.panelWinsServerPrimaryWireless.Controls.Add(this.textBoxWinsServerPrimaryWireless);
            this.panelWinsServerPrimaryWireless.Controls.Add(this.labelWinsServerPrimary);
            resources.ApplyResources(this.panelWinsServerPrimaryWireless, "panelWinsServerPrimaryWireless");
            this.panelWinsServerPrimaryWireless.Name = "panelWinsServerPrimaryWireless";
            // 
            // textBoxWinsServerPrimaryWireless
            // 
            resources.ApplyResources(this.textBoxWinsServerPrimaryWireless, "textBoxWinsServerPrimaryWireless");
            this.textBoxWinsServerPrimaryWireless.Name = "textBoxWinsServerPrimaryWireless";
            // 
            // labelWinsServerPrimary
            // 
            resources.ApplyResources(this.labelWinsServerPrimary, "labelWinsServerPrimary");
            this.labelWinsServerPrimary.Name = "labelWinsServerPrimary";
            // 
            // panelWinsServerSecondaryWireless
            // 
            this.panelWinsServerSecondaryWireless.Controls.Add(this.textBoxWinsServerSecondaryWireless);
            this.panelWinsServerSecondaryWireless.Controls.Add(this.labelWinsServerSecondary);
            resources.ApplyResources(this.panelWinsServerSecondaryWireless, "panelWinsServerSecondaryWireless");
            this.panelWinsServerSecondaryWireless.Name = "panelWinsServerSecondaryWireless";
            // 
            // textBoxWinsServerSecondaryWireless
            // 
            resources.ApplyResources(this.textBoxWinsServerSecondaryWireless, "textBoxWinsServerSecondaryWireless");
            this.textBoxWinsServerSecondaryWireless.Name = "textBoxWinsServerSecondaryWireless";
            // 
            // labelWinsServerSecondary
            // 
            resources.ApplyResources(this.labelWinsServerSecondary, "labelWinsServerSecondary");
            this.labelWinsServerSecondary.Name = "labelWinsServerSecondary";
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
            this.checkBox_Revocation.Tag = revocation;
            this.checkBox_Revocation.UseVisualStyleBackColor = true;
            this.checkBox_Revocation.CheckedChanged += new EventHandler(this.checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(this.checkBox_Chain, "checkBox_Chain");
            this.checkBox_Chain.Name = "checkBox_Chain";
            this.checkBox_Chain.Tag = chain;
            this.checkBox_Chain.UseVisualStyleBackColor = true;
            this.checkBox_Chain.CheckedChanged += new EventHandler(this.checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(this.checkBox_Hostname, "checkBox_Hostname");
            this.checkBox_Hostname.Name = "checkBox_Hostname";
            this.checkBox_Hostname.Tag = server;
            this.checkBox_Hostname.UseVisualStyleBackColor = true;
            this.checkBox_Hostname.CheckedChanged += new EventHandler(this.checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(this.checkBox_Expiration, "checkBox_Expiration");
            this.checkBox_Expiration.Name = "checkBox_Expiration";
            this.checkBox_Expiration.Tag = validity;
            this.checkBox_Expiration.UseVisualStyleBackColor = true;
            this.checkBox_Expiration.CheckedChanged += new EventHandler(this.checkBox_Expiration_CheckedChanged);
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
            this.comboBoxRevocationCheckType.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cbServSha1.Tag = SHA1;
            this.cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(this.lblHash, "lblHash");
            this.lblHash.Name = "lblHash";
            // 
            // IPv4WirelessSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "IPv4WirelessSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDHCPWireless.ResumeLayout(false);
            this.pnlDHCPWireless.PerformLayout();
            this.panelAutoIPWireless.ResumeLayout(false);
            this.panelAutoIPWireless.PerformLayout();
            this.panelIPAddressWireless.ResumeLayout(false);
            this.panelIPAddressWireless.PerformLayout();
            this.panelSubnetMaskWireless.ResumeLayout(false);
            this.panelSubnetMaskWireless.PerformLayout();
            this.panelDomainNameWireless.ResumeLayout(false);
            this.panelDomainNameWireless.PerformLayout();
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
            this.panelWinsServerAddressSettingWireless.ResumeLayout(false);
            this.panelWinsServerAddressSettingWireless.PerformLayout();
            this.panelWinsServerPrimaryWireless.ResumeLayout(false);
            this.panelWinsServerPrimaryWireless.PerformLayout();
            this.panelWinsServerSecondaryWireless.ResumeLayout(false);
            this.panelWinsServerSecondaryWireless.PerformLayout();
            this.pnlCertVerification.ResumeLayout(false);
            this.pnlCertVerification.PerformLayout();
            this.panelRevocation.ResumeLayout(false);
            this.panelRevocation.PerformLayout();
            this.panelHash.ResumeLayout(false);
            this.panelHash.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
