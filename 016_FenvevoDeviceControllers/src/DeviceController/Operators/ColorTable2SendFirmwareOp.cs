/*
 * Passes 77 to the FirmwareInfoOp constructor and sets propID to 60604.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ColorTable2SendFirmwareOp : FirmwareInfoOp
    {
        public ColorTable2SendFirmwareOp()
            : base(77)
        {
            propID = 60604;
        }
    }
}
