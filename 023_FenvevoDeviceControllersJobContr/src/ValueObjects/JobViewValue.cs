/*
 * Carries display data for one job-list entry: number, index and list type are fixed at
 * construction, and the other fields are set afterwards. Dts yields the scheduled-time text for
 * timer entries and a formatted epoch start time for all others.
 */
using JobListTypes = Fenvevo.Device.Controllers.JobController.JobController.JobListTypes;

namespace Fenvevo.Device.Controllers.JobController.ValueObjects
{
	public class JobViewValue
	{
		public JobViewValue(int number, int index, JobListTypes jobType)
		{
			this.number = number;
			this.index = index;
			this.jobType = jobType;
		}

		private readonly int number;
		public int Number
		{
			get { return number; }
		}

		/// <summary>
		/// Written only from inside the assembly, and read only by Dts for timer entries.
		/// </summary>
		private string scheduledTime;
		internal string ScheduledTime { set { scheduledTime = value; } }

		private readonly int index;
		public int Index
		{
			get { return index; }
		}

		private readonly JobListTypes jobType;
		public JobListTypes JobType
		{
			get { return jobType; }
		}

		private long startTime;
		public long StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}

		private string type;
		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		private string fileName;
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		private string userName;
		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		private int cancelID;
		public int CancelID
		{
			get { return cancelID; }
			set { cancelID = value; }
		}

		private string jobStatus;
		public string JobStatus
		{
			get { return jobStatus; }
			set { jobStatus = value; }
		}

		/// <summary>
		/// Read-only alias of JobStatus.
		/// </summary>
		public string Status
		{
			get { return jobStatus; }
		}

		public string Dts
		{
			get
			{
				// Timer entries return the raw scheduled-time text, which is null if it was never
				// set.
				if (jobType == JobListTypes.TimerStatus) return scheduledTime;

				// Convert epoch time to human readable
				System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0);
				// startTime counts seconds since 1970-01-01 00:00, so 86400 gives 1970-01-02,
				// formatted in the current culture.
				dateTime = dateTime.AddSeconds(startTime);
				return dateTime.ToString();
			}
		}
	}
}
