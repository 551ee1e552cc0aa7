namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    partial class OptionNICWiredSection
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionNICWiredSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlwired = new System.Windows.Forms.Panel();
            this.lblwired = new System.Windows.Forms.Label();
            this.pnlWiredLan = new System.Windows.Forms.Panel();
            this.cmbwiredLan = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblwiredlan = new System.Windows.Forms.Label();
            this.pnlWiredTcpip = new System.Windows.Forms.Panel();
            this.wiredtcpipbtnOff = new System.Windows.Forms.RadioButton();
            this.wiredtcpipbtnOn = new System.Windows.Forms.RadioButton();
            this.lblwiredtcpip = new System.Windows.Forms.Label();
            this.pnlWiredHostname = new System.Windows.Forms.Panel();
            this.txtwiredHostname = new System.Windows.Forms.TextBox();
            this.lblwiredhm = new System.Windows.Forms.Label();
            this.pnlipv4 = new System.Windows.Forms.Panel();
            this.lblipv4 = new System.Windows.Forms.Label();
            this.pnlIpv4Dhcp = new System.Windows.Forms.Panel();
            this.ipv4dhcpbtnOff = new System.Windows.Forms.RadioButton();
            this.ipv4dhcpbtnOn = new System.Windows.Forms.RadioButton();
            this.lblipv4dhcp = new System.Windows.Forms.Label();
            this.pnlIpv4AutoIp = new System.Windows.Forms.Panel();
            this.ipv4autoipbtnOff = new System.Windows.Forms.RadioButton();
            this.ipv4autoipbtnOn = new System.Windows.Forms.RadioButton();
            this.lblautoip = new System.Windows.Forms.Label();
            this.pnlIpv4IpAddress = new System.Windows.Forms.Panel();
            this.txtipv4Ipaddress = new System.Windows.Forms.TextBox();
            this.lblipv4ipaddress = new System.Windows.Forms.Label();
            this.pnlIpv4SubnetMask = new System.Windows.Forms.Panel();
            this.txtipv4Subnetmask = new System.Windows.Forms.TextBox();
            this.lblipv4subnetmask = new System.Windows.Forms.Label();
            this.pnlIpv4DefaultGateway = new System.Windows.Forms.Panel();
            this.txtipv4Defaultgateway = new System.Windows.Forms.TextBox();
            this.lblipv4defaultgateway = new System.Windows.Forms.Label();
            this.pnlipv6 = new System.Windows.Forms.Panel();
            this.lblipv6 = new System.Windows.Forms.Label();
            this.pnlIpv6ProtocolMode = new System.Windows.Forms.Panel();
            this.ipv6protocolmodebtnOff = new System.Windows.Forms.RadioButton();
            this.ipv6protocolmodebtnOn = new System.Windows.Forms.RadioButton();
            this.lblprotocolmode = new System.Windows.Forms.Label();
            this.pnlIpv6RA = new System.Windows.Forms.Panel();
            this.ipv6rabtnOff = new System.Windows.Forms.RadioButton();
            this.ipv6rabtnOn = new System.Windows.Forms.RadioButton();
            this.lblipv6ra = new System.Windows.Forms.Label();
            this.pnlIpv6StatelessAddresses = new System.Windows.Forms.Panel();
            this.txtoptnicAddress5 = new System.Windows.Forms.TextBox();
            this.txtoptnicAddress4 = new System.Windows.Forms.TextBox();
            this.txtoptnicAddress3 = new System.Windows.Forms.TextBox();
            this.txtoptnicAddress2 = new System.Windows.Forms.TextBox();
            this.labeloptnicAddress5 = new System.Windows.Forms.Label();
            this.labeloptnicAddress4 = new System.Windows.Forms.Label();
            this.txtoptnicAddress1 = new System.Windows.Forms.TextBox();
            this.labeloptnicAddress3 = new System.Windows.Forms.Label();
            this.labeloptnicAddress2 = new System.Windows.Forms.Label();
            this.lblipv6statelessaddresses = new System.Windows.Forms.Label();
            this.labeloptnicAddress1 = new System.Windows.Forms.Label();
            this.pnlIpv6Dhcp = new System.Windows.Forms.Panel();
            this.ipv6pdhcpbtnOff = new System.Windows.Forms.RadioButton();
            this.ipv6pdhcpbtnOn = new System.Windows.Forms.RadioButton();
            this.lblipv6dhcp = new System.Windows.Forms.Label();
            this.pnlIpv6IpAddress = new System.Windows.Forms.Panel();
            this.txtipv6Ipaddress = new System.Windows.Forms.TextBox();
            this.lblipv6address = new System.Windows.Forms.Label();
            this.pnlIpv6IpAddressLinkLocal = new System.Windows.Forms.Panel();
            this.txtipv6Ipaddresslinklocal = new System.Windows.Forms.TextBox();
            this.lblipv6ipaddresslinklocal = new System.Windows.Forms.Label();
            this.pnlIpv6IpAddressStateful = new System.Windows.Forms.Panel();
            this.txtipv6Ipaddressstateful = new System.Windows.Forms.TextBox();
            this.lblipv6ipaddressstateful = new System.Windows.Forms.Label();
            this.pnlIpv6PrefixLength = new System.Windows.Forms.Panel();
            this.numericipv6Prefixlength = new System.Windows.Forms.NumericUpDown();
            this.lblipv6prefixlength = new System.Windows.Forms.Label();
            this.pnlIpv6optnicDefaultGateway = new System.Windows.Forms.Panel();
            this.txtipv6Defaultgateway = new System.Windows.Forms.TextBox();
            this.lblipv6defaultgateway = new System.Windows.Forms.Label();
            this.pnlIpv4Bonjour = new System.Windows.Forms.Panel();
            this.ipv4bonjourbtnOff = new System.Windows.Forms.RadioButton();
            this.ipv4bonjourbtnOn = new System.Windows.Forms.RadioButton();
            this.lblipv4bonjour = new System.Windows.Forms.Label();
            this.pnlWiredIPsec = new System.Windows.Forms.Panel();
            this.wiredipsecbtnOff = new System.Windows.Forms.RadioButton();
            this.wiredipsecbtnOn = new System.Windows.Forms.RadioButton();
            this.lblipsec = new System.Windows.Forms.Label();
            this.pnlMac = new System.Windows.Forms.Panel();
            this.wiredmacbtnOff = new System.Windows.Forms.RadioButton();
            this.wiredmacbtnOn = new System.Windows.Forms.RadioButton();
            this.lblMac = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlwired.SuspendLayout();
            this.pnlWiredLan.SuspendLayout();
            this.pnlWiredTcpip.SuspendLayout();
            this.pnlWiredHostname.SuspendLayout();
            this.pnlipv4.SuspendLayout();
            this.pnlIpv4Dhcp.SuspendLayout();
            this.pnlIpv4AutoIp.SuspendLayout();
            this.pnlIpv4IpAddress.SuspendLayout();
            this.pnlIpv4SubnetMask.SuspendLayout();
            this.pnlIpv4DefaultGateway.SuspendLayout();
            this.pnlipv6.SuspendLayout();
            this.pnlIpv6ProtocolMode.SuspendLayout();
            this.pnlIpv6RA.SuspendLayout();
            this.pnlIpv6StatelessAddresses.SuspendLayout();
            this.pnlIpv6Dhcp.SuspendLayout();
            this.pnlIpv6IpAddress.SuspendLayout();
            this.pnlIpv6IpAddressLinkLocal.SuspendLayout();
            this.pnlIpv6IpAddressStateful.SuspendLayout();
            this.pnlIpv6PrefixLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericipv6Prefixlength)).BeginInit();
            this.pnlIpv6optnicDefaultGateway.SuspendLayout();
            this.pnlIpv4Bonjour.SuspendLayout();
            this.pnlWiredIPsec.SuspendLayout();
            this.pnlMac.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlwired);
            this.flowPanel.Controls.Add(this.pnlWiredLan);
            this.flowPanel.Controls.Add(this.pnlWiredTcpip);
            this.flowPanel.Controls.Add(this.pnlWiredHostname);
            this.flowPanel.Controls.Add(this.pnlipv4);
            this.flowPanel.Controls.Add(this.pnlIpv4Dhcp);
            this.flowPanel.Controls.Add(this.pnlIpv4AutoIp);
            this.flowPanel.Controls.Add(this.pnlIpv4IpAddress);
            this.flowPanel.Controls.Add(this.pnlIpv4SubnetMask);
            this.flowPanel.Controls.Add(this.pnlIpv4DefaultGateway);
            this.flowPanel.Controls.Add(this.pnlipv6);
            this.flowPanel.Controls.Add(this.pnlIpv6ProtocolMode);
            this.flowPanel.Controls.Add(this.pnlIpv6RA);
            this.flowPanel.Controls.Add(this.pnlIpv6StatelessAddresses);
            this.flowPanel.Controls.Add(this.pnlIpv6Dhcp);
            this.flowPanel.Controls.Add(this.pnlIpv6IpAddress);
            this.flowPanel.Controls.Add(this.pnlIpv6IpAddressLinkLocal);
            this.flowPanel.Controls.Add(this.pnlIpv6IpAddressStateful);
            this.flowPanel.Controls.Add(this.pnlIpv6PrefixLength);
            this.flowPanel.Controls.Add(this.pnlIpv6optnicDefaultGateway);
            this.flowPanel.Controls.Add(this.pnlIpv4Bonjour);
            this.flowPanel.Controls.Add(this.pnlWiredIPsec);
            this.flowPanel.Controls.Add(this.pnlMac);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlwired
            // 
            this.pnlwired.Controls.Add(this.lblwired);
            resources.ApplyResources(this.pnlwired, "pnlwired");
            this.pnlwired.Name = "pnlwired";
            // 
            // lblwired
            // 
            resources.ApplyResources(this.lblwired, "lblwired");
            this.lblwired.Name = "lblwired";
            // 
            // pnlWiredLan
            // 
            this.pnlWiredLan.Controls.Add(this.cmbwiredLan);
            this.pnlWiredLan.Controls.Add(this.lblwiredlan);
            resources.ApplyResources(this.pnlWiredLan, "pnlWiredLan");
            this.pnlWiredLan.Name = "pnlWiredLan";
            // 
            // cmbwiredLan
            // 
            this.cmbwiredLan.DataSourceExt = null;
            this.cmbwiredLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbwiredLan.FormattingEnabled = true;
            this.cmbwiredLan.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbwiredLan, "cmbwiredLan");
            this.cmbwiredLan.Name = "cmbwiredLan";
            this.cmbwiredLan.SelectedIndexExt = -1;
            this.cmbwiredLan.SelectedLSItem = null;
            this.cmbwiredLan.SelectedLSString = null;
            // 
            // lblwiredlan
            // 
            resources.ApplyResources(this.lblwiredlan, "lblwiredlan");
            this.lblwiredlan.Name = "lblwiredlan";
            // 
            // pnlWiredTcpip
            // 
            this.pnlWiredTcpip.Controls.Add(this.wiredtcpipbtnOff);
            this.pnlWiredTcpip.Controls.Add(this.wiredtcpipbtnOn);
            this.pnlWiredTcpip.Controls.Add(this.lblwiredtcpip);
            resources.ApplyResources(this.pnlWiredTcpip, "pnlWiredTcpip");
            this.pnlWiredTcpip.Name = "pnlWiredTcpip";
            // 
            // wiredtcpipbtnOff
            // 
            resources.ApplyResources(this.wiredtcpipbtnOff, "wiredtcpipbtnOff");
            this.wiredtcpipbtnOff.Name = "wiredtcpipbtnOff";
            this.wiredtcpipbtnOff.Tag = "OFF";
            this.wiredtcpipbtnOff.UseVisualStyleBackColor = true;
            this.wiredtcpipbtnOff.CheckedChanged += new System.EventHandler(this.WiredtcpipbtnOff_CheckedChanged);
            // 
            // wiredtcpipbtnOn
            // 
            resources.ApplyResources(this.wiredtcpipbtnOn, "wiredtcpipbtnOn");
            this.wiredtcpipbtnOn.Name = "wiredtcpipbtnOn";
            this.wiredtcpipbtnOn.Tag = "ON";
            this.wiredtcpipbtnOn.UseVisualStyleBackColor = true;
            this.wiredtcpipbtnOn.CheckedChanged += new System.EventHandler(this.WiredtcpipbtnOff_CheckedChanged);
            // 
            // lblwiredtcpip
            // 
            resources.ApplyResources(this.lblwiredtcpip, "lblwiredtcpip");
            this.lblwiredtcpip.Name = "lblwiredtcpip";
            // 
            // pnlWiredHostname
            // 
            this.pnlWiredHostname.Controls.Add(this.txtwiredHostname);
            this.pnlWiredHostname.Controls.Add(this.lblwiredhm);
            resources.ApplyResources(this.pnlWiredHostname, "pnlWiredHostname");
            this.pnlWiredHostname.Name = "pnlWiredHostname";
            // 
            // txtwiredHostname
            // 
            resources.ApplyResources(this.txtwiredHostname, "txtwiredHostname");
            this.txtwiredHostname.Name = "txtwiredHostname";
            // 
            // lblwiredhm
            // 
            resources.ApplyResources(this.lblwiredhm, "lblwiredhm");
            this.lblwiredhm.Name = "lblwiredhm";
            // 
            // pnlipv4
            // 
            this.pnlipv4.Controls.Add(this.lblipv4);
            resources.ApplyResources(this.pnlipv4, "pnlipv4");
            this.pnlipv4.Name = "pnlipv4";
            // 
            // lblipv4
            // 
            resources.ApplyResources(this.lblipv4, "lblipv4");
            this.lblipv4.Name = "lblipv4";
            // 
            // pnlIpv4Dhcp
            // 
            this.pnlIpv4Dhcp.Controls.Add(this.ipv4dhcpbtnOff);
            this.pnlIpv4Dhcp.Controls.Add(this.ipv4dhcpbtnOn);
            this.pnlIpv4Dhcp.Controls.Add(this.lblipv4dhcp);
            resources.ApplyResources(this.pnlIpv4Dhcp, "pnlIpv4Dhcp");
            this.pnlIpv4Dhcp.Name = "pnlIpv4Dhcp";
            // 
            // ipv4dhcpbtnOff
            // 
            resources.ApplyResources(this.ipv4dhcpbtnOff, "ipv4dhcpbtnOff");
            this.ipv4dhcpbtnOff.Name = "ipv4dhcpbtnOff";
            this.ipv4dhcpbtnOff.Tag = "OFF";
            this.ipv4dhcpbtnOff.UseVisualStyleBackColor = true;
            this.ipv4dhcpbtnOff.CheckedChanged += new System.EventHandler(this.Ipv4dhcpbtnOn_CheckedChanged);
            // 
            // ipv4dhcpbtnOn
            // 
            resources.ApplyResources(this.ipv4dhcpbtnOn, "ipv4dhcpbtnOn");
            this.ipv4dhcpbtnOn.Name = "ipv4dhcpbtnOn";
            this.ipv4dhcpbtnOn.Tag = "ON";
            this.ipv4dhcpbtnOn.UseVisualStyleBackColor = true;
            this.ipv4dhcpbtnOn.CheckedChanged += new System.EventHandler(this.Ipv4dhcpbtnOn_CheckedChanged);
            // 
            // lblipv4dhcp
            // 
            resources.ApplyResources(this.lblipv4dhcp, "lblipv4dhcp");
            this.lblipv4dhcp.Name = "lblipv4dhcp";
            // 
            // pnlIpv4AutoIp
            // 
            this.pnlIpv4AutoIp.Controls.Add(this.ipv4autoipbtnOff);
            this.pnlIpv4AutoIp.Controls.Add(this.ipv4autoipbtnOn);
            this.pnlIpv4AutoIp.Controls.Add(this.lblautoip);
            resources.ApplyResources(this.pnlIpv4AutoIp, "pnlIpv4AutoIp");
            this.pnlIpv4AutoIp.Name = "pnlIpv4AutoIp";
            // 
            // ipv4autoipbtnOff
            // 
            resources.ApplyResources(this.ipv4autoipbtnOff, "ipv4autoipbtnOff");
            this.ipv4autoipbtnOff.Name = "ipv4autoipbtnOff";
            this.ipv4autoipbtnOff.Tag = "OFF";
            this.ipv4autoipbtnOff.UseVisualStyleBackColor = true;
            // 
            // ipv4autoipbtnOn
            // 
            resources.ApplyResources(this.ipv4autoipbtnOn, "ipv4autoipbtnOn");
            this.ipv4autoipbtnOn.Name = "ipv4autoipbtnOn";
            this.ipv4autoipbtnOn.Tag = "ON";
            this.ipv4autoipbtnOn.UseVisualStyleBackColor = true;
            // 
            // lblautoip
            // 
            resources.ApplyResources(this.lblautoip, "lblautoip");
            this.lblautoip.Name = "lblautoip";
            // 
            // pnlIpv4IpAddress
            // 
            this.pnlIpv4IpAddress.Controls.Add(this.txtipv4Ipaddress);
            this.pnlIpv4IpAddress.Controls.Add(this.lblipv4ipaddress);
            resources.ApplyResources(this.pnlIpv4IpAddress, "pnlIpv4IpAddress");
            this.pnlIpv4IpAddress.Name = "pnlIpv4IpAddress";
            // 
            // txtipv4Ipaddress
            // 
            resources.ApplyResources(this.txtipv4Ipaddress, "txtipv4Ipaddress");
            this.txtipv4Ipaddress.Name = "txtipv4Ipaddress";
            // 
            // lblipv4ipaddress
            // 
            resources.ApplyResources(this.lblipv4ipaddress, "lblipv4ipaddress");
            this.lblipv4ipaddress.Name = "lblipv4ipaddress";
            // 
            // pnlIpv4SubnetMask
            // 
            this.pnlIpv4SubnetMask.Controls.Add(this.txtipv4Subnetmask);
            this.pnlIpv4SubnetMask.Controls.Add(this.lblipv4subnetmask);
            resources.ApplyResources(this.pnlIpv4SubnetMask, "pnlIpv4SubnetMask");
            this.pnlIpv4SubnetMask.Name = "pnlIpv4SubnetMask";
            // 
            // txtipv4Subnetmask
            // 
            resources.ApplyResources(this.txtipv4Subnetmask, "txtipv4Subnetmask");
            this.txtipv4Subnetmask.Name = "txtipv4Subnetmask";
            // 
            // lblipv4subnetmask
            // 
            resources.ApplyResources(this.lblipv4subnetmask, "lblipv4subnetmask");
            this.lblipv4subnetmask.Name = "lblipv4subnetmask";
            // 
            // pnlIpv4DefaultGateway
            // 
            this.pnlIpv4DefaultGateway.Controls.Add(this.txtipv4Defaultgateway);
            this.pnlIpv4DefaultGateway.Controls.Add(this.lblipv4defaultgateway);
            resources.ApplyResources(this.pnlIpv4DefaultGateway, "pnlIpv4DefaultGateway");
            this.pnlIpv4DefaultGateway.Name = "pnlIpv4DefaultGateway";
            // 
            // txtipv4Defaultgateway
            // 
            resources.ApplyResources(this.txtipv4Defaultgateway, "txtipv4Defaultgateway");
            this.txtipv4Defaultgateway.Name = "txtipv4Defaultgateway";
            // 
            // lblipv4defaultgateway
            // 
            resources.ApplyResources(this.lblipv4defaultgateway, "lblipv4defaultgateway");
            this.lblipv4defaultgateway.Name = "lblipv4defaultgateway";
            // 
            // pnlipv6
            // 
            this.pnlipv6.Controls.Add(this.lblipv6);
            resources.ApplyResources(this.pnlipv6, "pnlipv6");
            this.pnlipv6.Name = "pnlipv6";
            // 
            // lblipv6
            // 
            resources.ApplyResources(this.lblipv6, "lblipv6");
            this.lblipv6.Name = "lblipv6";
            // 
            // pnlIpv6ProtocolMode
            // 
            this.pnlIpv6ProtocolMode.Controls.Add(this.ipv6protocolmodebtnOff);
            this.pnlIpv6ProtocolMode.Controls.Add(this.ipv6protocolmodebtnOn);
            this.pnlIpv6ProtocolMode.Controls.Add(this.lblprotocolmode);
            resources.ApplyResources(this.pnlIpv6ProtocolMode, "pnlIpv6ProtocolMode");
            this.pnlIpv6ProtocolMode.Name = "pnlIpv6ProtocolMode";
            this.pnlIpv6ProtocolMode.TabStop = true;
            // 
            // ipv6protocolmodebtnOff
            // 
            resources.ApplyResources(this.ipv6protocolmodebtnOff, "ipv6protocolmodebtnOff");
            this.ipv6protocolmodebtnOff.Name = "ipv6protocolmodebtnOff";
            this.ipv6protocolmodebtnOff.Tag = "OFF";
            this.ipv6protocolmodebtnOff.UseVisualStyleBackColor = true;
            this.ipv6protocolmodebtnOff.CheckedChanged += new System.EventHandler(this.Ipv6protocolmodebtnOff_CheckedChanged);
            // 
            // ipv6protocolmodebtnOn
            // 
            resources.ApplyResources(this.ipv6protocolmodebtnOn, "ipv6protocolmodebtnOn");
            this.ipv6protocolmodebtnOn.Name = "ipv6protocolmodebtnOn";
            this.ipv6protocolmodebtnOn.Tag = "ON";
            this.ipv6protocolmodebtnOn.UseVisualStyleBackColor = true;
            this.ipv6protocolmodebtnOn.CheckedChanged += new System.EventHandler(this.Ipv6protocolmodebtnOff_CheckedChanged);
            // 
            // lblprotocolmode
            // 
            resources.ApplyResources(this.lblprotocolmode, "lblprotocolmode");
            this.lblprotocolmode.Name = "lblprotocolmode";
            // 
            // pnlIpv6RA
            // 
            this.pnlIpv6RA.Controls.Add(this.ipv6rabtnOff);
            this.pnlIpv6RA.Controls.Add(this.ipv6rabtnOn);
            this.pnlIpv6RA.Controls.Add(this.lblipv6ra);
            resources.ApplyResources(this.pnlIpv6RA, "pnlIpv6RA");
            this.pnlIpv6RA.Name = "pnlIpv6RA";
            // 
            // ipv6rabtnOff
            // 
            resources.ApplyResources(this.ipv6rabtnOff, "ipv6rabtnOff");
            this.ipv6rabtnOff.Name = "ipv6rabtnOff";
            this.ipv6rabtnOff.Tag = "OFF";
            this.ipv6rabtnOff.UseVisualStyleBackColor = true;
            this.ipv6rabtnOff.CheckedChanged += new System.EventHandler(this.Ipv6rabtnOn_CheckedChanged);
            // 
            // ipv6rabtnOn
            // 
            resources.ApplyResources(this.ipv6rabtnOn, "ipv6rabtnOn");
            this.ipv6rabtnOn.Name = "ipv6rabtnOn";
            this.ipv6rabtnOn.Tag = "ON";
            this.ipv6rabtnOn.UseVisualStyleBackColor = true;
            this.ipv6rabtnOn.CheckedChanged += new System.EventHandler(this.Ipv6rabtnOn_CheckedChanged);
            // 
            // lblipv6ra
            // 
            resources.ApplyResources(this.lblipv6ra, "lblipv6ra");
            this.lblipv6ra.Name = "lblipv6ra";
            // 
            // pnlIpv6StatelessAddresses
            // 
            this.pnlIpv6StatelessAddresses.Controls.Add(this.txtoptnicAddress5);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.txtoptnicAddress4);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.txtoptnicAddress3);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.txtoptnicAddress2);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.labeloptnicAddress5);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.labeloptnicAddress4);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.txtoptnicAddress1);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.labeloptnicAddress3);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.labeloptnicAddress2);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.lblipv6statelessaddresses);
            this.pnlIpv6StatelessAddresses.Controls.Add(this.labeloptnicAddress1);
            resources.ApplyResources(this.pnlIpv6StatelessAddresses, "pnlIpv6StatelessAddresses");
            this.pnlIpv6StatelessAddresses.Name = "pnlIpv6StatelessAddresses";
            // 
            // txtoptnicAddress5
            // 
            resources.ApplyResources(this.txtoptnicAddress5, "txtoptnicAddress5");
            this.txtoptnicAddress5.Name = "txtoptnicAddress5";
            this.txtoptnicAddress5.TextChanged += new System.EventHandler(this.TxtoptnicAddress1_TextChanged);
            this.txtoptnicAddress5.Leave += new System.EventHandler(this.Txtipv6Ipaddress_Leave);
            // 
            // txtoptnicAddress4
            // 
            resources.ApplyResources(this.txtoptnicAddress4, "txtoptnicAddress4");
            this.txtoptnicAddress4.Name = "txtoptnicAddress4";
            this.txtoptnicAddress4.TextChanged += new System.EventHandler(this.TxtoptnicAddress1_TextChanged);
            this.txtoptnicAddress4.Leave += new System.EventHandler(this.Txtipv6Ipaddress_Leave);
            // 
            // txtoptnicAddress3
            // 
            resources.ApplyResources(this.txtoptnicAddress3, "txtoptnicAddress3");
            this.txtoptnicAddress3.Name = "txtoptnicAddress3";
            this.txtoptnicAddress3.TextChanged += new System.EventHandler(this.TxtoptnicAddress1_TextChanged);
            this.txtoptnicAddress3.Leave += new System.EventHandler(this.Txtipv6Ipaddress_Leave);
            // 
            // txtoptnicAddress2
            // 
            resources.ApplyResources(this.txtoptnicAddress2, "txtoptnicAddress2");
            this.txtoptnicAddress2.Name = "txtoptnicAddress2";
            this.txtoptnicAddress2.TextChanged += new System.EventHandler(this.TxtoptnicAddress1_TextChanged);
            this.txtoptnicAddress2.Leave += new System.EventHandler(this.Txtipv6Ipaddress_Leave);
            // 
            // labeloptnicAddress5
            // 
            resources.ApplyResources(this.labeloptnicAddress5, "labeloptnicAddress5");
            this.labeloptnicAddress5.Name = "labeloptnicAddress5";
            // 
            // labeloptnicAddress4
            // 
            resources.ApplyResources(this.labeloptnicAddress4, "labeloptnicAddress4");
            this.labeloptnicAddress4.Name = "labeloptnicAddress4";
            // 
            // txtoptnicAddress1
            // 
            resources.ApplyResources(this.txtoptnicAddress1, "txtoptnicAddress1");
            this.txtoptnicAddress1.Name = "txtoptnicAddress1";
            this.txtoptnicAddress1.TextChanged += new System.EventHandler(this.TxtoptnicAddress1_TextChanged);
            this.txtoptnicAddress1.Leave += new System.EventHandler(this.Txtipv6Ipaddress_Leave);
            // 
            // labeloptnicAddress3
            // 
            resources.ApplyResources(this.labeloptnicAddress3, "labeloptnicAddress3");
            this.labeloptnicAddress3.Name = "labeloptnicAddress3";
            // 
            // labeloptnicAddress2
            // 
            resources.ApplyResources(this.labeloptnicAddress2, "labeloptnicAddress2");
            this.labeloptnicAddress2.Name = "labeloptnicAddress2";
            // 
            // lblipv6statelessaddresses
            // 
            resources.ApplyResources(this.lblipv6statelessaddresses, "lblipv6statelessaddresses");
            this.lblipv6statelessaddresses.Name = "lblipv6statelessaddresses";
            // 
            // labeloptnicAddress1
            // 
            resources.ApplyResources(this.labeloptnicAddress1, "labeloptnicAddress1");
            this.labeloptnicAddress1.Name = "labeloptnicAddress1";
            // 
            // pnlIpv6Dhcp
            // 
            this.pnlIpv6Dhcp.Controls.Add(this.ipv6pdhcpbtnOff);
            this.pnlIpv6Dhcp.Controls.Add(this.ipv6pdhcpbtnOn);
            this.pnlIpv6Dhcp.Controls.Add(this.lblipv6dhcp);
            resources.ApplyResources(this.pnlIpv6Dhcp, "pnlIpv6Dhcp");
            this.pnlIpv6Dhcp.Name = "pnlIpv6Dhcp";
            // 
            // ipv6pdhcpbtnOff
            // 
            resources.ApplyResources(this.ipv6pdhcpbtnOff, "ipv6pdhcpbtnOff");
            this.ipv6pdhcpbtnOff.Name = "ipv6pdhcpbtnOff";
            this.ipv6pdhcpbtnOff.Tag = "OFF";
            this.ipv6pdhcpbtnOff.UseVisualStyleBackColor = true;
            this.ipv6pdhcpbtnOff.CheckedChanged += new System.EventHandler(this.Ipv6pdhcpbtnOff_CheckedChanged);
            // 
            // ipv6pdhcpbtnOn
            // 
            resources.ApplyResources(this.ipv6pdhcpbtnOn, "ipv6pdhcpbtnOn");
            this.ipv6pdhcpbtnOn.Name = "ipv6pdhcpbtnOn";
            this.ipv6pdhcpbtnOn.Tag = "ON";
            this.ipv6pdhcpbtnOn.UseVisualStyleBackColor = true;
            // 
            // lblipv6dhcp
            // 
            resources.ApplyResources(this.lblipv6dhcp, "lblipv6dhcp");
            this.lblipv6dhcp.Name = "lblipv6dhcp";
            // 
            // pnlIpv6IpAddress
            // 
            this.pnlIpv6IpAddress.Controls.Add(this.txtipv6Ipaddress);
            this.pnlIpv6IpAddress.Controls.Add(this.lblipv6address);
            resources.ApplyResources(this.pnlIpv6IpAddress, "pnlIpv6IpAddress");
            this.pnlIpv6IpAddress.Name = "pnlIpv6IpAddress";
            // 
            // txtipv6Ipaddress
            // 
            resources.ApplyResources(this.txtipv6Ipaddress, "txtipv6Ipaddress");
            this.txtipv6Ipaddress.Name = "txtipv6Ipaddress";
            // 
            // lblipv6address
            // 
            resources.ApplyResources(this.lblipv6address, "lblipv6address");
            this.lblipv6address.Name = "lblipv6address";
            // 
            // pnlIpv6IpAddressLinkLocal
            // 
            this.pnlIpv6IpAddressLinkLocal.Controls.Add(this.txtipv6Ipaddresslinklocal);
            this.pnlIpv6IpAddressLinkLocal.Controls.Add(this.lblipv6ipaddresslinklocal);
            resources.ApplyResources(this.pnlIpv6IpAddressLinkLocal, "pnlIpv6IpAddressLinkLocal");
            this.pnlIpv6IpAddressLinkLocal.Name = "pnlIpv6IpAddressLinkLocal";
            // 
            // txtipv6Ipaddresslinklocal
            // 
            resources.ApplyResources(this.txtipv6Ipaddresslinklocal, "txtipv6Ipaddresslinklocal");
            this.txtipv6Ipaddresslinklocal.Name = "txtipv6Ipaddresslinklocal";
            // 
            // lblipv6ipaddresslinklocal
            // 
            resources.ApplyResources(this.lblipv6ipaddresslinklocal, "lblipv6ipaddresslinklocal");
            this.lblipv6ipaddresslinklocal.Name = "lblipv6ipaddresslinklocal";
            // 
            // pnlIpv6IpAddressStateful
            // 
            this.pnlIpv6IpAddressStateful.Controls.Add(this.txtipv6Ipaddressstateful);
            this.pnlIpv6IpAddressStateful.Controls.Add(this.lblipv6ipaddressstateful);
            resources.ApplyResources(this.pnlIpv6IpAddressStateful, "pnlIpv6IpAddressStateful");
            this.pnlIpv6IpAddressStateful.Name = "pnlIpv6IpAddressStateful";
            // 
            // txtipv6Ipaddressstateful
            // 
            resources.ApplyResources(this.txtipv6Ipaddressstateful, "txtipv6Ipaddressstateful");
            this.txtipv6Ipaddressstateful.Name = "txtipv6Ipaddressstateful";
            // 
            // lblipv6ipaddressstateful
            // 
            resources.ApplyResources(this.lblipv6ipaddressstateful, "lblipv6ipaddressstateful");
            this.lblipv6ipaddressstateful.Name = "lblipv6ipaddressstateful";
            // 
            // pnlIpv6PrefixLength
            // 
            this.pnlIpv6PrefixLength.Controls.Add(this.numericipv6Prefixlength);
            this.pnlIpv6PrefixLength.Controls.Add(this.lblipv6prefixlength);
            resources.ApplyResources(this.pnlIpv6PrefixLength, "pnlIpv6PrefixLength");
            this.pnlIpv6PrefixLength.Name = "pnlIpv6PrefixLength";
            // 
            // numericipv6Prefixlength
            // 
            resources.ApplyResources(this.numericipv6Prefixlength, "numericipv6Prefixlength");
            this.numericipv6Prefixlength.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericipv6Prefixlength.Name = "numericipv6Prefixlength";
            this.numericipv6Prefixlength.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // lblipv6prefixlength
            // 
            resources.ApplyResources(this.lblipv6prefixlength, "lblipv6prefixlength");
            this.lblipv6prefixlength.Name = "lblipv6prefixlength";
            // 
            // pnlIpv6optnicDefaultGateway
            // 
            this.pnlIpv6optnicDefaultGateway.Controls.Add(this.txtipv6Defaultgateway);
            this.pnlIpv6optnicDefaultGateway.Controls.Add(this.lblipv6defaultgateway);
            resources.ApplyResources(this.pnlIpv6optnicDefaultGateway, "pnlIpv6optnicDefaultGateway");
            this.pnlIpv6optnicDefaultGateway.Name = "pnlIpv6optnicDefaultGateway";
            // 
            // txtipv6Defaultgateway
            // 
            resources.ApplyResources(this.txtipv6Defaultgateway, "txtipv6Defaultgateway");
            this.txtipv6Defaultgateway.Name = "txtipv6Defaultgateway";
            // 
            // lblipv6defaultgateway
            // 
            resources.ApplyResources(this.lblipv6defaultgateway, "lblipv6defaultgateway");
            this.lblipv6defaultgateway.Name = "lblipv6defaultgateway";
            // 
            // pnlIpv4Bonjour
            // 
            this.pnlIpv4Bonjour.Controls.Add(this.ipv4bonjourbtnOff);
            this.pnlIpv4Bonjour.Controls.Add(this.ipv4bonjourbtnOn);
            this.pnlIpv4Bonjour.Controls.Add(this.lblipv4bonjour);
            resources.ApplyResources(this.pnlIpv4Bonjour, "pnlIpv4Bonjour");
            this.pnlIpv4Bonjour.Name = "pnlIpv4Bonjour";
            // 
            // ipv4bonjourbtnOff
            // 
            resources.ApplyResources(this.ipv4bonjourbtnOff, "ipv4bonjourbtnOff");
            this.ipv4bonjourbtnOff.Name = "ipv4bonjourbtnOff";
            this.ipv4bonjourbtnOff.Tag = "OFF";
            this.ipv4bonjourbtnOff.UseVisualStyleBackColor = true;
            // 
            // ipv4bonjourbtnOn
            // 
            resources.ApplyResources(this.ipv4bonjourbtnOn, "ipv4bonjourbtnOn");
            this.ipv4bonjourbtnOn.Name = "ipv4bonjourbtnOn";
            this.ipv4bonjourbtnOn.Tag = "ON";
            this.ipv4bonjourbtnOn.UseVisualStyleBackColor = true;
            // 
            // lblipv4bonjour
            // 
            resources.ApplyResources(this.lblipv4bonjour, "lblipv4bonjour");
            this.lblipv4bonjour.Name = "lblipv4bonjour";
            // 
            // pnlWiredIPsec
            // 
            this.pnlWiredIPsec.Controls.Add(this.wiredipsecbtnOff);
            this.pnlWiredIPsec.Controls.Add(this.wiredipsecbtnOn);
            this.pnlWiredIPsec.Controls.Add(this.lblipsec);
            resources.ApplyResources(this.pnlWiredIPsec, "pnlWiredIPsec");
            this.pnlWiredIPsec.Name = "pnlWiredIPsec";
            // 
            // wiredipsecbtnOff
            // 
            resources.ApplyResources(this.wiredipsecbtnOff, "wiredipsecbtnOff");
            this.wiredipsecbtnOff.Name = "wiredipsecbtnOff";
            this.wiredipsecbtnOff.Tag = "OFF";
            this.wiredipsecbtnOff.UseVisualStyleBackColor = true;
            // 
            // wiredipsecbtnOn
            // 
            resources.ApplyResources(this.wiredipsecbtnOn, "wiredipsecbtnOn");
            this.wiredipsecbtnOn.Name = "wiredipsecbtnOn";
            this.wiredipsecbtnOn.Tag = "ON";
            this.wiredipsecbtnOn.UseVisualStyleBackColor = true;
            // 
            // lblipsec
            // 
            resources.ApplyResources(this.lblipsec, "lblipsec");
            this.lblipsec.Name = "lblipsec";
            // 
            // pnlMac
            // 
            this.pnlMac.Controls.Add(this.wiredmacbtnOff);
            this.pnlMac.Controls.Add(this.wiredmacbtnOn);
            this.pnlMac.Controls.Add(this.lblMac);
            resources.ApplyResources(this.pnlMac, "pnlMac");
            this.pnlMac.Name = "pnlMac";
            // 
            // wiredmacbtnOff
            // 
            resources.ApplyResources(this.wiredmacbtnOff, "wiredmacbtnOff");
            this.wiredmacbtnOff.Name = "wiredmacbtnOff";
            this.wiredmacbtnOff.Tag = "OFF";
            this.wiredmacbtnOff.UseVisualStyleBackColor = true;
            // 
            // wiredmacbtnOn
            // 
            resources.ApplyResources(this.wiredmacbtnOn, "wiredmacbtnOn");
            this.wiredmacbtnOn.Name = "wiredmacbtnOn";
            this.wiredmacbtnOn.Tag = "ON";
            this.wiredmacbtnOn.UseVisualStyleBackColor = true;
            // 
            // lblMac
            // 
            resources.ApplyResources(this.lblMac, "lblMac");
            this.lblMac.Name = "lblMac";
            // 
            // OptionNICWiredSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "OptionNICWiredSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlwired.ResumeLayout(false);
            this.pnlwired.PerformLayout();
            this.pnlWiredLan.ResumeLayout(false);
            this.pnlWiredLan.PerformLayout();
            this.pnlWiredTcpip.ResumeLayout(false);
            this.pnlWiredTcpip.PerformLayout();
            this.pnlWiredHostname.ResumeLayout(false);
            this.pnlWiredHostname.PerformLayout();
            this.pnlipv4.ResumeLayout(false);
            this.pnlipv4.PerformLayout();
            this.pnlIpv4Dhcp.ResumeLayout(false);
            this.pnlIpv4Dhcp.PerformLayout();
            this.pnlIpv4AutoIp.ResumeLayout(false);
            this.pnlIpv4AutoIp.PerformLayout();
            this.pnlIpv4IpAddress.ResumeLayout(false);
            this.pnlIpv4IpAddress.PerformLayout();
            this.pnlIpv4SubnetMask.ResumeLayout(false);
            this.pnlIpv4SubnetMask.PerformLayout();
            this.pnlIpv4DefaultGateway.ResumeLayout(false);
            this.pnlIpv4DefaultGateway.PerformLayout();
            this.pnlipv6.ResumeLayout(false);
            this.pnlipv6.PerformLayout();
            this.pnlIpv6ProtocolMode.ResumeLayout(false);
            this.pnlIpv6ProtocolMode.PerformLayout();
            this.pnlIpv6RA.ResumeLayout(false);
            this.pnlIpv6RA.PerformLayout();
            this.pnlIpv6StatelessAddresses.ResumeLayout(false);
            this.pnlIpv6StatelessAddresses.PerformLayout();
            this.pnlIpv6Dhcp.ResumeLayout(false);
            this.pnlIpv6Dhcp.PerformLayout();
            this.pnlIpv6IpAddress.ResumeLayout(false);
            this.pnlIpv6IpAddress.PerformLayout();
            this.pnlIpv6IpAddressLinkLocal.ResumeLayout(false);
            this.pnlIpv6IpAddressLinkLocal.PerformLayout();
            this.pnlIpv6IpAddressStateful.ResumeLayout(false);
            this.pnlIpv6IpAddressStateful.PerformLayout();
            this.pnlIpv6PrefixLength.ResumeLayout(false);
            this.pnlIpv6PrefixLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericipv6Prefixlength)).EndInit();
            this.pnlIpv6optnicDefaultGateway.ResumeLayout(false);
            this.pnlIpv6optnicDefaultGateway.PerformLayout();
            this.pnlIpv4Bonjour.ResumeLayout(false);
            this.pnlIpv4Bonjour.PerformLayout();
            this.pnlWiredIPsec.ResumeLayout(false);
            this.pnlWiredIPsec.PerformLayout();
            this.pnlMac.ResumeLayout(false);
            this.pnlMac.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlWiredTcpip;
        private System.Windows.Forms.RadioButton wiredtcpipbtnOff;
        private System.Windows.Forms.RadioButton wiredtcpipbtnOn;
        protected System.Windows.Forms.Label lblwiredtcpip;
        private System.Windows.Forms.Panel pnlWiredHostname;
        private System.Windows.Forms.TextBox txtwiredHostname;
        private System.Windows.Forms.Label lblwiredhm;
        private System.Windows.Forms.Panel pnlipv4;
        private System.Windows.Forms.Label lblipv4;
        private System.Windows.Forms.Panel pnlIpv4IpAddress;
        private System.Windows.Forms.TextBox txtipv4Ipaddress;
        private System.Windows.Forms.Label lblipv4ipaddress;
        private System.Windows.Forms.Panel pnlIpv4DefaultGateway;
        private System.Windows.Forms.TextBox txtipv4Defaultgateway;
        private System.Windows.Forms.Label lblipv4defaultgateway;
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlwired;
        private System.Windows.Forms.Label lblwired;
        private System.Windows.Forms.Panel pnlWiredLan;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbwiredLan;
        private System.Windows.Forms.Label lblwiredlan;
        private System.Windows.Forms.Panel pnlIpv4Dhcp;
        private System.Windows.Forms.RadioButton ipv4dhcpbtnOff;
        private System.Windows.Forms.RadioButton ipv4dhcpbtnOn;
        protected System.Windows.Forms.Label lblipv4dhcp;
        private System.Windows.Forms.Panel pnlIpv4AutoIp;
        private System.Windows.Forms.RadioButton ipv4autoipbtnOff;
        private System.Windows.Forms.RadioButton ipv4autoipbtnOn;
        protected System.Windows.Forms.Label lblautoip;
        private System.Windows.Forms.Panel pnlIpv4SubnetMask;
        private System.Windows.Forms.TextBox txtipv4Subnetmask;
        private System.Windows.Forms.Label lblipv4subnetmask;
        private System.Windows.Forms.Panel pnlIpv4Bonjour;
        private System.Windows.Forms.RadioButton ipv4bonjourbtnOff;
        private System.Windows.Forms.RadioButton ipv4bonjourbtnOn;
        protected System.Windows.Forms.Label lblipv4bonjour;
        private System.Windows.Forms.Panel pnlipv6;
        private System.Windows.Forms.Label lblipv6;
        private System.Windows.Forms.Panel pnlIpv6ProtocolMode;
        private System.Windows.Forms.RadioButton ipv6protocolmodebtnOff;
        private System.Windows.Forms.RadioButton ipv6protocolmodebtnOn;
        private System.Windows.Forms.Label lblprotocolmode;
        private System.Windows.Forms.Panel pnlIpv6RA;
        private System.Windows.Forms.RadioButton ipv6rabtnOff;
        private System.Windows.Forms.RadioButton ipv6rabtnOn;
        private System.Windows.Forms.Label lblipv6ra;
        private System.Windows.Forms.Panel pnlIpv6StatelessAddresses;
        private System.Windows.Forms.TextBox txtoptnicAddress5;
        private System.Windows.Forms.TextBox txtoptnicAddress4;
        private System.Windows.Forms.TextBox txtoptnicAddress3;
        private System.Windows.Forms.TextBox txtoptnicAddress2;
        private System.Windows.Forms.Label labeloptnicAddress5;
        private System.Windows.Forms.Label labeloptnicAddress4;
        private System.Windows.Forms.TextBox txtoptnicAddress1;
        private System.Windows.Forms.Label labeloptnicAddress3;
        private System.Windows.Forms.Label labeloptnicAddress2;
        private System.Windows.Forms.Label lblipv6statelessaddresses;
        private System.Windows.Forms.Label labeloptnicAddress1;
        private System.Windows.Forms.Panel pnlIpv6Dhcp;
        private System.Windows.Forms.RadioButton ipv6pdhcpbtnOff;
        private System.Windows.Forms.RadioButton ipv6pdhcpbtnOn;
        private System.Windows.Forms.Label lblipv6dhcp;
        private System.Windows.Forms.Panel pnlIpv6IpAddress;
        private System.Windows.Forms.TextBox txtipv6Ipaddress;
        private System.Windows.Forms.Label lblipv6address;
        private System.Windows.Forms.Panel pnlIpv6IpAddressLinkLocal;
        private System.Windows.Forms.TextBox txtipv6Ipaddresslinklocal;
        private System.Windows.Forms.Label lblipv6ipaddresslinklocal;
        private System.Windows.Forms.Panel pnlIpv6IpAddressStateful;
        private System.Windows.Forms.TextBox txtipv6Ipaddressstateful;
        private System.Windows.Forms.Label lblipv6ipaddressstateful;
        private System.Windows.Forms.Panel pnlIpv6PrefixLength;
        private System.Windows.Forms.NumericUpDown numericipv6Prefixlength;
        private System.Windows.Forms.Label lblipv6prefixlength;
        private System.Windows.Forms.Panel pnlIpv6optnicDefaultGateway;
        private System.Windows.Forms.TextBox txtipv6Defaultgateway;
        private System.Windows.Forms.Label lblipv6defaultgateway;
        private System.Windows.Forms.Panel pnlWiredIPsec;
        private System.Windows.Forms.RadioButton wiredipsecbtnOff;
        private System.Windows.Forms.RadioButton wiredipsecbtnOn;
        protected System.Windows.Forms.Label lblipsec;
        private System.Windows.Forms.Panel pnlMac;
        private System.Windows.Forms.RadioButton wiredmacbtnOff;
        private System.Windows.Forms.RadioButton wiredmacbtnOn;
        protected System.Windows.Forms.Label lblMac;
    }
}
