/*
 * Property 6180: integer key kmFaxForwardEnable at device index 4, with enum type On3Off4Enum.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FaxForwardEnableOp : TemplateIntOp
	{
		public FaxForwardEnableOp()
			: base(6180, "kmFaxForwardEnable", 4, typeof(On3Off4Enum))
		{
		}
	}
}
