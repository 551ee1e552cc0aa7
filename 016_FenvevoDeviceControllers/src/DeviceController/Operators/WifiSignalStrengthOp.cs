using Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines operator for accessing the current WiFi signal strength.
	/// </summary>
	public class WifiSignalStrengthOp : TemplateIntOp
	{
		/// <summary>
		/// This reads the same property 10400 and key as WiFiRSSIOp.
		/// </summary>
		private const int kmNetworkIndex = 1;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public WifiSignalStrengthOp()
			: base(10400, "kmnetWifiAPrssi", kmNetworkIndex)
		{
		}
	}

}
