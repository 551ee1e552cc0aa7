/*
 * Integer setting for the copy show-through prevention key, mapped through On1Off0Enum.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanPreventBleedThroughCopyOp : TemplateIntOp
    {
        public ScanPreventBleedThroughCopyOp() : base(6135, "kmcpyPreventShowThrough", 2, typeof(On1Off0Enum))
        {
        }
    }
}
