/*
 * Quartz job that hands one due poll on to a polling queue when the job data carries one.
 * Otherwise it sends the poll to the global PollingManager.
 */
using System;

using log4net;
using Quartz;

using Fenvevo.Device.Services.DeviceInfoPolling.Api;

namespace Fenvevo.Device.Services.DeviceInfoPolling.Api
{
	public class PollingJob : IJob
	{
		public async System.Threading.Tasks.Task Execute (IJobExecutionContext context)
		{
			if (context==null)
				return;
			
			// MergedJobDataMap combines job and trigger data. With no queue, discovery data goes
			// to SubmitDevice, with exceptions discarded; otherwise the device and polling id are
			// refreshed.
			PollingQueue queue = (PollingQueue) context.MergedJobDataMap["polling-queue"];
			if (queue != null) {
				queue.push((string)context.MergedJobDataMap["deviceId"], 
				                  (string)context.MergedJobDataMap["polling-id"]);
			} else {
				PollingManager mgr = DevicePolling.Manager;
				if (mgr != null) {
					DiscoveryData disc = (DiscoveryData)
					                        context.MergedJobDataMap["discovery-data"];
					if (disc != null) {
						try {
							mgr.SubmitDevice(disc);
						} catch (Exception) {}
					} else
						mgr.Refresh((string)context.MergedJobDataMap["deviceId"], 
						               (string)context.MergedJobDataMap["polling-id"]);
				}
			}
		}
	}
}
