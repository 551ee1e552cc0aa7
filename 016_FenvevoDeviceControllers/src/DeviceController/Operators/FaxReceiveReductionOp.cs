/*
 * An integer fax receive setting whose values are translated through the FaxReceiveReduction type.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxReceiveReductionOp : TemplateIntOp
    {
        public FaxReceiveReductionOp()
            : base(6174, "kmFaxIncomReduction", 4, typeof(FaxReceiveReduction))
        { }
    }
}
