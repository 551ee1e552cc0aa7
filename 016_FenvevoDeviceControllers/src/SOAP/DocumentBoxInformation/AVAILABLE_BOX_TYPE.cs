namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/box_information")]
    public enum AVAILABLE_BOX_TYPE
    {
        NONE, USER_BOX, FAX_BOX, F_CODE_BOX, FAX_POLLING_BOX, USB_BOX
    }
}
