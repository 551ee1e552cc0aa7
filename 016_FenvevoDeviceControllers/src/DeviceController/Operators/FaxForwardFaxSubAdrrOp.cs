/*
 * Exposes property 6188 as the string value kmFaxForwardFcdSubAddr with template argument 4, and
 * setMaxLen caps its length at 20.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{	
	public class FaxForwardFaxSubAdrrOp : TemplateStringOp
	{
		public FaxForwardFaxSubAdrrOp() : base(6188, "kmFaxForwardFcdSubAddr", 4) 
		{
			
			setMaxLen(20);			
		}
	}
}
