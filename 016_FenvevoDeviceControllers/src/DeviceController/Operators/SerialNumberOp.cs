using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operator that reads the device's serial number (Printer MIB prtGeneralSerialNumber of the
    /// printer, device index 1).
    /// </summary>
    public class SerialNumberOp : SimpleReadOperator
    {
        public SerialNumberOp()
            : base(DeviceProperty.DEV_SERIALNUMBER, "prtGeneralSerialNumber", typeof(String), new int[] { 1 })
        {
        }
    }
}
