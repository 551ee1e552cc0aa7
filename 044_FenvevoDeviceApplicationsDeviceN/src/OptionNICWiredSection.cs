/*
 * Presents the wired option-NIC network settings as one collapsible property section, with each
 * row panel tagged with a property ID so the base section control can load and save it.
 * InitSectionEntity tags the panels, adds value checkers and picks a builder-made or empty entity
 * from the attached option interface and multi-set mode. UpdateControlStates enables rows from the
 * On/Off radio buttons, so turning TCP/IP off greys out every IPv4 and IPv6 row. The isLoading
 * flag, set in StartLoading and cleared in FinishLoading, keeps event handlers from recomputing
 * states or marking changes while values are filled in. The five stateless IPv6 addresses are one
 * property, handled here as a list instead of by the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class OptionNICWiredSection : PropSectionControl
    {
        private const int PROPERTY_ID_WIRED_LAN = 60650;
        private const int PROPERTY_ID_WIRED_TCPIP = 60651;
        private const int PROPERTY_ID_WIRED_HOSTNAME = 60652;
        private const int PROPERTY_ID_WIRED_IPV4_OBTAIN_FROM_DHCP = 60653;
        private const int PROPERTY_ID_WIRED_IPV4_OBTAIN_AUTOMATICALLY = 60654;
        private const int PROPERTY_ID_WIRED_IPV4_IP_ADDRESS = 60655;
        private const int PROPERTY_ID_WIRED_IPV4_SUBNET_MASK = 60656;
        private const int PROPERTY_ID_WIRED_IPV4_DEFAULT_GATEWAY = 60657;
        private const int PROPERTY_ID_WIRED_IPV4_BONJOUR = 60658;
        private const int PROPERTY_ID_WIRED_IPV6_PROTOCOL_MODE = 60659;
        private const int PROPERTY_ID_WIRED_IPV6_RA = 60660;
        private const int PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES = 60661;
        private const int PROPERTY_ID_WIRED_IPV6_DHCP = 60662;
        private const int PROPERTY_ID_WIRED_IPV6_IP_ADDRESS = 60663;
        private const int PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_LINK_LOCAL = 60664;
        private const int PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_STATEFUL = 60665;
        private const int PROPERTY_ID_WIRED_IPV6_PREFIX_LENGTH = 60666;
        private const int PROPERTY_ID_WIRED_IPV6_DEFAULT_GATEWAY = 60667;
        private const int PROPERTY_ID_WIRED_IPSEC = 60670;
        private const int PROPERTY_ID_MAC = 60671;

        /// <summary>
        /// True from StartLoading until the end of FinishLoading; every CheckedChanged and
        /// TextChanged handler below does nothing while it is set.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Constructed with an address kind and true; the constructor registers the three IPv4 text
        /// boxes with this checker and the nine IPv6 text boxes with the next one.
        /// </summary>
        private readonly AddressChecker ipv4Checker = new AddressChecker(Address.Ipv4, true);
        private readonly AddressChecker ipv6Checker = new AddressChecker(Address.Ipv6, true);
        /// <summary>
        /// Applies the Alphabet1 character pattern to the hostname box.
        /// </summary>
        private readonly TextBoxValueCharSetChecker a1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.Alphabet1);
        
        private string sectionId = "OptionNICWiredSection";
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
        /// Produces the section's property list; used only when the option interface checks in
        /// InitSectionEntity pass.
        /// </summary>
        private readonly OptionNICWiredSectionEntBuilder sectionEntityBuilder = new OptionNICWiredSectionEntBuilder();

        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's Tag holds its property ID, the same ID that GetPropertyValue later
            // passes to FindPanel to locate the row.
            pnlWiredLan.Tag = PROPERTY_ID_WIRED_LAN;
            pnlWiredTcpip.Tag = PROPERTY_ID_WIRED_TCPIP;
            pnlWiredHostname.Tag = PROPERTY_ID_WIRED_HOSTNAME;
            pnlIpv4Dhcp.Tag = PROPERTY_ID_WIRED_IPV4_OBTAIN_FROM_DHCP;
            pnlIpv4AutoIp.Tag = PROPERTY_ID_WIRED_IPV4_OBTAIN_AUTOMATICALLY;
            pnlIpv4IpAddress.Tag = PROPERTY_ID_WIRED_IPV4_IP_ADDRESS;
            pnlIpv4SubnetMask.Tag = PROPERTY_ID_WIRED_IPV4_SUBNET_MASK;
            pnlIpv4DefaultGateway.Tag = PROPERTY_ID_WIRED_IPV4_DEFAULT_GATEWAY;
            pnlIpv6ProtocolMode.Tag = PROPERTY_ID_WIRED_IPV6_PROTOCOL_MODE;
            pnlIpv6RA.Tag = PROPERTY_ID_WIRED_IPV6_RA;
            pnlIpv6StatelessAddresses.Tag = PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES;
            pnlIpv6Dhcp.Tag = PROPERTY_ID_WIRED_IPV6_DHCP;
            pnlIpv6IpAddress.Tag = PROPERTY_ID_WIRED_IPV6_IP_ADDRESS;
            pnlIpv6IpAddressLinkLocal.Tag = PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_LINK_LOCAL;
            pnlIpv6IpAddressStateful.Tag = PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_STATEFUL;
            pnlIpv6PrefixLength.Tag = PROPERTY_ID_WIRED_IPV6_PREFIX_LENGTH;
            pnlIpv6optnicDefaultGateway.Tag = PROPERTY_ID_WIRED_IPV6_DEFAULT_GATEWAY;
            pnlIpv4Bonjour.Tag = PROPERTY_ID_WIRED_IPV4_BONJOUR;
            pnlWiredIPsec.Tag = PROPERTY_ID_WIRED_IPSEC; 
            pnlMac.Tag = PROPERTY_ID_MAC;

            // On GEN4_SFP devices the hostname box accepts at most 15 characters.
            if (GetFlowController().GetDeviceGeneration() == DeviceGeneration.GEN4_SFP)
            {
                txtwiredHostname.MaxLength = 15;
            }

            // The empty-hostname check is added only when editing a single device, not in
            // multi-set style.
            if (!MultiSetStyle)
            {
                var hostnameChecker = new EmptyStringEditBoxChecker(true);
                
                hostnameChecker.RegisterTextBox(txtwiredHostname);
                
                AddValueChecker(hostnameChecker);
            }

            // An installed option NIC always gets the builder's entity.
            if (IsOptNICInstalled())
            {
                return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            }

            // Precedence makes this (single-set and MFM_5) or MFM_7 or KM_7: with MultiSetStyle
            // true and an MFM_5 interface the test fails and the section gets an empty entity,
            // while MFM_7 or KM_7 passes in either mode.
            if ((!MultiSetStyle &&
                 AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.MFM_5) ||
                AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.MFM_7 ||
                AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.KM_7)
            {
                return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            }

            // An empty entity gives the section no properties to show.
            return new SectionEntity();
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            var sectionEnt = GetSectionEntity();
            
            // Holds each property's IsPropertyRendered flag in list order, so it can be put back
            // by index after the base render.
            var savedRenderFlags = new List<bool>();
            
            var propDlg = Owner as SectionsDialog;
            var saveApplyState = false;

            // The base render runs with every rendered flag cleared, the target property's
            // included, and the flags are restored right after it.
            foreach (var t in sectionEnt.Properties)
            {
                savedRenderFlags.Add(t.IsPropertyRendered);
                t.IsPropertyRendered = false;
            }
            property.IsPropertyRendered = false;

            base.RenderPropertyValue(property);
            
            for (var i = 0; i < savedRenderFlags.Count; ++i)
            {
                sectionEnt.Properties[i].IsPropertyRendered = savedRenderFlags[i];
            }
            property.IsPropertyRendered = true; 
            
            // The stateless-address property holds a List<string> that the base class does not
            // spread over the five text boxes, so it is filled here.
            if (property.PropertyID == PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES)
            {
                var propertyValue = property.Value as List<string>;

                try
                {
                    // The owning dialog's apply button is disabled while the boxes are filled;
                    // saveApplyState records that this code disabled it, so the finally block
                    // re-enables it only in that case.
                    if (propDlg != null)
                    {
                        propDlg.EnableEnableApplyButton = false;
                        saveApplyState = true;
                    }
                                    
                    // A null list leaves the five boxes as they are and only refreshes the row's
                    // enabled state.
                    if (propertyValue == null)
                    {
                        property.Value = null;

                        SetPropertyEnabled(property);
                    }
                    else
                    {
                        // Fills the boxes in order; a list of two entries fills boxes 1 and 2 and
                        // clears boxes 3 to 5.
                        applyAddress(txtoptnicAddress1, propertyValue, 0);
                        applyAddress(txtoptnicAddress2, propertyValue, 1);
                        applyAddress(txtoptnicAddress3, propertyValue, 2);
                        applyAddress(txtoptnicAddress4, propertyValue, 3);
                        applyAddress(txtoptnicAddress5, propertyValue, 4);

                        SetPropertyEnabled(property);

                        // Filling the boxes is not a user edit, so the property is reset to
                        // unchanged afterwards.
                        property.IsChanged = false;
                        property.IsPropertyRendered = true;
                    }
                }
                finally
                {
                    if (propDlg != null && saveApplyState)
                    {
                        // Runs even if filling throws, clearing the dialog's changed flag and
                        // turning the apply button back on.
                        propDlg.IsAnyProprtyChanged = false;
                        propDlg.EnableEnableApplyButton = true;

                    }
                }
            }

            // Restores the saved flags once more, so each property leaves this method with the
            // flag it had on entry and the rendered property ends marked as rendered.
            for (var i = 0; i < savedRenderFlags.Count; ++i)
            {
                sectionEnt.Properties[i].IsPropertyRendered = savedRenderFlags[i];
            }
            property.IsPropertyRendered = true; 
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Builds the controls, subscribes to the section's expanding event, then registers each
        /// text box with its checker before the checkers are added to the section.
        /// </summary>
        public OptionNICWiredSection()
        {
            InitializeComponent();

            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            a1Checker.RegisterTextBox(txtwiredHostname);
            ipv4Checker.RegisterTextBox(txtipv4Ipaddress);
            ipv4Checker.RegisterTextBox(txtipv4Subnetmask);
            ipv4Checker.RegisterTextBox(txtipv4Defaultgateway);
            ipv6Checker.RegisterTextBox(txtoptnicAddress1);
            ipv6Checker.RegisterTextBox(txtoptnicAddress2);
            ipv6Checker.RegisterTextBox(txtoptnicAddress3);
            ipv6Checker.RegisterTextBox(txtoptnicAddress4);
            ipv6Checker.RegisterTextBox(txtoptnicAddress5);
            ipv6Checker.RegisterTextBox(txtipv6Ipaddress);
            ipv6Checker.RegisterTextBox(txtipv6Ipaddresslinklocal);
            ipv6Checker.RegisterTextBox(txtipv6Ipaddressstateful);
            ipv6Checker.RegisterTextBox(txtipv6Defaultgateway);

            AddValueChecker(a1Checker);
            AddValueChecker(ipv4Checker);
            AddValueChecker(ipv6Checker);
        }

        /// <summary>
        /// Recomputes every row's enabled state as the property's own enabled state ANDed with the
        /// radio buttons it depends on. With doNotSetIsChanged true the rendered flags are cleared
        /// first, then restored and every IsChanged reset to false, so this pass leaves no property
        /// marked as edited.
        /// </summary>
        private void UpdateControlStates(bool doNotSetIsChanged = false)
        {
            var savedRenderFlags = new List<bool>();
            SectionEntity sectionEnt = null;
            
            if (doNotSetIsChanged)
            {
                sectionEnt = GetSectionEntity();
                foreach (var t in sectionEnt.Properties)
                {
                    savedRenderFlags.Add(t.IsPropertyRendered);
                    t.IsPropertyRendered = false;
                }
            }
            var wiredlanProperty = GetPropertyById(PROPERTY_ID_WIRED_LAN);
            var wiredtcpipProperty = GetPropertyById(PROPERTY_ID_WIRED_TCPIP);
            var wiredhostnameProperty = GetPropertyById(PROPERTY_ID_WIRED_HOSTNAME);
            var ipv4dhcpProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_OBTAIN_FROM_DHCP);
            var ipv4autoipProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_OBTAIN_AUTOMATICALLY);
            var ipv4ipaddressProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_IP_ADDRESS);
            var ipv4SubnetMaskProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_SUBNET_MASK);
            var ipv4DefaultGatewayProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_DEFAULT_GATEWAY);
            var ipv6ProtocolModeProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_PROTOCOL_MODE);
            var ipv6RAProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_RA);
            var ipv6statelessaddressesProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES);
            var ipv6DhcpProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_DHCP);
            var ipv6IpAddressProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_IP_ADDRESS);
            var ipv6IpAddressLinkLocalProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_LINK_LOCAL);
            var ipv6IpAddressStatefulProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_IP_ADDRESS_STATEFUL);
            var ipv6PrefixLengthProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_PREFIX_LENGTH); 
            var ipv6DefaultGatewayProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV6_DEFAULT_GATEWAY);
            var ipv4BonjourProperty = GetPropertyById(PROPERTY_ID_WIRED_IPV4_BONJOUR); 
            var wiredIpSecProperty = GetPropertyById(PROPERTY_ID_WIRED_IPSEC);
            var macProperty = GetPropertyById(PROPERTY_ID_MAC);
 
            SetPropertyEnabled(wiredlanProperty.PropertyID, IsPropertyEnabled(wiredlanProperty));
            SetPropertyEnabled(wiredtcpipProperty.PropertyID, IsPropertyEnabled(wiredtcpipProperty));
            SetPropertyEnabled(wiredhostnameProperty.PropertyID, IsPropertyEnabled(wiredhostnameProperty));
            // TCP/IP Off disables all IPv4 and IPv6 rows; for IPv4, DHCP On also disables address,
            // subnet mask and gateway. With TCP/IP On and DHCP On, the DHCP and auto-IP rows
            // follow their own state while the three address rows are disabled.
            SetPropertyEnabled(ipv4dhcpProperty.PropertyID, !wiredtcpipbtnOff.Checked && IsPropertyEnabled(ipv4dhcpProperty));
            SetPropertyEnabled(ipv4autoipProperty.PropertyID, !wiredtcpipbtnOff.Checked && IsPropertyEnabled(ipv4autoipProperty));
            SetPropertyEnabled(ipv4ipaddressProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv4dhcpbtnOn.Checked && IsPropertyEnabled(ipv4ipaddressProperty));
            SetPropertyEnabled(ipv4SubnetMaskProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv4dhcpbtnOn.Checked && IsPropertyEnabled(ipv4SubnetMaskProperty));
            SetPropertyEnabled(ipv4DefaultGatewayProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv4dhcpbtnOn.Checked && IsPropertyEnabled(ipv4DefaultGatewayProperty));
            SetPropertyEnabled(ipv6ProtocolModeProperty.PropertyID, !wiredtcpipbtnOff.Checked && IsPropertyEnabled(ipv6ProtocolModeProperty));
            // IPv6 protocol mode Off disables every IPv6 row below it, on top of the TCP/IP rule.
            SetPropertyEnabled(ipv6RAProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6RAProperty));
            SetPropertyEnabled(ipv6statelessaddressesProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6statelessaddressesProperty));
            SetPropertyEnabled(ipv6DhcpProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6DhcpProperty));
            SetPropertyEnabled(ipv6IpAddressProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6IpAddressProperty));
            SetPropertyEnabled(ipv6IpAddressLinkLocalProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6IpAddressLinkLocalProperty));
            // The stateful address row also depends on the IPv6 DHCP Off button and the property's
            // own enabled state.
            SetPropertyEnabled(ipv6IpAddressStatefulProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && !ipv6pdhcpbtnOff.Checked && IsPropertyEnabled(ipv6IpAddressStatefulProperty));
            SetPropertyEnabled(ipv6PrefixLengthProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && IsPropertyEnabled(ipv6PrefixLengthProperty));
            // The IPv6 default gateway row also depends on the RA On button and the property's own
            // enabled state.
            SetPropertyEnabled(ipv6DefaultGatewayProperty.PropertyID, !wiredtcpipbtnOff.Checked && !ipv6protocolmodebtnOff.Checked && !ipv6rabtnOn.Checked && IsPropertyEnabled(ipv6DefaultGatewayProperty)); 
            
            // Bonjour, and IPsec below, follow the TCP/IP switch only when editing a single device
            // whose attached interface is MFM_7 or KM_7; otherwise only their own enabled state
            // counts.
            if (MultiSetStyle || 
                !(AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.MFM_7 ||
                  AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.KM_7))
                SetPropertyEnabled(ipv4BonjourProperty.PropertyID, IsPropertyEnabled(ipv4BonjourProperty));
            else
                SetPropertyEnabled(ipv4BonjourProperty.PropertyID, !wiredtcpipbtnOff.Checked && IsPropertyEnabled(ipv4BonjourProperty));

            if (MultiSetStyle ||
                !(AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.MFM_7 ||
                 AttachedOptionInterfaceIs() == DeviceInformation.OPTION_NETWORK_INTERFACE_TYPE.KM_7))
                SetPropertyEnabled(wiredIpSecProperty.PropertyID, IsPropertyEnabled(wiredIpSecProperty));
            else
                SetPropertyEnabled(wiredIpSecProperty.PropertyID, !wiredtcpipbtnOff.Checked && IsPropertyEnabled(wiredIpSecProperty));
                        
            // The MAC row ignores all radio buttons.
            SetPropertyEnabled(macProperty.PropertyID, IsPropertyEnabled(macProperty)); 

            if (doNotSetIsChanged)
            {
                for (var i = 0; i < savedRenderFlags.Count; ++i)
                {
                    sectionEnt.Properties[i].IsPropertyRendered = savedRenderFlags[i];
                    sectionEnt.Properties[i].IsChanged = false;
                }
            }
        }

        /// <summary>
        /// Lets FinishLoading marshal UpdateControlStates onto the control's thread through Invoke.
        /// </summary>
        private delegate void UpdateControlStatesDelegate(bool updateIsChanged);

        public override void StartLoading()
        {
            // Set before the base load starts, so handlers raised while the base writes values
            // into the controls skip their work.
            isLoading = true;

            base.StartLoading();
        }
        
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // A row whose panel is missing or disabled yields null instead of a value.
            var panel = FindPanel(property.PropertyID) as Panel;

            if (panel == null || !panel.Enabled)
            {
                return null;
            }

            // The stateless addresses come back as a list of five strings in box order; empty
            // boxes give empty strings, not missing entries.
            if(property.PropertyID == PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES)
                return new List<string>() { txtoptnicAddress1.Text, txtoptnicAddress2.Text, txtoptnicAddress3.Text, txtoptnicAddress4.Text, txtoptnicAddress5.Text };
            else
                return base.GetPropertyValue(property);
        }

        /// <summary>
        /// Writes addresses[index] into the control, using an empty string when the index is past
        /// the end of the list or the entry is null.
        /// </summary>
        static void applyAddress(Control address, IList<string> addresses, int index)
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

        public override void FinishLoading()
        {
            // After the base load, enabled states are recomputed without marking changes, on the
            // UI thread directly or through Invoke when called from another thread.
            base.FinishLoading();

            if (!InvokeRequired)
            {
                UpdateControlStates(true);
            }
            else
            {
                Invoke(new UpdateControlStatesDelegate(UpdateControlStates), new object[] { true });
            }

            // Cleared only after the state update, so the radio-button handlers stay silent during
            // it.
            isLoading = false;

            // Every property starts unchanged, so values just read from the device do not count as
            // edits.
            foreach (var prop in GetSectionEntity().Properties)
            {
                prop.IsChanged = false;
            }
        }
 
        /// <summary>
        /// The designer wires both TCP/IP buttons here, so one switch raises this twice, once for
        /// the button unchecked and once for the one checked.
        /// </summary>
        private void WiredtcpipbtnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Shared by both IPv4 DHCP buttons, like the TCP/IP handler.
        /// </summary>
        private void Ipv4dhcpbtnOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Shared by both IPv6 protocol mode buttons.
        /// </summary>
        private void Ipv6protocolmodebtnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Only the IPv6 DHCP Off button is wired here; its CheckedChanged fires whether it becomes
        /// checked or unchecked, which covers both directions.
        /// </summary>
        private void Ipv6pdhcpbtnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates();
            }
        }

        /// <summary>
        /// Shared by both RA buttons; the IPv6 default gateway row depends on RA On.
        /// </summary>
        private void Ipv6rabtnOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                UpdateControlStates();
            }
        }

        /// <summary>
        /// All five stateless-address boxes share this handler and mark the single list property as
        /// changed, except during loading.
        /// </summary>
        private void TxtoptnicAddress1_TextChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            var property = GetPropertyById(PROPERTY_ID_WIRED_IPV6_STATELESS_ADDRESSES);

            if (property != null)
                property.IsChanged = true;
        }

        /// <summary>
        /// Wired to the five stateless-address boxes; trims surrounding whitespace on leaving,
        /// which changes Text and so also marks the list property changed outside loading.
        /// </summary>
        private void Txtipv6Ipaddress_Leave(object sender, EventArgs e)
        {
            if (!(sender is TextBox)) return;

            (sender as TextBox).Text = (sender as TextBox).Text.Trim();
        }

        /// <summary>
        /// Trims a TextBox sender's text the same way; other senders are ignored.
        /// </summary>
        private void txtipv4Ipaddress_Leave(object sender, EventArgs e)
        {
            if (!(sender is TextBox)) return;

            (sender as TextBox).Text = (sender as TextBox).Text.Trim();
        }

        /// <summary>
        /// Releases the designer's component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
