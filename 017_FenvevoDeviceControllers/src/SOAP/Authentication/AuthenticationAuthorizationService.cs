namespace Fenvevo.Device.Controllers.SOAP.Authentication {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml;
    using Fenvevo.Core.Adaptors.Soap;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class AuthenticationAuthorizationService : SoapClientService {

        private const string prefix = "ns1";
       
        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";

        public AuthenticationAuthorizationService() : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization") {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/login_syste" +
            "m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest) {
            SoapRequest soapRequest = new SoapRequest(prefix, "login_system", @namespace, null);

            soapRequest.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            soapRequest.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            if (!string.IsNullOrEmpty(login_systemRequest.password)) {
                soapRequest.addParam(prefix, @namespace, "password", login_systemRequest.password);
            }

            object response = base.Invoke(soapRequest, typeof(login_systemResponse));
            

            return ((login_systemResponse)(response));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/logout" +
            "_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {

            SoapRequest soapRequest = new SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);
            soapRequest.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);

            object response = base.Invoke(soapRequest, typeof(logout_systemResponse));
            
            return ((logout_systemResponse)(response));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_" +
            "authentication_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_authentication_status", @namespace, null);
            object response = base.Invoke(soapRequest, typeof(get_authentication_statusResponse));
            
            return ((get_authentication_statusResponse)(response));
        }
    }
}
