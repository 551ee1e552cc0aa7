using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using log4net;

namespace Fenvevo.Device.Controllers.JobController.ValueObjects
{
	/// <summary>
	/// Class for device job data.
	/// </summary>
	public class JobValue
	{
		int number;
		long startTime;
		long endTime;
		
		string type;
		string fileName;
		string accountName;
		string userName;
		
		string userLogin;
		
		int totalPages;
		int completedPages;

		string senderInfo;
		
		string startTimeString;
		string endTimeString;
		
		string status;
		
		string colorMode;
		int copies;
		int completedCopies;
		
		string boxType;
		string scheduledTime; // for timerStatus
		
		int destinationsCount;
		List<DestinationValue> destinations;
		
		int cancelID;
		
		JobController.JobListTypes jobType;
		
		Fenvevo.Device.Controllers.JobController.ModelHandling.SupportProperties supportProperties;
		
		/// <summary> Constructor. Requires device job number, modelname and jobType.
		/// </summary>
		/// <param name="number">device job number</param>
		/// <param name="modelName">data model name</param>
		/// <param name="jobType">type of job(send, print)</param>
		public JobValue(int number, string modelName, JobController.JobListTypes jobType)
		{
			this.number = number;
			destinationsCount = 0;
			destinations = new List<DestinationValue>();
			this.jobType = jobType;
			// Support properties are looked up once, at construction, from the model name and list
			// type.
			supportProperties = ModelHandler.GetModelHandler().JobGroupModelHandler.GetSupportProperties(modelName, jobType);
		}
		
		/// <value>Number of job</value>
		public int Number
		{
			get { return number; }
		}
		
		#region start
		
		/// <value>Jobstart time in seconds</value>
		public long StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}
		
		/// <value>File name of job</value>
		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}
		
		/// <value>Account name</value>
		public string AccountName
		{
			get { return accountName; }
			set { accountName = value; }
		}
		
		/// <value>User name</value>
		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}
		
		/// <value>User login</value>
		public string UserLogin
		{
			get { return userLogin; }
			set { userLogin = value; }
		}
		
		/// <value>Total pages</value>
		public int TotalPages
		{
			get { return totalPages; }
			set { totalPages = value; }
		}
		
		/// <value>Completed pages</value>
		public int CompletedPages
		{
			get { return completedPages; }
			set { completedPages = value; }
		}
		
		/// <value>Sender information</value>
		public string SenderInfo
		{
			get { return senderInfo; }
			set { senderInfo = value; }
		}
		
		/// <value>Jobstart time as string</value>
		public string StartTimeString
		{
			get { return startTimeString; }
			set { startTimeString = value; }
		}
		public string EndTimeString
		{
			get { return endTimeString; }
			set { endTimeString = value; }
		}
		
		/// <value>Job start time (or scheduled time for timer jobs) as display string</value>
		public virtual string Dts
		{
			get
			{
				// Timer jobs show their scheduled time in place of the start time, even when a
				// start time is set.
				if (jobType == JobController.JobListTypes.TimerStatus)
					return scheduledTime;
				
				// A null string means the start time came as epoch seconds; a set string takes
				// precedence.
				if (startTimeString == null)
				{
					if (StartTime > 0)
					{
						// Seconds since 1970 UTC, shifted by the current local offset; for example
						// 3600 with a +2h offset shows 03:00 on 1 Jan 1970. The offset used is
						// today's, not the one at the job's date.
						DateTime date = new DateTime(1970,1,1,0,0,0);
						date = date.AddSeconds(StartTime);
						date = date.AddTicks(DateTime.Now.Ticks-DateTime.UtcNow.Ticks);
						return date.ToString();
					}
					else
						return "";
				}
				
				// Reformats to the short "g" pattern and stores it back, so later reads parse the
				// already reformatted string. A string that does not parse throws here.
				startTimeString = string.Format("{0:g}",DateTime.Parse(startTimeString));
				
				return startTimeString;
			}
		}
		#endregion
		
		/// <value>job status as string</value>
		public string JobStatus
		{
			get { return status; }
			set { status = value; }
		}
		
		/// <value>copies</value>
		public int Copies
		{
			get { return copies; }
			set { copies = value; }
		}
		
		/// <value>copies printed</value>
		public int CompletedCopies
		{
			get { return completedCopies; }
			set { completedCopies = value; }
		}
		
		#region type
		/// <value>Type of Job (copy,fax, print, etc)</value>
		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <value>color mode</value>
		public string ColorMode
		{
			get { return colorMode; }
			set { colorMode = value; }
		}
		
		/// <value>box type as string</value>
		public string BoxType
		{
			get { return boxType; }
			set { boxType = value; }
		}
		
		public int DestinationsCount
		{
			get { return destinationsCount; }
			set { destinationsCount = value; }
		}
		
		public List<DestinationValue> Destinations
		{
			get { return destinations; }
			set { destinations = value; }
		}
		#endregion
		#region end
		
		/// <value>Job end time in seconds</value>
		public long EndTime
		{
			get { return endTime; }
			set { endTime = value; }
		}
		
		/// <value>Jobend time</value>
		public string EndTimeDTS
		{
			get
			{
				// The epoch value doubles as a sentinel for unparsable end time strings.
				DateTime date = new DateTime(1970,1,1,0,0,0);
				
				if (endTimeString == null)
				{
					if (endTime > 0)
					{
						date = date.AddSeconds(endTime);
						date = date.AddTicks(DateTime.Now.Ticks-DateTime.UtcNow.Ticks);
						return date.ToString();
					}
					else
						return "";
				}
				
				DateTime dt;
				
				try
				{
					dt = DateTime.Parse(endTimeString);
				}
				catch (Exception)
				{
					// Unparsable strings fall back to the epoch sentinel, which is then shown as
					// an empty string.
					dt = date;
				}
				
				// A device value equal to 1970-01-01 00:00 is also treated as "no end time".
				if (dt.Equals(date))
				{
					endTimeString = "";
				}
				else
				{
					endTimeString = string.Format("{0:g}",DateTime.Parse(endTimeString));
				}
				
				return endTimeString;
			}
		}
		#endregion end
		
		
		/// <value>Time at which timerJob will be printed</value>
		public string ScheduledTime
		{
			get { return scheduledTime; }
			set { scheduledTime = value; }
		}
		
		/// <value>Used to login in delete function. It has no sense to review in job viewer</value>
		public int CancelID
		{
			get { return cancelID; }
			set { cancelID = value; }
		}
		public JobController.JobListTypes JobType
		{
			get { return jobType; }
		}
		
		/// <value>Support properties of the job's model</value>
		public Fenvevo.Device.Controllers.JobController.ModelHandling.SupportProperties SupportProperties
		{
			get { return supportProperties; }
		}
	}
}
