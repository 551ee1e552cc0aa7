using System;
using System.Collections;
using System.Collections.Specialized;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;

namespace Fenvevo.Core.Services.Scheduler
{
	public static class SchedulerManagerFactory
	{
		static SchedulerManager instance;

		public static SchedulerManager GetSchedulerManager()
		{
			lock (typeof(SchedulerManagerFactory)) {
				if (instance == null) instance = new SchedulerManager();
			}
			return instance;
		}

		/// <summary>Stops the scheduler's thread, where one was started (the program's end).</summary>
		public static void Shutdown()
		{
			lock (typeof(SchedulerManagerFactory)) {
				if (instance != null) instance.Shutdown();
				instance = null;
			}
		}
	}

	/// <summary>The program's job scheduler (Quartz): every job lives in the group "default", under its name.</summary>
	public class SchedulerManager
	{
		public const string Group = "default";
		readonly IScheduler scheduler;

		internal SchedulerManager()
		{
			var props = new NameValueCollection();
			props["quartz.scheduler.instanceName"] = "Fenvevo";
			props["quartz.threadPool.threadCount"] = "10";
			scheduler = new StdSchedulerFactory(props).GetScheduler().GetAwaiter().GetResult();
			scheduler.Start().GetAwaiter().GetResult();
		}

		public IScheduler GetDefaultScheduler()
		{
			return scheduler;
		}

		static IJobDetail Job(string name, Type jobType, IDictionary data)
		{
			var map = new JobDataMap();
			if (data != null) {
				foreach (DictionaryEntry entry in data) map.Put(entry.Key.ToString(), entry.Value);
			}
			return JobBuilder.Create(jobType).WithIdentity(name, Group).UsingJobData(map).Build();
		}

		void Schedule(IJobDetail job, TriggerBuilder trigger)
		{
			scheduler.ScheduleJob(job, trigger.WithIdentity(job.Key.Name, Group).Build()).GetAwaiter().GetResult();
		}

		/// <summary>Runs the job once, now.</summary>
		public void ScheduleImmediateJob(string name, Type jobType, IDictionary data)
		{
			Schedule(Job(name, jobType, data), TriggerBuilder.Create().StartNow());
		}

		/// <summary>Runs the job now and then every interval milliseconds.</summary>
		public void ScheduleRepeatJob(string name, Type jobType, IDictionary data, long interval)
		{
			Schedule(Job(name, jobType, data), TriggerBuilder.Create().StartNow()
				.WithSimpleSchedule(s => s.WithInterval(TimeSpan.FromMilliseconds(interval)).RepeatForever()));
		}

		public void ScheduleCronJob(string name, Type jobType, IDictionary data, CronSchedule schedule)
		{
			Schedule(Job(name, jobType, data), TriggerBuilder.Create().WithCronSchedule(schedule.CronExpression));
		}

		public bool DeleteJob(string name)
		{
			return scheduler.DeleteJob(new JobKey(name, Group)).GetAwaiter().GetResult();
		}

		public void PauseJob(string name)
		{
			scheduler.PauseJob(new JobKey(name, Group)).GetAwaiter().GetResult();
		}

		public void ResumeJob(string name)
		{
			scheduler.ResumeJob(new JobKey(name, Group)).GetAwaiter().GetResult();
		}

		public void Shutdown()
		{
			scheduler.Shutdown(false).GetAwaiter().GetResult();
		}
	}

	/// <summary>A cron schedule built from the fields a user picks: at minute and hour, on a day of the week or of the month.</summary>
	public class CronSchedule
	{
		string minute = "0", hour = "0", dayOfMonth = "*", dayOfWeek = "?";

		public void SetSelectedMinute(string value) { minute = value; }

		public void SetSelectedHour(string value) { hour = value; }

		/// <summary>1 = Sunday ... 7 = Saturday.</summary>
		public void SetSelectedDayOfWeek(string value) { dayOfWeek = value; dayOfMonth = "?"; }

		/// <summary>1..31, or "L" for the last day.</summary>
		public void SetSelectedDayOfMonth(string value) { dayOfMonth = value; dayOfWeek = "?"; }

		public string CronExpression {
			get { return string.Format("0 {0} {1} {2} * {3}", minute, hour, dayOfMonth, dayOfWeek); }
		}

		public override string ToString() { return CronExpression; }
	}
}
