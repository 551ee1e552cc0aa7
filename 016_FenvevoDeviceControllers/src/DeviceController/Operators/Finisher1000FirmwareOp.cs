/*
 * Reads finisher firmware through FirmwareInfoOp under FWTYPE_FINISHER_1000, exposed as property
 * 5303.
 */
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class Finisher1000FirmwareOp : FirmwareInfoOp
    {
        public Finisher1000FirmwareOp()
            : base(FWTYPE_FINISHER_1000)
        {
            // Set after the base constructor runs, so any ID the base assigned is replaced.
            propID = 5303;
        }
    }
}
