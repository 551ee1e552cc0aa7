/*
 * Exposes property 6182 as the integer value kmFaxForwardTime, with template argument 4 and values
 * mapped through FaxForwardTime.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{	
	public class FaxForwardTimeOp : TemplateIntOp
	{

	    public FaxForwardTimeOp()
			: base(6182, 
				   "kmFaxForwardTime", 4, 
				   typeof(FaxForwardTime))
		{
		}
	}
}
