namespace Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.jalrovikmita.com/ws/km-wsdl/setting/device_setting")]
    public class TCPIP_GENERAL_ENTRY
    {

        private ETHER_MODE_TYPE ether_modeField;

        private bool ether_modeFieldSpecified;

        private string host_nameField;

        private ON_OFF_TYPE protocol_modeField;

        private bool protocol_modeFieldSpecified;

        private ON_OFF_TYPE ddnsField;

        private bool ddnsFieldSpecified;

        private string netbios_nameField;

        private bool netbios_nameFieldSpecified;

        public ETHER_MODE_TYPE ether_mode
        {
            get
            {
                return this.ether_modeField;
            }
            set
            {
                this.ether_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ether_modeSpecified
        {
            get
            {
                return this.ether_modeFieldSpecified;
            }
            set
            {
                this.ether_modeFieldSpecified = value;
            }
        }

        public string host_name
        {
            get
            {
                return this.host_nameField;
            }
            set
            {
                this.host_nameField = value;
            }
        }

        public ON_OFF_TYPE protocol_mode
        {
            get
            {
                return this.protocol_modeField;
            }
            set
            {
                this.protocol_modeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocol_modeSpecified
        {
            get
            {
                return this.protocol_modeFieldSpecified;
            }
            set
            {
                this.protocol_modeFieldSpecified = value;
            }
        }

        public ON_OFF_TYPE ddns
        {
            get
            {
                return this.ddnsField;
            }
            set
            {
                this.ddnsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ddnsSpecified
        {
            get
            {
                return this.ddnsFieldSpecified;
            }
            set
            {
                this.ddnsFieldSpecified = value;
            }
        }

        public string netbios_name
        {
            get
            {
                return this.netbios_nameField;
            }
            set
            {
                this.netbios_nameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netbios_nameSpecified
        {
            get
            {
                return this.netbios_nameFieldSpecified;
            }
            set
            {
                this.netbios_nameFieldSpecified = value;
            }
        }
    }
}
