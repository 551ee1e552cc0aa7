/*
 * Integer operator for "kmcpyOffsetMode", property 5455, device index 2, converting values through
 * the OutputOffset enum.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    // kmcpyOffsetMode 
    class OffsetOp : TemplateIntOp
    {
        public OffsetOp()
            : base(5455, "kmcpyOffsetMode", 2, typeof(OutputOffset))
        {
        }

       
    }
}
