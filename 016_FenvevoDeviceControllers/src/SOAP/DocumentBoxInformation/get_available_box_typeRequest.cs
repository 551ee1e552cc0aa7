namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information")]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class get_available_box_typeRequest {
    }
}
