using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Fenvevo.Device.Applications.AddDeviceWizard.Gui;
using Fenvevo.Tests.Polling;
using Xunit;

namespace Fenvevo.Tests.DeviceList
{
	[Collection("controllers")]
	public class AddDeviceJobTests
	{
		/// <summary>The program (a new workspace, 063's polling) in an AppDomain of its own, running a scheduled discovery.</summary>
		public class JobProgram : MarshalByRefObject
		{
			readonly PollingProgram program = new PollingProgram();

			public void Open()
			{
				program.Open(Database.WorkspaceProgram.NewWorkspaceFolder());
			}

			/// <summary>Schedules AddDeviceJob over the range; the record of the device it found, once its connection is saved.</summary>
			public Dictionary<string, string> RunJob(string first, string last)
			{
				DiscoveryParameters parameters = DiscoveryParameters.Default;
				parameters.Mode = DiscoveryMode.ByRange;
				parameters.Ranges.Add(new IPRange(first, last));
				parameters.SnmpTimeout = 2000;
				parameters.SnmpRetries = 1;
				string deviceId = null;
				ManualResetEvent fired = new ManualResetEvent(false);
				GlobalEventHandler handler = (s, e) => { deviceId = (string)e.GetProperties()["device-id"]; fired.Set(); };
				EventManagerFactory.GetEventManager().AddHandler("NEW_DEVICE_DEVENT", handler);
				SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob("DeviceAutoDiscovery : test", typeof(AddDeviceJob),
					new Hashtable { { "discovery-parameters", parameters } });
				if (!fired.WaitOne(60000)) return null;
				for (int i = 0; i < 60 && program.ConnectionAddress(deviceId) == null; i++) Thread.Sleep(500);
				// The job's dialog closes once its discovery ends; the AppDomain is unloaded after that.
				for (int i = 0; i < 120 && DiscoveryProgressDlg.VisibleInstances.Count > 0; i++) Thread.Sleep(500);
				return program.Device(deviceId);
			}

			public void Stop()
			{
				program.Stop();
			}

			public override object InitializeLifetimeService()
			{
				return null;
			}
		}

		/// <summary>A scheduled discovery (AddDeviceJob) of 127.0.0.1 adds the stand-in, identified, to the workspace.</summary>
		[Fact]
		public void ScheduledRangeDiscoveryAddsTheStandIn()
		{
			AppDomain domain = AppDomain.CreateDomain("program " + Guid.NewGuid(), null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var program = (JobProgram)domain.CreateInstanceAndUnwrap(typeof(JobProgram).Assembly.FullName, typeof(JobProgram).FullName);
				program.Open();
				Dictionary<string, string> device = program.RunJob("127.0.0.1", "127.0.0.1");
				program.Stop();
				Assert.NotNull(device);
				Assert.Equal(SnmpDiscoveryTests.ReportedModel(), device["MODEL_NAME"]);
				Assert.Equal("STANDIN0000001", device["SERIAL_NUMBER"]);
				Assert.Equal("Jalrovik", device["BRAND_NAME"]);
				Assert.Equal("127.0.0.1", device["IP_ADDRESS"]);
			} finally {
				AppDomain.Unload(domain);
			}
		}
	}
}
