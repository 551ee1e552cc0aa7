using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

//
// 此源代码是由 wsdl 版本 2.0.50727.1432 自动生成的。
//


namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings {
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public enum TONE_TYPE {
        
        auto,
        
        text,
        
        textHq,
        
        textPhoto,
        
        photo,
        
        text_photoHq,
        
        photoMode,
        
        text_photoMode,
        
        graphicHq,
        
        graphicMode,
    }
}
