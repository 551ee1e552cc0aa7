using System.Web.Services;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP.Authentication;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement {

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name = "JobManagementSoapBinding", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
	public partial class JobManagementService : SoapClientService {

		public const string @namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management";
		private const string prefix = "ns1";

		private USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

		public USERTOKEN_ENTRY UserToken {
			get { return userToken; }
			set { userToken = value; }
		}

		public JobManagementService()
			: base("http://127.0.0.1:9090/ws/km-wsdl/log/job_management") { }

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_service_information", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_service_informationRequest get_service_informationRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_service_information", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(get_service_informationResponse));
			return ((get_service_informationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_print_job_status_count", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_print_job_status_countResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_print_job_status_countResponse get_print_job_status_count([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_print_job_status_countRequest get_print_job_status_countRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_print_job_status_count", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(get_print_job_status_countResponse));
			return ((get_print_job_status_countResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/create_print_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_print_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public create_print_job_status_enumerationResponse create_print_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] create_print_job_status_enumerationRequest create_print_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_print_job_status_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "number", create_print_job_status_enumerationRequest.number);
			object result = this.Invoke(req, typeof(create_print_job_status_enumerationResponse));
			return ((create_print_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_print_job_status_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_print_job_status_listResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_print_job_status_listResponse get_print_job_status_list([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_print_job_status_listRequest get_print_job_status_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_print_job_status_list", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", get_print_job_status_listRequest.enumeration);
			object result = this.Invoke(req, typeof(get_print_job_status_listResponse));
			return ((get_print_job_status_listResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/destroy_print_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_print_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public destroy_print_job_status_enumerationResponse destroy_print_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] destroy_print_job_status_enumerationRequest destroy_print_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_print_job_status_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_print_job_status_enumerationRequest.enumeration);
			object result = this.Invoke(req, typeof(destroy_print_job_status_enumerationResponse));
			return ((destroy_print_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/search_print_job_status_information_by_job_id", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_print_job_status_information_by_job_idResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public search_print_job_status_information_by_job_idResponse search_print_job_status_information_by_job_id([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] search_print_job_status_information_by_job_idRequest search_print_job_status_information_by_job_idRequest) {
			SoapRequest req = new SoapRequest(prefix, "search_print_job_status_information_by_job_id", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", search_print_job_status_information_by_job_idRequest.job_id);
			object result = this.Invoke(req, typeof(search_print_job_status_information_by_job_idResponse));
			return ((search_print_job_status_information_by_job_idResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_send_job_status_count", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_send_job_status_countResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_send_job_status_countResponse get_send_job_status_count([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_send_job_status_countRequest get_send_job_status_countRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_send_job_status_count", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(get_send_job_status_countResponse));
			return ((get_send_job_status_countResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/create_send_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_send_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public create_send_job_status_enumerationResponse create_send_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] create_send_job_status_enumerationRequest create_send_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_send_job_status_enumeration", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(create_send_job_status_enumerationResponse));
			return ((create_send_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_send_job_status_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_send_job_status_listResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_send_job_status_listResponse get_send_job_status_list([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_send_job_status_listRequest get_send_job_status_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_send_job_status_list", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", get_send_job_status_listRequest.enumeration);
			object result = this.Invoke(req, typeof(get_send_job_status_listResponse));
			return ((get_send_job_status_listResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/destroy_send_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_send_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public destroy_send_job_status_enumerationResponse destroy_send_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] destroy_send_job_status_enumerationRequest destroy_send_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_send_job_status_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_send_job_status_enumerationRequest.enumeration);
			object result = this.Invoke(req, typeof(destroy_send_job_status_enumerationResponse));
			return ((destroy_send_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/search_send_job_status_information_by_job_id", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_send_job_status_information_by_job_idResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public search_send_job_status_information_by_job_idResponse search_send_job_status_information_by_job_id([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] search_send_job_status_information_by_job_idRequest search_send_job_status_information_by_job_idRequest) {
			SoapRequest req = new SoapRequest(prefix, "search_send_job_status_information_by_job_id", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", search_send_job_status_information_by_job_idRequest.job_id);
			object result = this.Invoke(req, typeof(search_send_job_status_information_by_job_idResponse));
			return ((search_send_job_status_information_by_job_idResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_store_job_status_count", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_store_job_status_countResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_store_job_status_countResponse get_store_job_status_count([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_store_job_status_countRequest get_store_job_status_countRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_store_job_status_count", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(get_store_job_status_countResponse));
			return ((get_store_job_status_countResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/create_store_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_store_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public create_store_job_status_enumerationResponse create_store_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] create_store_job_status_enumerationRequest create_store_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_store_job_status_enumeration", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(create_store_job_status_enumerationResponse));
			return ((create_store_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_store_job_status_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_store_job_status_listResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_store_job_status_listResponse get_store_job_status_list([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_store_job_status_listRequest get_store_job_status_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_store_job_status_list", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", get_store_job_status_listRequest.enumeration);
			object result = this.Invoke(req, typeof(get_store_job_status_listResponse));
			return ((get_store_job_status_listResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/destroy_store_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_store_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public destroy_store_job_status_enumerationResponse destroy_store_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] destroy_store_job_status_enumerationRequest destroy_store_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_store_job_status_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_store_job_status_enumerationRequest.enumeration);
			object result = this.Invoke(req, typeof(destroy_store_job_status_enumerationResponse));
			return ((destroy_store_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/search_store_job_status_information_by_job_id", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_store_job_status_information_by_job_idResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public search_store_job_status_information_by_job_idResponse search_store_job_status_information_by_job_id([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] search_store_job_status_information_by_job_idRequest search_store_job_status_information_by_job_idRequest) {
			SoapRequest req = new SoapRequest(prefix, "search_store_job_status_information_by_job_id", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", search_store_job_status_information_by_job_idRequest.job_id);
			object result = this.Invoke(req, typeof(search_store_job_status_information_by_job_idResponse));
			return ((search_store_job_status_information_by_job_idResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_reservation_job_status_count", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_reservation_job_status_countResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_reservation_job_status_countResponse get_reservation_job_status_count([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_reservation_job_status_countRequest get_reservation_job_status_countRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_reservation_job_status_count", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(get_reservation_job_status_countResponse));
			return ((get_reservation_job_status_countResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/create_reservation_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("create_reservation_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public create_reservation_job_status_enumerationResponse create_reservation_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] create_reservation_job_status_enumerationRequest create_reservation_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "create_reservation_job_status_enumeration", @namespace, userToken.token);
			object result = this.Invoke(req, typeof(create_reservation_job_status_enumerationResponse));
			return ((create_reservation_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/get_reservation_job_status_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("get_reservation_job_status_listResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public get_reservation_job_status_listResponse get_reservation_job_status_list([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] get_reservation_job_status_listRequest get_reservation_job_status_listRequest) {
			SoapRequest req = new SoapRequest(prefix, "get_reservation_job_status_list", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", get_reservation_job_status_listRequest.enumeration);
			object result = this.Invoke(req, typeof(get_reservation_job_status_listResponse));
			return ((get_reservation_job_status_listResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/destroy_reservation_job_status_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("destroy_reservation_job_status_enumerationResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public destroy_reservation_job_status_enumerationResponse destroy_reservation_job_status_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] destroy_reservation_job_status_enumerationRequest destroy_reservation_job_status_enumerationRequest) {
			SoapRequest req = new SoapRequest(prefix, "destroy_reservation_job_status_enumeration", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "enumeration", destroy_reservation_job_status_enumerationRequest.enumeration);
			object result = this.Invoke(req, typeof(destroy_reservation_job_status_enumerationResponse));
			return ((destroy_reservation_job_status_enumerationResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/search_reservation_job_status_information_by_job_id", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("search_reservation_job_status_information_by_job_idResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public search_reservation_job_status_information_by_job_idResponse search_reservation_job_status_information_by_job_id([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] search_reservation_job_status_information_by_job_idRequest search_reservation_job_status_information_by_job_idRequest) {
			SoapRequest req = new SoapRequest(prefix, "search_reservation_job_status_information_by_job_id", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", search_reservation_job_status_information_by_job_idRequest.job_id);
			object result = this.Invoke(req, typeof(search_reservation_job_status_information_by_job_idResponse));
			return ((search_reservation_job_status_information_by_job_idResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/cancel_job", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("cancel_jobResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public cancel_jobResponse cancel_job([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] cancel_jobRequest cancel_jobRequest) {
			SoapRequest req = new SoapRequest(prefix, "cancel_job", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", cancel_jobRequest.job_id);
			object result = this.Invoke(req, typeof(cancel_jobResponse));
			return ((cancel_jobResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/execute_reservation_job", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("execute_reservation_jobResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public execute_reservation_jobResponse execute_reservation_job([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] execute_reservation_jobRequest execute_reservation_jobRequest) {
			SoapRequest req = new SoapRequest(prefix, "execute_reservation_job", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", execute_reservation_jobRequest.job_id);
			object result = this.Invoke(req, typeof(execute_reservation_jobResponse));
			return ((execute_reservation_jobResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/change_sending_address", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("change_sending_addressResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public change_sending_addressResponse change_sending_address([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] change_sending_addressRequest change_sending_addressRequest) {
			SoapRequest req = new SoapRequest(prefix, "change_sending_address", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", change_sending_addressRequest.job_id);
			foreach (DESTINATION_ENTRY item in change_sending_addressRequest.address_information)
				req.addParam(prefix, @namespace, "address_information", item);
			object result = this.Invoke(req, typeof(change_sending_addressResponse));
			return ((change_sending_addressResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/change_number_of_copies", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("change_number_of_copiesResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public change_number_of_copiesResponse change_number_of_copies([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] change_number_of_copiesRequest change_number_of_copiesRequest) {
			SoapRequest req = new SoapRequest(prefix, "change_number_of_copies", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", change_number_of_copiesRequest.job_id);
			req.addParam(prefix, @namespace, "copies", change_number_of_copiesRequest.copies);
			object result = this.Invoke(req, typeof(change_number_of_copiesResponse));
			return ((change_number_of_copiesResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/increase_job_priority", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("increase_job_priorityResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public increase_job_priorityResponse increase_job_priority([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] increase_job_priorityRequest increase_job_priorityRequest) {
			SoapRequest req = new SoapRequest(prefix, "increase_job_priority", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", increase_job_priorityRequest.job_id);
			object result = this.Invoke(req, typeof(increase_job_priorityResponse));
			return ((increase_job_priorityResponse)(result));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printer-vendor.example/ws/km-wsdl/job/job_management/interrupt_print_job", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("interrupt_print_jobResponse", Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")]
		public interrupt_print_jobResponse interrupt_print_job([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.printer-vendor.example/ws/km-wsdl/job/job_management")] interrupt_print_jobRequest interrupt_print_jobRequest) {
			SoapRequest req = new SoapRequest(prefix, "interrupt_print_job", @namespace, userToken.token);
			req.addParam(prefix, @namespace, "job_id", interrupt_print_jobRequest.job_id);
			object result = this.Invoke(req, typeof(interrupt_print_jobResponse));
			return ((interrupt_print_jobResponse)(result));
		}
	}
}
