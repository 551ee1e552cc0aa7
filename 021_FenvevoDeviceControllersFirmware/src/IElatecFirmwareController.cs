/*
 * Declares a firmware controller contract: GetICcardStatus reports an option-kit status, and
 * upgradeResult gives the UpgradeResult for a given UpgradeTarget.
 */
using DeviceControl = Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.FirmwareController;
using Fenvevo.Device.Controllers.FirmwareController.Upgraders;
namespace Fenvevo.Device.Controllers.FirmwareController
{
    public interface IElatecFirmwareController
    {
        DeviceControl.OPTION_KIT_STATUS_TYPE GetICcardStatus();
        UpgradeResult upgradeResult(UpgradeTarget target);

    }


}
