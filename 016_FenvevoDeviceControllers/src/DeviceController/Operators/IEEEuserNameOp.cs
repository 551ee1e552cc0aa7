/*
 * Exposes property 10192 as a string on Keys.DEVICE_8021X_CLIENT_NAME_KEY at network index 1, with
 * all behaviour inherited from TemplateStringOp.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region IEEEuserName

    public class IEEEuserNameOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;

        public IEEEuserNameOp()
            : base(10192, Keys.DEVICE_8021X_CLIENT_NAME_KEY, kmNetworkIndex) { }
    }

    #endregion
}
