/*
 * Reads the device's print-status job table through per-row device queries and turns rows into job
 * objects. GetJobView reads a short summary straight from a table row index. GetJob first resolves
 * the row for a given view, then reads every column, including destinations and color mode. Both
 * apply the same remap to the raw condition code before GetJobStatus, and both return null for a
 * row whose job number is not positive. Log queries are not served here.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Fenvevo.Core.Snmp;

using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	internal class PrintingJobsStatusOp : TypedJobOperator
	{
		/// <summary>
		/// Binds the base operator to the PrintStatus list type; every other setting is passed
		/// through unchanged.
		/// </summary>
		public PrintingJobsStatusOp
			(Dictionary<string, string> mibDictionary,
			JobController.DeviceGenerations dg,
			string modelName,
			LockOp lockOperator,
			GetRecordsCountOp jobsCountOperator,
			bool isRamDiskMode)
			: base(
				mibDictionary,
				dg,
				modelName,
				JobController.JobListTypes.PrintStatus,
				lockOperator,
				jobsCountOperator,
				isRamDiskMode)
		{
		}

		/// <summary>
		/// Each field is a separate device query keyed by the resolved row index; returns null when
		/// that row holds no job, meaning a job number of zero or less.
		/// </summary>
		public override JobValue GetJob(JobViewValue jobView)
		{
			JobValue job = null;

			int jobIndex = GetJobIndex(jobView);

			// A view whose job is no longer in the table resolves to -1 and is reported as
			// JobNotFoundException with the view's number.
			if (jobIndex == -1)
				throw new JobNotFoundException
					(string.Format(
					ResourceService.GetString
					("exc_job_not_found"), jobView.Number));

			int jobNumber = SendGetIntMessage(KM_PRINT_JOB_STATUS_ID, jobIndex);

			logger.Debug("JobControle: PrintingJobsStatusOp: GetJob: jobNumber = " + jobNumber.ToString());

			if (jobNumber > 0)
			{
				job = new JobValue(jobNumber, modelName, jobType);

				job.CancelID = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_CANCEL_ID, jobIndex);

				int typeCode = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_TYPE, jobIndex);
				job.Type = GetJobType(typeCode);

				job.FileName = SendGetMessage
					(KM_PRINT_JOB_STATUS_FILE_NAME, jobIndex);

				// 4-pending, 5-reserved, 8-preparing
				int jobStatus = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_CONDITION, jobIndex);

				// Because of the else, a reserved job promoted to 8 is not then turned into 4.
				// Example: raw 5 with detail 1 gives 8, raw 5 with any other detail stays 5, raw 8
				// gives 4, and raw 4 is left unchanged.
				if (jobStatus == 5) //reserved
				{
					int lostReason = SendGetIntMessage
						(KM_PRINT_JOB_STATUS_CONDITION_DETAIL, jobIndex);
					if (lostReason == 1) jobStatus = 8; //preparing
				}
				else if (jobStatus == 8) // preparing
					jobStatus = 4; //pending

				job.JobStatus = GetJobStatus(jobStatus, typeCode);



				// WC1 devices are read as text into StartTimeString; other generations are read as
				// an integer into StartTime.
				if (devGeneration == JobController.DeviceGenerations.WC1)
				{
					job.StartTimeString = SendGetMessage
						(KM_PRINT_JOB_STATUS_START_TIME, jobIndex);
				}
				else
				{
					job.StartTime = SendGetIntMessage
						(KM_PRINT_JOB_STATUS_START_TIME, jobIndex);
				}

				job.AccountName = SendGetMessage
					(KM_PRINT_JOB_STATUS_ACCOUNT_NAME, jobIndex);

				job.CompletedPages = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_COMPLETED_PAGE_COUNT, jobIndex);

				job.CompletedCopies = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_COMPLETED_COPY_COUNT, jobIndex);

				job.Copies = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_SET_COPY, jobIndex);

				job.UserName = SendGetMessage
					(KM_PRINT_JOB_STATUS_USER_NAME, jobIndex);

				job.SenderInfo = SendGetMessage
					(KM_PRINT_JOB_STATUS_RCV_DESTINATION, jobIndex);

				job.TotalPages = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_MANUSCRIPT_PAGE_COUNT, jobIndex);

				job.DestinationsCount = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_ADDR_COUNT, jobIndex);
				logger.Debug("JobControle: PrintingJobsStatusOp: GetJob: job.DestinationsCount = " + job.DestinationsCount.ToString());

				job.Destinations = new List<DestinationValue>();
				// When the device reports a destination count, each address is fetched by a
				// 1-based sub-index from 1 to that count; otherwise the receive destination is
				// used as a lone entry.
				if (job.DestinationsCount > 0)
				{
					for (int i = 1; i <= job.DestinationsCount; i++)
					{
						DestinationValue destination = new DestinationValue();

						byte[] addressInfo = SendGetBytesMessage
							(KM_PRINT_JOB_STATUS_ADDR_INFO, jobIndex, i);
						logger.Debug("JobControle: PrintingJobsStatusOp: GetJob: addressInfo.Length = " + addressInfo.Length.ToString());
						// An address record is a type byte followed by the address text; records
						// shorter than two bytes carry no text and are skipped, so Destinations
						// can be shorter than DestinationsCount.
						if (addressInfo.Length < 2) continue;

						byte addressType = addressInfo[0];
						destination.Type = GetJobType(addressType);

						// Example: a 6-byte record takes its type from byte 0 and decodes bytes 1
						// to 5 as a 5-byte UTF-8 string.
						byte[] addressBytes = new byte[addressInfo.Length - 1];
						Array.ConstrainedCopy(
							addressInfo, 1, addressBytes, 0, addressBytes.Length);
						destination.Destination = (new UTF8Encoding()).GetString(addressBytes);
						logger.Debug("JobControle: PrintingJobsStatusOp: GetJob: dv.Destination = " + destination.Destination.ToString());

						job.Destinations.Add(destination);
					}
				}
				else // single destination
				{
					DestinationValue destination = new DestinationValue();
					// Reads the same field as SenderInfo; it takes the job's own type and is added
					// only when non-empty, so Destinations may stay empty.
					destination.Destination = SendGetMessage
						(KM_PRINT_JOB_STATUS_RCV_DESTINATION, jobIndex);
					destination.Type = job.Type;
					if (!String.IsNullOrEmpty(destination.Destination))
						job.Destinations.Add(destination);
				}

				// color mode
				int colorMode = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_COLOR_MODE, jobIndex);
				job.ColorMode = GetColorMode(colorMode);

			}

			return job;
		}

		/// <summary>
		/// Reads by raw row index rather than by view, and returns null for an empty row; unlike
		/// GetJob, start time is always read as an integer whatever the device generation.
		/// </summary>
		public override JobViewValue GetJobView(int index)
		{			
			JobViewValue jobView = null;

			int jobNumber = SendGetIntMessage
				(KM_PRINT_JOB_STATUS_ID, index);

			if (jobNumber > 0)
			{
				jobView = new JobViewValue(jobNumber, index, jobType);

				jobView.CancelID = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_CANCEL_ID, index);

				int typeCode = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_TYPE, index);
				jobView.Type = GetJobType(typeCode);

				jobView.FileName = SendGetMessage
					(KM_PRINT_JOB_STATUS_FILE_NAME, index);

				int jobStatus = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_CONDITION, index);

				// Same remap as GetJob, so list rows and job details report the same status for a
				// row.
				if (jobStatus == 5) //reserved
				{
					int lostReason = SendGetIntMessage
						(KM_PRINT_JOB_STATUS_CONDITION_DETAIL, index);
					if (lostReason == 1) jobStatus = 8; //preparing
				}
				else if (jobStatus == 8) // preparing
					jobStatus = 4; //pending

				jobView.JobStatus = GetJobStatus(jobStatus, typeCode);

				jobView.StartTime = SendGetIntMessage
					(KM_PRINT_JOB_STATUS_START_TIME, index);

				jobView.UserName = SendGetMessage
					(KM_PRINT_JOB_STATUS_USER_NAME, index);
			}

			return jobView;
		}
		
		/// <summary>
		/// Print-status lists have no log entries, so every call throws JobControllerException.
		/// </summary>
		public override JobValue GetJobLog(int index)
		{
			throw new JobControllerException
				(ResourceService.GetString("illegal_job_type"));
		}

	}
}
