/*
 * Binds property 6185 to key kmFaxForwardAndPrint through TemplateIntOp, with values mapped by
 * On3Off4Enum.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardAndPrintOp : TemplateIntOp
    {
        public FaxForwardAndPrintOp()
            : base(6185, "kmFaxForwardAndPrint", 4, typeof(On3Off4Enum))
        {
        }
    }
}
