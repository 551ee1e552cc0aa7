using System.Collections;
using System.Threading;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Xunit;

namespace Fenvevo.Tests.DeviceList
{
	[Collection("controllers")]
	public class AddDeviceJobTests
	{
		/// <summary>A scheduled discovery (AddDeviceJob) of the range 127.0.0.1 reports the stand-in as a new device (063 adds such a device to the workspace: PollingTests).</summary>
		[Fact]
		public void ScheduledRangeDiscoveryReportsTheStandIn()
		{
			DiscoveryParameters parameters = DiscoveryParameters.Default;
			parameters.Mode = DiscoveryMode.ByRange;
			parameters.Ranges.Add(new IPRange("127.0.0.1", "127.0.0.1"));
			parameters.SnmpTimeout = 2000;
			parameters.SnmpRetries = 1;
			Hashtable found = null;
			ManualResetEvent fired = new ManualResetEvent(false);
			GlobalEventHandler handler = (s, e) => { found = (Hashtable)e.GetProperties(); fired.Set(); };
			EventManagerFactory.GetEventManager().AddHandler("NEW_DEVICE_DEVENT", handler);
			try {
				SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob("DeviceAutoDiscovery : test", typeof(AddDeviceJob),
					new Hashtable { { "discovery-parameters", parameters } });
				Assert.True(fired.WaitOne(60000));
				Assert.Equal(SnmpDiscoveryTests.ReportedModel(), found["model-name"]);
				Assert.Equal("127.0.0.1", ((Hashtable)found["target-info"])["address"]);
			} finally {
				EventManagerFactory.GetEventManager().RemoveHandler("NEW_DEVICE_DEVENT", handler);
				SchedulerManagerFactory.GetSchedulerManager().DeleteJob("DeviceAutoDiscovery : test");
			}
		}
	}
}
