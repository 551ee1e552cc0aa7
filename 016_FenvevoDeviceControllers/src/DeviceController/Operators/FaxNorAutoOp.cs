/*
 * An integer setting on kmFaxDeviceBell that the base template keeps between 1 and 15. Each get or
 * set first reads kmFaxDeviceSettingInfo as raw bytes and, when byte 2 equals 1, clears AllowGet
 * and AllowSet before TemplateIntOp handles the call.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for FaxNorAutoOp.
    /// </summary>
    public class FaxNorAutoOp : TemplateIntOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 2;

        public FaxNorAutoOp()
            : base(6165, "kmFaxDeviceBell", 4)
        {
            this.setMin(1);
            this.setMax(15);
        }

        /// <summary>
        /// check device info to see if this MFP supports this Key Operator.
        /// </summary>
        /// <param name="idparam"></param>
        private void ckeckDeviceInfo(object idparam)
        {
            ContextData cxData = null;
            RequestResult result = this.sendMessage(ref cxData, deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
            if (result == null)
            {
                // The info is read as signed bytes here, so the test compares a numeric byte
                // value.
                sbyte[] deviceInfo = cxData.getBytesAt(0);
                // At least three bytes are needed for index 2; shorter data or a failed read
                // leaves both flags unchanged.
                if (deviceInfo.Length > deviceInfoEyeIndex)
                {
                    sbyte bellItem = deviceInfo[deviceInfoEyeIndex];
                    if (bellItem == 1)
                    {
                        AllowGet = false;
                        AllowSet = false;
                    }
                }
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            ckeckDeviceInfo(idparam);
            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ckeckDeviceInfo(idparam);
            return base.SetProperty(idparam, value);
        }
    }
}
