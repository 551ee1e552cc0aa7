/*
 * A firmware-info operator that passes FWTYPE_FINISHER_300_INNER to FirmwareInfoOp and sets propID
 * to 60002.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class Finisher300InnerFirmwareOp : FirmwareInfoOp   
    {
        public Finisher300InnerFirmwareOp()
            : base(FWTYPE_FINISHER_300_INNER)
        {
            propID = 60002;
        }
    }
}
