namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceSettingSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class DeviceSettingService : SoapClientService
    {
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting";
        private const string prefix = "ns1";
        private USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        public USERTOKEN_ENTRY UserToken
        {
            get { return this.userToken; }
            set { this.userToken = value; }
        }

        public DeviceSettingService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting")
        {}

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_service_informa" +
            "tion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_service_information", @namespace, userToken.token);
            object result = this.Invoke(req, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_network_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_network_settingResponse get_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_network_settingRequest get_network_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_network_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", get_network_settingRequest.type);
            object result = this.Invoke(req, typeof(get_network_settingResponse));
            return ((get_network_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_network_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_network_settingResponse set_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_network_settingRequest set_network_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_network_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", set_network_settingRequest.type);
            req.addParam(prefix, @namespace, "information", set_network_settingRequest.information);
            object result = this.Invoke(req, typeof(set_network_settingResponse));
            return ((set_network_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_printer_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_printer_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_printer_settingResponse get_printer_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_printer_settingRequest get_printer_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_printer_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", get_printer_settingRequest.type);
            object result = this.Invoke(req, typeof(get_printer_settingResponse));
            return ((get_printer_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_printer_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_printer_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_printer_settingResponse set_printer_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_printer_settingRequest set_printer_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_printer_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", set_printer_settingRequest.type);
            req.addParam(prefix, @namespace, "information", set_printer_settingRequest.information);
            object result = this.Invoke(req, typeof(set_printer_settingResponse));
            return ((set_printer_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_copy_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_copy_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_copy_settingResponse get_copy_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_copy_settingRequest get_copy_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_copy_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", get_copy_settingRequest.type);
            object result = this.Invoke(req, typeof(get_copy_settingResponse));
            return ((get_copy_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_copy_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_copy_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_copy_settingResponse set_copy_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_copy_settingRequest set_copy_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_copy_setting", @namespace, userToken.token);
             req.addParam(prefix, @namespace, "type", set_copy_settingRequest.type);
            req.addParam(prefix, @namespace, "information", set_copy_settingRequest.information);
            object result = this.Invoke(req, typeof(set_copy_settingResponse));
            return ((set_copy_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_system_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_system_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_system_settingResponse get_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_system_settingRequest get_system_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_system_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", get_system_settingRequest.type);
            object result = this.Invoke(req, typeof(get_system_settingResponse));
            return ((get_system_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_system_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_system_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_system_settingResponse set_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_system_settingRequest set_system_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_system_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", set_system_settingRequest.type);
            req.addParam(prefix, @namespace, "information", set_system_settingRequest.information);
            object result = this.Invoke(req, typeof(set_system_settingResponse));
            return ((set_system_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_job_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_job_settingResponse get_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_job_settingRequest get_job_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "get_job_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", get_job_settingRequest.type);
            object result = this.Invoke(req, typeof(get_job_settingResponse));
            return ((get_job_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_job_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_job_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_job_settingResponse set_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_job_settingRequest set_job_settingRequest) {
            SoapRequest req = new SoapRequest(prefix, "set_job_setting", @namespace, userToken.token);
            req.addParam(prefix, @namespace, "type", set_job_settingRequest.type);
            req.addParam(prefix, @namespace, "information", set_job_settingRequest.information);
            object result = this.Invoke(req, typeof(set_job_settingResponse));
            return ((set_job_settingResponse)(result));
        }

        public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class get_network_settingRequest {
        
        private string typeField;
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class get_service_informationRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_ENCRYPTION_TYPE_CAPABILITY_ENTRY {
        
        private string[] send_encryptionField;
        
        private string read_writeField;
        
        private int max_occurrenceField;
        
        [System.Xml.Serialization.XmlElementAttribute("send_encryption")]
        public string[] send_encryption {
            get {
                return this.send_encryptionField;
            }
            set {
                this.send_encryptionField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
        
        public int max_occurrence {
            get {
                return this.max_occurrenceField;
            }
            set {
                this.max_occurrenceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY {
        
        private SEND_ENCRYPTION_TYPE_CAPABILITY_ENTRY send_encryptionField;
        
        public SEND_ENCRYPTION_TYPE_CAPABILITY_ENTRY send_encryption {
            get {
                return this.send_encryptionField;
            }
            set {
                this.send_encryptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class I_FAX_SEND_RESOLUTION_TYPE_CAPABILITY_ENTRY {
        
        private string[] i_fax_send_resolutionField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("i_fax_send_resolution")]
        public string[] i_fax_send_resolution {
            get {
                return this.i_fax_send_resolutionField;
            }
            set {
                this.i_fax_send_resolutionField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class SEND_JOB_SETTING_CAPABILITY_ENTRY {
        
        private I_FAX_SEND_RESOLUTION_TYPE_CAPABILITY_ENTRY i_fax_send_resolutionField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY e_mail_subjectField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY i_fax_subjectField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY e_mail_bodyField;
        
        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY i_fax_bodyField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY secure_sendField;
        
        public I_FAX_SEND_RESOLUTION_TYPE_CAPABILITY_ENTRY i_fax_send_resolution {
            get {
                return this.i_fax_send_resolutionField;
            }
            set {
                this.i_fax_send_resolutionField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY e_mail_subject {
            get {
                return this.e_mail_subjectField;
            }
            set {
                this.e_mail_subjectField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY i_fax_subject {
            get {
                return this.i_fax_subjectField;
            }
            set {
                this.i_fax_subjectField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY e_mail_body {
            get {
                return this.e_mail_bodyField;
            }
            set {
                this.e_mail_bodyField = value;
            }
        }
        
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY i_fax_body {
            get {
                return this.i_fax_bodyField;
            }
            set {
                this.i_fax_bodyField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY secure_send {
            get {
                return this.secure_sendField;
            }
            set {
                this.secure_sendField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class VARIABLE_TYPE_STRING_CAPABILITY_ENTRY {
        
        private int min_lengthField;
        
        private int max_lengthField;
        
        private string character_input_typeField;
        
        private string read_writeField;
        
        public int min_length {
            get {
                return this.min_lengthField;
            }
            set {
                this.min_lengthField = value;
            }
        }
        
        public int max_length {
            get {
                return this.max_lengthField;
            }
            set {
                this.max_lengthField = value;
            }
        }
        
        public string character_input_type {
            get {
                return this.character_input_typeField;
            }
            set {
                this.character_input_typeField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class ON_OFF_TYPE_CAPABILITY_ENTRY {
        
        private string[] on_offField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("on_off")]
        public string[] on_off {
            get {
                return this.on_offField;
            }
            set {
                this.on_offField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FINISH_JOB_SETTING_CAPABILITY_ENTRY {
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY sortField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY offsetField;
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_MODE_TYPE_CAPABILITY_ENTRY {
        
        private string[] copy_modeField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("copy_mode")]
        public string[] copy_mode {
            get {
                return this.copy_modeField;
            }
            set {
                this.copy_modeField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class COPY_JOB_SETTING_CAPABILITY_ENTRY {
        
        private COPY_MODE_TYPE_CAPABILITY_ENTRY copy_modeField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY auto_orientationField;
        
        private ON_OFF_TYPE_CAPABILITY_ENTRY recopy_reservationField;
        
        public COPY_MODE_TYPE_CAPABILITY_ENTRY copy_mode {
            get {
                return this.copy_modeField;
            }
            set {
                this.copy_modeField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY auto_orientation {
            get {
                return this.auto_orientationField;
            }
            set {
                this.auto_orientationField = value;
            }
        }
        
        public ON_OFF_TYPE_CAPABILITY_ENTRY recopy_reservation {
            get {
                return this.recopy_reservationField;
            }
            set {
                this.recopy_reservationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class HIGH_COMPRESSION_PDF_TYPE_CAPABILITY_ENTRY {
        
        private string[] high_compression_pdfField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("high_compression_pdf")]
        public string[] high_compression_pdf {
            get {
                return this.high_compression_pdfField;
            }
            set {
                this.high_compression_pdfField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public class FILE_FORMAT_TYPE_CAPABILITY_ENTRY {
        
        private string[] file_formatField;
        
        private string read_writeField;
        
        [System.Xml.Serialization.XmlElementAttribute("file_format")]
        public string[] file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        public string read_write {
            get {
                return this.read_writeField;
            }
            set {
                this.read_writeField = value;
            }
        }
    }
}
