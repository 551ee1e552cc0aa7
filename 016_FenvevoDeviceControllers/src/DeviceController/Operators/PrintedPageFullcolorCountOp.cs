/*
 * Exposes entry 3 of the color mode counter item, property 5112, as an integer that cannot be set.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintedPageFullcolorCountOp : TemplateIntOp
    {
        public PrintedPageFullcolorCountOp()
            : base(5112, "kmColoModeCounterItem", 1)
        {
            setSnmpIndex(3);
            AllowSet = false;
        }
    }
}
