#pragma warning disable 1591 // used to coceal warnings in case of incompletely documented wsdl files

namespace Fenvevo.Device.Controllers.SOAP.ApplicationManagement {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Common;
    using Fenvevo.Device.Controllers.SOAP.Authentication;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="HypasApplicationManagementSoapBinding", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
    public class HypasApplicationManagementService: SoapClientService, IHypasApplicationManagementService {
        
        public const string @namespace = "http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management";

        private const string prefix = "ns1";

        private USERTOKEN_ENTRY _userToken;
        public USERTOKEN_ENTRY UserToken
        {
            get => _userToken;
            set => _userToken = value;
        }


        public HypasApplicationManagementService() : base("http://127.0.0.1:9090/ws/km-wsdl/extension/hypas_application_management") {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/" +
            "get_service_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    get_service_informationRequest get_service_informationRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_service_information", @namespace, UserToken.token);
            object result = this.Invoke(request, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/install_hyp" +
            "as_application", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("install_hypas_applicationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public install_hypas_applicationResponse install_hypas_application([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    install_hypas_applicationRequest install_hypas_applicationRequest) {
            SoapRequest request = new SoapRequest(prefix, "install_hypas_application", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "application_data", install_hypas_applicationRequest.application_data);
            object result = this.Invoke(request, typeof(install_hypas_applicationResponse));
            return ((install_hypas_applicationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/check_hypas" +
            "_application_install_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("check_hypas_application_install_statusResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public check_hypas_application_install_statusResponse check_hypas_application_install_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    check_hypas_application_install_statusRequest check_hypas_application_install_statusRequest) {
            SoapRequest request = new SoapRequest(prefix, "check_hypas_application_install_status", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "id", check_hypas_application_install_statusRequest.id);
            object result = this.Invoke(request, typeof(check_hypas_application_install_statusResponse));
            return ((check_hypas_application_install_statusResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/get_hypas" +
            "_application_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_hypas_application_countResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public get_hypas_application_countResponse get_hypas_application_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    get_hypas_application_countRequest get_hypas_application_countRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_count", @namespace, UserToken.token);
            object result = this.Invoke(request, typeof(get_hypas_application_countResponse));
            return ((get_hypas_application_countResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/create_hy" +
            "pas_application_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_hypas_application_enumerationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public create_hypas_application_enumerationResponse create_hypas_application_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    create_hypas_application_enumerationRequest create_hypas_application_enumerationRequest) {
            SoapRequest request = new SoapRequest(prefix, "create_hypas_application_enumeration", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "number", create_hypas_application_enumerationRequest.number);
            object result = this.Invoke(request, typeof(create_hypas_application_enumerationResponse));
            return ((create_hypas_application_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/get_hyp" +
            "as_application_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_hypas_application_listResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public get_hypas_application_listResponse get_hypas_application_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    get_hypas_application_listRequest get_hypas_application_listRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_list", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", get_hypas_application_listRequest.enumeration);
            object result = this.Invoke(request, typeof(get_hypas_application_listResponse));
            return ((get_hypas_application_listResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/destroy" +
            "_hypas_application_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_hypas_application_enumerationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public destroy_hypas_application_enumerationResponse destroy_hypas_application_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    destroy_hypas_application_enumerationRequest destroy_hypas_application_enumerationRequest) {
            SoapRequest request = new SoapRequest(prefix, "destroy_hypas_application_enumeration", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", destroy_hypas_application_enumerationRequest.enumeration);
            object result = this.Invoke(request, typeof(destroy_hypas_application_enumerationResponse));
            return ((destroy_hypas_application_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/activate" +
            "_hypas_application", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("activate_hypas_applicationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public activate_hypas_applicationResponse activate_hypas_application([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    activate_hypas_applicationRequest activate_hypas_applicationRequest) {
            SoapRequest request = new SoapRequest(prefix, "activate_hypas_application", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "application_number", activate_hypas_applicationRequest.application_number);
            request.addParam(prefix, @namespace, "license_type", activate_hypas_applicationRequest.license_type);
            request.addParam(prefix, @namespace, "activation_key", activate_hypas_applicationRequest.activation_key);
            object result = this.Invoke(request, typeof(activate_hypas_applicationResponse));
            return ((activate_hypas_applicationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/deactiv" +
            "ate_hypas_application", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deactivate_hypas_applicationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public deactivate_hypas_applicationResponse deactivate_hypas_application([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    deactivate_hypas_applicationRequest deactivate_hypas_applicationRequest) {
            SoapRequest request = new SoapRequest(prefix, "deactivate_hypas_application", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "application_number", deactivate_hypas_applicationRequest.application_number);
            object result = this.Invoke(request, typeof(deactivate_hypas_applicationResponse));
            return ((deactivate_hypas_applicationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/uninstal" +
            "l_hypas_application", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("uninstall_hypas_applicationResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public uninstall_hypas_applicationResponse uninstall_hypas_application([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    uninstall_hypas_applicationRequest uninstall_hypas_applicationRequest) {
            SoapRequest request = new SoapRequest(prefix, "uninstall_hypas_application", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "application_number", uninstall_hypas_applicationRequest.application_number);
            object result = this.Invoke(request, typeof(uninstall_hypas_applicationResponse));
            return ((uninstall_hypas_applicationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/search_h" +
            "ypas_application_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_hypas_application_by_idResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public search_hypas_application_by_idResponse search_hypas_application_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    search_hypas_application_by_idRequest search_hypas_application_by_idRequest) {
            SoapRequest request = new SoapRequest(prefix, "search_hypas_application_by_id", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "application_number", search_hypas_application_by_idRequest.application_number);
            object result = this.Invoke(request, typeof(search_hypas_application_by_idResponse));
            return ((search_hypas_application_by_idResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management/get_hy" +
            "pas_application_maximum_number", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_hypas_application_maximum_numberResponse", Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")]
        public get_hypas_application_maximum_numberResponse get_hypas_application_maximum_number([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/device-wsdl/extension/hypas_application_management")] 
                    get_hypas_application_maximum_numberRequest get_hypas_application_maximum_numberRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_hypas_application_maximum_number", @namespace, UserToken.token);
            object result = this.Invoke(request, typeof(get_hypas_application_maximum_numberResponse));
            return ((get_hypas_application_maximum_numberResponse)(result));
        }

        int IHypasApplicationManagementService.Timeout {
            get => base.Timeout;
            set => base.Timeout = value;
        }

        string IHypasApplicationManagementService.Url
        {
            get => base.Url;
            set => base.Url = value;
        }
    }
}

#pragma warning restore 1591
