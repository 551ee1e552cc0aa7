using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    //
    // PrintedPageBySizeCountLowOp class
    //
    /// <summary>
    /// list of page count of each paper size. (Low coverage)
    /// </summary>
    //Index -> PaperSizeIndex
    //Value -> PageCountOfPaperSize
    public class PrintedPageBySizeCountLowOp : TemplateIntArrayOp
    {
        /// <summary>
        /// Read-only; each entry is the page count for one paper-size index.
        /// </summary>
        public PrintedPageBySizeCountLowOp()
            : base(5166, "kmMediaColorCoverageLowCounterItem", 1)
        {
            // The counter is read-only, so writes are refused.
            AllowSet = false;
        }
    }
}
