/*
 * An integer-array operator for key "kmMediaColorCoverageMediumCounterItem" with property ID 5167
 * and index 1. Its constructor sets AllowSet to false.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Logger;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintedPageBySizeCountMediumOp : TemplateIntArrayOp
    {
        public PrintedPageBySizeCountMediumOp() : base(5167, "kmMediaColorCoverageMediumCounterItem", 1)
        {
            AllowSet = false;
        }
    }
}
