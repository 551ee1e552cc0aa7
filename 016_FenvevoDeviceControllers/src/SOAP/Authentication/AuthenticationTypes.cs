// The enumerations of the authentication_authorization contract that this proxy and
// KmwsDeviceController use, as part 022's copy of the contract declares them.
namespace Fenvevo.Device.Controllers.SOAP.Authentication {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
    public enum AUTHENTICATION_TYPE {

        LOCAL_AUTHENTICATION,

        NETWORK_AUTHENTICATION,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
    public enum AUTHENTICATION_STATUS_TYPE {

        LOCAL_AUTHENTICATION,

        NETWORK_AUTHENTICATION,

        OFF,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ENCODE_TYPE {

        HEX,

        BASE64,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization")]
    public enum RESULT_CODE_TYPE {

        SUCCESS,

        OUT_OF_LOGIN_SESSION_ERROR,

        INTERNAL_ERROR,

        INVALID_PASSWORD_OR_USERID_ERROR,

        INVALID_USERID_ERROR,

        INVALID_PASSWORD_ERROR,

        INVALID_AUTHENTICATION_TYPE_ERROR,

        INVALID_TOKEN_ERROR,

        DOMAIN_NAME_ERROR,

        KERBEROS_SKEW_ERROR,

        NOT_SUPPORTED_ERROR,

        ACCOUNT_LOCKOUT_ERROR,

        DEEP_SLEEP_NOW_ERROR,

        PASSWORD_POLICY_ERROR,

        PASSWORD_EXPIRED_ERROR,
    }
}
