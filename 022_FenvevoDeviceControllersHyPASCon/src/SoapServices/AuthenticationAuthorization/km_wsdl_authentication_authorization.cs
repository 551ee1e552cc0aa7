using Fenvevo.Core.Adaptors.Soap;
namespace Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class get_service_informationRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class DATE_TIME_ENTRY {
        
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
        public int second {
            get {
                return this.secondField;
            }
            set {
                this.secondField = value;
            }
        }
        
        /// <remarks/>
        public int minute {
            get {
                return this.minuteField;
            }
            set {
                this.minuteField = value;
            }
        }
        
        /// <remarks/>
        public int hour {
            get {
                return this.hourField;
            }
            set {
                this.hourField = value;
            }
        }
        
        /// <remarks/>
        public int day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        /// <remarks/>
        public int month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public int wday {
            get {
                return this.wdayField;
            }
            set {
                this.wdayField = value;
            }
        }
        
        /// <remarks/>
        public int yday {
            get {
                return this.ydayField;
            }
            set {
                this.ydayField = value;
            }
        }
        
        /// <remarks/>
        public int is_dst {
            get {
                return this.is_dstField;
            }
            set {
                this.is_dstField = value;
            }
        }
        
        /// <remarks/>
        public int time_zone {
            get {
                return this.time_zoneField;
            }
            set {
                this.time_zoneField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class JOB_AUTHORIZATION_ENTRY {
        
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
        
        private DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplexField;
        
        private bool copy_print_duplexFieldSpecified;
        
        private COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combineField;
        
        private bool copy_print_combineFieldSpecified;
        
        private ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprintField;
        
        private bool copy_print_ecoprintFieldSpecified;
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE print_restriction_black_and_white {
            get {
                return this.print_restriction_black_and_whiteField;
            }
            set {
                this.print_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_black_and_whiteSpecified {
            get {
                return this.print_restriction_black_and_whiteFieldSpecified;
            }
            set {
                this.print_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE print_restriction_full_color {
            get {
                return this.print_restriction_full_colorField;
            }
            set {
                this.print_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_restriction_full_colorSpecified {
            get {
                return this.print_restriction_full_colorFieldSpecified;
            }
            set {
                this.print_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_black_and_white {
            get {
                return this.copy_restriction_black_and_whiteField;
            }
            set {
                this.copy_restriction_black_and_whiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_black_and_whiteSpecified {
            get {
                return this.copy_restriction_black_and_whiteFieldSpecified;
            }
            set {
                this.copy_restriction_black_and_whiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_single_color {
            get {
                return this.copy_restriction_single_colorField;
            }
            set {
                this.copy_restriction_single_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_single_colorSpecified {
            get {
                return this.copy_restriction_single_colorFieldSpecified;
            }
            set {
                this.copy_restriction_single_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE copy_restriction_full_color {
            get {
                return this.copy_restriction_full_colorField;
            }
            set {
                this.copy_restriction_full_colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_restriction_full_colorSpecified {
            get {
                return this.copy_restriction_full_colorFieldSpecified;
            }
            set {
                this.copy_restriction_full_colorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE send_restriction {
            get {
                return this.send_restrictionField;
            }
            set {
                this.send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_restrictionSpecified {
            get {
                return this.send_restrictionFieldSpecified;
            }
            set {
                this.send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE fax_send_restriction {
            get {
                return this.fax_send_restrictionField;
            }
            set {
                this.fax_send_restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fax_send_restrictionSpecified {
            get {
                return this.fax_send_restrictionFieldSpecified;
            }
            set {
                this.fax_send_restrictionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_box {
            get {
                return this.storing_restriction_in_boxField;
            }
            set {
                this.storing_restriction_in_boxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_boxSpecified {
            get {
                return this.storing_restriction_in_boxFieldSpecified;
            }
            set {
                this.storing_restriction_in_boxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PERMIT_PROHIBIT_TYPE storing_restriction_in_memory {
            get {
                return this.storing_restriction_in_memoryField;
            }
            set {
                this.storing_restriction_in_memoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storing_restriction_in_memorySpecified {
            get {
                return this.storing_restriction_in_memoryFieldSpecified;
            }
            set {
                this.storing_restriction_in_memoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DUPLEX_PERMIT_PROHIBIT_TYPE copy_print_duplex {
            get {
                return this.copy_print_duplexField;
            }
            set {
                this.copy_print_duplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_duplexSpecified {
            get {
                return this.copy_print_duplexFieldSpecified;
            }
            set {
                this.copy_print_duplexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public COMBINE_PERMIT_PROHIBIT_TYPE copy_print_combine {
            get {
                return this.copy_print_combineField;
            }
            set {
                this.copy_print_combineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_combineSpecified {
            get {
                return this.copy_print_combineFieldSpecified;
            }
            set {
                this.copy_print_combineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ECOPRINT_PERMIT_PROHIBIT_TYPE copy_print_ecoprint {
            get {
                return this.copy_print_ecoprintField;
            }
            set {
                this.copy_print_ecoprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copy_print_ecoprintSpecified {
            get {
                return this.copy_print_ecoprintFieldSpecified;
            }
            set {
                this.copy_print_ecoprintFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class USER_INFORMATION_ENTRY {
        
        private ACCESS_LEVEL_TYPE access_levelField;
        
        private string user_nameField;
        
        private string email_addressField;
        
        private JOB_AUTHORIZATION_ENTRY job_authorizationField;
        
        private DATE_TIME_ENTRY password_registration_timeField;
        
        private int password_validityField;
        
        private bool password_validityFieldSpecified;
        
        /// <remarks/>
        public ACCESS_LEVEL_TYPE access_level {
            get {
                return this.access_levelField;
            }
            set {
                this.access_levelField = value;
            }
        }
        
        /// <remarks/>
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string email_address {
            get {
                return this.email_addressField;
            }
            set {
                this.email_addressField = value;
            }
        }
        
        /// <remarks/>
        public JOB_AUTHORIZATION_ENTRY job_authorization {
            get {
                return this.job_authorizationField;
            }
            set {
                this.job_authorizationField = value;
            }
        }
        
        /// <remarks/>
        public DATE_TIME_ENTRY password_registration_time {
            get {
                return this.password_registration_timeField;
            }
            set {
                this.password_registration_timeField = value;
            }
        }
        
        /// <remarks/>
        public int password_validity {
            get {
                return this.password_validityField;
            }
            set {
                this.password_validityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_validitySpecified {
            get {
                return this.password_validityFieldSpecified;
            }
            set {
                this.password_validityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class PASSWORD_RANDOMNESS_ENTRY {
        
        private ON_OFF_TYPE policy_1Field;
        
        private bool policy_1FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_2Field;
        
        private bool policy_2FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_3Field;
        
        private bool policy_3FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_4Field;
        
        private bool policy_4FieldSpecified;
        
        private PASSWORD_RANDOMNESS_TYPE policy_5Field;
        
        private bool policy_5FieldSpecified;
        
        /// <remarks/>
        public ON_OFF_TYPE policy_1 {
            get {
                return this.policy_1Field;
            }
            set {
                this.policy_1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_1Specified {
            get {
                return this.policy_1FieldSpecified;
            }
            set {
                this.policy_1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_RANDOMNESS_TYPE policy_2 {
            get {
                return this.policy_2Field;
            }
            set {
                this.policy_2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_2Specified {
            get {
                return this.policy_2FieldSpecified;
            }
            set {
                this.policy_2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_RANDOMNESS_TYPE policy_3 {
            get {
                return this.policy_3Field;
            }
            set {
                this.policy_3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_3Specified {
            get {
                return this.policy_3FieldSpecified;
            }
            set {
                this.policy_3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_RANDOMNESS_TYPE policy_4 {
            get {
                return this.policy_4Field;
            }
            set {
                this.policy_4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_4Specified {
            get {
                return this.policy_4FieldSpecified;
            }
            set {
                this.policy_4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_RANDOMNESS_TYPE policy_5 {
            get {
                return this.policy_5Field;
            }
            set {
                this.policy_5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policy_5Specified {
            get {
                return this.policy_5FieldSpecified;
            }
            set {
                this.policy_5FieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class PASSWORD_POLICY_ENTRY {
        
        private ON_OFF_TYPE enableField;
        
        private int password_lengthField;
        
        private bool password_lengthFieldSpecified;
        
        private PASSWORD_RANDOMNESS_ENTRY password_randomnessField;
        
        /// <remarks/>
        public ON_OFF_TYPE enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        public int password_length {
            get {
                return this.password_lengthField;
            }
            set {
                this.password_lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool password_lengthSpecified {
            get {
                return this.password_lengthFieldSpecified;
            }
            set {
                this.password_lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PASSWORD_RANDOMNESS_ENTRY password_randomness {
            get {
                return this.password_randomnessField;
            }
            set {
                this.password_randomnessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public class USERTOKEN_ENTRY {
        
        private ENCODE_TYPE encodeField;
        
        private string tokenField;
        
        /// <remarks/>
        public ENCODE_TYPE encode {
            get {
                return this.encodeField;
            }
            set {
                this.encodeField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class get_service_informationResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        private string informationField;
        
        private string versionField;
        
        private string release_dateField;
        
        private string model_nameField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string release_date {
            get {
                return this.release_dateField;
            }
            set {
                this.release_dateField = value;
            }
        }
        
        /// <remarks/>
        public string model_name {
            get {
                return this.model_nameField;
            }
            set {
                this.model_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class login_systemRequest {
        
        private string useridField;
        
        private string passwordField;
        
        private AUTHENTICATION_TYPE authentication_methodField;
        
        private bool authentication_methodFieldSpecified;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public AUTHENTICATION_TYPE authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authentication_methodSpecified {
            get {
                return this.authentication_methodFieldSpecified;
            }
            set {
                this.authentication_methodFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class login_systemResponse {
        
        private USERTOKEN_ENTRY usertokenField;
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class logout_systemRequest {
        
        private USERTOKEN_ENTRY usertokenField;
        
        /// <remarks/>
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class logout_systemResponse {
        
        private RESULT_CODE_TYPE resultField;
        
        /// <remarks/>
        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationAuthorizationSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuthenticationAuthorizationService : SoapClientService, IAuthenticationAuthorizationService {
        public const string @namespace= "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization";
        private const string prefix= "ns1";

        private USERTOKEN_ENTRY _userToken;
        public USERTOKEN_ENTRY UserToken
        {
            get { return _userToken; }
            set { _userToken = value; }
        }

        /// <remarks/>
        public AuthenticationAuthorizationService() : base("http://127.0.0.1:9090/ws/km-wsdl/security/authentication_authorization") {
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get_s" +
            "ervice_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_service_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_service_informationResponse get_service_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_service_informationRequest get_service_informationRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_service_information", @namespace, null);
            object result = Invoke(request, typeof (get_service_informationResponse));
            return ((get_service_informationResponse) (result));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/log" +
            "in_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("login_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public login_systemResponse login_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] login_systemRequest login_systemRequest) {
            SoapRequest request = new SoapRequest(prefix, "login_system", @namespace, null);
            request.addParam(prefix, @namespace, "userid", login_systemRequest.userid);
            if (!string.IsNullOrEmpty(login_systemRequest.password))
            {
                request.addParam(prefix, @namespace, "password", login_systemRequest.password);
            }
            request.addParam(prefix, @namespace, "authentication_method", login_systemRequest.authentication_method);
            object result = Invoke(request, typeof (login_systemResponse));
            return ((login_systemResponse) (result));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/log" +
            "out_system", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logout_systemResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public logout_systemResponse logout_system([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] logout_systemRequest logout_systemRequest) {
            SoapRequest request = new SoapRequest(prefix, "logout_system", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "usertoken", logout_systemRequest.usertoken);
            object result = Invoke(request, typeof (logout_systemResponse));
            return ((logout_systemResponse) (result));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get" +
            "_authentication_status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_authentication_statusResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_authentication_statusResponse get_authentication_status([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_authentication_statusRequest get_authentication_statusRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_authentication_status", @namespace, null);
            object result = Invoke(request, typeof (get_authentication_statusResponse));
            return ((get_authentication_statusResponse) (result));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization/get" +
            "_user_information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("get_user_informationResponse", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
        public get_user_informationResponse get_user_information([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")] get_user_informationRequest get_user_informationRequest) {
            SoapRequest request = new SoapRequest(prefix, "get_user_information", @namespace, UserToken.token);
            request.addParam(prefix, @namespace, "usertoken", get_user_informationRequest.usertoken);
            object result = Invoke(request, typeof (get_user_informationResponse));
            return ((get_user_informationResponse) (result));
        }

        int IAuthenticationAuthorizationService.Timeout
        {
            get { return base.Timeout; }
            set { base.Timeout = value; }
        }

        string IAuthenticationAuthorizationService.Url
        {
            get { return base.Url; }
            set { base.Url = value; }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization" +
        "")]
    public class get_authentication_statusRequest {
    }
}
