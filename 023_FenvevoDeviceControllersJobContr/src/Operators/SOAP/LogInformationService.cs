namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    using Fenvevo.Device.Controllers.JobController.Operators.SOAP.Authentication;
using System.Web.Services.Description;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LogInformationSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class LogInformationService : Fenvevo.Core.Adaptors.Soap.SoapClientService
    {
        
        public const String @namespace = "http://www.cydalio.com/ws/km-wsdl/log/log_information";
        private const String prefix = "ns1";

        public USERTOKEN_ENTRY UserToken
        {
            get { return this.userToken; }
            set { this.userToken = value; }
        }

        USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();

        
        
        public LogInformationService() :
                base("http://127.0.0.1:9090/ws/km-wsdl/log/log_information")
        {
        }
        
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/create_print_job_log_" +
            "enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_print_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public create_print_job_log_enumerationResponse create_print_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] create_print_job_log_enumerationRequest create_print_job_log_enumerationRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                                        "create_print_job_log_enumeration",
                                                        LogInformationService.@namespace,
                                                        this.userToken.token);

            request.addParam(prefix, @namespace, "number", create_print_job_log_enumerationRequest.number);

            object result = base.Invoke(request, typeof(create_print_job_log_enumerationResponse));

            return ((create_print_job_log_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/get_print_job_log_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_print_job_log_listResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public get_print_job_log_listResponse get_print_job_log_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] get_print_job_log_listRequest get_print_job_log_listRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                                       "get_print_job_log_list",
                                                       LogInformationService.@namespace,
                                                       this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", get_print_job_log_listRequest.enumeration);

            object result = base.Invoke(request, typeof(get_print_job_log_listResponse));

            return ((get_print_job_log_listResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_print_job_log_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_print_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public destroy_print_job_log_enumerationResponse destroy_print_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] destroy_print_job_log_enumerationRequest destroy_print_job_log_enumerationRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                                      "destroy_print_job_log_enumeration",
                                                      LogInformationService.@namespace,
                                                      this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", destroy_print_job_log_enumerationRequest.enumeration);

            object result = base.Invoke(request, typeof(destroy_print_job_log_enumerationResponse));

            return ((destroy_print_job_log_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/create_send_job_log_en" +
            "umeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_send_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public create_send_job_log_enumerationResponse create_send_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] create_send_job_log_enumerationRequest create_send_job_log_enumerationRequest)
        {

            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                      "create_send_job_log_enumeration",
                                      LogInformationService.@namespace,
                                      this.userToken.token);

            request.addParam(prefix, @namespace, "number", create_send_job_log_enumerationRequest.number);

            object result = base.Invoke(request, typeof(create_send_job_log_enumerationResponse));

            return ((create_send_job_log_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/get_send_job_log_list", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_send_job_log_listResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public get_send_job_log_listResponse get_send_job_log_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] get_send_job_log_listRequest get_send_job_log_listRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                     "get_send_job_log_list",
                                     LogInformationService.@namespace,
                                     this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", get_send_job_log_listRequest.enumeration);

            object result = base.Invoke(request, typeof(get_send_job_log_listResponse));

            return ((get_send_job_log_listResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_send_job_log_e" +
            "numeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_send_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public destroy_send_job_log_enumerationResponse destroy_send_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] destroy_send_job_log_enumerationRequest destroy_send_job_log_enumerationRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                    "destroy_send_job_log_enumeration",
                                    LogInformationService.@namespace,
                                    this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", destroy_send_job_log_enumerationRequest.enumeration);

            object result = base.Invoke(request, typeof(destroy_send_job_log_enumerationResponse));

            return ((destroy_send_job_log_enumerationResponse)(result));

        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/create_store_job_log_" +
            "enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("create_store_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public create_store_job_log_enumerationResponse create_store_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] create_store_job_log_enumerationRequest create_store_job_log_enumerationRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                    "create_store_job_log_enumeration",
                                    LogInformationService.@namespace,
                                    this.userToken.token);

            request.addParam(prefix, @namespace, "number", create_store_job_log_enumerationRequest.number);

            object result = base.Invoke(request, typeof(create_store_job_log_enumerationResponse));

            return ((create_store_job_log_enumerationResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/get_store_job_log_lis" +
            "t", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_store_job_log_listResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public get_store_job_log_listResponse get_store_job_log_list([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] get_store_job_log_listRequest get_store_job_log_listRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                    "get_store_job_log_list",
                                    LogInformationService.@namespace,
                                    this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", get_store_job_log_listRequest.enumeration);

            object result = base.Invoke(request, typeof(get_store_job_log_listResponse));

            return ((get_store_job_log_listResponse)(result));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_store_job_log" +
            "_enumeration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroy_store_job_log_enumerationResponse", Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public destroy_store_job_log_enumerationResponse destroy_store_job_log_enumeration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")] destroy_store_job_log_enumerationRequest destroy_store_job_log_enumerationRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                    "destroy_store_job_log_enumeration",
                                    LogInformationService.@namespace,
                                    this.userToken.token);

            request.addParam(prefix, @namespace, "enumeration", destroy_store_job_log_enumerationRequest.enumeration);

            object result = base.Invoke(request, typeof(destroy_store_job_log_enumerationResponse));

            return ((destroy_store_job_log_enumerationResponse)(result));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/log/log_information/export_job_log", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("export_job_logResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/log/log_information")]
        public export_job_logResponse export_job_log([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/log/log_information")] export_job_logRequest export_job_logRequest)
        {
            Core.Adaptors.Soap.SoapRequest request = new Core.Adaptors.Soap.SoapRequest(prefix,
                                    "export_job_log",
                                    LogInformationService.@namespace,
                                    this.userToken.token);

            object result = base.Invoke(request, typeof(export_job_logResponse));

            return ((export_job_logResponse)(result));
        }

    }
}
