/*
 * Configures the base integer operation with id 10234, key "kmnetEnhancedWSDssl", network index 1
 * and type ON3OFF4.
 */
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class EnhancedWSDSSLOp : TemplateIntOp
	{
		private const int kmNetworkIndex = 1; 
		
		public EnhancedWSDSSLOp()
			:base(10234, "kmnetEnhancedWSDssl", kmNetworkIndex, typeof(ON3OFF4))
		{
		}	
	}
}
