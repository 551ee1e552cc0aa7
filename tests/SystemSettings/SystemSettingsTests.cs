using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Tests.Controllers;
using Xunit;

namespace Fenvevo.Tests.SystemSettings
{
	/// <summary>The system settings dialog (053), opened from the program's start against the stand-in device.</summary>
	[Collection("controllers")]
	public class SystemSettingsTests
	{
		/// <summary>
		/// `Fenvevo.exe -o SystemSettings -a 127.0.0.1`: the dialog's report section shows the
		/// maximum number of job log records the stand-in's device_setting service holds.
		/// </summary>
		[Fact]
		public void LauncherShowsTheStandInsJobLogSetting()
		{
			string workspace = SystemSettingsProgram.NewWorkspace();
			Assert.NotNull(workspace);
			int records = 10 + (int)(DateTime.Now.Ticks % 80);
			AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
			adaptorParams.AdaptorSoapParams.User = "Admin";
			adaptorParams.AdaptorSoapParams.Password = "Admin";
			Assert.False(((RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).SetProperty(30503, records)).isError());

			Assert.Equal(records.ToString(), SystemSettingsProgram.Run(new[] { "-o", "SystemSettings", "-a", "127.0.0.1", "-w", workspace }));
		}
	}
}
