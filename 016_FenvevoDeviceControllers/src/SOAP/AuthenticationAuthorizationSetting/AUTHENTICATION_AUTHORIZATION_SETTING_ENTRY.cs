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
    public class AUTHENTICATION_AUTHORIZATION_SETTING_ENTRY
    {
        private USER_AUTHENTICATION_SETTING_ENTRY user_authentication_settingField;
        private NETWORK_USER_PROPERTY_SETTING_ENTRY network_user_property_settingField;
        private GROUP_AUTHORIZATION_SETTING_ENTRY group_authorization_settingField;
        private SIMPLE_LOGIN_SETTING_ENTRY simple_login_settingField;
        private EACH_FUNCTION_LOGIN_SETTING_ENTRY each_function_login_settingField;
        private OPERATION_PERMIT_SETTING_ENTRY operation_permit_settingField;

        public USER_AUTHENTICATION_SETTING_ENTRY user_authentication_setting
        {
            get
            {
                return this.user_authentication_settingField;
            }
            set
            {
                this.user_authentication_settingField = value;
            }
        }

        public NETWORK_USER_PROPERTY_SETTING_ENTRY network_user_property_setting
        {
            get
            {
                return this.network_user_property_settingField;
            }
            set
            {
                this.network_user_property_settingField = value;
            }
        }

        public GROUP_AUTHORIZATION_SETTING_ENTRY group_authorization_setting
        {
            get
            {
                return this.group_authorization_settingField;
            }
            set
            {
                this.group_authorization_settingField = value;
            }
        }

        public SIMPLE_LOGIN_SETTING_ENTRY simple_login_setting
        {
            get
            {
                return this.simple_login_settingField;
            }
            set
            {
                this.simple_login_settingField = value;
            }
        }

        public EACH_FUNCTION_LOGIN_SETTING_ENTRY each_function_login_setting
        {
            get
            {
                return this.each_function_login_settingField;
            }
            set
            {
                this.each_function_login_settingField = value;
            }
        }

        public OPERATION_PERMIT_SETTING_ENTRY operation_permit_setting
        {
            get
            {
                return this.operation_permit_settingField;
            }
            set
            {
                this.operation_permit_settingField = value;
            }
        }
    }
}
