/*
 * Supplies the send log through the job management SOAP service, using the same paging scheme as
 * the print status operator. Cached rows are served from the base class, and a miss fetches the
 * next enumeration page into jobsCache. The page size requested when the enumeration opens comes
 * from the model's support properties. Each log entry becomes one JobValue with a single
 * destination taken from the entry's receive information record. Errors that are not
 * JobControllerException are replaced by a JobOperatorException naming the device address.
 */
using System;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement;
using log4net;

namespace Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators
{
	internal class KmwsSendJobsLogOp : KmwsTypedStatusOperator
	{
		/// <summary>
		/// The open enumeration is shared across calls. It is assigned when index is 1, before its
		/// result is checked, so a refused enumeration still stays in the field.
		/// </summary>
		private create_send_log_enumerationResponse enumeration;
		
		public KmwsSendJobsLogOp(AdaptorParams adaptorParams, string modelName) : base(adaptorParams, modelName, JobController.JobListTypes.SendLog)
		{
		}
		
		public override JobViewValue GetJobView(int index)
		{
			JobViewValue value;
			// A cached value is returned directly; on a miss the device is queried and the value is
			// read again after caching.
			try
			{
				value = base.GetJobView(index);
				return value;
			}
			catch(JobOperatorException)
			{}
			
			try
			{
				Login();

				// Index 1 opens a new enumeration; later indexes page through the stored one.
				if (index == 1)
				{
					create_send_log_enumerationRequest request = new create_send_log_enumerationRequest();
					
					// MaximumJobs is a string. A value that does not parse as an unsigned integer
					// throws here and is reported through the generic catch below.
					request.number = UInt32.Parse(supportProperties.MaximumJobs);
					
					enumeration = service.create_send_log_enumeration(request);
					
					if (enumeration.result != RESULT_CODE_TYPE.SUCCESS)
					{
						throw new JobOperatorException(string.Format(ICSharpCode.Core.ResourceService.GetString("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address) +" "+ ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
					}
				}
				
				get_send_log_listRequest getListrequest = new get_send_log_listRequest();
				getListrequest.enumeration = enumeration.enumeration;
				
				get_send_log_listResponse getListResult = service.get_send_log_list(getListrequest);
				
				// Polls again with no delay for as long as the device answers PREPARING_NOW.
				while(getListResult.result == RESULT_CODE_TYPE.PREPARING_NOW)
				{
					getListResult = service.get_send_log_list(getListrequest);
				}
				
				// Only SUCCESS and ALL_GET_COMPLETE deliver a usable page.
				if (getListResult.result != RESULT_CODE_TYPE.SUCCESS && getListResult.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE)
					throw new JobOperatorException(string.Format(ICSharpCode.Core.ResourceService.GetString("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address) +" "+ ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
				
				ToCache(getListResult.job_log);
                
				// The enumeration is destroyed only after the final page; after earlier pages it
				// stays open for the next call.
				if (getListResult.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
				{
					destroy_send_log_enumerationRequest disposeRequest = new destroy_send_log_enumerationRequest();
					
					disposeRequest.enumeration = enumeration.enumeration;
					
					service.destroy_send_log_enumeration(disposeRequest);
				}
			}
			catch (Exception exc)
			{
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(string.Format(ICSharpCode.Core.ResourceService.GetString("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address) +" "+ ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
			}
			finally
			{
				// Logout always follows the Login above, including when an exception was thrown.
				Logout();
			}

			// The index is read again outside the try, so an index that is still missing throws
			// from the base class straight to the caller.
			value = base.GetJobView(index);
			return value;
		}
		
		public override int GetRecordsCount()
		{
			try
			{
				get_send_log_countResponse responce = service.get_send_log_count(new get_send_log_countRequest());
				return responce.count;
			}
			catch (Exception exc)
			{
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(string.Format(ICSharpCode.Core.ResourceService.GetString("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address) +" "+ ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
			}
		}
		
		/// <summary>
		/// Returns the same count as GetRecordsCount.
		/// </summary>
		public override int GetAvailableRecordsCount()
		{
			try
			{
				get_send_log_countResponse responce = service.get_send_log_count(new get_send_log_countRequest());
				return responce.count;
			}
			catch (Exception exc)
			{
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(string.Format(ICSharpCode.Core.ResourceService.GetString("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address) +" "+ ICSharpCode.Core.ResourceService.GetString("exc_unexpected"));
			}
		}

		/// <summary>
		/// Turns one page of log entries into JobValue objects; a null array adds nothing, and null
		/// entries or entries without a common part are skipped.
		/// </summary>
		private void ToCache(SEND_JOB_LOG_ENTRY[] sendJobLogEntries)
		{
			if (sendJobLogEntries == null)
				return;
			
			foreach(SEND_JOB_LOG_ENTRY entry in sendJobLogEntries)
			{
				if (entry == null)
					continue;
				
				if (entry.common == null)
					continue;
				
				JobValue job = new JobValue(entry.common.job_number, modelName, jobType);
				job.AccountName = (entry.common.account_name=="others-department")? "Other" : entry.common.account_name;
				// Start and end times are narrowed to int and stored as seconds. StartTimeString
				// stays null, so the JobValue display string is built from these seconds.
				job.StartTime = (int)entry.common.start_time;
				job.EndTime = (int)entry.common.end_time;
				
				try
				{
					// The entry's result code, not a status field, drives JobStatus; a lookup
					// failure becomes job_code_other.
					job.JobStatus = GetJobStatus(entry.common.result);
				}
				catch
				{
					job.JobStatus = GetLocalized("job_code_other");
				}
				job.TotalPages = entry.common.pages;
				job.Type = GetJobType(entry.common.job_kind);
				job.UserName = entry.common.user_name;
				job.FileName = entry.common.job_name;
				
				if (entry.detail != null)
				{
					job.ColorMode = GetColorMode(entry.detail.print_color_mode);
					// SenderInfo and the single destination both take receive_information's
					// destination, so DestinationsCount is 1 whenever detail exists and 0
					// otherwise.
					job.SenderInfo = entry.detail.receive_information.destination;
					job.CompletedPages = entry.detail.pages_count;
					job.DestinationsCount = 1;
					DestinationValue destin = new DestinationValue();
					destin.Destination = entry.detail.receive_information.destination;
					destin.Type = GetJobType(entry.common.job_kind);
					// Unlike the print status operator, the destination built here also carries a
					// port.
					destin.Port = GetJobPort(entry.detail.receive_information.port);
					
					job.Destinations.Add(destin);
				}
				jobsCache.Add(job);
			}
		}
	}
}
