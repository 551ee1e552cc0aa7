#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Fenvevo.Device.Controllers.SOAP.Authentication;
    using Fenvevo.Core.Adaptors.Soap;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceSettingSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public sealed class DeviceSettingService : SoapClientService, IDeviceSettingService {
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting";
        private const string prefix = "ns1";
        private USERTOKEN_ENTRY _userToken;
        
        public USERTOKEN_ENTRY UserToken {
            get {
                return this._userToken;
            }
            set {
                this._userToken = value;
            }
        }
        
        public DeviceSettingService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/device_setting") {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_servic" +
            "e_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_service_information", @namespace, UserToken.token);
            
            object obj = Invoke(soapReq,typeof(get_service_informationResponse)); 
            return ((get_service_informationResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_netwo" +
            "rk_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_network_settingResponse get_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_network_settingRequest get_network_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_network_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_network_settingRequest.type);
            object obj = Invoke(soapReq,typeof(get_network_settingResponse)); 
            return ((get_network_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_netwo" +
            "rk_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_network_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_network_settingResponse set_network_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_network_settingRequest set_network_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "set_network_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", set_network_settingRequest.type);
            soapReq.addParam(prefix, @namespace, "information", set_network_settingRequest.information);
            object obj = Invoke(soapReq,typeof(set_network_settingResponse)); 
            return ((set_network_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_netwo" +
            "rk_setting_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_network_setting_capabilityResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_network_setting_capabilityResponse get_network_setting_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_network_setting_capabilityRequest get_network_setting_capabilityRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_network_setting_capability", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_network_setting_capabilityRequest.type);
            object obj = Invoke(soapReq,typeof(get_network_setting_capabilityResponse)); 
            return ((get_network_setting_capabilityResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_print_" +
            "setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_print_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_print_settingResponse get_print_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_print_settingRequest get_print_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_print_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_print_settingRequest.type);
            object obj = Invoke(soapReq,typeof(get_print_settingResponse)); 
            return ((get_print_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_print_" +
            "setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_print_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_print_settingResponse set_print_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_print_settingRequest set_print_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "set_print_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", set_print_settingRequest.type);
            soapReq.addParam(prefix, @namespace, "information", set_print_settingRequest.information);
            object obj = Invoke(soapReq,typeof(set_print_settingResponse)); 
            return ((set_print_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_print_" +
            "setting_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_print_setting_capabilityResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_print_setting_capabilityResponse get_print_setting_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_print_setting_capabilityRequest get_print_setting_capabilityRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_print_setting_capability", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_print_setting_capabilityRequest.type);
            object obj = Invoke(soapReq,typeof(get_print_setting_capabilityResponse)); 
            return ((get_print_setting_capabilityResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_syste" +
            "m_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_system_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_system_settingResponse get_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_system_settingRequest get_system_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_system_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_system_settingRequest.type);
            object obj = Invoke(soapReq,typeof(get_system_settingResponse)); 
            return ((get_system_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_syste" +
            "m_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_system_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_system_settingResponse set_system_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_system_settingRequest set_system_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "set_system_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", set_system_settingRequest.type);
            soapReq.addParam(prefix, @namespace, "information", set_system_settingRequest.information);
            object obj = Invoke(soapReq,typeof(set_system_settingResponse)); 
            return ((set_system_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_syste" +
            "m_setting_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_system_setting_capabilityResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_system_setting_capabilityResponse get_system_setting_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_system_setting_capabilityRequest get_system_setting_capabilityRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_system_setting_capability", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_system_setting_capabilityRequest.type);
            object obj = Invoke(soapReq,typeof(get_system_setting_capabilityResponse)); 
            return ((get_system_setting_capabilityResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_job_s" +
            "etting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_job_settingResponse get_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_job_settingRequest get_job_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_job_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_job_settingRequest.type);
            object obj = Invoke(soapReq,typeof(get_job_settingResponse)); 
            return ((get_job_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/set_job_s" +
            "etting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("set_job_settingResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public set_job_settingResponse set_job_setting([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] set_job_settingRequest set_job_settingRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "set_job_setting", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", set_job_settingRequest.type);
            soapReq.addParam(prefix, @namespace, "information", set_job_settingRequest.information);
            object obj = Invoke(soapReq,typeof(set_job_settingResponse)); 
            return ((set_job_settingResponse)(obj));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/setting/device_setting/get_job_s" +
            "etting_capability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_job_setting_capabilityResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
        public get_job_setting_capabilityResponse get_job_setting_capability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/device_setting")] get_job_setting_capabilityRequest get_job_setting_capabilityRequest) {
            SoapRequest soapReq = new
                SoapRequest(prefix, "get_job_setting_capability", @namespace, UserToken.token);
            soapReq.addParam(prefix, @namespace, "type", get_job_setting_capabilityRequest.type);
            object obj = Invoke(soapReq,typeof(get_job_setting_capabilityResponse)); 
            return ((get_job_setting_capabilityResponse)(obj));
        }
    }
}

#pragma warning restore 1591
