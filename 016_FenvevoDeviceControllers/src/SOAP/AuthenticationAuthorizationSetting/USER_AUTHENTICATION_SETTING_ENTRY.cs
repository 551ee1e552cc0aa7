namespace Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorizationSetting
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/authentication_authorization_setting")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable()]
    public class USER_AUTHENTICATION_SETTING_ENTRY
    {
        private AUTHENTICATION_MODE_TYPE authentication_modeField;
        private bool authentication_modeFieldSpecified;
        private NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_settingField;
        private PERMIT_PROHIBIT_TYPE permit_no_login_id_printField;
        private bool permit_no_login_id_printFieldSpecified;
        private PERMIT_PROHIBIT_TYPE keybord_loginField;
        private bool keybord_loginFieldSpecified;
        private IC_CARD_LOGIN_METHOD_TYPE ic_card_login_methodField;
        private bool ic_card_login_methodFieldSpecified;
        private ON_OFF_TYPE job_authorization_modeField;
        private bool job_authorization_modeFieldSpecified;
        private PASSWORD_POLICY_SETTING_ENTRY password_policy_settingField;
        private ACCOUNT_LOCK_SETTING_ENTRY account_lock_settingField;

        public AUTHENTICATION_MODE_TYPE authentication_mode
        {
            get
            {
                return this.authentication_modeField;
            }
            set
            {
                this.authentication_modeField = value;
            }
        }

        [XmlIgnore()]
        public bool authentication_modeSpecified
        {
            get
            {
                return this.authentication_modeFieldSpecified;
            }
            set
            {
                this.authentication_modeFieldSpecified = value;
            }
        }

        public NETWORK_AUTHENTICATION_SETTING_ENTRY network_authentication_setting
        {
            get
            {
                return this.network_authentication_settingField;
            }
            set
            {
                this.network_authentication_settingField = value;
            }
        }

        public PERMIT_PROHIBIT_TYPE permit_no_login_id_print
        {
            get
            {
                return this.permit_no_login_id_printField;
            }
            set
            {
                this.permit_no_login_id_printField = value;
            }
        }

        [XmlIgnore()]
        public bool permit_no_login_id_printSpecified
        {
            get
            {
                return this.permit_no_login_id_printFieldSpecified;
            }
            set
            {
                this.permit_no_login_id_printFieldSpecified = value;
            }
        }

        public PERMIT_PROHIBIT_TYPE keybord_login
        {
            get
            {
                return this.keybord_loginField;
            }
            set
            {
                this.keybord_loginField = value;
            }
        }

        [XmlIgnore()]
        public bool keybord_loginSpecified
        {
            get
            {
                return this.keybord_loginFieldSpecified;
            }
            set
            {
                this.keybord_loginFieldSpecified = value;
            }
        }

        public IC_CARD_LOGIN_METHOD_TYPE ic_card_login_method
        {
            get
            {
                return this.ic_card_login_methodField;
            }
            set
            {
                this.ic_card_login_methodField = value;
            }
        }

        [XmlIgnore()]
        public bool ic_card_login_methodSpecified
        {
            get
            {
                return this.ic_card_login_methodFieldSpecified;
            }
            set
            {
                this.ic_card_login_methodFieldSpecified = value;
            }
        }

        public ON_OFF_TYPE job_authorization_mode
        {
            get
            {
                return this.job_authorization_modeField;
            }
            set
            {
                this.job_authorization_modeField = value;
            }
        }

        [XmlIgnore()]
        public bool job_authorization_modeSpecified
        {
            get
            {
                return this.job_authorization_modeFieldSpecified;
            }
            set
            {
                this.job_authorization_modeFieldSpecified = value;
            }
        }

        public PASSWORD_POLICY_SETTING_ENTRY password_policy_setting
        {
            get
            {
                return this.password_policy_settingField;
            }
            set
            {
                this.password_policy_settingField = value;
            }
        }

        public ACCOUNT_LOCK_SETTING_ENTRY account_lock_setting
        {
            get
            {
                return this.account_lock_settingField;
            }
            set
            {
                this.account_lock_settingField = value;
            }
        }
    }
}
