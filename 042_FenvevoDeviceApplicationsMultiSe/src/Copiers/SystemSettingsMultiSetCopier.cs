using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// The device system settings in the multi-set wizard: 043's SystemSettingsService reads them
    /// (the sections of its builders) from a device or its XML file and copies them to the
    /// destination devices or a file.
    /// </summary>
    public class SystemSettingsMultiSetCopier : MultiSetCopier
    {
        protected override IMultiSetService GetMultiSetService()
        {
            return new SystemSettingsService();
        }
    }
}
