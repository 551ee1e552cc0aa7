using System;

namespace Fenvevo.Device.Services.DeviceInfoPolling.Api
{
	/// <summary>
	/// One schedule of a polling item: from StartTime to EndTime every CycleDuration CycleUnit
	/// ("SECOND" or "MINUTE"), or a cron expression instead.
	/// </summary>
	public class ItemSchedule
	{
		public ItemSchedule(DateTime startTime, DateTime endTime, int cycleDuration, string cycleUnit)
		{
			StartTime = startTime;
			EndTime = endTime;
			CycleDuration = cycleDuration;
			CycleUnit = cycleUnit;
		}

		public ItemSchedule(string cronExpression)
		{
			CronExpression = cronExpression;
		}

		public DateTime StartTime { get; set; }

		public DateTime EndTime { get; set; }

		public int CycleDuration { get; set; }

		public string CycleUnit { get; set; }

		/// <summary>Null for a cycle schedule.</summary>
		public string CronExpression { get; set; }
	}
}
