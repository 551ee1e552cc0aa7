namespace Fenvevo.Device.Controllers.RestartDeviceController.Authentication
{
   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum RESULT_CODE_TYPE
   {

      /// <remarks/>
      SUCCESS,

      /// <remarks/>
      OUT_OF_LOGIN_SESSION_ERROR,

      /// <remarks/>
      INTERNAL_ERROR,

      /// <remarks/>
      INVALID_PASSWORD_OR_USERID_ERROR,

      /// <remarks/>
      INVALID_USERID_ERROR,

      /// <remarks/>
      INVALID_PASSWORD_ERROR,

      /// <remarks/>
      INVALID_AUTHENTICATION_TYPE_ERROR,

      /// <remarks/>
      INVALID_TOKEN_ERROR,

      /// <remarks/>
      DOMAIN_NAME_ERROR,

      /// <remarks/>
      KERBEROS_SKEW_ERROR,

      /// <remarks/>
      DEEP_SLEEP_NOW_ERROR,
   }

   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum AUTHENTICATION_TYPE
   {

      /// <remarks/>
      LOCAL_AUTHENTICATION,

      /// <remarks/>
      NETWORK_AUTHENTICATION,
   }

   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum AUTHENTICATION_STATUS_TYPE
   {

      /// <remarks/>
      LOCAL_AUTHENTICATION,

      /// <remarks/>
      NETWORK_AUTHENTICATION,

      /// <remarks/>
      OFF,
   }

   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum ENCODE_TYPE
   {

      /// <remarks/>
      HEX,

      /// <remarks/>
      BASE64,
   }

   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum ACCESS_LEVEL_TYPE
   {

      /// <remarks/>
      DEFAULT_ADMINISTRATOR,

      /// <remarks/>
      ADMINISTRATOR,

      /// <remarks/>
      USER,
   }

   /// <remarks/>
   [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
   [System.SerializableAttribute()]
   [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.vendor.example/ws/device-wsdl/security/authentication_authorization")]
   public enum PERMIT_PROHIBIT_TYPE
   {

      /// <remarks/>
      PERMIT,

      /// <remarks/>
      PROHIBIT,
   }
}
