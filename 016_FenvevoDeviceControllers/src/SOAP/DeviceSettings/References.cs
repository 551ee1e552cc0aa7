namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    public class WIRELESS_LAN_CONDITIONS_ENTRY {
        private WIRELESS_LAN_CONNECTION_STATUS_TYPE connection_statusField;
        
        private string ssidField;
        
        private WIRELESS_LAN_SECURITY_TYPE securityField;
        
        private int channelField;
        
        private string rssiField;
        
        /// <remarks/>
        public WIRELESS_LAN_CONNECTION_STATUS_TYPE connection_status {
            get {
                return this.connection_statusField;
            }
            set {
                this.connection_statusField = value;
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
        public WIRELESS_LAN_SECURITY_TYPE security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        public int channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        /// <remarks/>
        public string rssi {
            get {
                return this.rssiField;
            }
            set {
                this.rssiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    public class WIFI_DIRECT_CONNECTED_CLIENT_ENTRY {
        private string client_mac_addressField;
        
        private string client_device_nameField;
        
        /// <remarks/>
        public string client_mac_address {
            get {
                return this.client_mac_addressField;
            }
            set {
                this.client_mac_addressField = value;
            }
        }
        
        /// <remarks/>
        public string client_device_name {
            get {
                return this.client_device_nameField;
            }
            set {
                this.client_device_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    public class WIFI_DIRECT_CONDITIONS_ENTRY {
        private string device_nameField;
        private string ssidField;
        
        private WIRELESS_LAN_SECURITY_TYPE securityField;
        
        private string pre_shared_keyField;
        
        private int channelField;
        
        private WIFI_DIRECT_CONNECTED_CLIENT_ENTRY[] connected_clientField;
        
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
        public string ssid {
            get {
                return this.ssidField;
            }
            set {
                this.ssidField = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_SECURITY_TYPE security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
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
        public int channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("connected_client")]
        public WIFI_DIRECT_CONNECTED_CLIENT_ENTRY[] connected_client {
            get {
                return this.connected_clientField;
            }
            set {
                this.connected_clientField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/information/device_information")]
    public class WIFI_DIRECT_INFORMATION_ENTRY {
        private ON_OFF_TYPE wifi_direct_modeField;
        
        private WIFI_DIRECT_CONDITIONS_ENTRY wifi_direct_conditionsField;
        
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
        public WIFI_DIRECT_CONDITIONS_ENTRY wifi_direct_conditions {
            get {
                return this.wifi_direct_conditionsField;
            }
            set {
                this.wifi_direct_conditionsField = value;
            }
        }
    }
}
