using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.RestartDeviceController.Authentication
{
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public class AuthenticationAuthorizationService : SoapClientService
    {
        private const string prefix = "ns1";
        public const string @namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization";

        /// <remarks/>
        public AuthenticationAuthorizationService()
            : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization")
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/login_sy" +
            "stem", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "login_system", @namespace, null);
            request.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            request.addParam(prefix, @namespace, "userid", login_systemRequest.userid);

            if (!String.IsNullOrEmpty(login_systemRequest.password))
                request.addParam(prefix, @namespace, "password", login_systemRequest.password);

            object results = this.Invoke(request, typeof(login_systemResponse));
            return ((login_systemResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/logout" +
            "_system", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "logout_system", @namespace, logout_systemRequest.usertoken.token);
            request.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken); 
            object results = this.Invoke(request, typeof(logout_systemResponse));
            return ((logout_systemResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_" +
            "authentication_status", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_authentication_status", @namespace, null);
            object results = this.Invoke(request, typeof(get_authentication_statusResponse));
            return ((get_authentication_statusResponse)(results));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_" +
            "user_information", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_user_informationResponse", Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
        public get_user_informationResponse get_user_information([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")] get_user_informationRequest get_user_informationRequest)
        {
            SoapRequest request = new SoapRequest(prefix, "get_user_information", @namespace, null);
            request.addParam(prefix, @namespace, "usertoken", get_user_informationRequest.usertoken);
            object results = this.Invoke(request, typeof(get_user_informationResponse));
            return ((get_user_informationResponse)(results));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class login_systemRequest
    {
        
        private string useridField;
        
        private string passwordField;
        
        private AUTHENTICATION_TYPE authentication_methodField;
        
        private bool authentication_methodFieldSpecified;
        
        /// <remarks/>
        public string userid
        {
            get
            {
                return this.useridField;
            }
            set
            {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public AUTHENTICATION_TYPE authentication_method
        {
            get
            {
                return this.authentication_methodField;
            }
            set
            {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_methodSpecified
        {
            get
            {
                return this.authentication_methodFieldSpecified;
            }
            set
            {
                this.authentication_methodFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class USERTOKEN_ENTRY
    {
        
        private ENCODE_TYPE encodeField;
        
        private string tokenField;
        
        /// <remarks/>
        public ENCODE_TYPE encode
        {
            get
            {
                return this.encodeField;
            }
            set
            {
                this.encodeField = value;
            }
        }
        
        /// <remarks/>
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class login_systemResponse
    {
        
        private USERTOKEN_ENTRY usertokenField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken
        {
            get
            {
                return this.usertokenField;
            }
            set
            {
                this.usertokenField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class logout_systemRequest
    {
        
        private USERTOKEN_ENTRY usertokenField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken
        {
            get
            {
                return this.usertokenField;
            }
            set
            {
                this.usertokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class logout_systemResponse
    {
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class get_authentication_statusRequest
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_authentication_statusResponse
    {
        
        private AUTHENTICATION_STATUS_TYPE authentication_methodField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public AUTHENTICATION_STATUS_TYPE authentication_method
        {
            get
            {
                return this.authentication_methodField;
            }
            set
            {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class get_user_informationRequest
    {
        
        private USERTOKEN_ENTRY usertokenField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken
        {
            get
            {
                return this.usertokenField;
            }
            set
            {
                this.usertokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class get_user_informationResponse
    {
        
        private USER_INFORMATION_ENTRY user_informationField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public USER_INFORMATION_ENTRY user_information
        {
            get
            {
                return this.user_informationField;
            }
            set
            {
                this.user_informationField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class USER_INFORMATION_ENTRY
    {
        
        private ACCESS_LEVEL_TYPE access_levelField;
        
        private string user_nameField;
        
        private string email_addressField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;
        
        /// <remarks/>
        public ACCESS_LEVEL_TYPE access_level
        {
            get
            {
                return this.access_levelField;
            }
            set
            {
                this.access_levelField = value;
            }
        }
        
        /// <remarks/>
        public string user_name
        {
            get
            {
                return this.user_nameField;
            }
            set
            {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string email_address
        {
            get
            {
                return this.email_addressField;
            }
            set
            {
                this.email_addressField = value;
            }
        }
        
        /// <remarks/>
        public JOB_AUTHORIZATION_ENTRY job_authorization
        {
            get
            {
                return this.job_authorizationField;
            }
            set
            {
                this.job_authorizationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class JOB_AUTHORIZATION_ENTRY
    {
        
        private PERMIT_PROHIBIT_TYPE print_restriction_black_and_whiteField;
        
        private bool print_restriction_black_and_whiteFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE print_restriction_full_colorField;
        
        private bool print_restriction_full_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE copy_restriction_black_and_whiteField;
        
        private bool copy_restriction_black_and_whiteFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE copy_restriction_single_colorField;
        
        private bool copy_restriction_single_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE copy_restriction_full_colorField;
        
        private bool copy_restriction_full_colorFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE send_restrictionField;
        
        private bool send_restrictionFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE fax_send_restrictionField;
        
        private bool fax_send_restrictionFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE storing_restriction_in_boxField;
        
        private bool storing_restriction_in_boxFieldSpecified;
        
        private PERMIT_PROHIBIT_TYPE storing_restriction_in_memoryField;
        
        private bool storing_restriction_in_memoryFieldSpecified;
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE print_restriction_black_and_white
        {
            get
            {
                return this.print_restriction_black_and_whiteField;
            }
            set
            {
                this.print_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_black_and_whiteSpecified
        {
            get
            {
                return this.print_restriction_black_and_whiteFieldSpecified;
            }
            set
            {
                this.print_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE print_restriction_full_color
        {
            get
            {
                return this.print_restriction_full_colorField;
            }
            set
            {
                this.print_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_full_colorSpecified
        {
            get
            {
                return this.print_restriction_full_colorFieldSpecified;
            }
            set
            {
                this.print_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_black_and_white
        {
            get
            {
                return this.copy_restriction_black_and_whiteField;
            }
            set
            {
                this.copy_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_black_and_whiteSpecified
        {
            get
            {
                return this.copy_restriction_black_and_whiteFieldSpecified;
            }
            set
            {
                this.copy_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_single_color
        {
            get
            {
                return this.copy_restriction_single_colorField;
            }
            set
            {
                this.copy_restriction_single_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_single_colorSpecified
        {
            get
            {
                return this.copy_restriction_single_colorFieldSpecified;
            }
            set
            {
                this.copy_restriction_single_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_full_color
        {
            get
            {
                return this.copy_restriction_full_colorField;
            }
            set
            {
                this.copy_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_full_colorSpecified
        {
            get
            {
                return this.copy_restriction_full_colorFieldSpecified;
            }
            set
            {
                this.copy_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE send_restriction
        {
            get
            {
                return this.send_restrictionField;
            }
            set
            {
                this.send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_restrictionSpecified
        {
            get
            {
                return this.send_restrictionFieldSpecified;
            }
            set
            {
                this.send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE fax_send_restriction
        {
            get
            {
                return this.fax_send_restrictionField;
            }
            set
            {
                this.fax_send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_send_restrictionSpecified
        {
            get
            {
                return this.fax_send_restrictionFieldSpecified;
            }
            set
            {
                this.fax_send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_box
        {
            get
            {
                return this.storing_restriction_in_boxField;
            }
            set
            {
                this.storing_restriction_in_boxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_boxSpecified
        {
            get
            {
                return this.storing_restriction_in_boxFieldSpecified;
            }
            set
            {
                this.storing_restriction_in_boxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_memory
        {
            get
            {
                return this.storing_restriction_in_memoryField;
            }
            set
            {
                this.storing_restriction_in_memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_memorySpecified
        {
            get
            {
                return this.storing_restriction_in_memoryFieldSpecified;
            }
            set
            {
                this.storing_restriction_in_memoryFieldSpecified = value;
            }
        }
    }
}
