using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.SOAP.Authentication;

namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorization {
    #region get_authentication_status_request

    [XmlRoot(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class get_authentication_statusRequest {
    }

    #endregion

    #region get_authentication_status_response

    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class get_authentication_statusResponse {
        
        private AUTHENTICATION_STATUS_TYPE authentication_methodField;
        
        private RESULT_CODE_TYPE resultField;
        
        private PASSWORD_POLICY_ENTRY password_policyField;

        public AUTHENTICATION_STATUS_TYPE authentication_method
        {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        public RESULT_CODE_TYPE result
        {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public PASSWORD_POLICY_ENTRY password_policy
        {
            get {
                return this.password_policyField;
            }
            set {
                this.password_policyField = value;
            }
        }
    }

    #endregion

    #region get_user_information_request

    [XmlRoot(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class get_user_informationRequest {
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

    #endregion

    #region get_user_information_response

    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class get_user_informationResponse {
        private USER_INFORMATION_ENTRY user_informationField;

        private RESULT_CODE_TYPE resultField;

        public USER_INFORMATION_ENTRY user_information {
            get {
                return this.user_informationField;
            }
            set {
                this.user_informationField = value;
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
    #endregion

    [GeneratedCode("wsdl", "4.0.30319.1")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "AuthenticationAuthorizationSoapBinding", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class AuthenticationAuthorizationService : SoapClientService, IAuthenticationAuthorizationService {
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";
        private const string prefix = "ns1";
        private USERTOKEN_ENTRY _UserToken;

        public USERTOKEN_ENTRY UserToken {
            get { return _UserToken; }
            set { _UserToken = value; }
        }

        public AuthenticationAuthorizationService() : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization") {
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_service_information",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("get_service_informationResponse", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_service_informationResponse get_service_information([XmlElement( Namespace= "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest invoker = new SoapRequest(prefix, "get_service_information", @namespace);
            object results = Invoke(invoker, typeof(get_service_informationResponse));
            return ((get_service_informationResponse) (results));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/login_system",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("login_systemResponse", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([XmlElement(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest) {
            SoapRequest invoker = new SoapRequest(prefix, "login_system", @namespace);
            invoker.addParam(prefix, @namespace,"authentication_method",login_systemRequest.authentication_method);
            invoker.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            if (!string.IsNullOrEmpty(login_systemRequest.password)) {
                invoker.addParam(prefix, @namespace, "password", login_systemRequest.password);
            }
            object results = Invoke(invoker, typeof(login_systemResponse));
            return ((login_systemResponse)(results));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/logout_system",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("logout_systemResponse", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([XmlElement(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {
            SoapRequest invoker = new SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);
            invoker.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);
            object results = Invoke(invoker, typeof(logout_systemResponse));
            return ((logout_systemResponse)(results));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_authentication_status",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("get_authentication_statusResponse", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([XmlElement(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
            SoapRequest invoker = new SoapRequest(prefix, "get_authentication_status", @namespace);
            object results = Invoke(invoker, typeof(get_authentication_statusResponse));
            return ((get_authentication_statusResponse)(results));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_user_information",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("get_user_informationResponse", Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_user_informationResponse get_user_information([XmlElement(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_user_informationRequest get_user_informationRequest) {
            SoapRequest invoker = new SoapRequest(prefix, "get_user_information", @namespace);
            invoker.addParam(prefix, @namespace, "usertoken", get_user_informationRequest.usertoken);
            object results = Invoke(invoker, typeof(get_user_informationResponse));
            return ((get_user_informationResponse)(results));
        }
    }
}
