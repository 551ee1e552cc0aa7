using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting", IsNullable=false)]
    public class get_service_informationRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_service_informationResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
        
        private string informationField;
        
        private string versionField;
        
        private string release_dateField;
        
        private string model_nameField;

        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }

        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public string release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }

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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting", IsNullable=false)]
    public class get_authentication_authorization_configurationRequest {
        
        private AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE typeField;

        public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_set" +
        "ting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_authentication_authorization_configurationResponse {
        
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;
        
        private AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY informationField;

        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
}
