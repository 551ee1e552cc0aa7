using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines Wifi operator class.
	/// </summary>
	public class WiFiOp : TemplateIntOp
	{
		/// <summary>
		/// Row 1 is the same WiFi interface row that the other WiFi operators address.
		/// </summary>
		private const int kmNetworkIndex = 1;


		/// <summary>
		/// WiFiOp class constructor.
		/// </summary>
		public WiFiOp() : base(10390, "kmnetWLANenable", kmNetworkIndex,
			typeof(ON3OFF4))
		{
		}
	}
}
