/*
 * Exposes property 6171 as kmFaxDeviceBypassFeedEnable, with template argument 4 and values mapped
 * through On3Off4Enum.
 */
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FaxUseMPTrayOp : TemplateIntOp
	{

		public FaxUseMPTrayOp()
            : base(6171, "kmFaxDeviceBypassFeedEnable", 4, typeof(On3Off4Enum))
		{
		}
	}
}
