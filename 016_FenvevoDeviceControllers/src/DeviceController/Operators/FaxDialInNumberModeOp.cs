/*
 * Gets and sets an integer on/off value through TemplateIntOp, mapped with On3Off4Enum. Before
 * each get or set, it first reads a separate device-info string. If that read succeeds and the
 * character at index 11 has code 1, AllowGet and AllowSet are turned off before the base call
 * runs.
 */
using System.Collections;
using Fenvevo.Core.Utilities;
using Fenvevo.Core.Adaptors;
using KM_NV_SDK.com.fenvevo;
using KMOperators = Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxDialInNumberModeOp : TemplateIntOp
    {
        private const string deviceInfoKey  = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 11; // 図形挿入オプション設定状態
        
        public FaxDialInNumberModeOp()
            : base(6177, "kmFaxIncomDialinEnable", 4, typeof(KMOperators.On3Off4Enum))
        {
        }

        private void ckeckDeviceInfo(object idparam)
        {
            ContextData data = null;
            // Only a null result is read as a reply; any other result leaves the flags as they
            // were.
            RequestResult result = sendMessage(ref data, deviceInfoKey, null, (Hashtable)idparam, target, null);
            if (result == null)
            {
                string deviceInfo = data.getStringAt(0);
                // The string must have at least 12 characters, so that index 11 exists.
                if (deviceInfo.Length > deviceInfoEyeIndex)
                {
                    // The character is compared by numeric code, so the digit '1' (code 49) does
                    // not match.
                    int value = deviceInfo[deviceInfoEyeIndex];
                    if (value == 1)
                    {
                        // Nothing in this class sets these back to true, so later calls on this
                        // instance stay restricted.
                        this.AllowGet = false;
                        this.AllowSet = false;
                        // “図形挿入オプション設定状態が有効”の場合、制限になります。
                    }
                }
            }
        }
        
        // GetProperty
        public override RequestResult GetProperty(object idparam)
        {
            this.ckeckDeviceInfo(idparam);
			return base.GetProperty(idparam);
		}

        // SetProperty
        public override RequestResult SetProperty(object idparam, object value)
        {
            this.ckeckDeviceInfo(idparam);
            return base.SetProperty(idparam, value);
        }
    }
}
