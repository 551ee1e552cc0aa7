using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>The default settings dialog (027), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DefaultSettingsTests
	{
		/// <summary>
		/// The default settings' fax forward start time (6183) goes to the stand-in over SNMP by its
		/// operator's MIB name (FaxForwardStartTimeOp, kmFaxForwardStartTime): read, set, read back,
		/// put back; a time the operator refuses is not sent.
		/// </summary>
		[Fact]
		public void FaxForwardStartTimeIsReadAndSetOverSnmp()
		{
			IDeviceController controller = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
			string was = ((RequestResult)controller.GetProperty(6183)).getValue().ToString();
			Assert.Matches("^[0-2][0-9]:[0-5][0-9]$", was);
			string other = was == "09:30" ? "10:45" : "09:30";
			Assert.False(((RequestResult)controller.SetProperty(6183, other)).isError());
			Assert.Equal(other, ((RequestResult)controller.GetProperty(6183)).getValue().ToString());
			controller.SetProperty(6183, "25:00");
			Assert.Equal(other, ((RequestResult)controller.GetProperty(6183)).getValue().ToString());
			controller.SetProperty(6183, was);
		}
	}
}
