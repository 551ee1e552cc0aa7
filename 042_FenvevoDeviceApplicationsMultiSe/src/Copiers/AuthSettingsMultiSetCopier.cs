using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// The device authentication settings in the multi-set wizard: 043's AuthSettingsService copies
    /// them from a device or its XML file to the destination devices (042's own AuthSettingsCopier
    /// is an older copy, on a source controller without progress window).
    /// </summary>
    public class AuthSettingsMultiSetCopier : MultiSetCopier
    {
        protected override IMultiSetService GetMultiSetService()
        {
            return new AuthSettingsService();
        }
    }
}
