#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public class DeviceSettingService : Fenvevo.Core.Adaptors.Soap.SoapClientService 
    {
        public const String @namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting";
        private const String prefix = "ns1";
        private Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY userToken;

        public Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken {
            get {return userToken;}
            set {userToken = value;}
        }

        public DeviceSettingService() : 
                base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting") {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_network_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_network_settingResponse get_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_network_settingRequest get_network_settingRequest) {
        	Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_network_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_network_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_network_settingResponse));
            return ((get_network_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_network_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_network_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_network_settingResponse set_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_network_settingRequest set_network_settingRequest) {
        	Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_network_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_network_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_network_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_network_settingResponse));
            return ((set_network_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_printer_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_printer_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_printer_settingResponse get_printer_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_printer_settingRequest get_printer_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_printer_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_printer_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_printer_settingResponse));
            return ((get_printer_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_printer_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_printer_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_printer_settingResponse set_printer_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_printer_settingRequest set_printer_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_printer_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_printer_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_printer_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_printer_settingResponse));
            return ((set_printer_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_fax_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_fax_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_fax_settingResponse get_fax_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_fax_settingRequest get_fax_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_fax_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_fax_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_fax_settingResponse));
            return ((get_fax_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_fax_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_fax_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_fax_settingResponse set_fax_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_fax_settingRequest set_fax_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_fax_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_fax_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_fax_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_fax_settingResponse));
            return ((set_fax_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_copy_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_copy_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_copy_settingResponse get_copy_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_copy_settingRequest get_copy_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_copy_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_copy_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_copy_settingResponse));
            return ((get_copy_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_copy_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_copy_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_copy_settingResponse set_copy_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_copy_settingRequest set_copy_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_copy_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_copy_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_copy_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_copy_settingResponse));
            return ((set_copy_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_authentication_se" +
            "tting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_authentication_settingResponse get_authentication_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_authentication_settingRequest get_authentication_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_authentication_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_authentication_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_authentication_settingResponse));
            return ((get_authentication_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_authentication_se" +
            "tting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_authentication_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_authentication_settingResponse set_authentication_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_authentication_settingRequest set_authentication_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_authentication_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_authentication_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_authentication_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_authentication_settingResponse));
            return ((set_authentication_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_system_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_system_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_system_settingResponse get_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_system_settingRequest get_system_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_system_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_system_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_system_settingResponse));
            return ((get_system_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_system_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_system_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_system_settingResponse set_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_system_settingRequest set_system_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_system_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_system_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_system_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_system_settingResponse));
            return ((set_system_settingResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/get_job_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public get_job_settingResponse get_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] get_job_settingRequest get_job_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "get_job_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", get_job_settingRequest.type);
        	object result = this.Invoke(req,typeof(get_job_settingResponse));
            return ((get_job_settingResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting/set_job_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_job_settingResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
        public set_job_settingResponse set_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")] set_job_settingRequest set_job_settingRequest) {
		Fenvevo.Core.Adaptors.Soap.SoapRequest req = new Fenvevo.Core.Adaptors.Soap.SoapRequest(prefix, "set_job_setting", @namespace, userToken.token);
        	req.addParam(prefix, @namespace, "type", set_job_settingRequest.type);
        	req.addParam(prefix, @namespace, "information", set_job_settingRequest.information);
        	object result = this.Invoke(req,typeof(set_job_settingResponse));
            return ((set_job_settingResponse)(result));
        }

    }


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public class get_network_settingRequest {
        private NETWORK_SETTING_ENTRY_TYPE typeField;
        
        public NETWORK_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SEND_JOB_ENCRIPTION_ENTRY  {
        private SEND_ENCRIPTION_TYPE send_encriptionField;
        private bool send_encriptionFieldSpecified;
        
        public SEND_ENCRIPTION_TYPE send_encription {
            get {
                return this.send_encriptionField;
            }
            set {
                this.send_encriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_encriptionSpecified {
            get {
                return this.send_encriptionFieldSpecified;
            }
            set {
                this.send_encriptionFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SEND_JOB_SETTING_ENTRY  {
        private string e_mail_bodyField;
        
        private string e_mail_subjectField;
        
        private string i_fax_bodyField;
        
        private I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolutionField;
        
        private bool i_fax_send_resolutionFieldSpecified;
        
        private string i_fax_subjectField;
        
        private ON_OFF_TYPE secure_sendField;
        
        private bool secure_sendFieldSpecified;
        
        public I_FAX_SEND_RESOLUTION_TYPE i_fax_send_resolution {
            get {
                return this.i_fax_send_resolutionField;
            }
            set {
                this.i_fax_send_resolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool i_fax_send_resolutionSpecified {
            get {
                return this.i_fax_send_resolutionFieldSpecified;
            }
            set {
                this.i_fax_send_resolutionFieldSpecified = value;
            }
        }
        
        public string e_mail_subject {
            get {
                return this.e_mail_subjectField;
            }
            set {
                this.e_mail_subjectField = value;
            }
        }
        
        public string i_fax_subject {
            get {
                return this.i_fax_subjectField;
            }
            set {
                this.i_fax_subjectField = value;
            }
        }
        
        public string e_mail_body {
            get {
                return this.e_mail_bodyField;
            }
            set {
                this.e_mail_bodyField = value;
            }
        }
        
        public string i_fax_body {
            get {
                return this.i_fax_bodyField;
            }
            set {
                this.i_fax_bodyField = value;
            }
        }
        
        public ON_OFF_TYPE secure_send {
            get {
                return this.secure_sendField;
            }
            set {
                this.secure_sendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secure_sendSpecified {
            get {
                return this.secure_sendFieldSpecified;
            }
            set {
                this.secure_sendFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FINISH_JOB_SETTING_ENTRY  {
        private ON_OFF_TYPE offsetField;
        
        private bool offsetFieldSpecified;
        
        private ON_OFF_TYPE sortField;
        
        private bool sortFieldSpecified;
        
        public ON_OFF_TYPE sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortSpecified {
            get {
                return this.sortFieldSpecified;
            }
            set {
                this.sortFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COPY_JOB_SETTING_ENTRY  {
        private ON_OFF_TYPE auto_orientationField;
        
        private bool auto_orientationFieldSpecified;
        
        private COPY_MODE_TYPE copy_modeField;
        
        private bool copy_modeFieldSpecified;
        
        private ON_OFF_TYPE recopy_reservationField;
        
        private bool recopy_reservationFieldSpecified;
        
        public COPY_MODE_TYPE copy_mode {
            get {
                return this.copy_modeField;
            }
            set {
                this.copy_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_modeSpecified {
            get {
                return this.copy_modeFieldSpecified;
            }
            set {
                this.copy_modeFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE auto_orientation {
            get {
                return this.auto_orientationField;
            }
            set {
                this.auto_orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool auto_orientationSpecified {
            get {
                return this.auto_orientationFieldSpecified;
            }
            set {
                this.auto_orientationFieldSpecified = value;
            }
        }
        
        public ON_OFF_TYPE recopy_reservation {
            get {
                return this.recopy_reservationField;
            }
            set {
                this.recopy_reservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recopy_reservationSpecified {
            get {
                return this.recopy_reservationFieldSpecified;
            }
            set {
                this.recopy_reservationFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FILE_JOB_SETTING_ENTRY  {
        private FILE_FORMAT_TYPE file_formatField;
        
        private bool file_formatFieldSpecified;
        
        private HIGH_COMPRESSION_PDF_TYPE high_compression_pdfField;
        
        private bool high_compression_pdfFieldSpecified;
        
        private int jpeg_compressionField;
        
        private bool jpeg_compressionFieldSpecified;
        
        public FILE_FORMAT_TYPE file_format {
            get {
                return this.file_formatField;
            }
            set {
                this.file_formatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool file_formatSpecified {
            get {
                return this.file_formatFieldSpecified;
            }
            set {
                this.file_formatFieldSpecified = value;
            }
        }
        
        public int jpeg_compression {
            get {
                return this.jpeg_compressionField;
            }
            set {
                this.jpeg_compressionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jpeg_compressionSpecified {
            get {
                return this.jpeg_compressionFieldSpecified;
            }
            set {
                this.jpeg_compressionFieldSpecified = value;
            }
        }
        
        public HIGH_COMPRESSION_PDF_TYPE high_compression_pdf {
            get {
                return this.high_compression_pdfField;
            }
            set {
                this.high_compression_pdfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool high_compression_pdfSpecified {
            get {
                return this.high_compression_pdfFieldSpecified;
            }
            set {
                this.high_compression_pdfFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class BINDING_MARGIN_ENTRY  {
        private int binding_margin_right_and_left_mmField;
        
        private bool binding_margin_right_and_left_mmFieldSpecified;
        
        private int binding_margin_top_and_bottom_mmField;
        
        private bool binding_margin_top_and_bottom_mmFieldSpecified;
        
        public int binding_margin_right_and_left_mm {
            get {
                return this.binding_margin_right_and_left_mmField;
            }
            set {
                this.binding_margin_right_and_left_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_right_and_left_mmSpecified {
            get {
                return this.binding_margin_right_and_left_mmFieldSpecified;
            }
            set {
                this.binding_margin_right_and_left_mmFieldSpecified = value;
            }
        }
        
        public int binding_margin_top_and_bottom_mm {
            get {
                return this.binding_margin_top_and_bottom_mmField;
            }
            set {
                this.binding_margin_top_and_bottom_mmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool binding_margin_top_and_bottom_mmSpecified {
            get {
                return this.binding_margin_top_and_bottom_mmFieldSpecified;
            }
            set {
                this.binding_margin_top_and_bottom_mmFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PRINT_JOB_SETTING_ENTRY  {
        private BINDING_MARGIN_ENTRY binding_marginField;
        private ON_OFF_TYPE ecoprintField;
        private bool ecoprintFieldSpecified;
        private OUTPUT_TYPE outputField;
        private bool outputFieldSpecified;
        
        public ON_OFF_TYPE ecoprint {
            get {
                return this.ecoprintField;
            }
            set {
                this.ecoprintField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ecoprintSpecified {
            get {
                return this.ecoprintFieldSpecified;
            }
            set {
                this.ecoprintFieldSpecified = value;
            }
        }
        
        public OUTPUT_TYPE output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outputSpecified {
            get {
                return this.outputFieldSpecified;
            }
            set {
                this.outputFieldSpecified = value;
            }
        }
        
        public BINDING_MARGIN_ENTRY binding_margin {
            get {
                return this.binding_marginField;
            }
            set {
                this.binding_marginField = value;
            }
        }
    }
}
#pragma warning restore 1591
