using System.Collections;
using System.Linq;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.Controllers;
using Fenvevo.Tests.DeviceInfo;
using Xunit;

namespace Fenvevo.Tests.DeviceDefaults
{
	/// <summary>The default settings dialog (027), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class DefaultSettingsTests
	{
		/// <summary>
		/// `Fenvevo.exe -o DefaultSettings -a 127.0.0.1`: the dialog shows the custom original and
		/// custom paper size sections (their handlers leave the section alone until the dialog owns it).
		/// </summary>
		[Fact]
		public void LauncherShowsTheCustomSizeSections()
		{
			string workspace = DefaultSettingsProgram.NewWorkspace();
			string[] sections = DefaultSettingsProgram.Run(new[] { "-o", "DefaultSettings", "-a", "127.0.0.1", "-w", workspace });
			Assert.NotNull(sections);
			Assert.Contains("CustomOriginalSize", sections);
			Assert.Contains("CustomPaperSize", sections);
		}
	
		/// <summary>
		/// The custom original size section's width range (60338/60339) comes from the discovered
		/// stand-in's get_system_setting_capability and its first width (60332) from system_setting,
		/// both through CustomSizeConvertor (property-map.xml).
		/// </summary>
		[Fact]
		public void CustomOriginalSizeAndItsRangeAreReadOverTheWebService()
		{
			Assert.NotNull(DiscoveredDevice.DeviceId);
			AdaptorParams adaptorParams = new AdaptorParams(DiscoveredDevice.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			IDeviceController controller = DeviceController.GetController(DeviceListProgram.Model, adaptorParams);
			string[] Values(int id) => ((IEnumerable)((RequestResult)controller.GetProperty(id)).getValue()).Cast<object>().Select(v => v.ToString()).ToArray();
			Assert.Equal(new[] { "50" }, Values(60338));
			Assert.Equal(new[] { "432" }, Values(60339));
			Assert.Equal("100", Values(60332)[0]);
		}

		/// <summary>
		/// The system settings' fax send report (6210) goes to the stand-in over SNMP by the model
		/// tables' route (FaxSendReportOp, kmFaxTxReportEnable): set, read back, put back.
		/// </summary>
		[Fact]
		public void FaxSendReportIsReadAndSetOverSnmp()
		{
			IDeviceController controller = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
			string was = ((RequestResult)controller.GetProperty(6210)).getValue().ToString();
			string other = was == "On" ? "Off" : "On";
			Assert.False(((RequestResult)controller.SetProperty(6210, other)).isError());
			Assert.Equal(other, ((RequestResult)controller.GetProperty(6210)).getValue().ToString());
			controller.SetProperty(6210, was);
		}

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
