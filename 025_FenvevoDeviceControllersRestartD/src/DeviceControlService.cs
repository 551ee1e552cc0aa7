using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.RestartDeviceController.Authentication;

namespace Fenvevo.Device.Controllers.RestartDeviceController
{
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceControlSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceControlService : SoapClientService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/information/device_control";
        private USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        public USERTOKEN_ENTRY UserToken
        {
            get { return userToken; }
            set { userToken = value; }
        }

        /// <remarks/>
        public DeviceControlService() : base("http://127.0.0.1:9090/ws/km-wsdl/information/device_control")
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/get_service_in" +
            "formation", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] get_service_informationRequest get_service_informationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_service_information", @namespace, userToken.token);
            object results = this.Invoke(request, typeof(get_service_informationResponse));
            return ((get_service_informationResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/restart_device", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restart_deviceResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public restart_deviceResponse restart_device([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] restart_deviceRequest restart_deviceRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "restart_device", @namespace, userToken.token);
            object results = this.Invoke(request, typeof(restart_deviceResponse));
            return ((restart_deviceResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/restart_netwo" +
            "rk", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("restart_networkResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public restart_networkResponse restart_network([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] restart_networkRequest restart_networkRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "restart_network", @namespace, userToken.token);
            object results = this.Invoke(request, typeof(restart_networkResponse));
            return ((restart_networkResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/reset_factory" +
            "_default", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("reset_factory_defaultResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public reset_factory_defaultResponse reset_factory_default([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] reset_factory_defaultRequest reset_factory_defaultRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "reset_factory_default", @namespace, userToken.token);
            object results = this.Invoke(request, typeof(reset_factory_defaultResponse));
            return ((reset_factory_defaultResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/information/device_control/get_option_k" +
            "it_information", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_option_kit_informationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
        public get_option_kit_informationResponse get_option_kit_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")] get_option_kit_informationRequest get_option_kit_informationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_option_kit_information", @namespace, userToken.token);
            request.addParam(prefix, @namespace, "type", get_option_kit_informationRequest.type);
            object results = this.Invoke(request, typeof(get_option_kit_informationResponse));
            return ((get_option_kit_informationResponse)(results));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
    public class get_service_informationRequest
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/information/device_control")]
    public class DATE_TIME_ENTRY
    {
        
        private int secondField;
        
        private int minuteField;
        
        private int hourField;
        
        private int dayField;
        
        private int monthField;
        
        private int yearField;
        
        private int wdayField;
        
        private int ydayField;
        
        private int is_dstField;
        
        private int time_zoneField;
        
        /// <remarks/>
        public int second
        {
            get
            {
                return this.secondField;
            }
            set
            {
                this.secondField = value;
            }
        }
        
        /// <remarks/>
        public int minute
        {
            get
            {
                return this.minuteField;
            }
            set
            {
                this.minuteField = value;
            }
        }
        
        /// <remarks/>
        public int hour
        {
            get
            {
                return this.hourField;
            }
            set
            {
                this.hourField = value;
            }
        }
        
        /// <remarks/>
        public int day
        {
            get
            {
                return this.dayField;
            }
            set
            {
                this.dayField = value;
            }
        }
        
        /// <remarks/>
        public int month
        {
            get
            {
                return this.monthField;
            }
            set
            {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        public int year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public int wday
        {
            get
            {
                return this.wdayField;
            }
            set
            {
                this.wdayField = value;
            }
        }
        
        /// <remarks/>
        public int yday
        {
            get
            {
                return this.ydayField;
            }
            set
            {
                this.ydayField = value;
            }
        }
        
        /// <remarks/>
        public int is_dst
        {
            get
            {
                return this.is_dstField;
            }
            set
            {
                this.is_dstField = value;
            }
        }
        
        /// <remarks/>
        public int time_zone
        {
            get
            {
                return this.time_zoneField;
            }
            set
            {
                this.time_zoneField = value;
            }
        }
    }
}
