/*
 * Passes 75 to the FirmwareInfoOp constructor and sets propID to 60576.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ShiftRegistryFwOp : FirmwareInfoOp
    {
        public ShiftRegistryFwOp()
            : base(75)
        {
            propID = 60576;
        }
    }
}
