/*
 * Fills jobsCache with storing-log jobs read through the job service's enumeration, between Login
 * and Logout. GetRecordsCount creates the enumeration with number 16 and stops paging once the
 * cache holds 100 or more jobs. GetAvailableRecordsCount creates it with number 0 and reads to the
 * end. Both repeat the request while the answer is PREPARING_NOW, cache each SUCCESS page, cache
 * the final page on ALL_GET_COMPLETE and destroy the enumeration. ToCache turns each entry into a
 * JobValue, and both methods return the cache's count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators
{
	/// <summary>
	/// Reads the storing job log through the SOAP service's enumeration: create it, read pages
	/// until complete, then destroy it; written on the pattern of the print job log operator (a
	/// storing log entry has no destinations).
	/// </summary>
	class TorlelinStoreJobsLogOp:TorlelinTypedOperator
	{
		public TorlelinStoreJobsLogOp(AdaptorParams adaptorParams, string modelName, bool isRamDiskMode) :
			base(adaptorParams, modelName, JobController.JobListTypes.StorageLog, isRamDiskMode) { }

		public override int GetRecordsCount()
		{
			// The cache is replaced rather than appended to; if an exception is thrown, it keeps
			// the jobs already added.
			jobsCache = new List<JobValue>();

			try
			{
				// Login sits inside the try, so the finally's Logout runs even when a later
				// service call fails.
				Login();

				create_store_job_log_enumerationRequest create_enum_req = new create_store_job_log_enumerationRequest();
				create_enum_req.number = 16;

				create_store_job_log_enumerationResponse create_enum_resp = service.create_store_job_log_enumeration(create_enum_req);
				if (create_enum_resp.result != RESULT_CODE_TYPE.SUCCESS)
				{
					// NOT_SUPPORTED gets its own message naming the storing log; every other failure
					// gets the generic one.
					if (create_enum_resp.result == RESULT_CODE_TYPE.NOT_SUPPORTED_ERROR)
					{
						throw new JobOperatorException(
							string.Format(
							ResourceService.GetString("exc_cannot_get_records"),
							ResourceService.GetString("jobview_Storing_Jobs_Log")));
					}

					throw new JobOperatorException(string.Format("{0} {1}",
						CannotGetJobs(), GetLocalized("exc_unexpected")));
				}



				//read information about all storing jobs
				get_store_job_log_listRequest get_list_req = new get_store_job_log_listRequest();
				// Every page request reuses the enumeration handle from the create answer.
				get_list_req.enumeration = create_enum_resp.enumeration;

				get_store_job_log_listResponse get_list_resp = service.get_store_job_log_list(get_list_req);
				// The same request is sent again at once for as long as the device answers
				// PREPARING_NOW.
				while (get_list_resp.result == RESULT_CODE_TYPE.PREPARING_NOW)
				{
					get_list_resp = service.get_store_job_log_list(get_list_req);
				}

				while (get_list_resp.result == RESULT_CODE_TYPE.SUCCESS)
				{
					ToCache(get_list_resp.job_log);
					// The cap is checked only after a whole page has been added, so the count can
					// pass 100. For example, 96 cached jobs plus a 16-entry page leaves 112. The
					// loop then exits with the result still SUCCESS.
					if (jobsCache.Count >= 100) break;
					get_list_resp = service.get_store_job_log_list(get_list_req);
				}

				// A result other than ALL_GET_COMPLETE counts as an error only below the cap.
				// After a break at the cap the result is SUCCESS, and the read still succeeds.
				if (get_list_resp.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE && jobsCache.Count < 100)
					throw new JobOperatorException(string.Format("{0} {1}",
					CannotGetJobs(), GetLocalized("exc_unexpected")));
				// ALL_GET_COMPLETE carries a last page of entries, so it is cached too. After a
				// break at the cap, that page was never requested.
				if (get_list_resp.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
					ToCache(get_list_resp.job_log);

				//destroy storing jobs enumeration
				destroy_store_job_log_enumerationRequest destroy_enum_req = new destroy_store_job_log_enumerationRequest();
				destroy_enum_req.enumeration = create_enum_resp.enumeration;

				// Destroy is reached only when every step above succeeded; after an exception,
				// only the finally's Logout runs.
				service.destroy_store_job_log_enumeration(destroy_enum_req);
			}
			catch (Exception ex)
			{
				// JobControllerException and its subclasses pass through with their own message;
				// any other exception is replaced by the generic cannot-get message.
				if (ex is JobControllerException) throw ex;
				throw new JobOperatorException(string.Format("{0} {1}",
				CannotGetJobs(), GetLocalized("exc_unexpected")));
			}
			finally
			{
				Logout();
			}

			return jobsCache.Count;
		}

		private void ToCache(STORE_JOB_LOG_ENTRY[] jobEntries)
		{
			// A null page adds nothing, and an entry without common data is skipped.
			if (jobEntries == null) return;

			foreach (STORE_JOB_LOG_ENTRY entry in jobEntries)
			{
				if (entry.common == null) continue;

				JobValue job = new JobValue(entry.common.job_number, modelName, jobType);

				// The account name others-department is shown as Other.
				job.AccountName = (entry.common.account_name == "others-department") ? "Other" : entry.common.account_name;
						job.EndTimeString = GetDate(entry.common.end_time);
						job.StartTimeString = GetDate(entry.common.start_time);
						try
						{
							// The overall job result overrides the detail code, writing into the
							// entry itself. LOST becomes 200, and NG or WAITING_FOR_REPORT with
							// detail 0 become 300 or 500; NG with 0, for instance, looks up 300. A
							// detail that int.Parse rejects, or a lookup that throws, gives
							// job_code_other.
							if (entry.common.job_result == "LOST") entry.common.job_result_detail = "200";
							else if (entry.common.job_result == "NG" && entry.common.job_result_detail == "0") entry.common.job_result_detail = "300";
							else if (entry.common.job_result == "WAITING_FOR_REPORT" && entry.common.job_result_detail == "0") entry.common.job_result_detail = "500";

							job.JobStatus = GetJobStatus(int.Parse(entry.common.job_result_detail));
						}
						catch { job.JobStatus = GetLocalized("job_code_other"); }
						job.TotalPages = entry.common.pages;
						job.Type = GetJobType(entry.common.job_kind);
						job.UserName = entry.common.user_name;
						job.FileName = entry.common.job_name;

						// Nothing here sets Destinations, so the count is whatever the new
						// JobValue holds, or 0 when it is null.
						if (job.Destinations == null)
							job.DestinationsCount = 0;
						else job.DestinationsCount = job.Destinations.Count;
						jobsCache.Add(job);
			}
		}

		//From TorlelinTypedOperator

		public override int GetAvailableRecordsCount()
		{
			jobsCache = new List<JobValue>();

			try
			{
				Login();
			
				create_store_job_log_enumerationRequest create_enum_req = new create_store_job_log_enumerationRequest();
				// This method differs from GetRecordsCount in three ways: it uses number 0, it has
				// no cache cap, and a failed create always gets the generic message, with no
				// NOT_SUPPORTED case.
				create_enum_req.number = 0;

				create_store_job_log_enumerationResponse create_enum_resp = service.create_store_job_log_enumeration(create_enum_req);
				if (create_enum_resp.result != RESULT_CODE_TYPE.SUCCESS)
					throw new JobOperatorException(string.Format("{0} {1}",
						CannotGetJobs(), GetLocalized("exc_unexpected")));


				//read information about all storing jobs
				get_store_job_log_listRequest get_list_req = new get_store_job_log_listRequest();
				get_list_req.enumeration = create_enum_resp.enumeration;

				get_store_job_log_listResponse get_list_resp = service.get_store_job_log_list(get_list_req);
				while (get_list_resp.result == RESULT_CODE_TYPE.PREPARING_NOW)
				{
					get_list_resp = service.get_store_job_log_list(get_list_req);
				}

				while (get_list_resp.result == RESULT_CODE_TYPE.SUCCESS)
				{

					ToCache(get_list_resp.job_log);

					get_list_resp = service.get_store_job_log_list(get_list_req);
				}

				// Any result other than ALL_GET_COMPLETE after the SUCCESS pages fails the whole
				// read, even if pages were already cached.
				if (get_list_resp.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE)
					throw new JobOperatorException(string.Format("{0} {1}",
						CannotGetJobs(), GetLocalized("exc_unexpected")));
				// The check above guarantees ALL_GET_COMPLETE here, so its last page is cached
				// without a further test.
				ToCache(get_list_resp.job_log);

				//destroy storing jobs enumeration
				destroy_store_job_log_enumerationRequest destroy_enum_req = new destroy_store_job_log_enumerationRequest();
				destroy_enum_req.enumeration = create_enum_resp.enumeration;

				service.destroy_store_job_log_enumeration(destroy_enum_req);
			}
			catch (Exception ex)
			{
				if (ex is JobControllerException) throw ex;
				throw new JobOperatorException(string.Format("{0} {1}",
					CannotGetJobs(), GetLocalized("exc_unexpected")));
			}
			finally
			{
				Logout();
			}

			return jobsCache.Count;
		}
	}
}
