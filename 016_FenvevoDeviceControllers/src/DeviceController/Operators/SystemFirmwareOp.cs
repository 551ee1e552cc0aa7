using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operator that reads the system (main CPU) firmware version: kcprtFirmwareVersion of device
    /// index 1, CPU 1 (the engine firmware is CPU 2, EngineFirmwareOp).
    /// </summary>
    public class SystemFirmwareOp : SimpleReadOperator
    {
        public SystemFirmwareOp()
            : base(DeviceProperty.DEV_SYSTEMFIRMWARE, "kcprtFirmwareVersion", typeof(String), new int[] { 1, 1 })
        {
        }
    }
}
