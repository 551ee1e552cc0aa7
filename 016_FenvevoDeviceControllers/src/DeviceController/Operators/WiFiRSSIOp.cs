using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines SNMP path for WiFi RSSI operator class.
	/// </summary>
	internal class WiFiRSSIOp : TemplateIntOp
	{
		/// <summary>
		/// Same property ID and key as WifiSignalStrengthOp, so both read the same row 1 signal
		/// value.
		/// </summary>
		private const int kmNetworkIndex = 1;


		/// <summary>
		/// WiFiRSSIOp class constructor.
		/// </summary>
		public WiFiRSSIOp() : base(10400, "kmnetWifiAPrssi", kmNetworkIndex)
		{
		}

	}
}
