namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DSM_LDAP_SETTING_ENTRY {
        
        private LDAP_ENCRYPTION_TYPE ldaps_protocol_modeField;

        private bool ldaps_protocol_modeFieldSpecified;

        private string server_nameField;

        private int port_numberField;

        private bool port_numberFieldSpecified;

        private int search_timeoutField;

        private bool search_timeoutFieldSpecified;

        private LDAP_AUTHENTICATION_MODE_TYPE authentication_modeField;

        private bool authentication_modeFieldSpecified;
        
        public LDAP_ENCRYPTION_TYPE ldaps_protocol_mode {
            get {
                return this.ldaps_protocol_modeField;
            }
            set {
                this.ldaps_protocol_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldaps_protocol_modeSpecified {
            get {
                return this.ldaps_protocol_modeFieldSpecified;
            }
            set {
                this.ldaps_protocol_modeFieldSpecified = value;
            }
        }
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public int port_number {
            get {
                return this.port_numberField;
            }
            set {
                this.port_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool port_numberSpecified {
            get {
                return this.port_numberFieldSpecified;
            }
            set {
                this.port_numberFieldSpecified = value;
            }
        }
        
        public int search_timeout {
            get {
                return this.search_timeoutField;
            }
            set {
                this.search_timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool search_timeoutSpecified {
            get {
                return this.search_timeoutFieldSpecified;
            }
            set {
                this.search_timeoutFieldSpecified = value;
            }
        }
        
        public LDAP_AUTHENTICATION_MODE_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RAW_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private AVAILABLE_NETWORK_TYPE[] available_networkField;

        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class LPD_ENTRY {
        
        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private AVAILABLE_NETWORK_TYPE[] available_networkField;

        public ON_OFF_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IPSEC_IKE_AUTHENTICATION_ENTRY {
        
        private IPSEC_IKE_AUTHENTICATION_TYPE authentication_modeField;

        private bool authentication_modeFieldSpecified;

        private string shared_keyField;

        private string expiration_verificationField;

        private string local_id_typeField;

        private bool local_id_typeFieldSpecified;

        private string local_idField;

        private bool local_idFieldSpecified;
        
        public IPSEC_IKE_AUTHENTICATION_TYPE authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_modeSpecified {
            get {
                return this.authentication_modeFieldSpecified;
            }
            set {
                this.authentication_modeFieldSpecified = value;
            }
        }

        public string shared_key {
            get {
                return this.shared_keyField;
            }
            set {
                this.shared_keyField = value;
            }
        }

        public string expiration_verification {
            get {
                return this.expiration_verificationField;
            }
            set {
                this.expiration_verificationField = value;
            }
        }

        public string local_id_type {
            get {
                return this.local_id_typeField;
            }
            set {
                this.local_id_typeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool local_id_typeSpecified {
            get {
                return this.local_id_typeFieldSpecified;
            }
            set {
                this.local_id_typeFieldSpecified = value;
            }
        }

        public string local_id {
            get {
                return this.local_idField;
            }
            set {
                this.local_idField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool local_idSpecified {
            get {
                return this.local_idFieldSpecified;
            }
            set {
                this.local_idFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IPSEC_IKE_ADVANCED_PHASE2_ENTRY {
        
        private IPSEC_IKE_PROTOCOL_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private IPSEC_IKE_HASH_TYPE[] hash_modeField;

        private IPSEC_IKE_ENCRYPTION_TYPE[] encryption_modeField;

        private int session_timeField;

        private bool session_timeFieldSpecified;

        private int session_data_sizeField;

        private bool session_data_sizeFieldSpecified;

        private ON_OFF_TYPE pfs_modField;

        private bool pfs_modFieldSpecified;

        private IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_modeField;

        private bool diffie_hellman_modeFieldSpecified;

        private string esnField;

        private bool esnFieldSpecified;
        
        public IPSEC_IKE_PROTOCOL_TYPE protocol_mode {
            get {
                return this.protocol_modeField;
            }
            set {
                this.protocol_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified {
            get {
                return this.protocol_modeFieldSpecified;
            }
            set {
                this.protocol_modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hash_mode")]
        public IPSEC_IKE_HASH_TYPE[] hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryption_mode")]
        public IPSEC_IKE_ENCRYPTION_TYPE[] encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        public int session_time {
            get {
                return this.session_timeField;
            }
            set {
                this.session_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_timeSpecified {
            get {
                return this.session_timeFieldSpecified;
            }
            set {
                this.session_timeFieldSpecified = value;
            }
        }
        
        public int session_data_size {
            get {
                return this.session_data_sizeField;
            }
            set {
                this.session_data_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool session_data_sizeSpecified {
            get {
                return this.session_data_sizeFieldSpecified;
            }
            set {
                this.session_data_sizeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE pfs_mod {
            get {
                return this.pfs_modField;
            }
            set {
                this.pfs_modField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfs_modSpecified {
            get {
                return this.pfs_modFieldSpecified;
            }
            set {
                this.pfs_modFieldSpecified = value;
            }
        }
        
        public IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_mode {
            get {
                return this.diffie_hellman_modeField;
            }
            set {
                this.diffie_hellman_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diffie_hellman_modeSpecified {
            get {
                return this.diffie_hellman_modeFieldSpecified;
            }
            set {
                this.diffie_hellman_modeFieldSpecified = value;
            }
        }
        
        public string esn {
            get {
                return this.esnField;
            }
            set {
                this.esnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool esnSpecified {
            get {
                return this.esnFieldSpecified;
            }
            set {
                this.esnFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IPSEC_IKE_PHASE2_ENTRY {
        
        private IPSEC_IKE_PHASE_TYPE ike_phase2_modeField;

        private bool ike_phase2_modeFieldSpecified;

        private IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_modeField;
        
        public IPSEC_IKE_PHASE_TYPE ike_phase2_mode {
            get {
                return this.ike_phase2_modeField;
            }
            set {
                this.ike_phase2_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ike_phase2_modeSpecified {
            get {
                return this.ike_phase2_modeFieldSpecified;
            }
            set {
                this.ike_phase2_modeFieldSpecified = value;
            }
        }
        
        public IPSEC_IKE_ADVANCED_PHASE2_ENTRY advanced_ike_phase2_mode {
            get {
                return this.advanced_ike_phase2_modeField;
            }
            set {
                this.advanced_ike_phase2_modeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IPSEC_ADVANCED_IKE_PHASE1_ENTRY {
        
        private IPSEC_IKE_HASH_TYPE[] hash_modeField;

        private IPSEC_IKE_ENCRYPTION_TYPE[] encryption_modeField;

        private IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_modeField;

        private bool diffie_hellman_modeFieldSpecified;

        private int life_timeField;

        private bool life_timeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("hash_mode")]
        public IPSEC_IKE_HASH_TYPE[] hash_mode {
            get {
                return this.hash_modeField;
            }
            set {
                this.hash_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryption_mode")]
        public IPSEC_IKE_ENCRYPTION_TYPE[] encryption_mode {
            get {
                return this.encryption_modeField;
            }
            set {
                this.encryption_modeField = value;
            }
        }
        
        public IPSEC_IKE_DIFFIE_HELLMAN_TYPE diffie_hellman_mode {
            get {
                return this.diffie_hellman_modeField;
            }
            set {
                this.diffie_hellman_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diffie_hellman_modeSpecified {
            get {
                return this.diffie_hellman_modeFieldSpecified;
            }
            set {
                this.diffie_hellman_modeFieldSpecified = value;
            }
        }
        
        public int life_time {
            get {
                return this.life_timeField;
            }
            set {
                this.life_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool life_timeSpecified {
            get {
                return this.life_timeFieldSpecified;
            }
            set {
                this.life_timeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IPSEC_IKE_PHASE1_ENTRY {
        
        private IPSEC_IKE_PHASE_TYPE ike_phase1_modeField;

        private bool ike_phase1_modeFieldSpecified;

        private IPSEC_ADVANCED_IKE_PHASE1_ENTRY advanced_ike_phase1_modeField;
        
        public IPSEC_IKE_PHASE_TYPE ike_phase1_mode {
            get {
                return this.ike_phase1_modeField;
            }
            set {
                this.ike_phase1_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ike_phase1_modeSpecified {
            get {
                return this.ike_phase1_modeFieldSpecified;
            }
            set {
                this.ike_phase1_modeFieldSpecified = value;
            }
        }
        
        public IPSEC_ADVANCED_IKE_PHASE1_ENTRY advanced_ike_phase1_mode {
            get {
                return this.advanced_ike_phase1_modeField;
            }
            set {
                this.advanced_ike_phase1_modeField = value;
            }
        }
    }
}
