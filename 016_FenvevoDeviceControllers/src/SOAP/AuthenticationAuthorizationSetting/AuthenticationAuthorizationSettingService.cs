namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {
    using Fenvevo.Core.Adaptors.Soap;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
        "ng")]
    public sealed class AuthenticationAuthorizationSettingService : Fenvevo.Core.Adaptors.Soap.SoapClientService, IAuthenticationAuthorizationSettingService {

        public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting";
        public const string prefix = "ns1";

        private Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY _userToken;

        public Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken {
            get {
                return this._userToken;
            }
            set {
                this._userToken = value;
            }
        }


        public AuthenticationAuthorizationSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/authentication_authorization_setting") {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_service_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_service_informationRequest get_service_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_service_information", @namespace, this.UserToken.token);
            object result = this.Invoke(request, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_authentication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_authentication_authorization_configurationResponse get_authentication_authorization_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_authentication_authorization_configurationRequest get_authentication_authorization_configurationRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_authentication_authorization_configuration", @namespace, this.UserToken.token);
            object result = this.Invoke(request, typeof(get_authentication_authorization_configurationResponse));
            return ((get_authentication_authorization_configurationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/set_authentication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public set_authentication_authorization_configurationResponse set_authentication_authorization_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] set_authentication_authorization_configurationRequest set_authentication_authorization_configurationRequest) {
                SoapRequest request = new SoapRequest(prefix, "set_authentication_authorization_configuration", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "information", set_authentication_authorization_configurationRequest.information);
            request.addParam(prefix, @namespace, "type", set_authentication_authorization_configurationRequest.type);
            object result = this.Invoke(request, typeof(set_authentication_authorization_configurationResponse));
            return ((set_authentication_authorization_configurationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/add_group_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("add_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public add_group_authorization_informationResponse add_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_PROPERTY_ENTRY[] add_group_authorization_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "add_group_authorization_information", @namespace, this.UserToken.token);
            foreach(GROUP_AUTHORIZATION_PROPERTY_ENTRY entry in add_group_authorization_informationRequest) { 
                request.addParam(prefix, @namespace, "group_id", entry.group_id);
                request.addParam(prefix, @namespace, "group_name", entry.group_name);
                request.addParam(prefix, @namespace, "access_level", entry.access_level);
                request.addParam(prefix, @namespace, "job_authorization", entry.job_authorization);
            }
            object result = this.Invoke(request, typeof(add_group_authorization_informationResponse));
            return ((add_group_authorization_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/update_group_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("update_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public update_group_authorization_informationResponse update_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY[] update_group_authorization_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "update_group_authorization_information", @namespace, this.UserToken.token);
            foreach(GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY entry in update_group_authorization_informationRequest) { 
                request.addParam(prefix, @namespace, "group_id", entry.group_id);
                request.addParam(prefix, @namespace, "information", entry.information);
            }
            object result = this.Invoke(request, typeof(update_group_authorization_informationResponse));
            return ((update_group_authorization_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/delete_group_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public delete_group_authorization_informationResponse delete_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("group_id", IsNullable=false)] uint[] delete_group_authorization_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "delete_group_authorization_information", @namespace, this.UserToken.token);
            foreach(uint entry in delete_group_authorization_informationRequest) {
                request.addParam(prefix, @namespace, "group_id", entry);
            }
            object result = this.Invoke(request, typeof(delete_group_authorization_informationResponse));
            return ((delete_group_authorization_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/search_group_authorization_information_by_group_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_group_authorization_information_by_group_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public search_group_authorization_information_by_group_idResponse search_group_authorization_information_by_group_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] search_group_authorization_information_by_group_idRequest search_group_authorization_information_by_group_idRequest) {
                SoapRequest request = new SoapRequest(prefix, "search_group_authorization_information_by_group_id", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "group_id", search_group_authorization_information_by_group_idRequest.group_id);
            object result = this.Invoke(request, typeof(search_group_authorization_information_by_group_idResponse));
            return ((search_group_authorization_information_by_group_idResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_group_authorization_information_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_group_authorization_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_group_authorization_information_countResponse get_group_authorization_information_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_group_authorization_information_countRequest get_group_authorization_information_countRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_group_authorization_information_count", @namespace, this.UserToken.token);
            object result = this.Invoke(request, typeof(get_group_authorization_information_countResponse));
            return ((get_group_authorization_information_countResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/create_group_authorization_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public create_group_authorization_information_enumerationResponse create_group_authorization_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] create_group_authorization_information_enumerationRequest create_group_authorization_information_enumerationRequest) {
                SoapRequest request = new SoapRequest(prefix, "create_group_authorization_information_enumeration", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "number", create_group_authorization_information_enumerationRequest.number);
            object result = this.Invoke(request, typeof(create_group_authorization_information_enumerationResponse));
            return ((create_group_authorization_information_enumerationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_group_authorization_information_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_group_authorization_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_group_authorization_information_listResponse get_group_authorization_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_group_authorization_information_listRequest get_group_authorization_information_listRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_group_authorization_information_list", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", get_group_authorization_information_listRequest.enumeration);
            object result = this.Invoke(request, typeof(get_group_authorization_information_listResponse));
            return ((get_group_authorization_information_listResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/destroy_group_authorization_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public destroy_group_authorization_information_enumerationResponse destroy_group_authorization_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] destroy_group_authorization_information_enumerationRequest destroy_group_authorization_information_enumerationRequest) {
                SoapRequest request = new SoapRequest(prefix, "destroy_group_authorization_information_enumeration", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", destroy_group_authorization_information_enumerationRequest.enumeration);
            object result = this.Invoke(request, typeof(destroy_group_authorization_information_enumerationResponse));
            return ((destroy_group_authorization_information_enumerationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/add_simple_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("add_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public add_simple_login_informationResponse add_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] add_simple_login_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "add_simple_login_information", @namespace, this.UserToken.token);
            foreach(SIMPLE_LOGIN_INFORMATION_ENTRY entry in add_simple_login_informationRequest) { 
                request.addParam(prefix, @namespace, "id", entry.id);
                request.addParam(prefix, @namespace, "name", entry.name);
                request.addParam(prefix, @namespace, "icon", entry.icon);
                request.addParam(prefix, @namespace, "authentication_mode", entry.authentication_mode);
                request.addParam(prefix, @namespace, "password_input_mode", entry.password_input_mode);
                request.addParam(prefix, @namespace, "local_user_setting", entry.local_user_setting);
                request.addParam(prefix, @namespace, "network_user_setting", entry.network_user_setting);
            }
            object result = this.Invoke(request, typeof(add_simple_login_informationResponse));
            return ((add_simple_login_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/update_simple_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("update_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public update_simple_login_informationResponse update_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] update_simple_login_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "update_simple_login_information", @namespace, this.UserToken.token);
            foreach(SIMPLE_LOGIN_INFORMATION_ENTRY entry in update_simple_login_informationRequest) { 
                request.addParam(prefix, @namespace, "id", entry.id);
                request.addParam(prefix, @namespace, "name", entry.name);
                request.addParam(prefix, @namespace, "icon", entry.icon);
                request.addParam(prefix, @namespace, "authentication_mode", entry.authentication_mode);
                request.addParam(prefix, @namespace, "password_input_mode", entry.password_input_mode);
                request.addParam(prefix, @namespace, "local_user_setting", entry.local_user_setting);
                request.addParam(prefix, @namespace, "network_user_setting", entry.network_user_setting);
            }
            object result = this.Invoke(request, typeof(update_simple_login_informationResponse));
            return ((update_simple_login_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/delete_simple_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public delete_simple_login_informationResponse delete_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] [System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_simple_login_informationRequest) {
                SoapRequest request = new SoapRequest(prefix, "delete_simple_login_information", @namespace, this.UserToken.token);
            foreach(int entry in delete_simple_login_informationRequest) {
                request.addParam(prefix, @namespace, "id", entry);
            }
            object result = this.Invoke(request, typeof(delete_simple_login_informationResponse));
            return ((delete_simple_login_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/search_simple_login_information_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_simple_login_information_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public search_simple_login_information_by_idResponse search_simple_login_information_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] search_simple_login_information_by_idRequest search_simple_login_information_by_idRequest) {
                SoapRequest request = new SoapRequest(prefix, "search_simple_login_information_by_id", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "id", search_simple_login_information_by_idRequest.id);
            object result = this.Invoke(request, typeof(search_simple_login_information_by_idResponse));
            return ((search_simple_login_information_by_idResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_simple_login_information_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_simple_login_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_simple_login_information_countResponse get_simple_login_information_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_simple_login_information_countRequest get_simple_login_information_countRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_simple_login_information_count", @namespace, this.UserToken.token);
            object result = this.Invoke(request, typeof(get_simple_login_information_countResponse));
            return ((get_simple_login_information_countResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/create_simple_login_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public create_simple_login_information_enumerationResponse create_simple_login_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] create_simple_login_information_enumerationRequest create_simple_login_information_enumerationRequest) {
                SoapRequest request = new SoapRequest(prefix, "create_simple_login_information_enumeration", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "number", create_simple_login_information_enumerationRequest.number);
            object result = this.Invoke(request, typeof(create_simple_login_information_enumerationResponse));
            return ((create_simple_login_information_enumerationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/get_simple_login_information_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_simple_login_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public get_simple_login_information_listResponse get_simple_login_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] get_simple_login_information_listRequest get_simple_login_information_listRequest) {
                SoapRequest request = new SoapRequest(prefix, "get_simple_login_information_list", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", get_simple_login_information_listRequest.enumeration);
            object result = this.Invoke(request, typeof(get_simple_login_information_listResponse));
            return ((get_simple_login_information_listResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng/destroy_simple_login_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")]
        public destroy_simple_login_information_enumerationResponse destroy_simple_login_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setti" +
            "ng")] destroy_simple_login_information_enumerationRequest destroy_simple_login_information_enumerationRequest) {
                SoapRequest request = new SoapRequest(prefix, "destroy_simple_login_information_enumeration", @namespace, this.UserToken.token);
            request.addParam(prefix, @namespace, "enumeration", destroy_simple_login_information_enumerationRequest.enumeration);
            object result = this.Invoke(request, typeof(destroy_simple_login_information_enumerationResponse));
            return ((destroy_simple_login_information_enumerationResponse)(result));
        }
    }
}
