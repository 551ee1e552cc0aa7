/*
 * Declares an integer scan setting, kmscnPreventShowThrough, with On1Off0Enum values; all behavior
 * is inherited.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanPreventBleedThroughSendStoreOp : TemplateIntOp
    {
        public ScanPreventBleedThroughSendStoreOp() : base(6136, "kmscnPreventShowThrough", 3, typeof(On1Off0Enum)) { }
    }
}
