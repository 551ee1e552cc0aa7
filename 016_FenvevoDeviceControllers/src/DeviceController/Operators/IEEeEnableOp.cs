/*
 * Exposes property 10190 as an integer on Keys.DEVICE_8021X_EAP_CERTIFICATION_ADMIN_STATUS_KEY at
 * network index 1, passing ON3OFF4 to TemplateIntOp as the value type.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region IEEEEnableOp
    
    public class IEEEEnableOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public IEEEEnableOp()
            : base(10190, Keys.DEVICE_8021X_EAP_CERTIFICATION_ADMIN_STATUS_KEY, kmNetworkIndex, typeof(ON3OFF4)) { }
    }

    #endregion
}
