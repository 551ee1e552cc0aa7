/*
 * Read-only integer counter under key kmColoModeCounterItem at SNMP index 2 on device index 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintedPageMonocolorCountOp : TemplateIntOp
    {
        public PrintedPageMonocolorCountOp()
            : base(5111, "kmColoModeCounterItem", 1)
        {
            this.setSnmpIndex(2);
            this.AllowSet = false;
        }
    }
}
