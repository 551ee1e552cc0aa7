using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// The remote services settings in the multi-set wizard: 043's RemoteSettingsService copies
    /// them from a device or its XML file to the destination devices.
    /// </summary>
    public class RemoteSettingsMultiSetCopier : MultiSetCopier
    {
        protected override IMultiSetService GetMultiSetService()
        {
            return new RemoteSettingsService();
        }
    }
}
