/*
 * Passes 74 to the FirmwareInfoOp constructor, then sets propID to 60575.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ConfidentialDocumentDetectionFwOp : FirmwareInfoOp
    {
        public ConfidentialDocumentDetectionFwOp()
            : base(74)
        {
            propID = 60575;
        }
    }
}
