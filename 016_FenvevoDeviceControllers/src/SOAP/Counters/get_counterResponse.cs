namespace Fenvevo.Device.Controllers.SOAP.Counters
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.cydalio.com/ws/km-wsdl/log/counter_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class get_counterResponse
    {
        private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE resultField;

        private ALL_COUNTER_ENTRY counter_dataField;

        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE result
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

        /// <remarks/>
        public ALL_COUNTER_ENTRY counter_data
        {
            get
            {
                return this.counter_dataField;
            }
            set
            {
                this.counter_dataField = value;
            }
        }
    }
}
