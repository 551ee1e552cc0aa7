/*
 * An on/off integer setting for kmFaxIncomFnetNoRumblingEnable. Each get or set first reads
 * kmFaxDeviceSettingInfo and, when the character at position 10 has code 1, clears AllowGet and
 * AllowSet before TemplateIntOp handles the call.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Silent Reception in FNet in Fax Advanced Setting Menu under Device Setting(Manager level)
    /// </summary>
    public class FaxFNetSilentReceptionOp : TemplateIntOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 10;

        public FaxFNetSilentReceptionOp()
            : base(6176, "kmFaxIncomFnetNoRumblingEnable", 4, typeof (On3Off4Enum))
        {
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
                string deviceInfo = cxData.getStringAt(0);
                // The string must be longer than 10 characters so index 10 exists; a shorter
                // string or a failed read leaves both flags unchanged.
                if (deviceInfo.Length > deviceInfoEyeIndex)
                {
                    // The char is compared by its code, so only the character with code 1 matches,
                    // not the digit '1'.
                    int fnetItem = deviceInfo[deviceInfoEyeIndex];
                    if (fnetItem == 1)
                    {
                        // The flags are only ever cleared here and never set back to true by this
                        // class.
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
