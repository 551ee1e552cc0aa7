/*
 * Builds scheduled-job entries from SNMP reads at a table index. GetJobView fills a list row.
 * GetJob maps a view back to a table index and reads a fuller record, adding account name, page
 * count and a start time that depends on the device generation. GetJobLog always throws for this
 * list type. Both readers return null when the slot's job ID is not positive, so callers must
 * handle null for an empty index.
 */
using System;

using ICSharpCode.Core;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	/// <summary>
	/// Reads the scheduled (timer) job list over SNMP, one request per field at a given table
	/// index; written on the pattern of the storage job status operator.
	/// </summary>
	internal class ScheduledJobsStatusOp : TypedJobOperator
	{
		/// <summary>
		/// The list type is fixed to TimerStatus, the value CancelJobOp checks when it writes the
		/// cancel ID to kmDeleteReservation instead of kmJobCancel.
		/// </summary>
		public ScheduledJobsStatusOp(
            System.Collections.Generic.Dictionary<string, string> mibDictionary,
            JobController.DeviceGenerations dg, 
            string modelName, 
            LockOp lockOperator,
		    GetRecordsCountOp jobsCountOperator, 
            bool isRamDiskMode)
			: base(mibDictionary, dg, modelName, JobController.JobListTypes.TimerStatus, lockOperator, jobsCountOperator, isRamDiskMode)
		{}

		public override JobViewValue GetJobView(int index)
		{
			JobViewValue job = null;

			// A job ID of zero or less marks an empty slot; no other field is then read and the
			// method returns null.
			int jobNumber = SendGetIntMessage(KM_TIMER_JOB_ID, index);

			if (jobNumber > 0)
			{
				job = new JobViewValue(jobNumber, index, jobType);
				// The cancel ID, not the job number, is the value CancelJobOp sets to cancel the
				// job.
				job.CancelID = SendGetIntMessage(KM_TIMER_JOB_CANCEL_ID, index);
				
                int typeID = SendGetIntMessage(KM_TIMER_JOB_TYPE, index);
				job.Type = GetJobType(typeID);

				job.FileName = SendGetMessage(KM_TIMER_JOB_FILE_NAME, index);
				int jobStatus = SendGetIntMessage(KM_TIMER_JOB_CONDITION, index);

				// The status text is looked up from both the condition code and the type code,
				// which is why typeID is kept after GetJobType.
				job.JobStatus = GetJobStatus(jobStatus, typeID);
				
                job.StartTime = SendGetIntMessage(KM_TIMER_JOB_START_TIME, index);

				job.UserName = SendGetMessage(KM_TIMER_JOB_USER_NAME, index);
			}

			return job;
		}

        public override JobValue GetJob(JobViewValue jobView)
        {
            JobValue job = null;

            // The view's index is not used as it stands; GetJobIndex maps the view to a table
            // index, and -1 turns into JobNotFoundException carrying the job number.
            int index = GetJobIndex(jobView);
            
            if (index == -1) throw new JobNotFoundException(
                string.Format(ResourceService.GetString("exc_job_not_found"),
                jobView.Number));
            
            int jobNumber = SendGetIntMessage(KM_TIMER_JOB_ID, index);

            if (jobNumber > 0)
            {
                job = new JobValue(jobNumber, modelName, jobType);
                job.CancelID = SendGetIntMessage(KM_TIMER_JOB_CANCEL_ID, index);
                
                int typeID = SendGetIntMessage(KM_TIMER_JOB_TYPE, index);
                job.Type = GetJobType(typeID);

                job.FileName = SendGetMessage(KM_TIMER_JOB_FILE_NAME, index);
                int jobStatus = SendGetIntMessage(KM_TIMER_JOB_CONDITION, index);

                job.JobStatus = GetJobStatus(jobStatus, typeID);

                // WC1 devices have the start time read as a string into StartTimeString; every
                // other generation fills the integer StartTime, so a consumer has to check
                // whichever field its generation sets.
                if (devGeneration == Fenvevo.Device.Controllers.JobController.JobController.DeviceGenerations.WC1)
                {
                    job.StartTimeString = SendGetMessage(KM_TIMER_JOB_START_TIME, index);
                }
                else
                {
                    job.StartTime = SendGetIntMessage(KM_TIMER_JOB_START_TIME, index);
                }

                job.AccountName = SendGetMessage(KM_TIMER_JOB_ACCOUNT_NAME, index);
                // For a scheduled job, TotalPages holds the reservation page count.
                job.TotalPages = SendGetIntMessage(KM_TIMER_JOB_RESERVATION_PAGE_COUNT, index);

                job.UserName = SendGetMessage(KM_TIMER_JOB_USER_NAME, index);
            }

            return job;
        }
		
		/// <summary>
		/// The scheduled list has no log view, so this list type always rejects log reads.
		/// </summary>
		public override JobValue GetJobLog(int index)
		{
            throw new JobControllerException(ResourceService.GetString("illegal_job_type"));
		}
	}
}
