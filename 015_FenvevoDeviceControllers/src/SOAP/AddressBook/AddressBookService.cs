namespace Fenvevo.Device.Controllers.SOAP.AddressBook {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Authentication;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AddressBookSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
    public class AddressBookService : SoapClientService {

        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book";
        
        private const string prefix = "ns1";

        public USERTOKEN_ENTRY UserToken {
            get { return userToken; }
            set { userToken = value; }
        }

        private USERTOKEN_ENTRY userToken = null;
        
        public AddressBookService() : base("http://127.0.0.1:9090/ws/km-wsdl/setting/address_book") {
        }
        
		[return: XmlElementAttribute("add_personal_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/add_personal_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public add_personal_addressResponse add_personal_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("personal_address", IsNullable=false)] PERSONAL_ADDRESS_ENTRY[] add_personal_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "add_personal_address", @namespace, userToken.token);
			foreach (PERSONAL_ADDRESS_ENTRY item in add_personal_addressRequest) {
				request.addParam(prefix, @namespace, "personal_address", item);
			}
			object result = this.Invoke(request, typeof(add_personal_addressResponse));
			return ((add_personal_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("add_group_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/add_group_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public add_group_addressResponse add_group_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("group_address", IsNullable=false)] GROUP_ADDRESS_ENTRY[] add_group_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "add_group_address", @namespace, userToken.token);
			foreach (GROUP_ADDRESS_ENTRY item in add_group_addressRequest) {
				request.addParam(prefix, @namespace, "group_address", item);
			}
			object result = this.Invoke(request, typeof(add_group_addressResponse));
			return ((add_group_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("update_personal_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/update_personal_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public update_personal_addressResponse update_personal_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("personal_address", IsNullable=false)] PERSONAL_ADDRESS_ENTRY[] update_personal_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "update_personal_address", @namespace, userToken.token);
			foreach (PERSONAL_ADDRESS_ENTRY item in update_personal_addressRequest) {
				request.addParam(prefix, @namespace, "personal_address", item);
			}
			object result = this.Invoke(request, typeof(update_personal_addressResponse));
			return ((update_personal_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("update_group_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/update_group_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public update_group_addressResponse update_group_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("group_address", IsNullable=false)] GROUP_ADDRESS_ENTRY[] update_group_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "update_group_address", @namespace, userToken.token);
			foreach (GROUP_ADDRESS_ENTRY item in update_group_addressRequest) {
				request.addParam(prefix, @namespace, "group_address", item);
			}
			object result = this.Invoke(request, typeof(update_group_addressResponse));
			return ((update_group_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("delete_personal_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/delete_personal_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public delete_personal_addressResponse delete_personal_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("personal_address", IsNullable=false)] int[] delete_personal_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "delete_personal_address", @namespace, userToken.token);
			foreach (int item in delete_personal_addressRequest) {
				request.addParam(prefix, @namespace, "personal_address", item);
			}
			object result = this.Invoke(request, typeof(delete_personal_addressResponse));
			return ((delete_personal_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("delete_group_addressResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/delete_group_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public delete_group_addressResponse delete_group_address([XmlArrayAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] [XmlArrayItemAttribute("group_address", IsNullable=false)] int[] delete_group_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "delete_group_address", @namespace, userToken.token);
			foreach (int item in delete_group_addressRequest) {
				request.addParam(prefix, @namespace, "group_address", item);
			}
			object result = this.Invoke(request, typeof(delete_group_addressResponse));
			return ((delete_group_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("search_personal_address_by_idResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/search_personal_address_by_id", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
		public search_personal_address_by_idResponse search_personal_address_by_id([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] search_personal_address_by_idRequest search_personal_address_by_idRequest) {
			SoapRequest request = new SoapRequest(prefix, "search_personal_address_by_id", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "id", search_personal_address_by_idRequest.id);
			object result = this.Invoke(request, typeof(search_personal_address_by_idResponse));
			return ((search_personal_address_by_idResponse)(result));
		}

		[return: XmlElementAttribute("search_personal_address_by_nameResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/search_personal_address_by_name", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
		public search_personal_address_by_nameResponse search_personal_address_by_name([XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")] search_personal_address_by_nameRequest search_personal_address_by_nameRequest) {
			SoapRequest request = new SoapRequest(prefix, "search_personal_address_by_name", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "name", search_personal_address_by_nameRequest.name);
			object result = this.Invoke(request, typeof(search_personal_address_by_nameResponse));
			return ((search_personal_address_by_nameResponse)(result));
		}

		[return: XmlElementAttribute("search_group_address_by_idResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
		[SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/search_group_address_by_id", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public search_group_address_by_idResponse search_group_address_by_id([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] search_group_address_by_idRequest search_group_address_by_idRequest) {
			SoapRequest request = new SoapRequest(prefix, "search_group_address_by_id", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "id", search_group_address_by_idRequest.id);
			object result = this.Invoke(request, typeof(search_group_address_by_idResponse));
			return ((search_group_address_by_idResponse)(result));
        }
        
		[return: XmlElementAttribute("search_group_address_by_nameResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/search_group_address_by_name", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public search_group_address_by_nameResponse search_group_address_by_name([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] search_group_address_by_nameRequest search_group_address_by_nameRequest) {
            SoapRequest request = new SoapRequest(prefix, "search_group_address_by_name", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "name", search_group_address_by_nameRequest.name);
			object result = this.Invoke(request, typeof(search_group_address_by_nameResponse));
			return ((search_group_address_by_nameResponse)(result));
        }

		[return: XmlElementAttribute("create_personal_address_enumerationResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/create_personal_address_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public create_personal_address_enumerationResponse create_personal_address_enumeration([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] create_personal_address_enumerationRequest create_personal_address_enumerationRequest) {
			SoapRequest request = new SoapRequest(prefix, "create_personal_address_enumeration", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "number", create_personal_address_enumerationRequest.number);
			object result = this.Invoke(request, typeof(create_personal_address_enumerationResponse));
			return ((create_personal_address_enumerationResponse)(result));
        }
        
		[return: XmlElementAttribute("create_group_address_enumerationResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/create_group_address_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public create_group_address_enumerationResponse create_group_address_enumeration([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] create_group_address_enumerationRequest create_group_address_enumerationRequest) {
			SoapRequest request = new SoapRequest(prefix, "create_group_address_enumeration", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "number", create_group_address_enumerationRequest.number);
			object result = this.Invoke(request, typeof(create_group_address_enumerationResponse));
			return ((create_group_address_enumerationResponse)(result));
        }
        
		[return: XmlElementAttribute("get_personal_address_listResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/get_personal_address_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public get_personal_address_listResponse get_personal_address_list([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] get_personal_address_listRequest get_personal_address_listRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_personal_address_list", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "enumeration", get_personal_address_listRequest.enumeration);
			object result = this.Invoke(request, typeof(get_personal_address_listResponse));
			return ((get_personal_address_listResponse)(result));
        }
        
		[return: XmlElementAttribute("get_group_address_listResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/get_group_address_list", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public get_group_address_listResponse get_group_address_list([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] get_group_address_listRequest get_group_address_listRequest) {
			SoapRequest request = new SoapRequest(prefix, "get_group_address_list", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "enumeration", get_group_address_listRequest.enumeration);
			object result = this.Invoke(request, typeof(get_group_address_listResponse));
			return ((get_group_address_listResponse)(result));
        }
        
		[return: XmlElementAttribute("destroy_personal_address_enumerationResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/destroy_personal_address_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public destroy_personal_address_enumerationResponse destroy_personal_address_enumeration([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] destroy_personal_address_enumerationRequest destroy_personal_address_enumerationRequest) {
            SoapRequest request = new SoapRequest(prefix, "destroy_personal_address_enumeration", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "enumeration", destroy_personal_address_enumerationRequest.enumeration);
			object result = this.Invoke(request, typeof(destroy_personal_address_enumerationResponse));
			return ((destroy_personal_address_enumerationResponse)(result));
        }
        
		[return: XmlElementAttribute("destroy_group_address_enumerationResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/destroy_group_address_enumeration", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public destroy_group_address_enumerationResponse destroy_group_address_enumeration([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] destroy_group_address_enumerationRequest destroy_group_address_enumerationRequest) {
			SoapRequest request = new SoapRequest(prefix, "destroy_group_address_enumeration", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "enumeration", destroy_group_address_enumerationRequest.enumeration);
			object result = this.Invoke(request, typeof(destroy_group_address_enumerationResponse));
			return ((destroy_group_address_enumerationResponse)(result));
        }
        
		[return: XmlElementAttribute("import_addressResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/import_address", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public import_addressResponse import_address([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] import_addressRequest import_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "import_address", @namespace, userToken.token);
			request.addParam(prefix, @namespace, "import_address", import_addressRequest.import_address);
			object result = this.Invoke(request, typeof(import_addressResponse));
			return ((import_addressResponse)(result));
        }
        
		[return: XmlElementAttribute("export_addressResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
        [SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/address_book/export_address", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        public export_addressResponse export_address([XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")] export_addressRequest export_addressRequest) {
			SoapRequest request = new SoapRequest(prefix, "export_address", @namespace, userToken.token);
			object result = this.Invoke(request, typeof(export_addressResponse));
			return ((export_addressResponse)(result));
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class PERSONAL_ADDRESS_ENTRY {
        private NAME_INFORMATION_ENTRY name_informationField;
        private EMAIL_INFORMATION_ENTRY email_informationField;
        private FTP_INFORMATION_ENTRY ftp_informationField;
        private SMB_INFORMATION_ENTRY smb_informationField;
        private IFAX_INFORMATION_ENTRY ifax_informationField;
        private FAX_INFORMATION_ENTRY fax_informationField;
        
		public NAME_INFORMATION_ENTRY name_information {
			get { return this.name_informationField; }
			set { this.name_informationField = value; }
        }
        
		public EMAIL_INFORMATION_ENTRY email_information {
			get { return this.email_informationField; }
			set { this.email_informationField = value; }
        }
        
		public FTP_INFORMATION_ENTRY ftp_information {
			get { return this.ftp_informationField; }
			set { this.ftp_informationField = value; }
        }
        
		public SMB_INFORMATION_ENTRY smb_information {
			get { return this.smb_informationField; }
			set { this.smb_informationField = value; }
        }
        
		public IFAX_INFORMATION_ENTRY ifax_information {
			get { return this.ifax_informationField; }
			set { this.ifax_informationField = value; }
        }
        
		public FAX_INFORMATION_ENTRY fax_information {
			get { return this.fax_informationField; }
			set { this.fax_informationField = value; }
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class NAME_INFORMATION_ENTRY {
        private string nameField;
        private string furiganaField;
        private int idField;

        private bool idFieldSpecified;
        
		public string name {
			get { return this.nameField; }
			set { this.nameField = value; }
        }
        
		public string furigana {
			get { return this.furiganaField; }
			set { this.furiganaField = value; }
        }
        
		public int id {
			get { return this.idField; }
			set { this.idField = value; }
        }
        
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool idSpecified {
			get { return this.idFieldSpecified; }
			set { this.idFieldSpecified = value; }
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ADDRESS_ENTRY {
        private GROUP_ADDRESS_ENTRY[] group_addressField;
        private PERSONAL_ADDRESS_ENTRY[] personal_addressField;
        
		[XmlElementAttribute("group_address")]
        public GROUP_ADDRESS_ENTRY[] group_address {
			get { return this.group_addressField; }
			set { this.group_addressField = value; }
        }
        
		[XmlElementAttribute("personal_address")]
		public PERSONAL_ADDRESS_ENTRY[] personal_address {
			get { return this.personal_addressField; }
			set { this.personal_addressField = value; }
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class GROUP_ADDRESS_ENTRY {
        private NAME_INFORMATION_ENTRY name_informationField;
        private int address_numberField;
        private GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[] group_address_registration_informationField;
        
		public NAME_INFORMATION_ENTRY name_information {
			get { return this.name_informationField; }
			set { this.name_informationField = value; }
        }
        
		public int address_number {
			get { return this.address_numberField; }
			set { this.address_numberField = value; }
        }
        
		[XmlElementAttribute("group_address_registration_information")]
		public GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY[] group_address_registration_information {
			get { return this.group_address_registration_informationField; }
			set { this.group_address_registration_informationField = value; }
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class GROUP_ADDRESS_REGISTRATION_INFORMATION_ENTRY {
        private ADDRESS_TYPE typeField;
        private PERSONAL_ADDRESS_ENTRY personal_addressField;
        
		public ADDRESS_TYPE type {
			get { return this.typeField; }
			set { this.typeField = value; }
        }
        
		public PERSONAL_ADDRESS_ENTRY personal_address {
			get { return this.personal_addressField; }
			set { this.personal_addressField = value; }
        }
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/address_book")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ADDRESS_ERROR_INFORMATION_ENTRY {
        private NAME_INFORMATION_ENTRY name_informationField;
        private RESULT_CODE_TYPE resultField;
        
		public NAME_INFORMATION_ENTRY name_information {
			get { return this.name_informationField; }
			set { this.name_informationField = value; }
        }
        
		public RESULT_CODE_TYPE result {
			get { return this.resultField; }
			set { this.resultField = value; }
        }
    }
}
