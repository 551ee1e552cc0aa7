namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DSM_ENTRY {
        private ON_OFF_TYPE enable_modeField;
        
        private bool enable_modeFieldSpecified;
        
        private DSM_CLIENT_CERTIFICATE_TYPE specify_client_certificateField;
        
        private bool specify_client_certificateFieldSpecified;
        
        private DSM_LDAP_SETTING_ENTRY ldap_settingField;
        
        /// <remarks/>
        public ON_OFF_TYPE enable_mode {
            get {
                return this.enable_modeField;
            }
            set {
                this.enable_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable_modeSpecified {
            get {
                return this.enable_modeFieldSpecified;
            }
            set {
                this.enable_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DSM_CLIENT_CERTIFICATE_TYPE specify_client_certificate {
            get {
                return this.specify_client_certificateField;
            }
            set {
                this.specify_client_certificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool specify_client_certificateSpecified {
            get {
                return this.specify_client_certificateFieldSpecified;
            }
            set {
                this.specify_client_certificateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DSM_LDAP_SETTING_ENTRY ldap_setting {
            get {
                return this.ldap_settingField;
            }
            set {
                this.ldap_settingField = value;
            }
        }
    }

}
