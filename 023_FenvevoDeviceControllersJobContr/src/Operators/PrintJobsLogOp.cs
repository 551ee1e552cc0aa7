/*
 * Reads rows of the device's print job log table, one get message per field, keyed by row index.
 * GetJobView builds a short JobViewValue, while the private GetJob builds a full JobValue with
 * times, counts, destinations and color mode. Both return null for a row whose id is not positive.
 * GetJobLog turns a running log index into a row inside the table's current window, and moves the
 * window on the device when needed. The TypedJobOperator lookups turn the numeric codes into text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
	class PrintJobsLogOp : TypedJobOperator
	{
		public PrintJobsLogOp(Dictionary<String, String> mibDictionary, JobController.DeviceGenerations dg,
			String modelName, LockOp lockOperator, GetRecordsCountOp jobsCountOperator, bool isRamDiskMode)
			: base(mibDictionary, dg, modelName, JobController.JobListTypes.PrintLog, lockOperator, jobsCountOperator, isRamDiskMode)
		{ }

		/// <summary>
		/// Reads only the id, type, file name, result and user name. The result is decoded together
		/// with the row's type code, which GetJobStatus takes as its second argument.
		/// </summary>
		public override ValueObjects.JobViewValue GetJobView(int index)
		{
			ValueObjects.JobViewValue jobView = null;
			int id = SendGetIntMessage(KM_PRINT_JOB_LOG_ID, index);
			if (id > 0)
			{
				jobView = new ValueObjects.JobViewValue(id, index, jobType);
				int jobTypeNumber = SendGetIntMessage(KM_PRINT_JOB_LOG_TYPE, index);
				jobView.Type = GetJobType(jobTypeNumber);
				jobView.FileName = SendGetMessage(KM_PRINT_JOB_LOG_FILE_NAME, index);
				int jobStatusNumber = SendGetIntMessage(KM_PRINT_JOB_LOG_RESULT, index);
				jobView.JobStatus = GetJobStatus(jobStatusNumber, jobTypeNumber);
				jobView.UserName = SendGetMessage(KM_PRINT_JOB_LOG_USER_NAME, index);					
			}
			return jobView;
		}

		public override ValueObjects.JobValue GetJob(ValueObjects.JobViewValue jobView)
		{
			ValueObjects.JobValue job = null;
			// A return of -1 means no row matches the view, and it is reported as
			// JobNotFoundException carrying the view's Number.
			int index = GetJobIndex(jobView);
			if (index == -1)
				throw new Exceptions.JobNotFoundException(String.Format(ICSharpCode.Core.ResourceService.GetString("exc_job_not_found"),
					jobView.Number));
			job = GetJob(index);
			return job;
		}

		public override ValueObjects.JobValue GetJobLog(int index)
		{
			ValueObjects.JobValue job = null;
			int startIndexNum = SendGetIntMessage(KM_PRINT_JOB_LOG_START_INDEX_NUM, 1);
			// The device shows maxPrintTableIndex rows starting at startIndexNum. Only when index
			// equals exactly the first value past that window is the start moved on the device to
			// index, so the window follows only requests that land on that value.
			if (index == startIndexNum + GetRecordsCountOp.maxPrintTableIndex)
			{
				SendSetMessage(KM_PRINT_JOB_LOG_START_INDEX_NUM, index, 1);
				startIndexNum = index;
			}
			// Strips whole windows from the index. With a window of 100 and a start of 101, index
			// 150 becomes 150 - (101/100)*100 = 50; with a start of 1, index 50 stays 50.
			index = index - (startIndexNum / GetRecordsCountOp.maxPrintTableIndex) * GetRecordsCountOp.maxPrintTableIndex;
			job = GetJob(index);

			return job;
		}

		/// <summary>
		/// Full read of one row. It returns null when the id is not positive; otherwise every field
		/// below is fetched from the same row.
		/// </summary>
		ValueObjects.JobValue GetJob(int index)
		{
			ValueObjects.JobValue job = null;
			int id = SendGetIntMessage(KM_PRINT_JOB_LOG_ID, index);
			if (id > 0)
			{
				job = new ValueObjects.JobValue(id, this.modelName, jobType);
				int jobTypeNumber = SendGetIntMessage(KM_PRINT_JOB_LOG_TYPE, index);
				job.Type = GetJobType(jobTypeNumber);
				job.FileName = SendGetMessage(KM_PRINT_JOB_LOG_FILE_NAME, index);
				int jobStatusNumber = SendGetIntMessage(KM_PRINT_JOB_LOG_RESULT, index);
				job.JobStatus = GetJobStatus(jobStatusNumber, jobTypeNumber);
				// WC1 devices return start and end times as text and other generations as
				// integers, so each goes to a different JobValue property.
				if (devGeneration == JobController.DeviceGenerations.WC1)
				{
					job.StartTimeString = SendGetMessage(KM_PRINT_JOB_LOG_START_TIME, index);
					job.EndTimeString = SendGetMessage(KM_PRINT_JOB_LOG_END_TIME, index);
				}
				else
				{
					job.StartTime = SendGetIntMessage(KM_PRINT_JOB_LOG_START_TIME, index);
					job.EndTime = SendGetIntMessage(KM_PRINT_JOB_LOG_END_TIME, index);
				}
				job.AccountName = SendGetMessage(KM_PRINT_JOB_LOG_ACCOUNT_NAME, index);
				job.CompletedPages = SendGetIntMessage(KM_PRINT_JOB_LOG_COMPLETE_PAGE_COUNT, index);
				job.CompletedCopies = SendGetIntMessage(KM_PRINT_JOB_LOG_COMPLETE_COPY_COUNT, index);
				job.Copies = SendGetIntMessage(KM_PRINT_JOB_LOG_SET_COPY, index);
				job.UserName = SendGetMessage(KM_PRINT_JOB_LOG_USER_NAME, index);
				job.SenderInfo = SendGetMessage(KM_PRINT_JOB_LOG_RCV_DESTINATION, index);
				job.TotalPages = SendGetIntMessage(KM_PRINT_JOB_LOG_MANUSCRIPT_PAGE_COUNT, index);

				job.DestinationsCount = SendGetIntMessage(KM_PRINT_JOB_LOG_ADDR_COUNT, index);
				logger.Debug("JobControle: PrintJobsLogOp: GetJob: job.Type = " + job.DestinationsCount);

				job.Destinations = new List<ValueObjects.DestinationValue>();
				if (job.DestinationsCount > 0)
				{
					for (int addrIndex = 1; addrIndex <= job.DestinationsCount; addrIndex++)
					{
						ValueObjects.DestinationValue destination = new ValueObjects.DestinationValue();
						byte[] addressInfo = SendGetBytesMessage(KM_PRINT_JOB_LOG_ADDR_INFO, index, addrIndex);
						// An empty or null reply adds nothing, so Destinations can hold fewer
						// entries than DestinationsCount.
						if (addressInfo != null && addressInfo.Length > 0)
						{
							logger.Debug("JobControle: PrintJobsLogOp: GetJob: addressInfo.Length = " + addressInfo.Length);
							// Byte 0 is a type code decoded by GetJobType, and bytes 1 onward are
							// the UTF-8 address text; for example, a 4-byte reply gives a 3-byte
							// address.
							Byte addressTypeByte = addressInfo[0];
							destination.Type = GetJobType(addressTypeByte);
							byte[] destinationByte = new byte[addressInfo.Length - 1];
							Array.ConstrainedCopy(addressInfo, 1, destinationByte, 0, destinationByte.Length);
							destination.Destination = new System.Text.UTF8Encoding().GetString(destinationByte);
							logger.Debug("JobControle: PrintJobsLogOp: GetJob: dv.Destination = " + destination.Destination);
							int destinationResult = SendGetIntMessage(KM_PRINT_JOB_LOG_ADDR_RESULT, index, addrIndex);
							destination.JobResult = GetJobDestinationStatus(destinationResult);
							int destinationPort = SendGetIntMessage(KM_PRINT_JOB_LOG_ADDR_FAX_PORT, index, addrIndex);
							destination.Port = GetJobPort(destinationPort);
							job.Destinations.Add(destination);
						}
					}
				}
				else
				{
					// With no address entries, the receive destination becomes the only
					// destination. It reuses the job's own status and type, and is kept only when
					// non-empty.
					ValueObjects.DestinationValue destination = new ValueObjects.DestinationValue();
					destination.Destination = SendGetMessage(KM_PRINT_JOB_LOG_RCV_DESTINATION, index);
					destination.JobResult = job.JobStatus;
					destination.Type = job.Type;
					if (!String.IsNullOrEmpty(destination.Destination))
						job.Destinations.Add(destination);
				}
				int colorModeNumber = SendGetIntMessage(KM_PRINT_JOB_LOG_COLOR_MODE, index);
				job.ColorMode = GetColorMode(colorModeNumber);
			}

			return job;
		}
	}
}
