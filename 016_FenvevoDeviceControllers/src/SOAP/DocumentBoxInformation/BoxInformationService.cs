namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    using System.Diagnostics;
    using Fenvevo.Core.Adaptors.Soap;
    using Fenvevo.Device.Controllers.SOAP.Authentication;

    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Web.Services.WebServiceBinding(Name = "BoxInformationSoapBinding", Namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public sealed class BoxInformationService : SoapClientService, IBoxInformationService
    {
        public const string @namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information";

        private const string prefix = "ns1";

        public USERTOKEN_ENTRY UserToken { get; set; }

        public BoxInformationService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/setting/box_information")
        {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.vendor.example/ws/km-wsdl/setting/box_information/get_available_box_type", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_available_box_typeResponse", Namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information")]
        public get_available_box_typeResponse get_available_box_type([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information")] get_available_box_typeRequest get_available_box_typeRequest)
        {
            var request = new SoapRequest(prefix, "get_available_box_type", @namespace);
            return (get_available_box_typeResponse) Invoke(request, typeof(get_available_box_typeResponse));
        }        
        
        int IBoxInformationService.Timeout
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

        string IBoxInformationService.Url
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
}
