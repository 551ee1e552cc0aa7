/*
 * Reports the firmware information of fax port 1 under property ID 5311.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxPort1FirmwareOp:FirmwareInfoOp
    {
        public FaxPort1FirmwareOp() : base(FWTYPE_FAX_PORT1)
        {
            propID = 5311;
        }
    }
}
