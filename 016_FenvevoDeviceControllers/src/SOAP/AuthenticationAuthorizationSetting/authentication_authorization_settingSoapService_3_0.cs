namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class update_simple_login_informationResponse {
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private SIMPLE_LOGIN_ERROR_INFORMATION_ENTRY[] error_informationField;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error_information")]
        public SIMPLE_LOGIN_ERROR_INFORMATION_ENTRY[] error_information {
            get {
                return this.error_informationField;
            }
            set {
                this.error_informationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute("delete_simple_login_informationRequest", Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting" +
        "", IsNullable=false)]
    public class delete_simple_login_informationRequest {
        private int[] idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        public int[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class delete_simple_login_informationResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private SIMPLE_LOGIN_ERROR_INFORMATION_ENTRY[] error_informationField;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error_information")]
        public SIMPLE_LOGIN_ERROR_INFORMATION_ENTRY[] error_information {
            get {
                return this.error_informationField;
            }
            set {
                this.error_informationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute("search_simple_login_information_by_idRequest", Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting" +
        "", IsNullable=false)]
    public class search_simple_login_information_by_idRequest {
        private int idField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class search_simple_login_information_by_idResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private SIMPLE_LOGIN_INFORMATION_ENTRY informationField;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public SIMPLE_LOGIN_INFORMATION_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute("get_simple_login_information_countRequest", Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting" +
        "", IsNullable=false)]
    public class get_simple_login_information_countRequest {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_simple_login_information_countResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private int countField;

        private bool countFieldSpecified;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting", IsNullable=false)]
    public class create_simple_login_information_enumerationRequest {
        
        private int numberField;
        
        /// <remarks/>
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class create_simple_login_information_enumerationResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private int enumerationField;

        private bool enumerationFieldSpecified;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enumerationSpecified {
            get {
                return this.enumerationFieldSpecified;
            }
            set {
                this.enumerationFieldSpecified = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting", IsNullable=false)]
    public class get_simple_login_information_listRequest {
        private int enumerationField;
        
        /// <remarks/>
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_simple_login_information_listResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private SIMPLE_LOGIN_INFORMATION_ENTRY[] informationField;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("information")]
        public SIMPLE_LOGIN_INFORMATION_ENTRY[] information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting", IsNullable=false)]
    public class destroy_simple_login_information_enumerationRequest {
        
        private int enumerationField;
        
        /// <remarks/>
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/setting/authentication_authorization_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class destroy_simple_login_information_enumerationResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
