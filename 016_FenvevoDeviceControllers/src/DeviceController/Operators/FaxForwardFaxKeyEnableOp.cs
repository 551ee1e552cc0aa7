/*
 * Exposes property 6190 as the integer value kmFaxForwardCodedKeyIdEnable, with template argument
 * 4 and values mapped through On3Off4Enum.
 */
using Fenvevo.Core.Adaptors;
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{	
	public class FaxForwardFaxKeyEnableOp : TemplateIntOp
	{
		public FaxForwardFaxKeyEnableOp()
			: base(6190,
				   "kmFaxForwardCodedKeyIdEnable", 4,
				   typeof(On3Off4Enum))
		{
		}
	}
}
