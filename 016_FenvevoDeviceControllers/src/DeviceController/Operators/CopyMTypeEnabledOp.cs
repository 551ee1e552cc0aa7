/*
 * Reads the kmcpyMediaType integer and converts it to CopyMTypeEnabled, folding every raw value
 * above 1 into 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class CopyMTypeEnabledOp : TemplateIntOp
    {
        public CopyMTypeEnabledOp()
            : base(0, "kmcpyMediaType", 2, typeof(CopyMTypeEnabled))
        { }

        protected override object convertGetValue(int val)
        {
            // For example, a raw 3 becomes 1, while 0, 1 and negative values pass through
            // unchanged.
            if (val > 1)
            {
                val = 1;
            }
            return base.convertGetValue(val);
        }
    }
}
