/*
 * Reads the sending-jobs status table from the device field by field, like the send log operator
 * but with KM_SEND_JOB_STATUS_* identifiers and a cancel ID for each job. GetJobView returns a
 * list row. GetJob returns a full JobValue for a row the caller already holds, finding it again
 * through GetJobIndex. Both methods apply the same remapping of condition 5 before turning it into
 * status text. GetJobLog is not available for this list type.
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
	internal class SendingJobsStatusOp : TypedJobOperator
	{
		public SendingJobsStatusOp(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations dg, string modelName, LockOp lockOperator, GetRecordsCountOp jobsCountOperator, bool isRamDiskMode)
			:base(mibDictionary, dg, modelName, JobController.JobListTypes.SendStatus, lockOperator, jobsCountOperator, isRamDiskMode)
		{
		}

		public override JobViewValue GetJobView(int index)
		{
			JobViewValue jobView = null;
			
			// A job number of zero or less marks an empty slot, and the method returns null.
			int jobNumber = SendGetIntMessage(KM_SEND_JOB_STATUS_ID, index);
			if (jobNumber > 0)
			{
				jobView = new JobViewValue(jobNumber, index, jobType);
				jobView.CancelID = SendGetIntMessage(KM_SEND_JOB_STATUS_CANCEL_ID, index);
				
				int typeId = SendGetIntMessage(KM_SEND_JOB_STATUS_TYPE, index);
				jobView.Type = GetJobType(typeId);
				
				jobView.FileName = SendGetMessage(KM_SEND_JOB_STATUS_FILE_NAME, index);
				
				int result = SendGetIntMessage(KM_SEND_JOB_STATUS_CONDITION, index);
				// The detail field refines condition 5: detail 1 turns it into 8, detail 2 into 6,
				// and any other detail leaves it at 5.
				if (result == 5)
				{
					int status = SendGetIntMessage(KM_SEND_JOB_STATUS_CONDITION_DETAIL, index);
					if(status == 1) result = 8;
					else if(status == 2) result = 6;
				}
				jobView.JobStatus = GetJobStatus(result, typeId);
				
				// The view always reads the start time as an integer, even for WC1 devices,
				// whereas GetJob reads a string for WC1.
				jobView.StartTime = SendGetIntMessage(KM_SEND_JOB_STATUS_START_TIME, index);
				jobView.UserName = SendGetMessage(KM_SEND_JOB_STATUS_USER_NAME, index);
			}

			return jobView;
		}

		public override JobValue GetJob(JobViewValue jobView)
		{
			JobValue job = null;
			// A result of -1 from GetJobIndex means the job is no longer in the table.
			int index = GetJobIndex(jobView);
			
			if (index == -1)
				throw new JobNotFoundException(string.Format(ResourceService.GetString("exc_job_not_found"), jobView.Number));
			
			int jobNumber = SendGetIntMessage(KM_SEND_JOB_STATUS_ID, index);
			if (jobNumber > 0)
			{
				job = new JobValue(jobNumber, modelName, jobType);
				job.CancelID = SendGetIntMessage(KM_SEND_JOB_STATUS_CANCEL_ID, index);
				
				int typeId = SendGetIntMessage(KM_SEND_JOB_STATUS_TYPE, index);
				job.Type = GetJobType(typeId);
				
				job.FileName = SendGetMessage(KM_SEND_JOB_STATUS_FILE_NAME, index);
				
				int result = SendGetIntMessage(KM_SEND_JOB_STATUS_CONDITION, index);
				// Uses the same condition 5 remapping as GetJobView, so both methods report the
				// same status for a row.
				if (result == 5)
				{
					int status = SendGetIntMessage(KM_SEND_JOB_STATUS_CONDITION_DETAIL, index);
					if(status == 1) result = 8;
					else if(status == 2) result = 6;
				}
				job.JobStatus = GetJobStatus(result, typeId);
				
				if (devGeneration == JobController.DeviceGenerations.WC1)
				{
					job.StartTimeString = SendGetMessage(KM_SEND_JOB_STATUS_START_TIME, index);
				}
				else
				{
					job.StartTime = SendGetIntMessage(KM_SEND_JOB_STATUS_START_TIME, index);
				}
				
				job.AccountName = SendGetMessage(KM_SEND_JOB_STATUS_ACCOUNT_NAME, index);

				job.DestinationsCount = SendGetIntMessage(KM_SEND_JOB_STATUS_ADDR_COUNT, index);
				job.Destinations = new List<DestinationValue>();
				// Destinations are read with a second index running from 1 to DestinationsCount.
				for(int i=1; i <= job.DestinationsCount; i++)
				{
					DestinationValue destin = new DestinationValue();
					
					byte[] bytes = SendGetBytesMessage(KM_SEND_JOB_STATUS_ADDR_INFO, index, i);
					
					// A reply shorter than two bytes holds no address after the type byte and is
					// skipped, so the list may be shorter than DestinationsCount.
					if (bytes == null || bytes.Length < 2)
					{
						continue;
					}
					
					// Byte 0 is the destination type and the rest is decoded as UTF-8; no result
					// or port is read for each destination here.
					byte destTypeValue = bytes[0];
					destin.Type = GetJobType(destTypeValue);
					byte[] subArray = new byte[bytes.Length-1];
					Array.ConstrainedCopy(bytes,1,subArray,0,subArray.Length);
					destin.Destination = new UTF8Encoding().GetString(subArray);
					
					job.Destinations.Add(destin);
				}
				
				job.CompletedPages = SendGetIntMessage(KM_SEND_JOB_STATUS_COMPLETE_PAGE_COUNT, index);
				job.UserName = SendGetMessage(KM_SEND_JOB_STATUS_USER_NAME, index);
				
				int mode = SendGetIntMessage(KM_SEND_JOB_STATUS_SCAN_MODE, index);
				job.ColorMode = GetColorMode(mode);
				
				job.SenderInfo = SendGetMessage(KM_SEND_JOB_STATUS_RCV_DESTINATION, index);
				
				job.TotalPages = SendGetIntMessage(KM_SEND_JOB_STATUS_MANUSCRIPT_PAGE_COUNT, index);
			}
			
			return job;
		}

		public override JobValue GetJobLog(int index)
		{
			// This list type has no log view, so every call throws.
			throw new JobControllerException(ResourceService.GetString("illegal_job_type"));
		}
	}
}
