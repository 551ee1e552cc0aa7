namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class SubpanelFirmwareOp : FirmwareInfoOp
    {
        public SubpanelFirmwareOp() : base(47) { propID = 5336; }
    }
}
