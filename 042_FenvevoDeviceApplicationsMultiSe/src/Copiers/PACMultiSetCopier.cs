using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// The device groups (PAC) in the multi-set wizard: 043's PACService copies them from a device
    /// or its XML file to the destination devices (042's own PACCopier tasks are an older copy).
    /// </summary>
    public class PACMultiSetCopier : MultiSetCopier
    {
        protected override IMultiSetService GetMultiSetService()
        {
            return new PACService();
        }
    }
}
