namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/device_setting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    public enum IEEE_802_1X_CLIENT_CERTIFICATE_TYPE
    {
        NONE, CLIENT_CERTIFICATE_1, CLIENT_CERTIFICATE_2, 
        CLIENT_CERTIFICATE_3, CLIENT_CERTIFICATE_4, 
        CLIENT_CERTIFICATE_5
    }
}
