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
    public enum FAX_MEDIA_TYPE {
        
        auto,
        
        plain,
        
        letterhead,
        
        recycled,
        
        thick,
        
        heavy,
        
        special,
        
        user_type_1,
        
        user_type_2,
        
        user_type_3,
        
        user_type_4,
        
        user_type_5,
        
        color_paper,
        
        user_type_6,
        
        user_type_7,
        
        imported_lhh,
        
        punched,
        
        bond,
        
        custom_1,
        
        custom_2,
        
        custom_3,
        
        custom_4,
        
        custom_5,
        
        custom_6,
        
        custom_7,
        
        custom_8,
        
        custom_9,
        
        custom_10,
        
        custom_11,
        
        custom_12,
        
        custom_13,
        
        custom_14,
        
        custom_15,
        
        custom_16,
        
        custom_17,
        
        custom_18,
        
        custom_19,
        
        custom_20,
    }
}
