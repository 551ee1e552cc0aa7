namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Facsimile 'mode' of functionality, normal (NOR) vs. Tel/Ans (TAD)
    /// 
    /// <p>Algorithm:</p> 
    /// <ul>
    ///   <li>GET the kmFaxDeviceSettingInfo vector
    ///   <li>Check index 3 of the result: 1 := Cannot get or set mode
    ///   <li>Get or set the mode, if allowed   
    /// </ul>
    /// </summary>
    public class FaxNorTadOp : TemplateIntOp
    {
        /// <summary>
        /// key used to get the device setting info
        /// </summary>
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";

        /// <summary>
        /// When the value at this index is 1, the mode cannot be get or set.
        /// </summary>
        private const int deviceInfoEyeIndex = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public FaxNorTadOp()
            : base(6166, "kmFaxDeviceBellAnsweringMachine", 4)
        {
            setMin(1);
            setMax(15);
        }

        /// <summary>
        /// Disables both get and set when byte 3 of the device info is 1. Once disabled, nothing
        /// here enables them again, so the state persists on this instance.
        /// </summary>
        private void ckeckDeviceInfo(object idparam)
        {
            // check the device info - if incorrect disable get/set
            ContextData cxData = null;
            RequestResult result = sendMessage(ref cxData, deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
            // A failed info query or a short reply leaves access unchanged, and the get or set
            // goes ahead.
            if(null==result)
            {
                sbyte[] value = cxData.getBytesAt(0);
                if(value.Length > deviceInfoEyeIndex)
                {
                    sbyte dataVal = value[deviceInfoEyeIndex];
                    if(1 == dataVal)
                    {
                        AllowGet = false;
                        AllowSet = false;
                    }
                }
            }      
        }

        //-------------------------------------------------------
        // IMPLEMENTATIONS FOR Operator
        //-------------------------------------------------------
        public override RequestResult GetProperty(object idparam)
        {
            // check the device info
            ckeckDeviceInfo(idparam);

            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // check the device info
            ckeckDeviceInfo(idparam);
                        
            return base.SetProperty(idparam, value);
        }

    }
}
