namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.Authentication
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public enum RESULT_CODE_TYPE
    {
        
        SUCCESS,
        
        OUT_OF_LOGIN_SESSION_ERROR,
        
        INTERNAL_ERROR,
        
        INVALID_PASSWORD_OR_USERID_ERROR,
        
        INVALID_USERID_ERROR,
        
        INVALID_PASSWORD_ERROR,
        
        INVALID_AUTHENTICATION_TYPE_ERROR,
        
        INVALID_TOKEN_ERROR,
        
        DEEP_SLEEP_NOW_ERROR,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum AUTHENTICATION_STATUS_TYPE
    {
        
        LOCAL_AUTHENTICATION,
        
        NETWORK_AUTHENTICATION,
        
        OFF,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public enum AUTHENTICATION_TYPE
    {
        
        LOCAL_AUTHENTICATION,
        
        NETWORK_AUTHENTICATION,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/security/authentication_authorization")]
    public enum ENCODE_TYPE
    {
        
        HEX,
        
        BASE64,
    }
}
