#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class NETWORK_SETTING_INFORMATION_ENTRY {
        
        private IPV4_ENTRY ipv4Field;

        private IPV6_ENTRY ipv6Field;

        private ETHER_MODE_TYPE ether_modeField;

        private bool ether_modeFieldSpecified;

        private string netbios_nameField;

        private string bonjour_nameField;

        private WIRELESS_LAN_INFORMATION_ENTRY wireless_lan_informationField;

        private WIFI_DIRECT_INFORMATION_ENTRY wifi_direct_informationField;

        private IPV4_ENTRY ipv4_for_wirelessField;

        private IPV6_ENTRY ipv6_for_wirelessField;

        private ETHER_MODE_TYPE ether_mode_for_wirelessField;

        private bool ether_mode_for_wirelessFieldSpecified;
        
        /// <remarks/>
        public IPV4_ENTRY ipv4 {
            get {
                return this.ipv4Field;
            }
            set {
                this.ipv4Field = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ENTRY ipv6 {
            get {
                return this.ipv6Field;
            }
            set {
                this.ipv6Field = value;
            }
        }
        
        /// <remarks/>
        public ETHER_MODE_TYPE ether_mode {
            get {
                return this.ether_modeField;
            }
            set {
                this.ether_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ether_modeSpecified {
            get {
                return this.ether_modeFieldSpecified;
            }
            set {
                this.ether_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string netbios_name {
            get {
                return this.netbios_nameField;
            }
            set {
                this.netbios_nameField = value;
            }
        }
        
        /// <remarks/>
        public string bonjour_name {
            get {
                return this.bonjour_nameField;
            }
            set {
                this.bonjour_nameField = value;
            }
        }
        
        /// <remarks/>
        public WIRELESS_LAN_INFORMATION_ENTRY wireless_lan_information {
            get {
                return this.wireless_lan_informationField;
            }
            set {
                this.wireless_lan_informationField = value;
            }
        }
        
        /// <remarks/>
        public WIFI_DIRECT_INFORMATION_ENTRY wifi_direct_information {
            get {
                return this.wifi_direct_informationField;
            }
            set {
                this.wifi_direct_informationField = value;
            }
        }
        
        /// <remarks/>
        public IPV4_ENTRY ipv4_for_wireless {
            get {
                return this.ipv4_for_wirelessField;
            }
            set {
                this.ipv4_for_wirelessField = value;
            }
        }
        
        /// <remarks/>
        public IPV6_ENTRY ipv6_for_wireless {
            get {
                return this.ipv6_for_wirelessField;
            }
            set {
                this.ipv6_for_wirelessField = value;
            }
        }
        
        /// <remarks/>
        public ETHER_MODE_TYPE ether_mode_for_wireless {
            get {
                return this.ether_mode_for_wirelessField;
            }
            set {
                this.ether_mode_for_wirelessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ether_mode_for_wirelessSpecified {
            get {
                return this.ether_mode_for_wirelessFieldSpecified;
            }
            set {
                this.ether_mode_for_wirelessFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class UNIQUE_INFORMATION_ENTRY {
        
        private string serial_numberField;

        private string mac_addressField;

        private string pnp_idField;

        private string host_nameField;

        private string locationField;

        private string descriptionField;

        private string equipment_idField;

        private string asset_numberField;

        private NETWORK_SETTING_INFORMATION_ENTRY network_setting_informationField;
        
        /// <remarks/>
        public string serial_number {
            get {
                return this.serial_numberField;
            }
            set {
                this.serial_numberField = value;
            }
        }
        
        /// <remarks/>
        public string mac_address {
            get {
                return this.mac_addressField;
            }
            set {
                this.mac_addressField = value;
            }
        }
        
        /// <remarks/>
        public string pnp_id {
            get {
                return this.pnp_idField;
            }
            set {
                this.pnp_idField = value;
            }
        }
        
        /// <remarks/>
        public string host_name {
            get {
                return this.host_nameField;
            }
            set {
                this.host_nameField = value;
            }
        }
        
        /// <remarks/>
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string equipment_id {
            get {
                return this.equipment_idField;
            }
            set {
                this.equipment_idField = value;
            }
        }
        
        /// <remarks/>
        public string asset_number {
            get {
                return this.asset_numberField;
            }
            set {
                this.asset_numberField = value;
            }
        }
        
        /// <remarks/>
        public NETWORK_SETTING_INFORMATION_ENTRY network_setting_information {
            get {
                return this.network_setting_informationField;
            }
            set {
                this.network_setting_informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class VERSION_INFORMATION_ENTRY {
        
        private VERSION_INFORMATION_TYPE typeField;

        private string versionField;
        
        /// <remarks/>
        public VERSION_INFORMATION_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class PRODUCT_NAME_ENTRY {
        
        private string nameField;

        private string absolute_nameField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class OPTION_SERIAL_NUMBER_INFORMATION_ENTRY {
        
        private OPTION_DEVICE_TYPE typeField;

        private string serial_numberField;
        
        /// <remarks/>
        public OPTION_DEVICE_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string serial_number {
            get {
                return this.serial_numberField;
            }
            set {
                this.serial_numberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class IDENTIFICATION_INFORMATION_ENTRY {
        
        private PRODUCT_NAME_ENTRY product_nameField;

        private VERSION_INFORMATION_ENTRY[] version_informationField;

        private UNIQUE_INFORMATION_ENTRY unique_informationField;

        private OPTION_SERIAL_NUMBER_INFORMATION_ENTRY[] option_serial_number_informationField;
        
        /// <remarks/>
        public PRODUCT_NAME_ENTRY product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("version_information")]
        public VERSION_INFORMATION_ENTRY[] version_information {
            get {
                return this.version_informationField;
            }
            set {
                this.version_informationField = value;
            }
        }
        
        /// <remarks/>
        public UNIQUE_INFORMATION_ENTRY unique_information {
            get {
                return this.unique_informationField;
            }
            set {
                this.unique_informationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("option_serial_number_information")]
        public OPTION_SERIAL_NUMBER_INFORMATION_ENTRY[] option_serial_number_information {
            get {
                return this.option_serial_number_informationField;
            }
            set {
                this.option_serial_number_informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_service_informationResponse {
        
        private RESULT_CODE_TYPE resultField;

        private string informationField;

        private string versionField;

        private string release_dateField;

        private string model_nameField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }
        
        /// <remarks/>
        public string model_name {
            get {
                return this.model_nameField;
            }
            set {
                this.model_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_identification_informationRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_identification_informationResponse {
        
        private RESULT_CODE_TYPE resultField;

        private IDENTIFICATION_INFORMATION_ENTRY informationField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public IDENTIFICATION_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_constitution_informationRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_constitution_informationResponse {
        
        private RESULT_CODE_TYPE resultField;

        private CONSTITUTION_INFORMATION_ENTRY informationField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public CONSTITUTION_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_functionality_informationRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class get_device_functionality_informationResponse {
        
        private RESULT_CODE_TYPE resultField;

        private FUNCTIONALITY_INFORMATION_ENTRY informationField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public FUNCTIONALITY_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_information")]
    public partial class DOCUMENT_BOX_INFORMATION_ENTRY {
        
        private AVAILABLE_BOX_TYPE box_typeField;
        
        /// <remarks/>
        public AVAILABLE_BOX_TYPE box_type {
            get {
                return this.box_typeField;
            }
            set {
                this.box_typeField = value;
            }
        }
    }
}

#pragma warning restore 1591
