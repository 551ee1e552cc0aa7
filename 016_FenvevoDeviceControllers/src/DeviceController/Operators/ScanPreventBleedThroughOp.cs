/*
 * Binds kmscnPreventShowThrough to TemplateIntOp with On1Off0Enum values, adding no logic.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class ScanPreventBleedThroughOp : TemplateIntOp
	{
	    public ScanPreventBleedThroughOp(): base(6129, "kmscnPreventShowThrough", 3, typeof(On1Off0Enum))
	    {
	    }        
	}
}
