namespace Fenvevo.Device.Controllers.DocumentBoxController {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://device-vendor.example/ns/falcon3/")]
    public enum ReceiveType {
        
        FAX,
        
        I_FAX,
    }
}
