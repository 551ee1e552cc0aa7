/*
 * Base for operators bound to one job list type and model name. Subclasses read rows, while this
 * class turns numeric device codes into display text and forwards lock and count calls. Each
 * lookup fetches a dictionary from the job model group handler, keyed by the model and, for most
 * lookups, the list type. It returns the entry for the key, or otherwise logs an error and returns
 * the entry stored under -1. Lock calls go to a shared LockOp and count calls to a shared
 * GetRecordsCountOp, each passed this operator's jobType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	abstract class TypedJobOperator : JobOperator, ITypedJobOperator
	{
		protected ILog logger = LogManager.GetLogger("fenvevo.log");
		protected string modelName;
		protected JobController.JobListTypes jobType;
		/// <summary>
		/// Taken from ModelHandler.GetModelHandler() at construction and used by every lookup
		/// below.
		/// </summary>
		private ModelHandling.JobModelGroupHandler jobGroupModelHandler;
		private readonly LockOp lockOperator;
		/// <summary>
		/// Fallback key for codes missing from a lookup dictionary. Each lookup assumes its
		/// dictionary holds an entry under this key, since indexing a Dictionary with an absent key
		/// throws KeyNotFoundException.
		/// </summary>
		private readonly int unknownKey = -1;
		private readonly GetRecordsCountOp jobsCountOperator;
		private readonly bool isRamDiskMode;

		public TypedJobOperator(Dictionary<String, String> mibDictionary, JobController.DeviceGenerations dg,
			String modelName, JobController.JobListTypes jobType, LockOp lockOperator,
			GetRecordsCountOp jobsCountOperator, bool isRamDiskMode)
			: base(mibDictionary, dg)
		{
			this.modelName = modelName;
			this.jobType = jobType;
			this.jobGroupModelHandler = ModelHandling.ModelHandler.GetModelHandler().JobGroupModelHandler;
			this.lockOperator = lockOperator;
			this.jobsCountOperator = jobsCountOperator;
			this.isRamDiskMode = isRamDiskMode;
		}
		
		/// <summary>
		/// Row reading is left to subclasses: a summary by index, a full job from a summary, and a
		/// full log entry by index.
		/// </summary>
		public abstract ValueObjects.JobViewValue GetJobView(int index);
		public abstract ValueObjects.JobValue GetJob(ValueObjects.JobViewValue jobView);

		public abstract ValueObjects.JobValue GetJobLog(int index);

		/// <summary>
		/// The dictionary is fetched again on every call. A key of -1 is logged as an error whether
		/// or not the dictionary holds it.
		/// </summary>
		public String GetJobType(int key)
		{
            logger.Debug("JobControle: TypedJobOperator: GetJobType: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetJobType: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetJobType: jobType = " + jobType.ToString());
            Dictionary<int, string> jobTypes = jobGroupModelHandler.GetJobTypes(modelName, jobType);
			
			if (jobTypes.ContainsKey(key))
            {
                if (key == unknownKey)
                    logger.Error("JobControle: TypedJobOperator: GetJobType: Unknown Key = " + key.ToString());
                return jobTypes[key];
            }
            else
            {
                logger.Error("JobControle: TypedJobOperator: GetJobType: Unknown Key = " + key.ToString());
                return jobTypes[unknownKey];
            }
		}

		/// <summary>
		/// Follows the GetJobType lookup pattern, against the color dictionary for this model and
		/// list type.
		/// </summary>
		public String GetColorMode(int key)
		{
            logger.Debug("JobControle: TypedJobOperator: GetColorMode: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetColorMode: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetColorMode: jobType = " + jobType.ToString());
            Dictionary<int, string> jobColors = jobGroupModelHandler.GetJobColors(modelName, jobType);
			
			if (jobColors.ContainsKey(key))
            {
                if (key == unknownKey)
                    logger.Error("JobControle: TypedJobOperator: GetColorMode: Unknown Key = " + key.ToString());
                return jobColors[key];
            }
            else
            {
                logger.Error("JobControle: TypedJobOperator: GetColorMode: Unknown Key = " + key.ToString());
                return jobColors[unknownKey];
            }
		}
		
		/// <summary>
		/// Box types depend only on the model, so every list type of one model gets the same text;
		/// jobType appears only in the log.
		/// </summary>
		public String GetBoxType(int key)
		{
            logger.Debug("JobControle: TypedJobOperator: GetBoxType: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetBoxType: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetBoxType: jobType = " + jobType.ToString());
            Dictionary<int, string> jobBoxType = jobGroupModelHandler.GetJobBoxType(modelName);
			
			if (jobBoxType.ContainsKey(key))
            {
                if (key == unknownKey)
                    logger.Error("JobControle: TypedJobOperator: GetBoxType: Unknown Key = " + key.ToString());
                return jobBoxType[key];
            }
            else
            {
                logger.Error("JobControle: TypedJobOperator: GetBoxType: Unknown Key = " + key.ToString());
                return jobBoxType[unknownKey];
            }
		}
		
		/// <summary>
		/// Codes inside four bands, each 100 wide, collapse to the band's base before lookup; for
		/// example, 20157 becomes 20100 and 60342 becomes 60300. Other codes are looked up as they
		/// are.
		/// </summary>
		public String GetJobStatus(int key, int type)
		{
            logger.Debug("JobControle: TypedJobOperator: GetJobStatus: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetJobStatus: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetJobStatus: jobType = " + jobType.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetJobStatus: isRamDiskMode = " + isRamDiskMode.ToString());

            Dictionary<int, string> jobStatuses = jobGroupModelHandler.GetJobStatuses(modelName, jobType);
			int mappedKey = key;
			if (key >= 20100 && key <= 20199)
			{
				mappedKey = 20100;
			}
            else if (key >= 50100 && key <= 50199)
            {
                mappedKey = 50100;
            }
            else if (key >= 50200 && key <= 50299)
            {
                mappedKey = 50200;
            }
            else if (key >= 60300 && key <= 60399)
            {
                mappedKey = 60300;
            }
			// Two overrides apply only when the mapped code exists in the dictionary. On the
			// SendStatus list, job type 11 with code 5 reads as waiting for report. Code 50100 in
			// RAM disk mode reads as a RAM error instead of the table text; for example, key 50150
			// with isRamDiskMode true maps to 50100 and returns the job_code_ram_error resource.
			if (jobStatuses.ContainsKey(mappedKey))
            {
                if ( mappedKey == unknownKey )
                {
                    logger.Error("JobControle: TypedJobOperator: GetJobStatus: Unknown Key = " + key.ToString());
                    logger.Error("JobControle: TypedJobOperator: GetJobStatus: Unknown code = " + mappedKey.ToString());
                }
                if ((jobType == JobController.JobListTypes.SendStatus) && (type == 11) &&
					(mappedKey == 5))
                    return ICSharpCode.Core.ResourceService.GetString("job_status_waiting_for_report");
                else if (mappedKey == 50100 && isRamDiskMode) // operation error
                    return ICSharpCode.Core.ResourceService.GetString("job_code_ram_error");
                else
                    return jobStatuses[mappedKey];
            }
            else
            {
                // Both the raw key and the banded code are logged, so a band collapse can be
                // traced back to the device value.
                logger.Error("JobControle: TypedJobOperator: GetJobStatus: Unknown Key = " + key.ToString());
                logger.Error("JobControle: TypedJobOperator: GetJobStatus: Unknown code = " + mappedKey.ToString());
                return jobStatuses[unknownKey];
            }
		}
		
		/// <summary>
		/// Per-destination results use their own dictionary, keyed by model and list type, and get
		/// none of the band mapping or overrides of GetJobStatus.
		/// </summary>
		public String GetJobDestinationStatus(int key)
		{
            logger.Debug("JobControle: TypedJobOperator: GetJobDestinationStatus: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetJobDestinationStatus: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetJobDestinationStatus: jobType = " + jobType.ToString());
			Dictionary<int, string> jobStatuses = jobGroupModelHandler.GetJobDestinationStatuses(modelName, jobType);
			
			if (jobStatuses.ContainsKey(key))
            {
                if (key == unknownKey)
                    logger.Error("JobControle: TypedJobOperator: GetJobDestinationStatus: Unknown Key = " + key.ToString());
                return jobStatuses[key];
            }
            else
            {
                logger.Error("JobControle: TypedJobOperator: GetJobDestinationStatus: Unknown Key = " + key.ToString());
                return jobStatuses[unknownKey];
            }
		}
		
		/// <summary>
		/// Ports depend only on the model, as box types do.
		/// </summary>
		public String GetJobPort(int key)
		{
            logger.Debug("JobControle: TypedJobOperator: GetJobPort: Key = " + key.ToString());
            logger.Debug("JobControle: TypedJobOperator: GetJobPort: modelName = " + modelName);
            logger.Debug("JobControle: TypedJobOperator: GetJobPort: jobType = " + jobType.ToString());
            Dictionary<int, string> ports = jobGroupModelHandler.GetJobPorts(modelName);

			if (ports.ContainsKey(key))
            {
                if (key == unknownKey)
                    logger.Error("JobControle: TypedJobOperator: GetJobPort: Unknown Key = " + key.ToString());
                return ports[key];
            }
            else
            {
                logger.Error("JobControle: TypedJobOperator: GetJobPort: Unknown Key = " + key.ToString());
                return ports[unknownKey];
            }
		}

		

		/// <summary>
		/// Lock calls pass this operator's jobType. List types that share a device table share one
		/// lock, so locking PrintLog also makes SendLog read as locked.
		/// </summary>
		public bool LockJobsList()
		{
			return lockOperator.LockJobsList(jobType);
		}

		public bool UnLockJobsList()
		{
			return lockOperator.UnLockJobsList(jobType);
		}

		/// <summary>
		/// Goes through LockOp.CheckLockJobsList, which wakes the device first and can throw job
		/// controller exceptions.
		/// </summary>
		public bool CheckLockJobsList()
		{
			return lockOperator.CheckLockJobsList(jobType);
		}

		/// <summary>
		/// Record counts and the table reset are answered by GetRecordsCountOp for this jobType.
		/// </summary>
		public int GetRecordsCount()
		{
			return jobsCountOperator.GetRecordsCount(jobType);
		}

		public int GetAvailableRecordsCount()
		{
			return jobsCountOperator.GetAvailableRecordsCount(jobType);
		}

		public bool SetInitialStateOfTable()
		{
			return jobsCountOperator.SetInitialStateOfTable(jobType);
		}

	}
}
