using System;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.ComponentModel;

using System.Xml.Serialization;
using Fenvevo.Core.Adaptors.Soap;

//Custom namespace for the proxy
namespace Fenvevo.Device.Controllers.SOAP.Authentication
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("login_systemRequest", Namespace="", IsNullable=false)]
    public class login_systemRequest {
        
        private string useridField;
        
        private string passwordField;
        
        private AUTHENTICATION_TYPE authentication_methodField;
        
        private bool authentication_methodFieldSpecified;
        
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public AUTHENTICATION_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_methodSpecified {
            get {
                return this.authentication_methodFieldSpecified;
            }
            set {
                this.authentication_methodFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("USERTOKEN_ENTRY", Namespace="", IsNullable=false)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class USERTOKEN_ENTRY {
        
        private ENCODE_TYPE encodeField;
        
        private string tokenField;
        
        public ENCODE_TYPE encode {
            get {
                return this.encodeField;
            }
            set {
                this.encodeField = value;
            }
        }
        
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("login_systemResponse", Namespace="", IsNullable=false)]
    public class login_systemResponse {
        
        private USERTOKEN_ENTRY usertokenField;
        
        private RESULT_CODE_TYPE resultField;
        
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("logout_systemRequest", Namespace="", IsNullable=false)]
    public class logout_systemRequest {
        
        private USERTOKEN_ENTRY usertokenField;
        
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("logout_systemResponse", Namespace="", IsNullable=false)]
    public class logout_systemResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("get_authentication_statusRequest", Namespace="", IsNullable=false)]
    public class get_authentication_statusRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute("get_authentication_statusResponse", Namespace="", IsNullable=false)]
    public class get_authentication_statusResponse {
        
        private AUTHENTICATION_STATUS_TYPE authentication_methodField;
        
        private RESULT_CODE_TYPE resultField;
        
        public AUTHENTICATION_STATUS_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class AuthenticationAuthorizationService : Fenvevo.Core.Adaptors.Soap.SoapClientService {
        const String prefix = "ns1";
        public const String @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";
        
        public AuthenticationAuthorizationService() : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization")
        {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/log" +
            "in_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest) {
            SoapRequest soapRequest = new SoapRequest(prefix, "login_system", @namespace, null);
            soapRequest.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            soapRequest.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            object result;
            if (!string.IsNullOrEmpty(login_systemRequest.password))
                soapRequest.addParam(prefix, @namespace, "password", login_systemRequest.password);
            result = this.Invoke(soapRequest, typeof(login_systemResponse));
            return ((login_systemResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/log" +
            "out_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {
            SoapRequest soapRequest = new SoapRequest(prefix, "logout_system", @namespace,logout_systemRequest.usertoken.token);
            soapRequest.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);
            object result = this.Invoke(soapRequest, typeof(logout_systemResponse));
            return ((logout_systemResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get" +
            "_authentication_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_authentication_status", @namespace, null);
            object result = this.Invoke(soapRequest, typeof(get_authentication_statusResponse));
            return ((get_authentication_statusResponse)(result));
        }


    }
}
