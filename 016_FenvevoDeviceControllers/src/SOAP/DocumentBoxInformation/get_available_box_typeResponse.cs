namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    using System.Diagnostics;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.vendor.example/ws/km-wsdl/setting/box_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class get_available_box_typeResponse {

        private RESULT_CODE_TYPE resultField;

        private AVAILABLE_BOX_TYPE[] typeField;

        public RESULT_CODE_TYPE result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("type")]
        public AVAILABLE_BOX_TYPE[] type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
