/*
 * Passes 73 to the FirmwareInfoOp constructor and sets propID to 60574.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ImageDefectDetectionFwOp : FirmwareInfoOp
    {
        public ImageDefectDetectionFwOp()
            : base(73)
        {
            propID = 60574;
        }
    }
}
