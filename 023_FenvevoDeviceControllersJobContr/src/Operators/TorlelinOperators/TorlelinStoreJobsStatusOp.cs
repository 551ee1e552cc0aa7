/*
 * Shows stored-job status one page at a time on top of the typed status operator. GetJobView first
 * asks the base class for an index and fetches another page from the SOAP job-management service
 * only when that lookup throws JobOperatorException. The enumeration field carries the server
 * handle from the call for index 1 to the calls for later indexes. Both count methods ask the
 * service for a count directly, without login or an enumeration.
 */
using System;

using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using JobListTypes = Fenvevo.Device.Controllers.JobController.JobController.JobListTypes;


namespace Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators
{
    internal class TorlelinStoreJobsStatusOp : TorlelinTypedStatusOperator
    {
        /// <summary>
        /// Holds the create response between GetJobView calls. It is set at index 1, set to null
        /// when creation fails, and left unchanged after the handle is destroyed.
        /// </summary>
        private create_store_job_status_enumerationResponse enumeration;

        public TorlelinStoreJobsStatusOp(AdaptorParams adaptorParams, string modelName)
            : base(adaptorParams, modelName, JobListTypes.StorageStatus)
        {
        }

        /// <summary>
        /// Serves an index from the cache, or otherwise fetches exactly one more page, caches it
        /// and repeats the base lookup. That final lookup can still throw if the new page did not
        /// reach the index.
        /// </summary>
        public override JobViewValue GetJobView(int index)
        {
            try
            {

                // Here a JobOperatorException only means the entry is not cached yet. Control
                // falls through to the fetch below.
                return base.GetJobView(index);

            }
            catch (JobOperatorException)
            {
                // request service

            }

            try
            {

                Login();



                // A new enumeration is created only for index 1. Any other index must follow an
                // index 1 call that succeeded, so the stored handle is valid.
                if (index == 1)
                {

                    create_store_job_status_enumerationRequest request2 = new create_store_job_status_enumerationRequest();
                    request2.number = 16;

                    enumeration = service.create_store_job_status_enumeration(request2);

                    if (enumeration.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        // Clears the stored handle before throwing, so later indexes cannot reuse
                        // a failed enumeration.
                        enumeration = null;

                        throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
                    }

                }

                get_store_job_status_listRequest request = new get_store_job_status_listRequest();
                request.enumeration = enumeration.enumeration;

                get_store_job_status_listResponse response = service.get_store_job_status_list(request);

                // Repeats the same page request until the result is no longer PREPARING_NOW.
                while (response.result == RESULT_CODE_TYPE.PREPARING_NOW)
                {
                    response = service.get_store_job_status_list(request);
                }

                // Both SUCCESS and ALL_GET_COMPLETE carry a page to add. Any other result throws.
                if (response.result == RESULT_CODE_TYPE.SUCCESS || response.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                {
                    ToCache(response.job_status);
                }
                else
                    throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));

                // The handle is destroyed only after the last page. While pages remain, it stays
                // open for the next GetJobView call.
                if (response.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                {
                    destroy_store_job_status_enumerationRequest destroyRequest = new destroy_store_job_status_enumerationRequest();
                    destroyRequest.enumeration = enumeration.enumeration;

                    service.destroy_store_job_status_enumeration(destroyRequest);

                }
            }
            catch (Exception ex)
            {
                if (ex is JobControllerException)
                    throw ex;
                else throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
            }
            finally
            {
                Logout();
            }

            return base.GetJobView(index);
        }

        /// <summary>
        /// Returns the count the service reports, without Login or the cache.
        /// GetAvailableRecordsCount below is identical.
        /// </summary>
        public override int GetRecordsCount()
        {
            try
            {
                get_store_job_status_countResponse response = service.get_store_job_status_count(new get_store_job_status_countRequest());

                return response.count;
            }
            catch (Exception ex)
            {
                if (ex is JobControllerException)
                    throw ex;
                else throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
            }
        }

        public override int GetAvailableRecordsCount()
        {
            try
            {
                get_store_job_status_countResponse response = service.get_store_job_status_count(new get_store_job_status_countRequest());

                return response.count;
            }
            catch (Exception ex)
            {
                if (ex is JobControllerException)
                    throw ex;
                else throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
            }
        }

        /// <summary>
        /// Converts status entries into JobValues in jobsCache. It skips a null array and entries
        /// without a common block.
        /// </summary>
        private void ToCache(STORE_JOB_STATUS_ENTRY[] jobEntries)
        {

            if (jobEntries == null)
                return;

            foreach (STORE_JOB_STATUS_ENTRY job in jobEntries)
            {
                if (job.common == null)
                    continue;

                JobValue jv = new JobValue(job.common.job_number,
                   modelName, jobType);

                jv.AccountName = job.common.account_name == "others-department" ? "Other" : job.common.account_name;
                jv.StartTimeString = GetDate(job.common.start_time);
                try
                {
                    // The status enum is cast to its integer value for the lookup. Any exception
                    // falls back to job_code_other.
                    jv.JobStatus = GetJobStatus((int)job.common.status);
                }
                catch
                {
                    jv.JobStatus = GetLocalized("job_code_other");
                }
                jv.TotalPages = job.common.pages;
                jv.Type = GetJobType(job.common.job_kind);
                jv.UserName = job.common.user_name;

                jv.FileName = job.common.job_name;

                // Only the presence of the detail block matters here: SenderInfo is set to empty,
                // and no detail field is read.
                if (job.detail != null)
                {
                    jv.SenderInfo = string.Empty;
                }

                // Destinations are never filled here, so the count only reflects whatever
                // collection the JobValue already holds.
                if (jv.Destinations == null)
                    jv.DestinationsCount = 0;
                else
                    jv.DestinationsCount = jv.Destinations.Count;

                jobsCache.Add(jv);
            }

        }

    }

}
