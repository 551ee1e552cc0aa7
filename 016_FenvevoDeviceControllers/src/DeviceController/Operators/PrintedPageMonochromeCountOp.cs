namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// An Snmp based, read-only operator for the monochrome printed page count.
    /// </summary>
    public class PrintedPageMonochromeCountOp : TemplateIntOp
    {
        public PrintedPageMonochromeCountOp()
            : base(5110, "kmColoModeCounterItem", 1)
        {
            setSnmpIndex(1);
            AllowSet = false;
        }
    }
}
