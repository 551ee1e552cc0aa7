using System.IO;
using System.Linq;
using Fenvevo.Tests.DeviceControl;
using Xunit;

namespace Fenvevo.Tests.OptionalFunctions
{
	/// <summary>
	/// Device > Optional Functions on the device the add-device discovery found: 062's dialog on 080's
	/// SoapOptionKitService against the stand-in (stubs/device/option_kit.py), which lists two kits and
	/// refuses every activation key, noting each request in option_kit.log.
	/// </summary>
	public class OptionalFunctionsTests
	{
		private static string Log
		{
			get { return Path.Combine(DeviceMenuProgram.StandInDir, "option_kit.log"); }
		}

		private static string Sent()
		{
			return File.Exists(Log) ? File.ReadAllText(Log) : "";
		}

		[Fact]
		public void ListsTheDevicesOptionalFunctionsWithTheirState()
		{
			var grids = DeviceMenuProgram.Run("ManageOptionalFunctions", new string[0], "OptionalFunctionDialog", null, "Card Authentication Kit|Trial|3|");
			Assert.Contains(grids, g => g.Contains("Internet FAX Kit|Official||") && g.Contains("Card Authentication Kit|Trial|3|01/31/2027"));
		}

		[Fact]
		public void SendsTheKeyTypedAndShowsTheDevicesRefusal()
		{
			File.Delete(Log);
			var grids = DeviceMenuProgram.Run("ManageOptionalFunctions",
				new[] { "#0", "Activate Official...", "=1234-5678-9012-3456-7890", "OK", "Yes" }, "*", null, "|Failed|The license key is invalid.");
			Assert.Equal("pressed: 5", grids.Last());
			Assert.Contains(grids, g => g.Contains("|Activating Internet FAX Kit...|Failed|The license key is invalid."));
			Assert.Contains("activate_option_kit TYPE_INTERNET_FAX_KIT ACTIVATE_CODE 12345678901234567890 refused", Sent());
		}

		/// <summary>
		/// A key of the wrong form and an empty one are each refused by the key dialog (its OK brings the
		/// format message, whose OK is pressed, and the dialog stays); nothing reaches the device.
		/// </summary>
		[Fact]
		public void RefusesABadlyFormedOrEmptyKeyBeforeSending()
		{
			File.Delete(Log);
			var grids = DeviceMenuProgram.Run("ManageOptionalFunctions",
				new[] { "#0", "Activate Official...", "=1234-5678", "OK", "OK", "=", "OK", "OK", "Cancel" }, "OptionalFunctionDialog", null, null);
			Assert.Equal("pressed: 9", grids.Last());
			Assert.DoesNotContain("activate_option_kit", Sent());
		}
	}
}
