namespace Fenvevo.Core.Common
{
	/// <summary>
	/// The device a tool of the program works on, as it was chosen at the tool's start: its address,
	/// its driver's name and its name (the remote-fax controllers read them).
	/// </summary>
	public static class ApplicationData
	{
		/// <summary>The device's IP address or host name.</summary>
		public static string DeviceIP { get; set; }

		/// <summary>The device's printer driver name (holds the model name).</summary>
		public static string DriverName { get; set; }

		/// <summary>The device's name (the printer's name on this computer).</summary>
		public static string DeviceName { get; set; }
	}
}
