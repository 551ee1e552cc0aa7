/*
 * Holds one settable boolean flag per job field, from job number through destination, together
 * with a SupportedGridColumns object, a MaximumJobs string and an IsSupported flag. The field
 * flags start false and IsSupported starts true, so a fresh instance reports every field as off
 * but the set as a whole as supported. The constructor creates the SupportedGridColumns instance.
 * Nothing here reads the flags; callers fill them in and read them back.
 */
namespace Fenvevo.Device.Controllers.JobController.ModelHandling
{
	public class SupportProperties
	{
		public bool JobNumber
		{
			get
			{
				return jobNumber;
			}

			set
			{
				jobNumber = value;
			}
		}
		public bool Status
		{
			get
			{
				return status;
			}

			set
			{
				status = value;
			}
		}
		public bool JobType
		{
			get
			{
				return jobType;
			}

			set
			{
				jobType = value;
			}
		}
		public bool JobName
		{
			get
			{
				return jobName;
			}

			set
			{
				jobName = value;
			}
		}
		public bool AccountName
		{
			get
			{
				return accountName;
			}

			set
			{
				accountName = value;
			}
		}
		public bool UserName
		{
			get
			{
				return userName;
			}

			set
			{
				userName = value;
			}
		}
		public bool LoginUserName
		{
			get
			{
				return loginUserName;
			}

			set
			{
				loginUserName = value;
			}
		}
		public bool StartTime
		{
			get
			{
				return startTime;
			}

			set
			{
				startTime = value;
			}
		}
		public bool EndTime
		{
			get
			{
				return endTime;
			}

			set
			{
				endTime = value;
			}
		}
		public bool OriginalPages
		{
			get
			{
				return originalPages;
			}

			set
			{
				originalPages = value;
			}
		}
		public bool ColorMono
		{
			get
			{
				return colorMono;
			}

			set
			{
				colorMono = value;
			}
		}
		public bool PrintedPages
		{
			get
			{
				return printedPages;
			}

			set
			{
				printedPages = value;
			}
		}
		public bool Copies
		{
			get
			{
				return copies;
			}

			set
			{
				copies = value;
			}
		}
		public bool Pages
		{
			get
			{
				return pages;
			}

			set
			{
				pages = value;
			}
		}
		public bool NumberOfCompletedCopies
		{
			get
			{
				return numberOfCompletedCopies;
			}

			set
			{
				numberOfCompletedCopies = value;
			}
		}
		public bool SenderInfo
		{
			get
			{
				return senderInfo;
			}

			set
			{
				senderInfo = value;
			}
		}
		public bool BoxType
		{
			get
			{
				return boxType;
			}

			set
			{
				boxType = value;
			}
		}
		public bool Destination
		{
			get
			{
				return destination;
			}

			set
			{
				destination = value;
			}
		}
		/// <summary>
		/// Created by the constructor, so it is non-null on a new instance until a caller assigns
		/// null.
		/// </summary>
		public SupportedGridColumns SupportedGridColumns
		{
			get
			{
				return supportedGridColumns;
			}
			set
			{
				supportedGridColumns = value;
			}
		}
        /// <summary>
        /// The most log entries the device hands out in one page (KmwsSendJobsLogOp's enumeration).
        /// </summary>
        public string MaximumJobs { get; set; }
        /// <summary>
        /// Unlike the per-field flags, this flag starts true through its field initializer.
        /// </summary>
        public bool IsSupported
        {
            get { return isSupported; }
            set { isSupported = value; }
        }
        /// <summary>
        /// Backing fields for the per-field flags; as C# bool fields they start false until set.
        /// </summary>
        bool jobNumber, status, jobType, jobName, accountName, userName, loginUserName,
			startTime, endTime, originalPages, colorMono, printedPages, copies, pages,
			numberOfCompletedCopies, senderInfo, boxType, destination;
		SupportedGridColumns supportedGridColumns;
        bool isSupported = true;
        /// <summary>
        /// Only allocates SupportedGridColumns; every flag keeps its initial value.
        /// </summary>
        public SupportProperties()
		{
			supportedGridColumns = new SupportedGridColumns();
		}
	}
}
