/*
 * Integer setting under kmFaxForwardCommSpeed, device index 4, whose codes 0, 1 and 2 display as
 * 33600bps, 14400bps and 9600bps.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardFaxSpeedOp : TemplateIntOp
    {
        public FaxForwardFaxSpeedOp()
            : base(6194, "kmFaxForwardCommSpeed", 4)
        {
            Dictionary<int, string> valuesTable = new Dictionary<int, string>();
            valuesTable.Add(0, "33600bps");
            valuesTable.Add(1, "14400bps");
            valuesTable.Add(2, "9600bps");
            setValuesTable(valuesTable);
        }
    }
}
