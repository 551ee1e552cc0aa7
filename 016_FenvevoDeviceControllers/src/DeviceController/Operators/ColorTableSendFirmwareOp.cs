/*
 * Passes 76 to the FirmwareInfoOp constructor and sets propID to 60603.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ColorTableSendFirmwareOp : FirmwareInfoOp
    {
        public ColorTableSendFirmwareOp()
            : base(76)
        {
            propID = 60603;
        }
    }
}
