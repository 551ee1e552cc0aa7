using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting {

    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="AuthenticationAuthorizationSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class AuthenticationAuthorizationSettingService : Fenvevo.Core.Adaptors.Soap.SoapClientService {
    public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting";
        private const string prefix = "ns1";
        private Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY userToken;
        
        public AuthenticationAuthorizationSettingService() : 
                base("http://127.0.0.1:9090/ws/km-wsdl/setting/authentication_authorization_setting") {
        }

        public Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken {
            get {
                return this.userToken;
            }
            set {
                this.userToken = value;
            }
        }

        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_service" +
            "_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_service_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_service_informationResponse get_service_information([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_service_informationRequest get_service_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_service_information", 
                    @namespace, 
                    userToken.token);

            object response = 
                base.Invoke(
                    request, 
                    typeof(get_service_informationResponse));
            
            return ((get_service_informationResponse)(response));
        }
                
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_authe" +
            "ntication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_authentication_authorization_configurationResponse get_authentication_authorization_configuration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_authentication_authorization_configurationRequest get_authentication_authorization_configurationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_authentication_authorization_configuration", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "type", get_authentication_authorization_configurationRequest.type);

            object response = 
                base.Invoke(
                    request, 
                    typeof(get_authentication_authorization_configurationResponse));
            
            return ((get_authentication_authorization_configurationResponse)(response));
        }

        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/set_auth" +
            "entication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("set_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public set_authentication_authorization_configurationResponse set_authentication_authorization_configuration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] set_authentication_authorization_configurationRequest set_authentication_authorization_configurationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "set_authentication_authorization_configuration", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "information", set_authentication_authorization_configurationRequest.information);
            request.addParam(prefix, @namespace, "type", set_authentication_authorization_configurationRequest.type);

            object response = 
                base.Invoke(
                    request, 
                    typeof(set_authentication_authorization_configurationResponse));
            
            return ((set_authentication_authorization_configurationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/add_group" +
            "_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("add_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public add_group_authorization_informationResponse add_group_authorization_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_PROPERTY_ENTRY[] add_group_authorization_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "add_group_authorization_information", 
                    @namespace, 
                    userToken.token);
            
            foreach (GROUP_AUTHORIZATION_PROPERTY_ENTRY inf in add_group_authorization_informationRequest) {
                request.addParam(
                    prefix, 
                    @namespace, 
                    "information", 
                    inf);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(add_group_authorization_informationResponse));
            
            return ((add_group_authorization_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/update_grou" +
            "p_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("update_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public update_group_authorization_informationResponse update_group_authorization_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY[] update_group_authorization_informationRequest) {            
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "update_group_authorization_information", 
                    @namespace, 
                    userToken.token);
            
            foreach (GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY inf in update_group_authorization_informationRequest) {
                request.addParam(
                    prefix, 
                    @namespace, 
                    "information", 
                    inf);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(update_group_authorization_informationResponse));
            
            return ((update_group_authorization_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/delete_gro" +
            "up_authorization_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("delete_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public delete_group_authorization_informationResponse delete_group_authorization_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("group_id", IsNullable=false)] uint[] delete_group_authorization_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "delete_group_authorization_information", 
                    @namespace, 
                    userToken.token);

            foreach (uint groupId in delete_group_authorization_informationRequest) {
                request.addParam(
                    prefix, 
                    @namespace, 
                    "group_id", 
                    groupId);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(delete_group_authorization_informationResponse));
            
            return ((delete_group_authorization_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/search_gro" +
            "up_authorization_information_by_group_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("search_group_authorization_information_by_group_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public search_group_authorization_information_by_group_idResponse search_group_authorization_information_by_group_id([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] search_group_authorization_information_by_group_idRequest search_group_authorization_information_by_group_idRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "search_group_authorization_information_by_group_id", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "group_id", search_group_authorization_information_by_group_idRequest.group_id);

            object response = 
                base.Invoke(
                    request, 
                    typeof(search_group_authorization_information_by_group_idResponse));
            
            return ((search_group_authorization_information_by_group_idResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_group" +
            "_authorization_information_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_group_authorization_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_group_authorization_information_countResponse get_group_authorization_information_count([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_group_authorization_information_countRequest get_group_authorization_information_countRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_group_authorization_information_count", 
                    @namespace, 
                    userToken.token);
            
            object response = 
                base.Invoke(
                    request, 
                    typeof(get_group_authorization_information_countResponse));
            
            return ((get_group_authorization_information_countResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/create_grou" +
            "p_authorization_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("create_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public create_group_authorization_information_enumerationResponse create_group_authorization_information_enumeration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] create_group_authorization_information_enumerationRequest create_group_authorization_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "create_group_authorization_information_enumeration", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "number", create_group_authorization_information_enumerationRequest.number);
			
            object response = 
                base.Invoke(
                    request, 
                    typeof(create_group_authorization_information_enumerationResponse));
            
            return ((create_group_authorization_information_enumerationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_group" +
            "_authorization_information_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_group_authorization_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_group_authorization_information_listResponse get_group_authorization_information_list([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_group_authorization_information_listRequest get_group_authorization_information_listRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_group_authorization_information_list", 
                    @namespace, 
                    userToken.token);
                                
            request.addParam(
                prefix, 
                @namespace, 
                "enumeration", 
                get_group_authorization_information_listRequest.enumeration);

            object response = 
                base.Invoke(
                    request, 
                    typeof(get_group_authorization_information_listResponse));
            
            return ((get_group_authorization_information_listResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/destroy_gro" +
            "up_authorization_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("destroy_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public destroy_group_authorization_information_enumerationResponse destroy_group_authorization_information_enumeration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] destroy_group_authorization_information_enumerationRequest destroy_group_authorization_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "destroy_group_authorization_information_enumeration", 
                    @namespace, 
                    userToken.token);

            request.addParam(
                prefix, 
                @namespace, 
                "enumeration", 
                destroy_group_authorization_information_enumerationRequest.enumeration);

            object response = 
                base.Invoke(
                    request, 
                    typeof(destroy_group_authorization_information_enumerationResponse));
            
            return ((destroy_group_authorization_information_enumerationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/add_simpl" +
            "e_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("add_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public add_simple_login_informationResponse add_simple_login_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] add_simple_login_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "add_simple_login_information", 
                    @namespace, 
                    userToken.token);
            
            foreach (SIMPLE_LOGIN_INFORMATION_ENTRY inf in add_simple_login_informationRequest) {
                request.addParam(
                    prefix, 
                    @namespace, 
                    "information", 
                    inf);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(add_simple_login_informationResponse));
            
            return ((add_simple_login_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/update_simp" +
            "le_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("update_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public update_simple_login_informationResponse update_simple_login_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] update_simple_login_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "update_simple_login_information", 
                    @namespace, 
                    userToken.token);
            
            foreach (SIMPLE_LOGIN_INFORMATION_ENTRY inf in update_simple_login_informationRequest) {
                request.addParam(
                    prefix, 
                    @namespace, 
                    "information", 
                    inf);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(update_simple_login_informationResponse));
            
            return ((update_simple_login_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/delete_simp" +
            "le_login_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("delete_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public delete_simple_login_informationResponse delete_simple_login_information([XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] [XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_simple_login_informationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "delete_simple_login_information", 
                    @namespace, 
                    userToken.token);

            foreach (int gid in delete_simple_login_informationRequest) {
                uint groupId = (uint)gid;

                request.addParam(
                    prefix, 
                    @namespace, 
                    "id", 
                    groupId);
            }

            object response = 
                base.Invoke(
                    request, 
                    typeof(delete_simple_login_informationResponse));
            
            return ((delete_simple_login_informationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/search_simp" +
            "le_login_information_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("search_simple_login_information_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public search_simple_login_information_by_idResponse search_simple_login_information_by_id([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] search_simple_login_information_by_idRequest search_simple_login_information_by_idRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "search_simple_login_information_by_id", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "id", search_simple_login_information_by_idRequest.id);

            object response = 
                base.Invoke(
                    request, 
                    typeof(search_simple_login_information_by_idResponse));
            
            return ((search_simple_login_information_by_idResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_simpl" +
            "e_login_information_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_simple_login_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_simple_login_information_countResponse get_simple_login_information_count([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_simple_login_information_countRequest get_simple_login_information_countRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_simple_login_information_count", 
                    @namespace, 
                    userToken.token);
            
            object response = 
                base.Invoke(
                    request, 
                    typeof(get_simple_login_information_countResponse));
            
            return ((get_simple_login_information_countResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/create_simp" +
            "le_login_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("create_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public create_simple_login_information_enumerationResponse create_simple_login_information_enumeration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] create_simple_login_information_enumerationRequest create_simple_login_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "create_simple_login_information_enumeration", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "number", create_simple_login_information_enumerationRequest.number);

            object response = 
                base.Invoke(
                    request, 
                    typeof(create_simple_login_information_enumerationResponse));
            
            return ((create_simple_login_information_enumerationResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_simpl" +
            "e_login_information_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("get_simple_login_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public get_simple_login_information_listResponse get_simple_login_information_list([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] get_simple_login_information_listRequest get_simple_login_information_listRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "get_simple_login_information_list", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "enumeration", get_simple_login_information_listRequest.enumeration);

            object response = 
                base.Invoke(
                    request, 
                    typeof(get_simple_login_information_listResponse));
            
            return ((get_simple_login_information_listResponse)(response));
        }
        
        [SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/destroy_simp" +
            "le_login_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("destroy_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
        public destroy_simple_login_information_enumerationResponse destroy_simple_login_information_enumeration([XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")] destroy_simple_login_information_enumerationRequest destroy_simple_login_information_enumerationRequest) {
            Fenvevo.Core.Adaptors.Soap.SoapRequest request = 
                new Fenvevo.Core.Adaptors.Soap.SoapRequest(
                    prefix, 
                    "destroy_simple_login_information_enumeration", 
                    @namespace, 
                    userToken.token);

            request.addParam(prefix, @namespace, "enumeration", destroy_simple_login_information_enumerationRequest.enumeration);
            
            object response = 
                base.Invoke(
                    request, 
                    typeof(destroy_simple_login_information_enumerationResponse));
            
            return ((destroy_simple_login_information_enumerationResponse)(response));
        }
    }
    
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class get_service_informationRequest {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY {
        
        private uint group_idField;
        
        private GROUP_AUTHORIZATION_PROPERTY_ENTRY informationField;
        
        public uint group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        public GROUP_AUTHORIZATION_PROPERTY_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    public class GROUP_AUTHORIZATION_PROPERTY_ENTRY {
        
        private uint group_idField;
        
        private string group_nameField;
        
        private ACCESS_LEVEL_TYPE_ access_levelField;

        private bool access_levelFieldSpecified;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;
        
        public uint group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        public string group_name {
            get {
                return this.group_nameField;
            }
            set {
                this.group_nameField = value;
            }
        }
        
        public ACCESS_LEVEL_TYPE_ access_level {
            get {
                return this.access_levelField;
            }
            set {
                this.access_levelField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool access_levelSpecified {
            get {
                return this.access_levelFieldSpecified;
            }
            set {
                this.access_levelFieldSpecified = value;
            }
        }

        public JOB_AUTHORIZATION_ENTRY job_authorization {
            get {
                return this.job_authorizationField;
            }
            set {
                this.job_authorizationField = value;
            }
        }
    }
}
