namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class WIFI_DIRECT_ENTRY {
        
        private ON_OFF_TYPE wifi_direct_modeField;
        
        private bool wifi_direct_modeFieldSpecified;
        
        private IPV4_ADDRESS_TYPE ip_addressField;
        
        private string device_nameField;
        
        private ON_OFF_TYPE persistent_groupField;
        
        private bool persistent_groupFieldSpecified;
        
        private ON_OFF_TYPE auto_disconnectField;
        
        private bool auto_disconnectFieldSpecified;
        
        private int auto_disconnect_dayField;
        
        private bool auto_disconnect_dayFieldSpecified;
        
        private int auto_disconnect_hourField;
        
        private bool auto_disconnect_hourFieldSpecified;
        
        private int auto_disconnect_minField;
        
        private bool auto_disconnect_minFieldSpecified;
        
        private WIFI_DIRECT_SECURITY_TYPE securityField;
        
        private bool securityFieldSpecified;
        
        private WIFI_DIRECT_ENCRYPTION_ALGORITHM_TYPE encryption_algorithmField;
        
        private bool encryption_algorithmFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE wifi_direct_mode {
            get {
                return this.wifi_direct_modeField;
            }
            set {
                this.wifi_direct_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wifi_direct_modeSpecified {
            get {
                return this.wifi_direct_modeFieldSpecified;
            }
            set {
                this.wifi_direct_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public IPV4_ADDRESS_TYPE ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }

        /// <remarks/>
        public string device_name {
            get {
                return this.device_nameField;
            }
            set {
                this.device_nameField = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE persistent_group {
            get {
                return this.persistent_groupField;
            }
            set {
                this.persistent_groupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool persistent_groupSpecified {
            get {
                return this.persistent_groupFieldSpecified;
            }
            set {
                this.persistent_groupFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE auto_disconnect {
            get {
                return this.auto_disconnectField;
            }
            set {
                this.auto_disconnectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_disconnectSpecified {
            get {
                return this.auto_disconnectFieldSpecified;
            }
            set {
                this.auto_disconnectFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int auto_disconnect_day {
            get {
                return this.auto_disconnect_dayField;
            }
            set {
                this.auto_disconnect_dayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_disconnect_daySpecified {
            get {
                return this.auto_disconnect_dayFieldSpecified;
            }
            set {
                this.auto_disconnect_dayFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int auto_disconnect_hour {
            get {
                return this.auto_disconnect_hourField;
            }
            set {
                this.auto_disconnect_hourField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_disconnect_hourSpecified {
            get {
                return this.auto_disconnect_hourFieldSpecified;
            }
            set {
                this.auto_disconnect_hourFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int auto_disconnect_min {
            get {
                return this.auto_disconnect_minField;
            }
            set {
                this.auto_disconnect_minField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_disconnect_minSpecified {
            get {
                return this.auto_disconnect_minFieldSpecified;
            }
            set {
                this.auto_disconnect_minFieldSpecified = value;
            }
        }

        /// <remarks/>
        public WIFI_DIRECT_SECURITY_TYPE security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool securitySpecified {
            get {
                return this.securityFieldSpecified;
            }
            set {
                this.securityFieldSpecified = value;
            }
        }

        /// <remarks/>
        public WIFI_DIRECT_ENCRYPTION_ALGORITHM_TYPE encryption_algorithm {
            get {
                return this.encryption_algorithmField;
            }
            set {
                this.encryption_algorithmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_algorithmSpecified {
            get {
                return this.encryption_algorithmFieldSpecified;
            }
            set {
                this.encryption_algorithmFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class WIRELESS_LAN_ENTRY {
        
        private ON_OFF_TYPE wireless_lan_modeField;
        
        private bool wireless_lan_modeFieldSpecified;
        
        private string ssidField;
        
        private WIRELESS_LAN_AUTHENTICATION_TYPE authenticationField;
        
        private bool authenticationFieldSpecified;
        
        private string wep_keyField;
        
        private string pre_shared_keyField;
        
        private WIRELESS_LAN_ENCRYPTION_TYPE encryption_modeField;
        
        private bool encryption_modeFieldSpecified;
        
        private WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE encryption_algorithmField;
        
        private bool encryption_algorithmFieldSpecified;
        
        private WIRELESS_LAN_WEP_KEY_INDEX_TYPE wep_key_default_indexField;
        
        private bool wep_key_default_indexFieldSpecified;
        
        private WIRELESS_LAN_IEEE_802_1X_ENTRY ieee_802_1x_informationField;
        
        private WIFI_DIRECT_ENTRY wifi_direct_informationField;

        /// <remarks/>
        public ON_OFF_TYPE wireless_lan_mode {
            get {
                return this.wireless_lan_modeField;
            }
            set {
                this.wireless_lan_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wireless_lan_modeSpecified {
            get {
                return this.wireless_lan_modeFieldSpecified;
            }
            set {
                this.wireless_lan_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string ssid {
            get {
                return this.ssidField;
            }
            set {
                this.ssidField = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_AUTHENTICATION_TYPE authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticationSpecified {
            get {
                return this.authenticationFieldSpecified;
            }
            set {
                this.authenticationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string wep_key {
            get {
                return this.wep_keyField;
            }
            set {
                this.wep_keyField = value;
            }
        }

        /// <remarks/>
        public string pre_shared_key {
            get {
                return this.pre_shared_keyField;
            }
            set {
                this.pre_shared_keyField = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_ENCRYPTION_TYPE encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_modeSpecified {
            get {
                return this.encryption_modeFieldSpecified;
            }
            set {
                this.encryption_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_ENCRYPTION_ALGORITHM_TYPE encryption_algorithm {
            get {
                return this.encryption_algorithmField;
            }
            set {
                this.encryption_algorithmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryption_algorithmSpecified {
            get {
                return this.encryption_algorithmFieldSpecified;
            }
            set {
                this.encryption_algorithmFieldSpecified = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_WEP_KEY_INDEX_TYPE wep_key_default_index {
            get {
                return this.wep_key_default_indexField;
            }
            set {
                this.wep_key_default_indexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wep_key_default_indexSpecified {
            get {
                return this.wep_key_default_indexFieldSpecified;
            }
            set {
                this.wep_key_default_indexFieldSpecified = value;
            }
        }

        /// <remarks/>
        public WIRELESS_LAN_IEEE_802_1X_ENTRY ieee_802_1x_information {
            get {
                return this.ieee_802_1x_informationField;
            }
            set {
                this.ieee_802_1x_informationField = value;
            }
        }

        /// <remarks/>
        public WIFI_DIRECT_ENTRY wifi_direct_information {
            get {
                return this.wifi_direct_informationField;
            }
            set {
                this.wifi_direct_informationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PROXY_ACCOUNT_ENTRY {
        
        private SERVICE_TYPE service_typeField;
        
        private string user_nameField;
        
        private string passwordField;

        /// <remarks/>
        public SERVICE_TYPE service_type {
            get {
                return this.service_typeField;
            }
            set {
                this.service_typeField = value;
            }
        }

        /// <remarks/>
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }

        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class HTTP_PROXY_ENTRY {
        
        private PROXY_MODE_TYPE proxy_modeField;
        
        private string proxy_server_name_httpField;
        
        private int proxy_port_number_httpField;
        
        private bool proxy_port_number_httpFieldSpecified;
        
        private string proxy_server_name_sslField;
        
        private int proxy_port_number_sslField;
        
        private bool proxy_port_number_sslFieldSpecified;
        
        private string not_use_proxyField;
        
        private PROXY_ACCOUNT_ENTRY[] proxy_accountField;

        /// <remarks/>
        public PROXY_MODE_TYPE proxy_mode {
            get {
                return this.proxy_modeField;
            }
            set {
                this.proxy_modeField = value;
            }
        }

        /// <remarks/>
        public string proxy_server_name_http {
            get {
                return this.proxy_server_name_httpField;
            }
            set {
                this.proxy_server_name_httpField = value;
            }
        }

        /// <remarks/>
        public int proxy_port_number_http {
            get {
                return this.proxy_port_number_httpField;
            }
            set {
                this.proxy_port_number_httpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_port_number_httpSpecified {
            get {
                return this.proxy_port_number_httpFieldSpecified;
            }
            set {
                this.proxy_port_number_httpFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string proxy_server_name_ssl {
            get {
                return this.proxy_server_name_sslField;
            }
            set {
                this.proxy_server_name_sslField = value;
            }
        }

        /// <remarks/>
        public int proxy_port_number_ssl {
            get {
                return this.proxy_port_number_sslField;
            }
            set {
                this.proxy_port_number_sslField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool proxy_port_number_sslSpecified {
            get {
                return this.proxy_port_number_sslFieldSpecified;
            }
            set {
                this.proxy_port_number_sslFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string not_use_proxy {
            get {
                return this.not_use_proxyField;
            }
            set {
                this.not_use_proxyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("proxy_account")]
        public PROXY_ACCOUNT_ENTRY[] proxy_account {
            get {
                return this.proxy_accountField;
            }
            set {
                this.proxy_accountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPP_AUTHENTICATION_ENTRY {
        
        private ON_OFF_TYPE authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string default_user_nameField;

        /// <remarks/>
        public ON_OFF_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string default_user_name {
            get {
                return this.default_user_nameField;
            }
            set {
                this.default_user_nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class LLTD_ENTRY {
        
        private ON_OFF_TYPE protocolField;
        
        private bool protocolFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;

        /// <remarks/>
        public ON_OFF_TYPE protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolSpecified {
            get {
                return this.protocolFieldSpecified;
            }
            set {
                this.protocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class THINPRINT_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private int port_numberField;
        
        private bool port_numberFieldSpecified;
        
        private ON_OFF_TYPE ssl_modeField;
        
        private bool ssl_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;

        /// <remarks/>
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE ssl_mode {
            get {
                return this.ssl_modeField;
            }
            set {
                this.ssl_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_modeSpecified {
            get {
                return this.ssl_modeFieldSpecified;
            }
            set {
                this.ssl_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class FTP_SERVER_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;

        /// <remarks/>
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class ENHANCED_WSD_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE ssl_protocol_modeField;
        
        private bool ssl_protocol_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;

        /// <remarks/>
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE ssl_protocol_mode {
            get {
                return this.ssl_protocol_modeField;
            }
            set {
                this.ssl_protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_protocol_modeSpecified {
            get {
                return this.ssl_protocol_modeFieldSpecified;
            }
            set {
                this.ssl_protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class HTTP_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;
        
        private bool protocol_modeFieldSpecified;
        
        private ON_OFF_TYPE ssl_protocol_modeField;
        
        private bool ssl_protocol_modeFieldSpecified;
        
        private AVAILABLE_NETWORK_TYPE[] available_networkField;
        
        private AVAILABLE_NETWORK_TYPE[] ssl_available_networkField;

        /// <remarks/>
        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE ssl_protocol_mode {
            get {
                return this.ssl_protocol_modeField;
            }
            set {
                this.ssl_protocol_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssl_protocol_modeSpecified {
            get {
                return this.ssl_protocol_modeFieldSpecified;
            }
            set {
                this.ssl_protocol_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("available_network")]
        public AVAILABLE_NETWORK_TYPE[] available_network {
            get {
                return this.available_networkField;
            }
            set {
                this.available_networkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ssl_available_network")]
        public AVAILABLE_NETWORK_TYPE[] ssl_available_network {
            get {
                return this.ssl_available_networkField;
            }
            set {
                this.ssl_available_networkField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_MANUAL_KEY_SETTING_ENTRY {
        
        private string protocol_modeField;
        
        private string hash_modeField;
        
        private string encryption_modeField;
        
        private string spi_formatField;
        
        private int spi_for_inboundField;
        
        private bool spi_for_inboundFieldSpecified;
        
        private int spi_for_outboundField;
        
        private bool spi_for_outboundFieldSpecified;
        
        private string key_formatField;
        
        private string authentication_key_for_inboundField;
        
        private string authentication_key_for_outboundField;
        
        private string encryption_key_for_inboundField;
        
        private string encryption_key_for_outboundField;

        /// <remarks/>
        public string protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        /// <remarks/>
        public string hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }

        /// <remarks/>
        public string encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }

        /// <remarks/>
        public string spi_format {
            get {
                return this.spi_formatField;
            }
            set {
                this.spi_formatField = value;
            }
        }

        /// <remarks/>
        public int spi_for_inbound {
            get {
                return this.spi_for_inboundField;
            }
            set {
                this.spi_for_inboundField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spi_for_inboundSpecified {
            get {
                return this.spi_for_inboundFieldSpecified;
            }
            set {
                this.spi_for_inboundFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int spi_for_outbound {
            get {
                return this.spi_for_outboundField;
            }
            set {
                this.spi_for_outboundField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spi_for_outboundSpecified {
            get {
                return this.spi_for_outboundFieldSpecified;
            }
            set {
                this.spi_for_outboundFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string key_format {
            get {
                return this.key_formatField;
            }
            set {
                this.key_formatField = value;
            }
        }

        /// <remarks/>
        public string authentication_key_for_inbound {
            get {
                return this.authentication_key_for_inboundField;
            }
            set {
                this.authentication_key_for_inboundField = value;
            }
        }

        /// <remarks/>
        public string authentication_key_for_outbound {
            get {
                return this.authentication_key_for_outboundField;
            }
            set {
                this.authentication_key_for_outboundField = value;
            }
        }

        /// <remarks/>
        public string encryption_key_for_inbound {
            get {
                return this.encryption_key_for_inboundField;
            }
            set {
                this.encryption_key_for_inboundField = value;
            }
        }

        /// <remarks/>
        public string encryption_key_for_outbound {
            get {
                return this.encryption_key_for_outboundField;
            }
            set {
                this.encryption_key_for_outboundField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class IPSEC_IKE_AUTHENTICATION_REMOTE_ENTRY {
        
        private string authentication_modeField;
        
        private bool authentication_modeFieldSpecified;
        
        private string shared_keyField;
        
        private string remote_id_typeField;
        
        private bool remote_id_typeFieldSpecified;
        
        private string remote_idField;
        
        private bool remote_idFieldSpecified;

        /// <remarks/>
        public string authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string shared_key {
            get {
                return this.shared_keyField;
            }
            set {
                this.shared_keyField = value;
            }
        }

        /// <remarks/>
        public string remote_id_type {
            get {
                return this.remote_id_typeField;
            }
            set {
                this.remote_id_typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_id_typeSpecified {
            get {
                return this.remote_id_typeFieldSpecified;
            }
            set {
                this.remote_id_typeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string remote_id {
            get {
                return this.remote_idField;
            }
            set {
                this.remote_idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remote_idSpecified {
            get {
                return this.remote_idFieldSpecified;
            }
            set {
                this.remote_idFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class PRIORITY_NETWORK_ENTRY {
        
        private PRIORITY_NETWORK_TYPE modeField;
        
        private bool modeFieldSpecified;

        /// <remarks/>
        public PRIORITY_NETWORK_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public partial class REST_ENTRY {
        
        private ON_OFF_TYPE modeField;
        
        private bool modeFieldSpecified;
        
        private ON_OFF_TYPE secure_modeField;
        
        private bool secure_modeFieldSpecified;

        /// <remarks/>
        public ON_OFF_TYPE mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ON_OFF_TYPE secure_mode {
            get {
                return this.secure_modeField;
            }
            set {
                this.secure_modeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_modeSpecified {
            get {
                return this.secure_modeFieldSpecified;
            }
            set {
                this.secure_modeFieldSpecified = value;
            }
        }
    }
}
