using System;

namespace Fenvevo.Device.Controllers.FirmwareController
{
	/// <summary>
	/// The rest of Firmware: what its parsers set and the upgraders and the wizard read beside the
	/// parsed description.
	/// </summary>
	public partial class Firmware
	{
		public readonly static String FIRMWARE_TYPE_WISECORE3_SIRIUS_LIBRA = "WISECORE3_SIRIUS_LIBRA";

		public readonly static String FIRMWARE_TYPE_WISECORE4 = "WISECORE4";

		/// <summary>Whether the file came out of an encrypted package (.fwp).</summary>
		public bool IsEncryptedFile { get; set; }

		/// <summary>Optional components (":"-joined) beside the main ones.</summary>
		public String Optional { get; set; }

		/// <summary>The card reader's firmware and application versions read from the device.</summary>
		public String ElatecFirmwareVersion { get; set; }

		public String ElatecApplicationVersion { get; set; }
	}
}
