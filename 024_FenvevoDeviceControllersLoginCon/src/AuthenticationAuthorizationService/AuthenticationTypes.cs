// The enumerations of the authentication_authorization contract that this proxy uses, as part 022's
// copy of the contract declares them.
namespace Fenvevo.Device.Controllers.LoginController.AuthenticationAuthorizationService {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ON_OFF_TYPE {
        
        OFF,
        
        ON,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum PASSWORD_RANDOMNESS_TYPE {
        
        NO_LIMITATION,
        
        ONE_LETTER_OR_HIGHER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum PERMIT_PROHIBIT_TYPE {
        
        PERMIT,
        
        PROHIBIT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum COMBINE_PERMIT_PROHIBIT_TYPE {
        
        NO_LIMITATION,
        
        ONLY_USE_2_IN_1_AND_4_IN_1,
        
        ONLY_USE_4_IN_1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum DUPLEX_PERMIT_PROHIBIT_TYPE {
        
        NO_LIMITATION,
        
        ONLY_USE_DUPLEX,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ECOPRINT_PERMIT_PROHIBIT_TYPE {
        
        NO_LIMITATION,
        
        ONLY_USE_ECOPRINT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum AUTHENTICATION_STATUS_TYPE {
        
        LOCAL_AUTHENTICATION,
        
        NETWORK_AUTHENTICATION,
        
        OFF,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ACCESS_LEVEL_TYPE {
        
        DEFAULT_ADMINISTRATOR,
        
        ADMINISTRATOR,
        
        USER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum AUTHENTICATION_TYPE {
        
        LOCAL_AUTHENTICATION,
        
        NETWORK_AUTHENTICATION,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ENCODE_TYPE {
        
        HEX,
        
        BASE64,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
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
