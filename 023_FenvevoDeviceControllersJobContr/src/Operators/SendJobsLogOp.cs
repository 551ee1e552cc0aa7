/*
 * Reads send log records from the device one field at a time. The base class helpers
 * SendGetIntMessage, SendGetMessage and SendGetBytesMessage take KM_SEND_JOB_LOG_* identifiers and
 * a table index. GetJobView builds a short row for the list, while the private GetJob fills a
 * complete JobValue, including each destination's address, result and port. GetJobLog maps a
 * running log index onto the device table and moves the table's start index forward when the
 * caller reaches the end of the current window. A job number of zero or less marks an empty slot
 * and yields null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	internal class SendJobsLogOp : TypedJobOperator
	{
		public SendJobsLogOp(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations dg, string modelName, LockOp lockOperator, GetRecordsCountOp jobsCountOperator, bool isRamDiskMode)
			:base(mibDictionary, dg, modelName, JobController.JobListTypes.SendLog, lockOperator, jobsCountOperator, isRamDiskMode)
		{
		}

		public override JobViewValue GetJobView(int index)
		{
			JobViewValue jobView = null;

			// The job ID is read first; the remaining fields are read only when the number is
			// positive.
			int jobNumber = SendGetIntMessage(KM_SEND_JOB_LOG_ID, index);
			logger.Debug("JobControle: SendJobsLogOp: GetJobView: jobNumber = " + jobNumber);
			if (jobNumber > 0)
			{
				jobView = new JobViewValue(jobNumber, index, jobType);
				
				int typeId = SendGetIntMessage(KM_SEND_JOB_LOG_TYPE, index);
				jobView.Type = GetJobType(typeId);
				logger.Debug("JobControle: SendJobsLogOp: GetJobView: job.Type = " + jobView.Type);
				jobView.FileName = SendGetMessage(KM_SEND_JOB_LOG_FILE_NAME, index);
				logger.Debug("JobControle: SendJobsLogOp: GetJobView: job.FileName = " + jobView.FileName);
				
				int result = SendGetIntMessage(KM_SEND_JOB_LOG_RESULT, index);
				// The status text depends on both the result code and the job type.
				jobView.JobStatus = GetJobStatus(result, typeId);
				logger.Debug("JobControle: SendJobsLogOp: GetJobView: result; = " + result);

				jobView.UserName = SendGetMessage(KM_SEND_JOB_LOG_USER_NAME, index);
				logger.Debug("JobControle: SendJobsLogOp: GetJobView: job.UserName = " + jobView.UserName);
			}

			return jobView;
		}

		public override JobValue GetJob(JobViewValue jobView)
		{
			// GetJobIndex returns -1 when the viewed job is no longer in the table, and that
			// becomes a JobNotFoundException.
			int index = GetJobIndex(jobView);
			
			if (index == -1)
				throw new JobNotFoundException(string.Format(ResourceService.GetString("exc_job_not_found"), jobView.Number));
			
			return GetJob(index);
		}
			
		public override JobValue GetJobLog(int index)
		{
			JobValue retJobValue = null;

			// startIndex is the device's current window start, read from the first slot.
			int startIndex = SendGetIntMessage(KM_SEND_JOB_LOG_START_INDEX_NUM, 1);
			// A request for the slot exactly one window past the start writes that index back to
			// the device as the new start before the record is read.
			if (index == startIndex + GetRecordsCountOp.maxSendTableIndex)
			{
				SendSetMessage(KM_SEND_JOB_LOG_START_INDEX_NUM, index, 1);
				
				startIndex = index;
			}
			
			// This makes the index relative to the window. If maxSendTableIndex is 50 and the
			// start is 1, index 30 stays 30; index 51 moves the start to 51 and becomes 51 -
			// (51/50)*50 = 1.
			index -= (startIndex / GetRecordsCountOp.maxSendTableIndex) * GetRecordsCountOp.maxSendTableIndex;
			retJobValue = GetJob(index);
			
			return retJobValue;
		}
		
		private JobValue GetJob(int index)
		{
			JobValue job = null;
			int jobNumber = SendGetIntMessage(KM_SEND_JOB_LOG_ID, index);
			logger.Debug("JobControle: SendJobsLogOp: GetJob: jobNumber = " + jobNumber);
			if (jobNumber > 0)
			{
				job = new JobValue(jobNumber, modelName, jobType);
				
				int typeId = SendGetIntMessage(KM_SEND_JOB_LOG_TYPE, index);
				job.Type = GetJobType(typeId);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: job.Type = " + job.Type);
				job.FileName = SendGetMessage(KM_SEND_JOB_LOG_FILE_NAME, index);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: job.FileName = " + job.FileName);
				
				int result = SendGetIntMessage(KM_SEND_JOB_LOG_RESULT, index);
				job.JobStatus = GetJobStatus(result, typeId);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: result = " + result);

				// WC1 devices report times as strings and other generations as integer seconds;
				// only the matching JobValue property is set.
				if (devGeneration == JobController.DeviceGenerations.WC1)
				{
					job.StartTimeString = SendGetMessage(KM_SEND_JOB_LOG_START_TIME, index);
					job.EndTimeString = SendGetMessage(KM_SEND_JOB_LOG_END_TIME, index);
				}
				else
				{
					job.StartTime = SendGetIntMessage(KM_SEND_JOB_LOG_START_TIME, index);
					job.EndTime = SendGetIntMessage(KM_SEND_JOB_LOG_END_TIME, index);
				}
				
				job.AccountName = SendGetMessage(KM_SEND_JOB_LOG_ACCOUNT_NAME, index);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: job.Type = " + job.AccountName);
				
				job.DestinationsCount = SendGetIntMessage(KM_SEND_JOB_LOG_ADDR_COUNT, index);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: job.Type = " + job.DestinationsCount);
				
				job.Destinations = new List<DestinationValue>();
				// Destinations are numbered from 1 to DestinationsCount and each is read with a
				// second index.
				for(int i=1; i <= job.DestinationsCount; i++)
				{
					DestinationValue destin = new DestinationValue();
					
					byte[] bytes = SendGetBytesMessage(KM_SEND_JOB_LOG_SEND_ADDR_INFO, index, i);
					
					// A missing or empty reply skips that destination, so Destinations can hold
					// fewer entries than DestinationsCount.
					if (bytes != null && bytes.Length>0)
					{
						// The first byte is the destination type. The remaining bytes are the
						// address in UTF-8, which is empty for a one-byte reply.
						byte destTypeValue = bytes[0];
						destin.Type = GetJobType(destTypeValue);
						
						byte[] subArray = new byte[bytes.Length-1];
						Array.ConstrainedCopy(bytes,1,subArray,0,subArray.Length);
						
						destin.Destination = new UTF8Encoding().GetString(subArray);
						
						int result2 = SendGetIntMessage(KM_SEND_JOB_LOG_SEND_ADDR_RESULT, index, i);
						destin.JobResult = GetJobDestinationStatus(result2);
					
						int port = SendGetIntMessage(KM_SEND_JOB_LOG_SEND_ADDR_PORT, index, i);
						destin.Port = GetJobPort(port);
					
						job.Destinations.Add(destin);
					}
				}
				
				job.CompletedPages = SendGetIntMessage(KM_SEND_JOB_LOG_COMPLETE_PAGE_COUNT, index);
				
				job.UserName = SendGetMessage(KM_SEND_JOB_LOG_USER_NAME, index);
				
				// The colour mode comes from the scan mode field.
				int mode = SendGetIntMessage(KM_SEND_JOB_LOG_SCAN_MODE, index);
				job.ColorMode = GetColorMode(mode);
				logger.Debug("JobControle: SendJobsLogOp: GetJob: job.Type = " + job.ColorMode);
				
				job.SenderInfo = SendGetMessage(KM_SEND_JOB_LOG_RCV_DESTINATION, index);
				
				job.TotalPages = SendGetIntMessage(KM_SEND_JOB_LOG_MANUSCRIPT_PAGE_COUNT, index);
			}

			return job;
		}
	}
}
