namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate
{

    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;



    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FirmwareUpdateSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class FirmwareUpdateService : SoapClientService, IFirmwareUpdateService {

        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/extension/firmware_update";

        private const string prefix = "ns1";
        
        private USERTOKEN_ENTRY _userToken;
        public USERTOKEN_ENTRY UserToken
        {
            get { return _userToken; }
            set { this._userToken = value; }
        }

        public FirmwareUpdateService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/extension/firmware_update")
        {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/extension/firmware_update/get_service_info" +
            "rmation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest r = new SoapRequest(prefix, "get_service_information", @namespace, UserToken.token);
            
            object results = this.Invoke(r, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(results));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/extension/firmware_update/start_firmware_u" +
            "pdate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("start_firmware_updateResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
        public start_firmware_updateResponse start_firmware_update([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")] start_firmware_updateRequest start_firmware_updateRequest) {
            SoapRequest r = new SoapRequest(prefix, "start_firmware_update", @namespace, UserToken.token);
            r.addParam(prefix, @namespace, "host_information", start_firmware_updateRequest.host_information);
            r.addParam(prefix, @namespace, "port_number", start_firmware_updateRequest.port_number);
            r.addParam(prefix, @namespace, "path", start_firmware_updateRequest.path);
            r.addParam(prefix, @namespace, "master_file_name", start_firmware_updateRequest.master_file_name);
            
            object results = this.Invoke(r, typeof(start_firmware_updateResponse));
            return ((start_firmware_updateResponse)(results));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/extension/firmware_update/get_download_s" +
            "tatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_download_statusResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
        public get_download_statusResponse get_download_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")] get_download_statusRequest get_download_statusRequest) {
            SoapRequest r = new SoapRequest(prefix, "get_download_status", @namespace, UserToken.token);
            r.addParam(prefix, @namespace, "id", get_download_statusRequest.id);

            object results = this.Invoke(r, typeof(get_download_statusResponse));
            return ((get_download_statusResponse)(results));
        }

        int IFirmwareUpdateService.Timeout
        {
            get
            {
                return base.Timeout;
            }
            set
            {
                base.Timeout = value;
            }
        }

        string IFirmwareUpdateService.Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                base.Url = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class get_service_informationRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class IPV6_ADDRESS_TYPE {

        private string valueField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class IPV4_ADDRESS_TYPE {

        private string valueField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class HOST_INFORMATION_ENTRY {

        private string host_nameField;
        
        private IPV4_ADDRESS_TYPE ipv4_addressField;

        private IPV6_ADDRESS_TYPE ipv6_addressField;

        public string host_name {
            get { return this.host_nameField; }
            set { this.host_nameField = value; }
        }

        public IPV4_ADDRESS_TYPE ipv4_address {
            get { return this.ipv4_addressField; }
            set { this.ipv4_addressField = value; }
        }

        public IPV6_ADDRESS_TYPE ipv6_address {
            get { return this.ipv6_addressField; }
            set { this.ipv6_addressField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class get_service_informationResponse {
            
        private RESULT_CODE_TYPE resultField;
        
        private string informationField;
        
        private string versionField;
        
        private string release_dateField;
        
        private string model_nameField;

        public RESULT_CODE_TYPE result {
            get { return this.resultField; }
            set { this.resultField = value; }
        }

        public string information {
            get { return this.informationField; }
            set { this.informationField = value; }
        }

        public string version {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        public string release_date {
            get { return this.release_dateField; }
            set { this.release_dateField = value; }
        }

        public string model_name {
            get { return this.model_nameField; }
            set { this.model_nameField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class start_firmware_updateRequest {
            
        private HOST_INFORMATION_ENTRY host_informationField;
        
        private int port_numberField;
        
        private string pathField;
        
        private string master_file_nameField;

        public HOST_INFORMATION_ENTRY host_information {
            get { return this.host_informationField; }
            set { this.host_informationField = value; }
        }

        public int port_number {
            get { return this.port_numberField; }
            set { this.port_numberField = value; }
        }

        public string path {
            get { return this.pathField; }
            set { this.pathField = value; }
        }

        public string master_file_name {
            get { return this.master_file_nameField; }
            set { this.master_file_nameField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class start_firmware_updateResponse {
                    
        private RESULT_CODE_TYPE resultField;
                
        private int idField;
                
        private bool idFieldSpecified;

        public RESULT_CODE_TYPE result {
            get { return this.resultField; }
            set { this.resultField = value; }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class get_download_statusRequest {
                    
        private int idField;

        public int id {
            get { return this.idField; }
            set { this.idField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/extension/firmware_update")]
    public class get_download_statusResponse {
                        
        private RESULT_CODE_TYPE resultField;
                    
        private STATUS_TYPE statusField;

        public RESULT_CODE_TYPE result {
            get { return this.resultField; }
            set { this.resultField = value; }
        }

        public STATUS_TYPE status {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
}
