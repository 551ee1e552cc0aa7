/*
 * Reads stored-job log rows from the device one row at a time, using get and set messages keyed by
 * MIB entries. Each row becomes either a short JobViewValue or a full JobValue, and a row whose
 * job number is zero or less yields null. GetJobLog also moves the device's log-table window
 * forward when the requested index reaches the end of the current window. It then maps the
 * absolute index into that window before reading the row.
 */
using System;
using System.Text;
using System.Collections.Generic;

using ICSharpCode.Core;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	internal class StoreJobsLogOp : TypedJobOperator
	{
		public StoreJobsLogOp(
            System.Collections.Generic.Dictionary<string, string> mibDictionary,
            JobController.DeviceGenerations dg,
            string modelName, 
            LockOp lockOperator,
            GetRecordsCountOp jobsCountOperator,
            bool isRamDiskMode)
			: base(mibDictionary, dg, modelName, JobController.JobListTypes.StorageLog, lockOperator, jobsCountOperator, isRamDiskMode)
		{}
		
		/// <summary>
		/// Reads only the ID, type, file name, result status and user name. The view records the
		/// row index together with the job number.
		/// </summary>
		public override JobViewValue GetJobView(int index)
		{
			JobViewValue job = null;

            int jobNumber = SendGetIntMessage(KM_STORAGE_JOB_LOG_ID, index);

			if (jobNumber > 0)
			{
				job = new JobViewValue(jobNumber, index, jobType);
                
                int typeID = SendGetIntMessage(KM_STORAGE_JOB_LOG_TYPE, index);
                job.Type = GetJobType(typeID);

                job.FileName = SendGetMessage(KM_STORAGE_JOB_LOG_FILE_NAME, index);
                int result = SendGetIntMessage(KM_STORAGE_JOB_LOG_RESULT, index);

                job.JobStatus = GetJobStatus(result, typeID);

                job.UserName = SendGetMessage(KM_STORAGE_JOB_LOG_USER_NAME, index);
			}

			return job;
		}

        /// <summary>
        /// Resolves the view to its current row index. A result of -1 means the job is no longer
        /// listed and raises JobNotFoundException formatted with the job number; otherwise the
        /// private overload reads the full record.
        /// </summary>
        public override JobValue GetJob(JobViewValue jobView)
        {
            int index = GetJobIndex(jobView);
                        
            if (index == -1) throw new JobNotFoundException(
                string.Format(ResourceService.GetString("exc_job_not_found"),
                jobView.Number));

            return GetJob(index);
        }
		
		public override JobValue GetJobLog(int index)
		{
            JobValue job = null;
			
            // Start index of the window the device currently exposes, read from MIB row 1.
            int currentLogTablePageRangeMIBIndex = SendGetIntMessage(KM_STORAGE_JOB_LOG_START_INDEX_NUM, 1);
            
            // Only an index exactly one window past the current start moves the window. The new
            // start is written to the device and also kept locally.
            if (index == currentLogTablePageRangeMIBIndex + GetRecordsCountOp.maxStoreTableIndex)
			{
                SendSetMessage(KM_STORAGE_JOB_LOG_START_INDEX_NUM, index, 1);
                
                currentLogTablePageRangeMIBIndex = index;
			}

            // Integer division turns the start into a whole number of windows to subtract. With
            // maxStoreTableIndex 100 and start 101, index 150 becomes 150 - 100 = 50; with start
            // 1, 1 / 100 is 0, so index 50 stays 50.
            index -= ((currentLogTablePageRangeMIBIndex / GetRecordsCountOp.maxStoreTableIndex) * GetRecordsCountOp.maxStoreTableIndex);

            job = GetJob(index);

            return job;
		}

        /// <summary>
        /// Returns null when the row holds no job. Each field is a separate device request, made in
        /// the order shown.
        /// </summary>
        private JobValue GetJob(int index)
        {
            JobValue job = null;

            int jobNumber = SendGetIntMessage(KM_STORAGE_JOB_LOG_ID, index);

            logger.Debug("JobControle: StoreJobsLogOp: GetJob: jobNumber = " + jobNumber.ToString());

            if (jobNumber > 0)
            {
                job = new JobValue(jobNumber, modelName, jobType);

                int typeID = SendGetIntMessage(KM_STORAGE_JOB_LOG_TYPE, index);
                job.Type = GetJobType(typeID);

                job.FileName = SendGetMessage(KM_STORAGE_JOB_LOG_FILE_NAME, index);
                int result = SendGetIntMessage(KM_STORAGE_JOB_LOG_RESULT, index);

                job.JobStatus = GetJobStatus(result, typeID);

                // WC1 devices return start and end times as strings; other generations return
                // integers, which are stored in the numeric properties.
                if (devGeneration == Fenvevo.Device.Controllers.JobController.JobController.DeviceGenerations.WC1)
                {
                    job.StartTimeString = SendGetMessage(KM_STORAGE_JOB_LOG_START_TIME, index);
                    job.EndTimeString = SendGetMessage(KM_STORAGE_JOB_LOG_END_TIME, index);
                }
                else
                {
                    job.StartTime = SendGetIntMessage(KM_STORAGE_JOB_LOG_START_TIME, index);
                    job.EndTime = SendGetIntMessage(KM_STORAGE_JOB_LOG_END_TIME, index);
                }
                
                job.AccountName = SendGetMessage(KM_STORAGE_JOB_LOG_ACCOUNT_NAME, index);
                job.CompletedPages = SendGetIntMessage(KM_STORAGE_JOB_LOG_PAGE_COUNT, index);

                int boxTypeID = SendGetIntMessage(KM_STORAGE_JOB_LOG_BOX_TYPE, index);
                job.BoxType = GetBoxType(boxTypeID);

                job.UserName = SendGetMessage(KM_STORAGE_JOB_LOG_USER_NAME, index); 

                int colorModeID = SendGetIntMessage(KM_STORAGE_JOB_SCAN_MODE, index);
                job.ColorMode = GetColorMode(colorModeID);

                job.SenderInfo = SendGetMessage(KM_STORAGE_JOB_LOG_RCV_DESTINATION, index);

                logger.Debug("JobControle: StoreJobsLogOp: GetJob: job.SenderInfo = " + job.SenderInfo);

                job.TotalPages = SendGetIntMessage(KM_STORAGE_JOB_LOG_MANUSCRIPT_PAGE_COUNT, index);
            }

            return job;
        }
	}
}
