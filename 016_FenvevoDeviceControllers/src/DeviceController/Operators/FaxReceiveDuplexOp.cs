/*
 * An integer fax receive setting whose values are translated through On3Off4Enum.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxReceiveDuplexOp : TemplateIntOp
    {
        public FaxReceiveDuplexOp()
            : base(6173, "kmFaxIncomDuplexMode", 4, typeof(On3Off4Enum))
        { }
    }
}
