/*
 * Supplies the print-status job list through the job management SOAP service and fills the base
 * class's jobsCache one page at a time. GetJobView first asks the base class for the cached row.
 * On a miss it logs in, opens an enumeration when index is 1, fetches the next page, converts its
 * entries with ToCache, and closes the enumeration once the device reports ALL_GET_COMPLETE. The
 * enumeration response is kept in a field between calls, so rows must be requested starting from
 * index 1 for later pages to have an enumeration to read from. Failures other than
 * JobControllerException become a JobOperatorException with a localized message.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement;
using log4net;

namespace Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators
{
	internal class KmwsPrintJobsStatusOp:KmwsTypedStatusOperator
	{
		/// <summary>
		/// Holds the open enumeration between GetJobView calls; it is set when index is 1 and
		/// cleared when the device refuses to create it.
		/// </summary>
		private create_print_job_status_enumerationResponse enumeration;

		public KmwsPrintJobsStatusOp(AdaptorParams adaptorParams, string modelName)
		:base(adaptorParams, modelName, JobController.JobListTypes.PrintStatus)
		{
			
		}
		
		public override JobViewValue GetJobView(int index)
		{
			JobViewValue value;
			
			// A cache hit returns at once; a JobOperatorException from the base lookup is treated
			// as a miss and swallowed.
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
				
				// Only the first row opens a new enumeration; every other index continues the
				// stored one, so asking for index 1 restarts the paging.
				if (index == 1)
				{
					create_print_job_status_enumerationRequest request = new create_print_job_status_enumerationRequest();
					
					// The requested number is fixed at 0x10 here, whereas the send log operator
					// reads it from support properties.
					request.number = 0x10;
					
					enumeration = service.create_print_job_status_enumeration(request);
					
					if (enumeration.result != RESULT_CODE_TYPE.SUCCESS)
					{
						enumeration = null;
						throw new JobOperatorException(CannotGetJobs() + " " + GetLocalized("exc_unexpected"));
					}
				}
				
				get_print_job_status_listRequest request2 = new get_print_job_status_listRequest();
				request2.enumeration = enumeration.enumeration;
				
				get_print_job_status_listResponse result = service.get_print_job_status_list(request2);
				
				// While the device answers PREPARING_NOW the same request is sent again
				// immediately, until another result comes back.
				while(result.result == RESULT_CODE_TYPE.PREPARING_NOW)
				{
					result = service.get_print_job_status_list(request2);
				}
				
				// Both SUCCESS and ALL_GET_COMPLETE carry entries to cache; only ALL_GET_COMPLETE
				// ends the enumeration below.
				if (result.result != RESULT_CODE_TYPE.SUCCESS && result.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE)
				{
					throw new JobOperatorException(CannotGetJobs() + " " + GetLocalized("exc_unexpected"));
				}
				ToCache(result.job_status);
				
				if (result.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
				{
					destroy_print_job_status_enumerationRequest des_request = new destroy_print_job_status_enumerationRequest();
					
					des_request.enumeration = enumeration.enumeration;
					
					service.destroy_print_job_status_enumeration(des_request);
				}
			}
			catch (Exception exc)
			{
				// A JobControllerException passes through unchanged; anything else, such as a
				// service fault, is replaced by a JobOperatorException with the generic message.
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(CannotGetJobs() + " " + GetLocalized("exc_unexpected"));
			}
			finally
			{
				// Logout runs whether the fetch succeeded or threw, pairing the Login above.
				Logout();
			}
			
			// The lookup is repeated after caching and sits outside the try, so if the page still
			// lacks this index the base exception reaches the caller.
			value = base.GetJobView(index);
			return value;
		}
		
		public override int GetRecordsCount()
		{
			try
			{
				get_print_job_status_countResponse responce = service.get_print_job_status_count(new get_print_job_status_countRequest());
				return responce.count;
			}
			catch (Exception exc)
			{
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(CannotGetJobs() + " " + GetLocalized("exc_unexpected"));
			}
		}
		
		/// <summary>
		/// Reports the same device-wide count as GetRecordsCount.
		/// </summary>
		public override int GetAvailableRecordsCount()
		{
			try
			{
				get_print_job_status_countResponse responce = service.get_print_job_status_count(new get_print_job_status_countRequest());
				return responce.count;
			}
			catch (Exception exc)
			{
				if(exc is JobControllerException)
					throw exc;
				else
					throw new JobOperatorException(CannotGetJobs() + " " + GetLocalized("exc_unexpected"));
			}
		}
		

		/// <summary>
		/// Converts one page of status entries to JobValue objects and appends them to jobsCache; a
		/// null array adds nothing and entries without a common part are skipped.
		/// </summary>
		private void ToCache(PRINT_JOB_STATUS_ENTRY[] jobEntries)
		{
			if (jobEntries == null)
				return;
			
			foreach(PRINT_JOB_STATUS_ENTRY entry in jobEntries)
			{
				if (entry.common == null)
					continue;
				
				JobValue job = new JobValue(entry.common.job_number, modelName, jobType);
				// The device account name others-department is shown as Other; any other name is
				// copied as is.
				job.AccountName = (entry.common.account_name=="others-department")? "Other" : entry.common.account_name;
				job.StartTimeString = GetDate(entry.common.start_time);
				
				try
				{
					// A status that cannot be mapped, or any exception from the lookup, becomes
					// the localized job_code_other text.
					job.JobStatus = GetJobStatus((int)entry.common.status);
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
					job.CompletedCopies = entry.detail.complete_copies;
					job.CompletedPages = entry.detail.complete_pages;
					job.Copies = entry.detail.copies;
					job.SenderInfo = string.Empty;
					
					if (entry.detail.receive_information != null)
					{
						// Each receive_information entry adds one destination whose type comes
						// from the job kind, not from the entry itself.
						foreach(var destinEntry in entry.detail.receive_information)
						{
							DestinationValue destin = new DestinationValue();
							destin.Destination = destinEntry.destination;
							destin.Type = GetJobType(entry.common.job_kind);
							
							job.Destinations.Add(destin);
						}
					}
				}
				
				// The count mirrors the list size, which stays zero when detail is missing because
				// the JobValue constructor starts with an empty list.
				if (job.Destinations == null)
					job.DestinationsCount = 0;
				else
					job.DestinationsCount = job.Destinations.Count;

				jobsCache.Add(job);
			}
		}
	}
}
