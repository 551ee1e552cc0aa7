namespace Fenvevo.Device.Controllers.UserController.KMWSDL {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using Fenvevo.Core.Adaptors.Soap;
    // the service's messages and entries are 016's contract types, its user token 016's login proxy's
    using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting;
    using Authentication = Fenvevo.Device.Controllers.SOAP.Authentication;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorizatio" +
        "n_setting")]
    public class AuthenticationAuthorizationSettingService : SoapClientService {
        public const string  @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting";
        private const string prefix     = "ns1";
        private Authentication.USERTOKEN_ENTRY userToken= null;
        
        public AuthenticationAuthorizationSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/authentication_authorization_setting") {
        }

		public Authentication.USERTOKEN_ENTRY UserToken {
			get {
				return userToken;
			}
			set {
				userToken = value;
			}
		}
        
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_service_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
		public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] get_service_informationRequest get_service_informationRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_service_information", @namespace, userToken.token);
			object      obj = base.Invoke(req, typeof(get_service_informationResponse));
			return ((get_service_informationResponse)(obj));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_authentication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")]
		public get_authentication_authorization_configurationResponse get_authentication_authorization_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] get_authentication_authorization_configurationRequest get_authentication_authorization_configurationRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_authentication_authorization_configuration", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "type", get_authentication_authorization_configurationRequest.type);
			object obj = base.Invoke(req, typeof(get_authentication_authorization_configurationResponse));
			return ((get_authentication_authorization_configurationResponse)(obj));
		}
        
   
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/set_authentication_authorization_configuration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_authentication_authorization_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public set_authentication_authorization_configurationResponse set_authentication_authorization_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] set_authentication_authorization_configurationRequest set_authentication_authorization_configurationRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_authentication_authorization_configuration", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "information", set_authentication_authorization_configurationRequest.information);
			      req.addParam(prefix, @namespace, "type", set_authentication_authorization_configurationRequest.type);
            object      obj = base.Invoke(req, typeof(set_authentication_authorization_configurationResponse));
            return ((set_authentication_authorization_configurationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/add_group_authorization_informatio" +
            "n", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("add_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public add_group_authorization_informationResponse add_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_PROPERTY_ENTRY[] add_group_authorization_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "add_group_authorization_information", @namespace, userToken.token);
			foreach (GROUP_AUTHORIZATION_PROPERTY_ENTRY entry in add_group_authorization_informationRequest)
                req.addParam(prefix, @namespace, "information", entry);
            object      obj = base.Invoke(req, typeof(add_group_authorization_informationResponse));
            return ((add_group_authorization_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/update_group_authorization_i" +
            "nformation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("update_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public update_group_authorization_informationResponse update_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY[] update_group_authorization_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "update_group_authorization_information", @namespace, userToken.token);
			foreach (GROUP_AUTHORIZATION_INFORMATION_UPDATE_ENTRY entry in update_group_authorization_informationRequest)
                req.addParam(prefix, @namespace, "information", entry);
            object      obj = base.Invoke(req, typeof(update_group_authorization_informationResponse));
            return ((update_group_authorization_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/delete_group_authorization_i" +
            "nformation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_group_authorization_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public delete_group_authorization_informationResponse delete_group_authorization_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("group_id", IsNullable=false)] uint[] delete_group_authorization_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "delete_group_authorization_information", @namespace, userToken.token);
			foreach (uint gid in delete_group_authorization_informationRequest)
				req.addParam(prefix, @namespace, "group_id", gid);
			object      obj = base.Invoke(req, typeof(delete_group_authorization_informationResponse));
            return ((delete_group_authorization_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/search_group_authorizati" +
            "on_information_by_group_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_group_authorization_information_by_group_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public search_group_authorization_information_by_group_idResponse search_group_authorization_information_by_group_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] search_group_authorization_information_by_group_idRequest search_group_authorization_information_by_group_idRequest) {
            SoapRequest req = new SoapRequest(prefix, "search_group_authorization_information_by_group_id", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "group_id", search_group_authorization_information_by_group_idRequest.group_id);
            object      obj = base.Invoke(req, typeof(search_group_authorization_information_by_group_idResponse));
            return ((search_group_authorization_information_by_group_idResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_group_authorization_informa" +
            "tion_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_group_authorization_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public get_group_authorization_information_countResponse get_group_authorization_information_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] get_group_authorization_information_countRequest get_group_authorization_information_countRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_group_authorization_information_count", @namespace, userToken.token);
			object      obj = base.Invoke(req, typeof(get_group_authorization_information_countResponse));
            return ((get_group_authorization_information_countResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/create_group_authorization_inform" +
            "ation_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
		public create_group_authorization_information_enumerationResponse create_group_authorization_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] create_group_authorization_information_enumerationRequest create_group_authorization_information_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_group_authorization_information_enumeration", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "number", create_group_authorization_information_enumerationRequest.number);
			object obj = base.Invoke(req, typeof(create_group_authorization_information_enumerationResponse));
			return ((create_group_authorization_information_enumerationResponse)(obj));
		}
        
   
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_group_authorization_informa" +
            "tion_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_group_authorization_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public get_group_authorization_information_listResponse get_group_authorization_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] get_group_authorization_information_listRequest get_group_authorization_information_listRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_group_authorization_information_list", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "enumeration", get_group_authorization_information_listRequest.enumeration);
            object      obj = base.Invoke(req, typeof(get_group_authorization_information_listResponse));
            return ((get_group_authorization_information_listResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/destroy_group_authorization" +
            "_information_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_group_authorization_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
		public destroy_group_authorization_information_enumerationResponse destroy_group_authorization_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] destroy_group_authorization_information_enumerationRequest destroy_group_authorization_information_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_group_authorization_information_enumeration", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "enumeration", destroy_group_authorization_information_enumerationRequest.enumeration);
			object      obj = base.Invoke(req, typeof(destroy_group_authorization_information_enumerationResponse));
			return ((destroy_group_authorization_information_enumerationResponse)(obj));
		}
        
   
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/add_simple_login_information" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("add_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public add_simple_login_informationResponse add_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] add_simple_login_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "add_simple_login_information", @namespace, userToken.token);
			foreach (SIMPLE_LOGIN_INFORMATION_ENTRY entry in add_simple_login_informationRequest)
                req.addParam(prefix, @namespace, "information", entry);
            object      obj = base.Invoke(req, typeof(add_simple_login_informationResponse));
            return ((add_simple_login_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/update_simple_login_informati" +
            "on", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("update_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public update_simple_login_informationResponse update_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] SIMPLE_LOGIN_INFORMATION_ENTRY[] update_simple_login_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "update_simple_login_information", @namespace, userToken.token);
			foreach (SIMPLE_LOGIN_INFORMATION_ENTRY entry in update_simple_login_informationRequest)
                req.addParam(prefix, @namespace, "information", entry);
            object      obj = base.Invoke(req, typeof(update_simple_login_informationResponse));
            return ((update_simple_login_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/delete_simple_login_informat" +
            "ion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("delete_simple_login_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public delete_simple_login_informationResponse delete_simple_login_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] [System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_simple_login_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "delete_simple_login_information", @namespace, userToken.token);
			foreach (int id in delete_simple_login_informationRequest) {
				uint  unsignedId = (uint)id;
				req.addParam(prefix, @namespace, "id", unsignedId);
			}
			object      obj = base.Invoke(req, typeof(delete_simple_login_informationResponse));
            return ((delete_simple_login_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/search_simple_login_informati" +
            "on_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("search_simple_login_information_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public search_simple_login_information_by_idResponse search_simple_login_information_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] search_simple_login_information_by_idRequest search_simple_login_information_by_idRequest) {
            SoapRequest req = new SoapRequest(prefix, "search_simple_login_information_by_id", @namespace, userToken.token);
			      req.addParam(prefix, @namespace, "id", search_simple_login_information_by_idRequest.id);
            object      obj = base.Invoke(req, typeof(search_simple_login_information_by_idResponse));
            return ((search_simple_login_information_by_idResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_simple_login_information" +
            "_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_simple_login_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
        public get_simple_login_information_countResponse get_simple_login_information_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")] get_simple_login_information_countRequest get_simple_login_information_countRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_simple_login_information_count", @namespace, userToken.token);
			object      obj = base.Invoke(req, typeof(get_simple_login_information_countResponse));
            return ((get_simple_login_information_countResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/create_simple_login_information" +
            "_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
		public create_simple_login_information_enumerationResponse create_simple_login_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] create_simple_login_information_enumerationRequest create_simple_login_information_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_simple_login_information_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "number", create_simple_login_information_enumerationRequest.number);
			object obj = base.Invoke(req, typeof(create_simple_login_information_enumerationResponse));
			return ((create_simple_login_information_enumerationResponse)(obj));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/get_simple_login_information" +
			"_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_simple_login_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")]
		public get_simple_login_information_listResponse get_simple_login_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] get_simple_login_information_listRequest get_simple_login_information_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_simple_login_information_list", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", get_simple_login_information_listRequest.enumeration);
			object      obj = base.Invoke(req, typeof(get_simple_login_information_listResponse));
			return ((get_simple_login_information_listResponse)(obj));
		}
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting/destroy_simple_login_informa" +
            "tion_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_simple_login_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
            "")]
		public destroy_simple_login_information_enumerationResponse destroy_simple_login_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
			"")] destroy_simple_login_information_enumerationRequest destroy_simple_login_information_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_simple_login_information_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_simple_login_information_enumerationRequest.enumeration);
			object      obj = base.Invoke(req, typeof(destroy_simple_login_information_enumerationResponse));
			return ((destroy_simple_login_information_enumerationResponse)(obj));
		}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
        "")]
    public class get_service_informationRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
        "")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/authentication_authorization_setting" +
        "")]
    public class GROUP_AUTHORIZATION_PROPERTY_ENTRY {
        
        private uint group_idField;
        
        private string group_nameField;
        
        private ACCESS_LEVEL_TYPE_ access_levelField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;
        
        private bool access_levelFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
