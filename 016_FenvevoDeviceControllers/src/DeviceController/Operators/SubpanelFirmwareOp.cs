/*
 * Firmware information operator for the sub-panel type under property 5336.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class SubpanelFirmwareOp : FirmwareInfoOp
    {
        public SubpanelFirmwareOp() : base(FWTYPE_SUB_PANEL) { propID = 5336; }
    }
}
