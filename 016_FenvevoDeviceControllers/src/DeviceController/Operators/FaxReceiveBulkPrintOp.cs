/*
 * Exposes property 6230 as the integer value kmFaxIncomBulkOutput, with template argument 4 and
 * values mapped through On3Off4Enum.
 */
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;
using Fenvevo.Core.Adaptors;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    public class FaxReceiveBulkPrintOp : TemplateIntOp
    {

        public FaxReceiveBulkPrintOp()
            : base(6230, "kmFaxIncomBulkOutput", 4, typeof(On3Off4Enum))
        {
        }
    }
}
