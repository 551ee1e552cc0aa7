namespace Fenvevo.Device.Controllers.UserController.KMWSDL.Authentication {
    using System;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public partial class AuthenticationAuthorizationService : Fenvevo.Core.Adaptors.Soap.SoapClientService {
        const string prefix = "ns1";
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";
        /// <remarks/>
        public AuthenticationAuthorizationService() : base ("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization") {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/login_sys" +
            "tem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "login_system", @namespace);
            request.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            request.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            if (!String.IsNullOrEmpty(login_systemRequest.password)) request.addParam(prefix, @namespace, "password", login_systemRequest.password);
            object result = this.Invoke(request, typeof(login_systemResponse));
            return ((login_systemResponse)(result));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/logout_" +
            "system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);
            request.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);
            object result = this.Invoke(request, typeof(logout_systemResponse));
            return ((logout_systemResponse)(result));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_au" +
            "thentication_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_authentication_status", @namespace);
            object result = this.Invoke(request, typeof(get_authentication_statusResponse));
            return ((get_authentication_statusResponse)(result));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public partial class login_systemRequest {
        
        private string useridField;
        
        private string passwordField;
        
        private AUTHENTICATION_TYPE authentication_methodField;
        
        private bool authentication_methodFieldSpecified;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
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
        
        /// <remarks/>
        public AUTHENTICATION_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public partial class USERTOKEN_ENTRY {
        
        private ENCODE_TYPE encodeField;
        
        private string tokenField;
        
        /// <remarks/>
        public ENCODE_TYPE encode {
            get {
                return this.encodeField;
            }
            set {
                this.encodeField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class login_systemResponse {
        
        private USERTOKEN_ENTRY usertokenField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public partial class logout_systemRequest {
        
        private USERTOKEN_ENTRY usertokenField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class logout_systemResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public partial class get_authentication_statusRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class get_authentication_statusResponse {
        
        private AUTHENTICATION_STATUS_TYPE authentication_methodField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public AUTHENTICATION_STATUS_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
