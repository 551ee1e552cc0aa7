using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using ONE_TOUCH_KEY_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ONE_TOUCH_KEY_ENTRY;

namespace Fenvevo.Device.Controllers.SOAP.PanelSettings
{
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class get_one_touch_key_listRequest
    {
        
        private int enumerationField;
        
        public int enumeration
        {
            get
            {
                return this.enumerationField;
            }
            set
            {
                this.enumerationField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class get_one_touch_key_listResponse
    {
        
        private RESULT_CODE_TYPE resultField;
        
        private ONE_TOUCH_KEY_ENTRY[] informationField;
        
        
        public RESULT_CODE_TYPE result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
        
        [XmlElement("information")]
        public ONE_TOUCH_KEY_ENTRY[] information
        {
            get
            {
                return this.informationField;
            }
            set
            {
                this.informationField = value;
            }
        }
    }
}
