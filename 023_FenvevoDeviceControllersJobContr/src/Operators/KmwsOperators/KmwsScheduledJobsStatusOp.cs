/*
 * Fetches reservation job status entries over the SOAP job management service when the base
 * operator cannot supply a view, and turns each returned entry into a JobValue in jobsCache.
 * GetJobView asks the base first. On JobOperatorException it logs in, opens a device-side
 * enumeration when index is 1, pulls a batch through that enumeration, caches it, and destroys the
 * enumeration once the device reports every entry delivered. The handle is kept in a field between
 * calls, so views must be requested starting at index 1.
 */
using System;

using Fenvevo.Core.Adaptors;

using Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.Exceptions;


namespace Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators
{
    class KmwsScheduledJobsStatusOp : KmwsTypedStatusOperator
	{
        /// <summary>
        /// Response holding the device enumeration handle. An index 1 call sets it, later indexes
        /// reuse it to page through the same list, and a failed creation resets it to null.
        /// </summary>
        private create_reservation_job_status_enumerationResponse enumeration = null;

        public KmwsScheduledJobsStatusOp(
            AdaptorParams adaptorParams,
            string modelName)
			: base(adaptorParams, modelName, JobController.JobListTypes.TimerStatus)
		{ }

        /// <summary>
        /// The service is contacted only when the base lookup throws JobOperatorException; any
        /// other exception from the base propagates unchanged.
        /// </summary>
        public override JobViewValue GetJobView(int index)
        {
            try
            {
                return base.GetJobView(index);
            }
            catch (JobOperatorException) { }

            
            //get reservation_job_status_list

            try
            {
                Login();


                // Only index 1 opens a new enumeration. If a later index arrives with no earlier
                // successful index 1 call, the null field is dereferenced and the error comes out
                // as the generic JobOperatorException below.
                if (index == 1)
                {
                    create_reservation_job_status_enumerationRequest reqEnumeration = new create_reservation_job_status_enumerationRequest();
                    reqEnumeration.number = 16;
                    enumeration = service.create_reservation_job_status_enumeration(reqEnumeration);

                    if (enumeration.result != RESULT_CODE_TYPE.SUCCESS)
                    {
                        enumeration = null;
                        throw new JobOperatorException(
                            string.Format("{0} {1}",
                                CannotGetJobs(),
                                GetLocalized("exc_unexpected")));
                    }
                }

                get_reservation_job_status_listRequest reqJobList = new get_reservation_job_status_listRequest();
                reqJobList.enumeration = enumeration.enumeration;

                get_reservation_job_status_listResponse respJobList = service.get_reservation_job_status_list(reqJobList);

                // While the device answers PREPARING_NOW, the same request is sent again until
                // some other result code arrives.
                while (respJobList.result == RESULT_CODE_TYPE.PREPARING_NOW)
                {
                    respJobList = service.get_reservation_job_status_list(reqJobList);
                }

                // SUCCESS and ALL_GET_COMPLETE both carry entries to cache; any other code counts
                // as a failure.
                if (respJobList.result == RESULT_CODE_TYPE.SUCCESS || respJobList.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                {
                    ToCache(respJobList.job_status);
                }
                else throw new JobOperatorException(
                        string.Format("{0} {1}",
                            CannotGetJobs(),
                            GetLocalized("exc_unexpected")));

                // ALL_GET_COMPLETE marks the last batch, so the enumeration is destroyed on the
                // device. After SUCCESS it stays open for the next index.
                if (respJobList.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                {
                    //destroy_reservation_job_status_enumeration
                    destroy_reservation_job_status_enumerationRequest destrReqEnumeration = new destroy_reservation_job_status_enumerationRequest();

                    destrReqEnumeration.enumeration = enumeration.enumeration;
                    service.destroy_reservation_job_status_enumeration(destrReqEnumeration);
                }
            }
            catch (Exception ex)
            {
                // JobControllerException instances are rethrown as they are. Every other failure,
                // such as a null or transport error, becomes a JobOperatorException with the
                // cannot-get-jobs message.
                if (ex is JobControllerException) throw ex;

                throw new JobOperatorException(
                    string.Format("{0} {1}",
                        CannotGetJobs(),
                        GetLocalized("exc_unexpected")));
            }
            finally
            {
                // Runs whether the fetch succeeded or threw, so each Login above is paired with a
                // Logout.
                Logout();
            }

            // The base lookup is repeated now that ToCache has appended the fetched entries to
            // jobsCache; if it throws again, that exception reaches the caller.
            return base.GetJobView(index);
        }


        /// <summary>
        /// Returns the count from get_reservation_job_status_count and wraps failures the same way
        /// GetJobView does.
        /// </summary>
        public override int GetRecordsCount()
        {
            try
            {
                get_reservation_job_status_countResponse respRecCount = service.get_reservation_job_status_count(new get_reservation_job_status_countRequest());

                return respRecCount.count;
            }
            catch (Exception ex)
            {
                if (ex is JobControllerException) throw ex;
                
                throw new JobOperatorException(
                    string.Format("{0} {1}",
                        CannotGetJobs(),
                        GetLocalized("exc_unexpected")));
            }
        }

        /// <summary>
        /// Sends the same count request as GetRecordsCount, so both methods report the same number.
        /// </summary>
        public override int GetAvailableRecordsCount()
        {
            try
            {
                get_reservation_job_status_countResponse respRecCount = service.get_reservation_job_status_count(new get_reservation_job_status_countRequest());

                return respRecCount.count;
            }
            catch (Exception ex)
            {
                if (ex is JobControllerException) throw ex;

                throw new JobOperatorException(
                    string.Format("{0} {1}",
                        CannotGetJobs(),
                        GetLocalized("exc_unexpected")));
            }
        }

        /// <summary>
        /// Appends one JobValue per entry to jobsCache, in response order. A null array adds
        /// nothing, and entries with no common section are skipped.
        /// </summary>
        private void ToCache(RESERVATION_JOB_STATUS_ENTRY[] jobEntries)
        {
            if (jobEntries == null)
                return;

            foreach (RESERVATION_JOB_STATUS_ENTRY jobEntry in jobEntries)
            {
                if (jobEntry.common == null)
                {
                    continue;
                }

                JobValue job = new JobValue(jobEntry.common.job_number, modelName, jobType);

                // The account name others-department is shown as Other; every other name is copied
                // unchanged.
                job.AccountName = jobEntry.common.account_name == "others-department" ? "Other" : jobEntry.common.account_name;
                job.StartTimeString = GetDate(jobEntry.common.start_time);
                
                // If GetJobStatus cannot map the status code and throws, the job gets the
                // localized job_code_other text instead.
                try
                {
                    job.JobStatus = GetJobStatus((int)jobEntry.common.status);
                }
                catch
                {
                    job.JobStatus = GetLocalized("job_code_other");
                }

                job.TotalPages = jobEntry.common.pages;
                job.Type = GetJobType(jobEntry.common.job_kind);
                job.UserName = jobEntry.common.user_name;
                job.FileName = jobEntry.common.job_name;

                if (jobEntry.detail != null)
                {
                    // SenderInfo becomes empty whenever a detail section exists and is left unset
                    // otherwise.
                    job.SenderInfo = string.Empty;
                    
                    // Destinations are copied only when both receive information and the
                    // destination list are present. Each destination takes the job's own kind as
                    // its type.
                    if (jobEntry.detail.receive_information != null && jobEntry.detail.destination_infomation != null)
                    {
                        foreach (DESTINATION_ENTRY dest in jobEntry.detail.destination_infomation)
                        {
                            DestinationValue dest1 = new DestinationValue();
                            dest1.Destination = dest.destination;
                            dest1.Type = GetJobType(jobEntry.common.job_kind);

                            job.Destinations.Add(dest1);
                        }
                    }
                }

                // DestinationsCount mirrors the list size, and is 0 when the list is null.
                if (job.Destinations == null) job.DestinationsCount = 0;
                else job.DestinationsCount = job.Destinations.Count;

                jobsCache.Add(job);
            }
        }
	}
}
