namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings.Gemini {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting")]
    public enum MIFARE_AUTHENTICATION_KEY_TYPE {
        
        /// <remarks/>
        KEY_A,
        
        /// <remarks/>
        KEY_B,
    }
}
