using Fenvevo.Device.Controllers.DeviceController.UsbResultParsers;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Is used to get the printed page count by paper size (high coverage).
    /// </summary>
    public class PrintedPageBySizeCountHighOp : TemplateIntArrayOp
    {
        public PrintedPageBySizeCountHighOp()
            : base(5168, kmJobStatusOIDs.kmMediaColorCoverageHighCounterItem, 1)
        {
            // This operator is read-only; sets are disallowed.
            base.AllowSet = false;
        }
    }

}
