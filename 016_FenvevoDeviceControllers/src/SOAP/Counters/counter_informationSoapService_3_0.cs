namespace Fenvevo.Device.Controllers.SOAP.Counters {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Schema;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CounterInformationSoapBinding", Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")]
    
    public class CounterInformationService : Fenvevo.Core.Adaptors.Soap.SoapClientService {
        public const string @namespace = "http://www.vendor.example/ws/km-wsdl/log/counter_information";
        private const string prefix = "ns1";

        public USERTOKEN_ENTRY UserToken {
            get { return userToken; }
            set { userToken = value; }
        }
        private USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        public CounterInformationService() : base("http://127.0.0.1:9090/ws/km-wsdl/log/counter_information") {}

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/km-wsdl/log/counter_information/get_counter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_counterResponse", Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")]
        public get_counterResponse get_counter([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")] get_counterRequest get_counterRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_counter", @namespace, userToken.token);
            request.addParam(prefix, @namespace, "counter_type", get_counterRequest.type);
            Object result = this.Invoke(request, typeof(get_counterResponse));
            return ((get_counterResponse) result);          
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class get_counterRequest {
        
		private COUNTER_TYPE counter_typeField;
        
        /// <remarks/>
        public COUNTER_TYPE type {
            get {
                return this.counter_typeField;
            }
            set {
                this.counter_typeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/log/counter_information")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DEVICE_LIFE_COUNTER_ENTRY {
        
        private uint counterField;

        /// <remarks/>
        public uint counter {
            get {
                return this.counterField;
            }
            set {
                this.counterField = value;
            }
        }
    }
    
}
