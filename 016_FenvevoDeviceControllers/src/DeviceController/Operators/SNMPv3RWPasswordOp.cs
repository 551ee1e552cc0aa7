/*
 * Configures the base string operation with id 10158, key "kmGrowthModelReadWriteUserPassword" and
 * network index 1.
 */
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class SNMPv3RWPasswordOp : TemplateStringOp
	{
		private const int kmNetworkIndex = 1; 
		
		public SNMPv3RWPasswordOp()
			:base(10158, "kmGrowthModelReadWriteUserPassword", kmNetworkIndex)
		{
		}
	}
}
