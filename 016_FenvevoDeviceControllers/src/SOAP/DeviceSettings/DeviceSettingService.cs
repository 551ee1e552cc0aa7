namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceSettingSoapBinding", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class DeviceSettingService : SoapClientService {

        public const string @namespace = "http://www.printvendor.example/ws/km-wsdl/setting/device_setting";

        private const string prefix = "ns1";

        private USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        public DeviceSettingService():
                base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting") {}

        public USERTOKEN_ENTRY UserToken {
            set {
                userToken = value;
            }
            get {
                return userToken;
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_network_settin" +
            "g", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_network_settingResponse get_network_setting([System.Xml.Serialization.XmlElementAttribute("get_network_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_network_settingRequest get_network_settingRequest)
        {

            SoapRequest soapRequest = new SoapRequest(prefix, "get_network_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_network_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_network_settingResponse));

            return (get_network_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_network_setti" +
            "ng", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_network_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_network_settingResponse set_network_setting([System.Xml.Serialization.XmlElementAttribute("set_network_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_network_settingRequest set_network_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_network_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_network_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_network_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_network_settingResponse));

            return (set_network_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_printer_setti" +
            "ng", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_printer_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_printer_settingResponse get_printer_setting([System.Xml.Serialization.XmlElementAttribute("get_printer_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_printer_settingRequest get_printer_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_printer_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_printer_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_printer_settingResponse));

            return (get_printer_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_printer_sett" +
            "ing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_printer_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_printer_settingResponse set_printer_setting([System.Xml.Serialization.XmlElementAttribute("set_printer_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_printer_settingRequest set_printer_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_printer_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_printer_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_printer_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_printer_settingResponse));

            return (set_printer_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_fax_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_fax_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_fax_settingResponse get_fax_setting([System.Xml.Serialization.XmlElementAttribute("get_fax_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_fax_settingRequest get_fax_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_fax_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_fax_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_fax_settingResponse));

            return (get_fax_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_fax_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_fax_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_fax_settingResponse set_fax_setting([System.Xml.Serialization.XmlElementAttribute("set_fax_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_fax_settingRequest set_fax_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_fax_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_fax_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_fax_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_fax_settingResponse));

            return (set_fax_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_copy_settin" +
            "g", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_copy_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_copy_settingResponse get_copy_setting([System.Xml.Serialization.XmlElementAttribute("get_copy_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_copy_settingRequest get_copy_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_copy_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_copy_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_copy_settingResponse));

            return (get_copy_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_copy_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_copy_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_copy_settingResponse set_copy_setting([System.Xml.Serialization.XmlElementAttribute("set_copy_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_copy_settingRequest set_copy_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_copy_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_copy_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_copy_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_copy_settingResponse));

            return (set_copy_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_authentica" +
            "tion_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_authentication_settingResponse get_authentication_setting([System.Xml.Serialization.XmlElementAttribute("get_authentication_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_authentication_settingRequest get_authentication_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_authentication_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_authentication_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_authentication_settingResponse));

            return (get_authentication_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_authenticati" +
            "on_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_authentication_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_authentication_settingResponse set_authentication_setting([System.Xml.Serialization.XmlElementAttribute("set_authentication_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_authentication_settingRequest set_authentication_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_authentication_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_authentication_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_authentication_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_authentication_settingResponse));

            return (set_authentication_settingResponse)result_obj;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_system_sett" +
            "ing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_system_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_system_settingResponse get_system_setting([System.Xml.Serialization.XmlElementAttribute("get_system_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_system_settingRequest get_system_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_system_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_system_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_system_settingResponse));

            return (get_system_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_system_sett" +
            "ing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_system_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_system_settingResponse set_system_setting([System.Xml.Serialization.XmlElementAttribute("set_system_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_system_settingRequest set_system_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_system_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_system_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_system_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_system_settingResponse));

            return (set_system_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_job_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_job_settingResponse get_job_setting([System.Xml.Serialization.XmlElementAttribute("get_job_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_job_settingRequest get_job_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_job_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_job_settingRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_job_settingResponse));

            return (get_job_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/set_job_setting" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_job_settingResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public set_job_settingResponse set_job_setting([System.Xml.Serialization.XmlElementAttribute("set_job_settingRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] set_job_settingRequest set_job_settingRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "set_job_setting",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    set_job_settingRequest.type);

            soapRequest.addParam(prefix, @namespace, "information",
                    set_job_settingRequest.information);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(set_job_settingResponse));

            return (set_job_settingResponse)result_obj;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.printvendor.example/ws/km-wsdl/setting/device_setting/get_job_setting_" +
            "capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_setting_capabilityResponse", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
        public get_job_setting_capabilityResponse get_job_setting_capability([System.Xml.Serialization.XmlElementAttribute("get_job_setting_capabilityRequest", Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")] get_job_setting_capabilityRequest get_job_setting_capabilityRequest)
        {
            SoapRequest soapRequest = new SoapRequest(prefix, "get_job_setting_capability",
                    @namespace, userToken.token);

            soapRequest.addParam(prefix, @namespace, "type",
                    get_job_setting_capabilityRequest.type);
            
            object result_obj = this.Invoke(soapRequest,
                typeof(get_job_setting_capabilityResponse));

            return (get_job_setting_capabilityResponse)result_obj;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_network_settingResponse {

        private RESULT_CODE_TYPE resultField;

        private NETWORK_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public NETWORK_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class set_network_settingRequest {

        private NETWORK_SETTING_ENTRY_TYPE typeField;

        private NETWORK_SETTING_ENTRY informationField;

        public NETWORK_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public NETWORK_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class set_network_settingResponse {

        private RESULT_CODE_TYPE resultField;

        private NETWORK_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public NETWORK_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class get_printer_settingRequest {

        private PRINTER_SETTING_ENTRY_TYPE typeField;

        public PRINTER_SETTING_ENTRY_TYPE type {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class get_printer_settingResponse {

        private RESULT_CODE_TYPE resultField;

        private PRINTER_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public PRINTER_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class set_printer_settingRequest {

        private PRINTER_SETTING_ENTRY_TYPE typeField;

        private PRINTER_SETTING_ENTRY informationField;

        public PRINTER_SETTING_ENTRY_TYPE type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public PRINTER_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class set_printer_settingResponse {

        private RESULT_CODE_TYPE resultField;

        private PRINTER_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public PRINTER_SETTING_ENTRY information {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    public class get_fax_settingRequest {

        private FAX_SETTING_ENTRY_TYPE typeField;

        public FAX_SETTING_ENTRY_TYPE type {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/km-wsdl/setting/device_setting")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_fax_settingResponse {

        private RESULT_CODE_TYPE resultField;

        private FAX_SETTING_ENTRY informationField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        public FAX_SETTING_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
}
