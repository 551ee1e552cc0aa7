using System;
using System.Xml.Serialization;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.SOAP.Authentication;
using ONE_TOUCH_KEY_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ONE_TOUCH_KEY_ENTRY;
namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="PanelSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
	public sealed class PanelSettingService : SoapClientService, IPanelSettingService, IDisposable
	{
		public const string @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting";
		public const string prefix = "ns1";
		
		private USERTOKEN_ENTRY _userToken = null;
		public USERTOKEN_ENTRY UserToken { get => this._userToken;  set => this._userToken = value; }
		
		public PanelSettingService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting") {
		}
		
		#region get_service_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_service_informati" +
			"on", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_service_informationRequest get_service_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_service_information", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_service_informationResponse));
			return ((get_service_informationResponse)(__result));
		}
		#endregion
		#region set_panel_configuration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_configuration" +
			"", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("set_panel_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public set_panel_configurationResponse set_panel_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] set_panel_configurationRequest set_panel_configurationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "set_panel_configuration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "panel_configuration", set_panel_configurationRequest.panel_configuration);
			object __result = Invoke(__req, typeof(set_panel_configurationResponse));
			return ((set_panel_configurationResponse)(__result));
		}
		#endregion
		#region get_panel_configuration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_configurati" +
			"on", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_configurationResponse get_panel_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_configurationRequest get_panel_configurationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_configuration", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_configurationResponse));
			return ((get_panel_configurationResponse)(__result));
		}
		#endregion
		#region add_one_touch_key
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_one_touch_key", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("add_one_touch_keyResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public add_one_touch_keyResponse add_one_touch_key([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] ONE_TOUCH_KEY_ENTRY[] add_one_touch_keyRequest) {
			SoapRequest __req = new SoapRequest(prefix, "add_one_touch_key", @namespace, UserToken.token);
			foreach (ONE_TOUCH_KEY_ENTRY arrayElementValue in add_one_touch_keyRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue.id);
				__req.addParam(prefix, @namespace, "name", arrayElementValue.name);
				__req.addParam(prefix, @namespace, "address", arrayElementValue.address);
			}
			object __result = Invoke(__req, typeof(add_one_touch_keyResponse));
			return ((add_one_touch_keyResponse)(__result));
		}
		#endregion
		#region update_one_touch_key
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_one_touch_key", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("update_one_touch_keyResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public update_one_touch_keyResponse update_one_touch_key([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] ONE_TOUCH_KEY_ENTRY[] update_one_touch_keyRequest) {
			SoapRequest __req = new SoapRequest(prefix, "update_one_touch_key", @namespace, UserToken.token);
			foreach (ONE_TOUCH_KEY_ENTRY arrayElementValue in update_one_touch_keyRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue.id);
				__req.addParam(prefix, @namespace, "name", arrayElementValue.name);
				__req.addParam(prefix, @namespace, "address", arrayElementValue.address);
			}
			object __result = Invoke(__req, typeof(update_one_touch_keyResponse));
			return ((update_one_touch_keyResponse)(__result));
		}
		#endregion
		#region delete_one_touch_key
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_one_touch_key", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("delete_one_touch_keyResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public delete_one_touch_keyResponse delete_one_touch_key([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_one_touch_keyRequest) {
			SoapRequest __req = new SoapRequest(prefix, "delete_one_touch_key", @namespace, UserToken.token);
			foreach (int arrayElementValue in delete_one_touch_keyRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue);
			}
			object __result = Invoke(__req, typeof(delete_one_touch_keyResponse));
			return ((delete_one_touch_keyResponse)(__result));
		}
		#endregion
		#region search_one_touch_key_by_id
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_one_touch_key" +
			"_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_one_touch_key_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public search_one_touch_key_by_idResponse search_one_touch_key_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] search_one_touch_key_by_idRequest search_one_touch_key_by_idRequest) {
			SoapRequest __req = new SoapRequest(prefix, "search_one_touch_key_by_id", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "id", search_one_touch_key_by_idRequest.id);
			object __result = Invoke(__req, typeof(search_one_touch_key_by_idResponse));
			return ((search_one_touch_key_by_idResponse)(__result));
		}
		#endregion
		#region get_one_touch_key_count
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_one_touch_key_co" +
			"unt", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_one_touch_key_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_one_touch_key_countResponse get_one_touch_key_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_one_touch_key_countRequest get_one_touch_key_countRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_one_touch_key_count", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_one_touch_key_countResponse));
			return ((get_one_touch_key_countResponse)(__result));
		}
		#endregion
		#region create_one_touch_key_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_one_touch_key" +
			"_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_one_touch_key_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public create_one_touch_key_enumerationResponse create_one_touch_key_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] create_one_touch_key_enumerationRequest create_one_touch_key_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "create_one_touch_key_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "number", create_one_touch_key_enumerationRequest.number);
			object __result = Invoke(__req, typeof(create_one_touch_key_enumerationResponse));
			return ((create_one_touch_key_enumerationResponse)(__result));
		}
		#endregion
		#region get_one_touch_key_list
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_one_touch_key_li" +
			"st", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_one_touch_key_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_one_touch_key_listResponse get_one_touch_key_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_one_touch_key_listRequest get_one_touch_key_listRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_one_touch_key_list", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", get_one_touch_key_listRequest.enumeration);
			object __result = Invoke(__req, typeof(get_one_touch_key_listResponse));
			return ((get_one_touch_key_listResponse)(__result));
		}
		#endregion
		#region destroy_one_touch_key_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_one_touch_ke" +
			"y_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_one_touch_key_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public destroy_one_touch_key_enumerationResponse destroy_one_touch_key_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] destroy_one_touch_key_enumerationRequest destroy_one_touch_key_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "destroy_one_touch_key_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", destroy_one_touch_key_enumerationRequest.enumeration);
			object __result = Invoke(__req, typeof(destroy_one_touch_key_enumerationResponse));
			return ((destroy_one_touch_key_enumerationResponse)(__result));
		}
		#endregion
		#region add_panel_program
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_panel_program", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("add_panel_programResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public add_panel_programResponse add_panel_program([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] add_panel_programRequest add_panel_programRequest) {
			SoapRequest __req = new SoapRequest(prefix, "add_panel_program", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "information", add_panel_programRequest.information);
			object __result = Invoke(__req, typeof(add_panel_programResponse));
			return ((add_panel_programResponse)(__result));
		}
		#endregion
		#region update_panel_program
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_panel_program" +
			"", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("update_panel_programResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public update_panel_programResponse update_panel_program([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] update_panel_programRequest update_panel_programRequest) {
			SoapRequest __req = new SoapRequest(prefix, "update_panel_program", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "information", update_panel_programRequest.information);
			object __result = Invoke(__req, typeof(update_panel_programResponse));
			return ((update_panel_programResponse)(__result));
		}
		#endregion
		#region delete_panel_program
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_panel_program" +
			"", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("delete_panel_programResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public delete_panel_programResponse delete_panel_program([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_panel_programRequest) {
			SoapRequest __req = new SoapRequest(prefix, "delete_panel_program", @namespace, UserToken.token);
			foreach (int arrayElementValue in delete_panel_programRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue);
			}
			object __result = Invoke(__req, typeof(delete_panel_programResponse));
			return ((delete_panel_programResponse)(__result));
		}
		#endregion
		#region search_panel_program_by_id
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_panel_program" +
			"_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_panel_program_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public search_panel_program_by_idResponse search_panel_program_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] search_panel_program_by_idRequest search_panel_program_by_idRequest) {
			SoapRequest __req = new SoapRequest(prefix, "search_panel_program_by_id", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "id", search_panel_program_by_idRequest.id);
			object __result = Invoke(__req, typeof(search_panel_program_by_idResponse));
			return ((search_panel_program_by_idResponse)(__result));
		}
		#endregion
		#region get_panel_program_count
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_program_cou" +
			"nt", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_program_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_program_countResponse get_panel_program_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_program_countRequest get_panel_program_countRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_program_count", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_program_countResponse));
			return ((get_panel_program_countResponse)(__result));
		}
		#endregion
		#region create_panel_program_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_panel_program" +
			"_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_panel_program_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public create_panel_program_enumerationResponse create_panel_program_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] create_panel_program_enumerationRequest create_panel_program_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "create_panel_program_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "number", create_panel_program_enumerationRequest.number);
			object __result = Invoke(__req, typeof(create_panel_program_enumerationResponse));
			return ((create_panel_program_enumerationResponse)(__result));
		}
		#endregion
		#region get_panel_program_list
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_program_lis" +
			"t", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_program_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_program_listResponse get_panel_program_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_program_listRequest get_panel_program_listRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_program_list", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", get_panel_program_listRequest.enumeration);
			object __result = Invoke(__req, typeof(get_panel_program_listResponse));
			return ((get_panel_program_listResponse)(__result));
		}
		#endregion
		#region destroy_panel_program_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_panel_progra" +
			"m_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_panel_program_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public destroy_panel_program_enumerationResponse destroy_panel_program_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] destroy_panel_program_enumerationRequest destroy_panel_program_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "destroy_panel_program_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", destroy_panel_program_enumerationRequest.enumeration);
			object __result = Invoke(__req, typeof(destroy_panel_program_enumerationResponse));
			return ((destroy_panel_program_enumerationResponse)(__result));
		}
		#endregion
		#region get_workflow_information_count
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_workflow_informat" +
			"ion_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_workflow_information_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_workflow_information_countResponse get_workflow_information_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_workflow_information_countRequest get_workflow_information_countRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_workflow_information_count", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_workflow_information_countResponse));
			return ((get_workflow_information_countResponse)(__result));
		}
		#endregion
		#region create_workflow_information_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_workflow_info" +
			"rmation_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_workflow_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public create_workflow_information_enumerationResponse create_workflow_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] create_workflow_information_enumerationRequest create_workflow_information_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "create_workflow_information_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "number", create_workflow_information_enumerationRequest.number);
			object __result = Invoke(__req, typeof(create_workflow_information_enumerationResponse));
			return ((create_workflow_information_enumerationResponse)(__result));
		}
		#endregion
		#region get_workflow_information_list
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_workflow_informat" +
			"ion_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_workflow_information_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_workflow_information_listResponse get_workflow_information_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_workflow_information_listRequest get_workflow_information_listRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_workflow_information_list", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", get_workflow_information_listRequest.enumeration);
			object __result = Invoke(__req, typeof(get_workflow_information_listResponse));
			return ((get_workflow_information_listResponse)(__result));
		}
		#endregion
		#region destroy_workflow_information_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_workflow_in" +
			"formation_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_workflow_information_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] destroy_workflow_information_enumerationRequest destroy_workflow_information_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "destroy_workflow_information_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", destroy_workflow_information_enumerationRequest.enumeration);
			object __result = Invoke(__req, typeof(destroy_workflow_information_enumerationResponse));
			return ((destroy_workflow_information_enumerationResponse)(__result));
		}
		#endregion
		#region get_detail_workflow_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_detail_workflow" +
			"_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_detail_workflow_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_detail_workflow_informationResponse get_detail_workflow_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("identification_information", IsNullable=false)] WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] get_detail_workflow_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_detail_workflow_information", @namespace, UserToken.token);
			foreach (WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY arrayElementValue in get_detail_workflow_informationRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue.id);
				__req.addParam(prefix, @namespace, "password", arrayElementValue.password);
			}
			object __result = Invoke(__req, typeof(get_detail_workflow_informationResponse));
			return ((get_detail_workflow_informationResponse)(__result));
		}
		#endregion
		#region add_workflow_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_workflow_informat" +
			"ion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("add_workflow_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public add_workflow_informationResponse add_workflow_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] add_workflow_informationRequest add_workflow_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "add_workflow_information", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "workflow_information", add_workflow_informationRequest.workflow_information);
			object __result = Invoke(__req, typeof(add_workflow_informationResponse));
			return ((add_workflow_informationResponse)(__result));
		}
		#endregion
		#region update_workflow_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_workflow_inform" +
			"ation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("update_workflow_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public update_workflow_informationResponse update_workflow_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("workflow_information", IsNullable=false)] WORKFLOW_UPDATE_INFORMATION_ENTRY[] update_workflow_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "update_workflow_information", @namespace, UserToken.token);
			foreach (WORKFLOW_UPDATE_INFORMATION_ENTRY arrayElementValue in update_workflow_informationRequest) {
				__req.addParam(prefix, @namespace, "identification", arrayElementValue.identification);
				__req.addParam(prefix, @namespace, "information", arrayElementValue.information);
			}
			object __result = Invoke(__req, typeof(update_workflow_informationResponse));
			return ((update_workflow_informationResponse)(__result));
		}
		#endregion
		#region delete_workflow_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_workflow_inform" +
			"ation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("delete_workflow_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public delete_workflow_informationResponse delete_workflow_information([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("identification_information", IsNullable=false)] WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] delete_workflow_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "delete_workflow_information", @namespace, UserToken.token);
			foreach (WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY arrayElementValue in delete_workflow_informationRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue.id);
				__req.addParam(prefix, @namespace, "password", arrayElementValue.password);
			}
			object __result = Invoke(__req, typeof(delete_workflow_informationResponse));
			return ((delete_workflow_informationResponse)(__result));
		}
		#endregion
		#region delete_all_workflow_information
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_all_workflow_" +
			"information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("delete_all_workflow_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public delete_all_workflow_informationResponse delete_all_workflow_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] delete_all_workflow_informationRequest delete_all_workflow_informationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "delete_all_workflow_information", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(delete_all_workflow_informationResponse));
			return ((delete_all_workflow_informationResponse)(__result));
		}
		#endregion
		#region search_workflow_information_by_name
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_workflow_info" +
			"rmation_by_name", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_workflow_information_by_nameResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public search_workflow_information_by_nameResponse search_workflow_information_by_name([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] search_workflow_information_by_nameRequest search_workflow_information_by_nameRequest) {
			SoapRequest __req = new SoapRequest(prefix, "search_workflow_information_by_name", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "workflow_name", search_workflow_information_by_nameRequest.workflow_name);
			object __result = Invoke(__req, typeof(search_workflow_information_by_nameResponse));
			return ((search_workflow_information_by_nameResponse)(__result));
		}
		#endregion
		#region search_workflow_information_by_id
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_workflow_info" +
			"rmation_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_workflow_information_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public search_workflow_information_by_idResponse search_workflow_information_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] search_workflow_information_by_idRequest search_workflow_information_by_idRequest) {
			SoapRequest __req = new SoapRequest(prefix, "search_workflow_information_by_id", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "workflow_id", search_workflow_information_by_idRequest.workflow_id);
			object __result = Invoke(__req, typeof(search_workflow_information_by_idResponse));
			return ((search_workflow_information_by_idResponse)(__result));
		}
		#endregion
		#region get_job_default_configuration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_job_default_configu" +
			"ration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_job_default_configurationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_job_default_configurationResponse get_job_default_configuration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_job_default_configurationRequest get_job_default_configurationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_job_default_configuration", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_job_default_configurationResponse));
			return ((get_job_default_configurationResponse)(__result));
		}
		#endregion
		#region set_panel_quick_setup_registration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_quick_setup_" +
			"registration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("set_panel_quick_setup_registrationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public set_panel_quick_setup_registrationResponse set_panel_quick_setup_registration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] set_panel_quick_setup_registrationRequest set_panel_quick_setup_registrationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "set_panel_quick_setup_registration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "type", set_panel_quick_setup_registrationRequest.type);
			__req.addParam(prefix, @namespace, "information", set_panel_quick_setup_registrationRequest.information);
			object __result = Invoke(__req, typeof(set_panel_quick_setup_registrationResponse));
			return ((set_panel_quick_setup_registrationResponse)(__result));
		}
		#endregion
		#region get_panel_quick_setup_registration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_quick_setup" +
			"_registration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_quick_setup_registrationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_quick_setup_registrationResponse get_panel_quick_setup_registration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_quick_setup_registrationRequest get_panel_quick_setup_registrationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_quick_setup_registration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "type", get_panel_quick_setup_registrationRequest.type);
			object __result = Invoke(__req, typeof(get_panel_quick_setup_registrationResponse));
			return ((get_panel_quick_setup_registrationResponse)(__result));
		}
		#endregion
		#region set_panel_shortcut_setting
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_shortcut_s" +
			"etting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("set_panel_shortcut_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public set_panel_shortcut_settingResponse set_panel_shortcut_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] set_panel_shortcut_settingRequest set_panel_shortcut_settingRequest) {
			SoapRequest __req = new SoapRequest(prefix, "set_panel_shortcut_setting", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "type", set_panel_shortcut_settingRequest.type);
			__req.addParam(prefix, @namespace, "machine_code", set_panel_shortcut_settingRequest.machine_code);
			__req.addParam(prefix, @namespace, "information", set_panel_shortcut_settingRequest.information);
			object __result = Invoke(__req, typeof(set_panel_shortcut_settingResponse));
			return ((set_panel_shortcut_settingResponse)(__result));
		}
		#endregion
		#region get_panel_shortcut_setting
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_shortcut_se" +
			"tting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_shortcut_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_shortcut_settingResponse get_panel_shortcut_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_shortcut_settingRequest get_panel_shortcut_settingRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_shortcut_setting", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "type", get_panel_shortcut_settingRequest.type);
			object __result = Invoke(__req, typeof(get_panel_shortcut_settingResponse));
			return ((get_panel_shortcut_settingResponse)(__result));
		}
		#endregion
		#region add_digital_note
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_digital_note", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("add_digital_noteResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public add_digital_noteResponse add_digital_note([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] DIGITAL_NOTE_INFORMATION_ENTRY[] add_digital_noteRequest) {
			SoapRequest __req = new SoapRequest(prefix, "add_digital_note", @namespace, UserToken.token);
			foreach (DIGITAL_NOTE_INFORMATION_ENTRY arrayElementValue in add_digital_noteRequest) {
				__req.addParam(prefix, @namespace, "information", arrayElementValue);
			}
			object __result = Invoke(__req, typeof(add_digital_noteResponse));
			return ((add_digital_noteResponse)(__result));
		}
		#endregion
		#region update_digital_note
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_digital_note", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("update_digital_noteResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public update_digital_noteResponse update_digital_note([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("information", IsNullable=false)] DIGITAL_NOTE_INFORMATION_ENTRY[] update_digital_noteRequest) {
			SoapRequest __req = new SoapRequest(prefix, "update_digital_note", @namespace, UserToken.token);
			foreach (DIGITAL_NOTE_INFORMATION_ENTRY arrayElementValue in update_digital_noteRequest) {
				__req.addParam(prefix, @namespace, "information", arrayElementValue);
			}
			object __result = Invoke(__req, typeof(update_digital_noteResponse));
			return ((update_digital_noteResponse)(__result));
		}
		#endregion
		#region delete_digital_note
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_digital_note", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("delete_digital_noteResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public delete_digital_noteResponse delete_digital_note([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting"), System.Xml.Serialization.XmlArrayItemAttribute("id", IsNullable=false)] int[] delete_digital_noteRequest) {
			SoapRequest __req = new SoapRequest(prefix, "delete_digital_note", @namespace, UserToken.token);
			foreach (int arrayElementValue in delete_digital_noteRequest) {
				__req.addParam(prefix, @namespace, "id", arrayElementValue);
			}
			object __result = Invoke(__req, typeof(delete_digital_noteResponse));
			return ((delete_digital_noteResponse)(__result));
		}
		#endregion
		#region search_digital_note_by_id
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_digital_note_" +
			"by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_digital_note_by_idResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public search_digital_note_by_idResponse search_digital_note_by_id([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] search_digital_note_by_idRequest search_digital_note_by_idRequest) {
			SoapRequest __req = new SoapRequest(prefix, "search_digital_note_by_id", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "id", search_digital_note_by_idRequest.id);
			object __result = Invoke(__req, typeof(search_digital_note_by_idResponse));
			return ((search_digital_note_by_idResponse)(__result));
		}
		#endregion
		#region change_priority_digital_note
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/change_priority_dig" +
			"ital_note", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("change_priority_digital_noteResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public change_priority_digital_noteResponse change_priority_digital_note([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] change_priority_digital_noteRequest change_priority_digital_noteRequest) {
			SoapRequest __req = new SoapRequest(prefix, "change_priority_digital_note", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "id", change_priority_digital_noteRequest.id);
			__req.addParam(prefix, @namespace, "mode", change_priority_digital_noteRequest.mode);
			object __result = Invoke(__req, typeof(change_priority_digital_noteResponse));
			return ((change_priority_digital_noteResponse)(__result));
		}
		#endregion
		#region get_digital_note_count
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_digital_note_count", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_digital_note_countResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_digital_note_countResponse get_digital_note_count([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_digital_note_countRequest get_digital_note_countRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_digital_note_count", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_digital_note_countResponse));
			return ((get_digital_note_countResponse)(__result));
		}
		#endregion
		#region create_digital_note_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_digital_note_" +
			"enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_digital_note_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public create_digital_note_enumerationResponse create_digital_note_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] create_digital_note_enumerationRequest create_digital_note_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "create_digital_note_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "number", create_digital_note_enumerationRequest.number);
			object __result = Invoke(__req, typeof(create_digital_note_enumerationResponse));
			return ((create_digital_note_enumerationResponse)(__result));
		}
		#endregion
		#region get_digital_note_list
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_digital_note_lis" +
			"t", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_digital_note_listResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_digital_note_listResponse get_digital_note_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_digital_note_listRequest get_digital_note_listRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_digital_note_list", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", get_digital_note_listRequest.enumeration);
			object __result = Invoke(__req, typeof(get_digital_note_listResponse));
			return ((get_digital_note_listResponse)(__result));
		}
		#endregion
		#region destroy_digital_note_enumeration
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_digital_note" +
			"_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_digital_note_enumerationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public destroy_digital_note_enumerationResponse destroy_digital_note_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] destroy_digital_note_enumerationRequest destroy_digital_note_enumerationRequest) {
			SoapRequest __req = new SoapRequest(prefix, "destroy_digital_note_enumeration", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "enumeration", destroy_digital_note_enumerationRequest.enumeration);
			object __result = Invoke(__req, typeof(destroy_digital_note_enumerationResponse));
			return ((destroy_digital_note_enumerationResponse)(__result));
		}
		#endregion
		#region get_panel_home_menu_item_capability
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_home_menu_i" +
			"tem_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_home_menu_item_capabilityResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_home_menu_item_capabilityRequest get_panel_home_menu_item_capabilityRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_home_menu_item_capability", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_home_menu_item_capabilityResponse));
			return ((get_panel_home_menu_item_capabilityResponse)(__result));
		}
		#endregion
		#region set_panel_home_menu_item
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_home_menu_i" +
			"tem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("set_panel_home_menu_itemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public set_panel_home_menu_itemResponse set_panel_home_menu_item([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] set_panel_home_menu_itemRequest set_panel_home_menu_itemRequest) {
			SoapRequest __req = new SoapRequest(prefix, "set_panel_home_menu_item", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "information", set_panel_home_menu_itemRequest.information);
			object __result = Invoke(__req, typeof(set_panel_home_menu_itemResponse));
			return ((set_panel_home_menu_itemResponse)(__result));
		}
		#endregion
		#region get_panel_home_menu_item
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_home_menu_i" +
			"tem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_home_menu_itemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_home_menu_itemResponse get_panel_home_menu_item([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_home_menu_itemRequest get_panel_home_menu_itemRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_home_menu_item", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_home_menu_itemResponse));
			return ((get_panel_home_menu_itemResponse)(__result));
		}
		#endregion
		#region get_panel_function_key_assign_item_capability
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_function_ke" +
			"y_assign_item_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_function_key_assign_item_capabilityResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_function_key_assign_item_capabilityResponse get_panel_function_key_assign_item_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_function_key_assign_item_capabilityRequest get_panel_function_key_assign_item_capabilityRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_function_key_assign_item_capability", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_function_key_assign_item_capabilityResponse));
			return ((get_panel_function_key_assign_item_capabilityResponse)(__result));
		}
		#endregion
		#region get_panel_function_key_assign_item
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_function_ke" +
			"y_assign_item", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_panel_function_key_assign_itemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public get_panel_function_key_assign_itemResponse get_panel_function_key_assign_item([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] get_panel_function_key_assign_itemRequest get_panel_function_key_assign_itemRequest) {
			SoapRequest __req = new SoapRequest(prefix, "get_panel_function_key_assign_item", @namespace, UserToken.token);
			object __result = Invoke(__req, typeof(get_panel_function_key_assign_itemResponse));
			return ((get_panel_function_key_assign_itemResponse)(__result));
		}
		#endregion
		#region set_panel_function_key_assign_item
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_function_k" +
			"ey_assign_item", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("set_panel_function_key_assign_itemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
		public set_panel_function_key_assign_itemResponse set_panel_function_key_assign_item([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")] set_panel_function_key_assign_itemRequest set_panel_function_key_assign_itemRequest) {
			SoapRequest __req = new SoapRequest(prefix, "set_panel_function_key_assign_item", @namespace, UserToken.token);
			__req.addParam(prefix, @namespace, "information", set_panel_function_key_assign_itemRequest.information);
			object __result = Invoke(__req, typeof(set_panel_function_key_assign_itemResponse));
			return ((set_panel_function_key_assign_itemResponse)(__result));
		}
		#endregion
	}
}
