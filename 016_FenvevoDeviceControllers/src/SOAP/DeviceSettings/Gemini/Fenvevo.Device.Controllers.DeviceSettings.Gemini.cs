using System;

namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_printer_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_printer_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_printer_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_printer_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class set_printer_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal set_printer_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public set_printer_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((set_printer_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_printer_setting_capabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_printer_setting_capabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_printer_setting_capabilityResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_printer_setting_capabilityResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_copy_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_copy_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_copy_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_copy_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class set_copy_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal set_copy_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public set_copy_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((set_copy_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_copy_setting_capabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_copy_setting_capabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_copy_setting_capabilityResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_copy_setting_capabilityResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_system_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_system_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_system_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_system_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class set_system_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal set_system_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public set_system_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((set_system_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_system_setting_capabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_system_setting_capabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_system_setting_capabilityResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_system_setting_capabilityResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_job_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_job_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_job_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_job_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class set_job_settingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal set_job_settingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public set_job_settingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((set_job_settingResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class get_job_setting_capabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal get_job_setting_capabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public get_job_setting_capabilityResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((get_job_setting_capabilityResponse)(this.results[0]));
            }
        }
    }

	/// <remarks/>
	public class DeviceSettingConst {
		
		/// <remarks/>
		public const string ON_OFF_TYPE_OFF = "OFF";
		
		/// <remarks/>
		public const string ON_OFF_TYPE_ON = "ON";
		
		/// <remarks/>
		public const string IEEE_802_1X_AUTHENTICATION_TYPE_EAPTLS = "EAPTLS";
		
		/// <remarks/>
		public const string IEEE_802_1X_AUTHENTICATION_TYPE_PEAP = "PEAP";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATION_PROTOCOL_TYPE_ON = "ON";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATION_PROTOCOL_TYPE_POP_BEFORE_SMTP = "POP_BEFORE_SMTP";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATION_PROTOCOL_TYPE_OFF = "OFF";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATE_AS_TYPE_POP3_ACCOUNT_1 = "POP3_ACCOUNT_1";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATE_AS_TYPE_POP3_ACCOUNT_2 = "POP3_ACCOUNT_2";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATE_AS_TYPE_POP3_ACCOUNT_3 = "POP3_ACCOUNT_3";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATE_AS_TYPE_POP3_ACCOUNT_IFAX = "POP3_ACCOUNT_IFAX";
		
		/// <remarks/>
		public const string SMTP_AUTHENTICATE_AS_TYPE_OTHER = "OTHER";
		
		/// <remarks/>
		public const string IPSEC_IKE_AUTHENTICATION_TYPE_PRE_SHARED = "PRE_SHARED";
		
		/// <remarks/>
		public const string IPSEC_IKE_AUTHENTICATION_TYPE_CERTIFICATE = "CERTIFICATE";
		
		/// <remarks/>
		public const string IPSEC_IKE_ENCRYPTION_TYPE__3DES = "_3DES";
		
		/// <remarks/>
		public const string IPSEC_IKE_ENCRYPTION_TYPE_AES = "AES";
		
		/// <remarks/>
		public const string IPSEC_IKE_HASH_TYPE_MD5 = "MD5";
		
		/// <remarks/>
		public const string IPSEC_IKE_HASH_TYPE_SHA1 = "SHA1";
		
		/// <remarks/>
		public const string LIFETIME_MEASUREMENT_TYPE_TIME = "TIME";
		
		/// <remarks/>
		public const string LIFETIME_MEASUREMENT_TYPE_TIME_AND_DATA_SIZE = "TIME_AND_DATA_SIZE";
		
		/// <remarks/>
		public const string IPV4_FILTER_PROTOCOL_TYPE_CLEAR = "CLEAR";
		
		/// <remarks/>
		public const string IPV6_FILTER_PROTOCOL_TYPE_CLEAR = "CLEAR";
	}
}
