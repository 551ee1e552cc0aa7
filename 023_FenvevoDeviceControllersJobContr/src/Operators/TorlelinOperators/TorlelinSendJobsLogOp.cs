/*
 * Reads the device's sending-jobs log over the SOAP log service and turns each entry into a
 * JobValue in the inherited jobsCache. Both count methods follow the same order: Login, create an
 * enumeration, poll its list until it stops reporting PREPARING_NOW, collect pages while they
 * report SUCCESS, then destroy the enumeration, with Logout in a finally block. GetRecordsCount
 * stops once 100 jobs are cached, while GetAvailableRecordsCount reads every page. Any failure
 * that is not already a JobControllerException becomes a JobOperatorException with a localized
 * message.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Fenvevo.Core.Adaptors;

using Fenvevo.Device.Controllers.JobController.Operators.SOAP;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using JobListTypes = Fenvevo.Device.Controllers.JobController.JobController.JobListTypes;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators
{
    internal class TorlelinSendJobsLogOp : TorlelinTypedOperator
    {
        /// <summary>
        /// Fixes the list type to JobListTypes.SendLog, which ToCache later stamps on every
        /// JobValue through jobType.
        /// </summary>
        public TorlelinSendJobsLogOp(AdaptorParams adaptorParams, string modelName, bool isRamDiskMode)
            : base(adaptorParams, modelName, JobListTypes.SendLog, isRamDiskMode)
        {
        }

        /// <summary>
        /// Rebuilds the cache from a fresh enumeration and returns how many jobs it holds, which is
        /// at least 100 whenever the cap stopped the reading early.
        /// </summary>
        public override int GetRecordsCount()
        {
            // The cache is replaced on every call, so earlier results never mix with this read.
            jobsCache = new List<JobValue>();

            try
            {
                // Every path leaves through the finally block, so this Login is always matched by
                // a Logout, even when an exception is thrown.
                Login();

                create_send_job_log_enumerationRequest request2 = new create_send_job_log_enumerationRequest();
                request2.number = 16;

                create_send_job_log_enumerationResponse response2 = service.create_send_job_log_enumeration(request2);

                if (response2.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    // A NOT_SUPPORTED_ERROR gets its own message naming the sending-jobs log. Any
                    // other non-success result gets the generic one.
                    if (response2.result == RESULT_CODE_TYPE.NOT_SUPPORTED_ERROR)
                    {
                        
                        throw new JobOperatorException(string.Format(ResourceService.GetString("exc_cannot_get_records"), ResourceService.GetString("jobview_Sending_Jobs_Log")));

                    }
                    else
                        throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
                }

                {
                    get_send_job_log_listRequest request = new get_send_job_log_listRequest();
                    // Every list and destroy call must reuse the enumeration handle returned by
                    // the create call.
                    request.enumeration = response2.enumeration;

                    get_send_job_log_listResponse response1 = service.get_send_job_log_list(request);

                    // Repeats the same request while the result is PREPARING_NOW. The SUCCESS loop
                    // below only starts on the first other result.
                    while (response1.result == RESULT_CODE_TYPE.PREPARING_NOW)
                    {
                        response1 = service.get_send_job_log_list(request);
                    }                    

                    while (response1.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        ToCache(response1.job_log);

                        // The cap is checked only after a whole page has been added, so it can be
                        // passed. For example, if one page lifts the cache from 96 to 112 entries,
                        // the loop breaks and 112 is returned.
                        if (jobsCache.Count >= 100)
                            break;

                        response1 = service.get_send_job_log_list(request);
                    }

                    // Any end result other than ALL_GET_COMPLETE is an error only when the cap was
                    // not reached. A break at 100 or more leaves result SUCCESS and carries on
                    // without an error.
                    if (response1.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE && jobsCache.Count < 100)
                        throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));

                    // The last page is added only on ALL_GET_COMPLETE. After a break caused by the
                    // cap, that page was already cached inside the loop.
                    if (response1.result == RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                        ToCache(response1.job_log);

                    // The enumeration is destroyed only on the success path. An exception before
                    // this point skips it.
                    destroy_send_job_log_enumerationRequest requestD = new destroy_send_job_log_enumerationRequest();
                    requestD.enumeration = response2.enumeration;

                    service.destroy_send_job_log_enumeration(requestD);
                }

            }
            catch (Exception ex)
            {
                // Errors already of the controller's own type pass through unchanged. Everything
                // else, such as a null response, becomes a generic JobOperatorException.
                if (ex is JobControllerException)
                    throw ex;
                else throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
            }
            finally
            {
                Logout();
            }

            return jobsCache.Count;
        }

        /// <summary>
        /// Maps the SOAP log entries onto JobValues and appends them to jobsCache. A null array
        /// adds nothing.
        /// </summary>
        private void ToCache(SEND_JOB_LOG_ENTRY[] jobEntries)
        {
            if (jobEntries == null)
                return;

            foreach (SEND_JOB_LOG_ENTRY job in jobEntries)
            {
                // An entry without a common block is dropped, so it is not counted.
                if (job.common == null)
                    continue;

                JobValue jv = new JobValue(job.common.job_number,
                   modelName, jobType);

                // The account name "others-department" is shown as "Other". All other names are
                // copied as they are.
                jv.AccountName = job.common.account_name == "others-department" ? "Other" : job.common.account_name;
                jv.EndTimeString = GetDate(job.common.end_time);
                jv.StartTimeString = GetDate(job.common.start_time);

                try
                {
                    // Rewrites job_result_detail in the response entry itself before parsing. LOST
                    // always becomes "200", while NG and WAITING_FOR_REPORT become "300" and "500"
                    // only when their detail is "0". For example, NG with detail "0" is parsed as
                    // 300.
                    if (job.common.job_result == "LOST")
                        job.common.job_result_detail = "200";
                    else
                        if (job.common.job_result == "NG" && job.common.job_result_detail == "0")
                            job.common.job_result_detail = "300";
                        else
                            if (job.common.job_result == "WAITING_FOR_REPORT" && job.common.job_result_detail == "0")
                                job.common.job_result_detail = "500";

                    // A detail that is not numeric, or any exception from GetJobStatus, falls
                    // through to the job_code_other text.
                    jv.JobStatus = GetJobStatus(Int32.Parse(job.common.job_result_detail));
                }
                catch
                {
                    jv.JobStatus = GetLocalized("job_code_other");
                }

                jv.TotalPages = job.common.pages;
                jv.Type = GetJobType(job.common.job_kind);
                jv.UserName = job.common.user_name;

                jv.FileName = job.common.job_name;

                // Color mode, sender and destinations are filled only when a detail block exists.
                // The color mode is set only when its Specified flag is true.
                if (job.detail != null)
                {
                    if (job.detail.scan_color_modeSpecified)
                        jv.ColorMode = GetColorMode(job.detail.scan_color_mode);

                    if (job.detail.receive_information != null)
                    {
                        jv.SenderInfo = job.detail.receive_information.destination;
                    }

                    if (job.detail.destination_infomation != null)
                    {
                        foreach (DESTINATION_ENTRY destinationEntry in job.detail.destination_infomation)
                        {
                            DestinationValue destination = new DestinationValue();

                            destination.Destination = destinationEntry.destination;

                            // Unspecified destination results and fax ports fall back to
                            // job_code_other and to an empty string.
                            if (destinationEntry.destination_resultSpecified)
                                destination.JobResult = GetJobDestinationStatus(destinationEntry.destination_result);
                            else
                                destination.JobResult = GetLocalized("job_code_other");

                            if (destinationEntry.fax_port_kindSpecified)
                                destination.Port = GetJobPort(destinationEntry.fax_port_kind);
                            else
                                destination.Port = "";

                            destination.Type = GetJobDestinationType(destinationEntry.address_kind);

                            jv.Destinations.Add(destination);
                        }
                    }
                }

                // Guards against a null Destinations collection, giving a count of 0.
                if (jv.Destinations == null)
                    jv.DestinationsCount = 0;
                else
                    jv.DestinationsCount = jv.Destinations.Count;

                // SenderInfo is never left null: entries without receive information get an empty
                // string.
                if (jv.SenderInfo == null)
                    jv.SenderInfo = string.Empty;

                jobsCache.Add(jv);
            }
        }

        /// <summary>
        /// Same order as GetRecordsCount, but it creates the enumeration with number 0 and reads
        /// every page with no cap.
        /// </summary>
        public override int GetAvailableRecordsCount()
        {
            jobsCache = new List<JobValue>();

            try
            {

                Login();

                create_send_job_log_enumerationRequest request2 = new create_send_job_log_enumerationRequest();
                request2.number = 0;

                create_send_job_log_enumerationResponse response2 = service.create_send_job_log_enumeration(request2);

                // Here every non-success create result, NOT_SUPPORTED_ERROR included, gives the
                // generic message.
                if (response2.result != RESULT_CODE_TYPE.SUCCESS)
                    throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));
                {
                    get_send_job_log_listRequest request = new get_send_job_log_listRequest();
                    request.enumeration = response2.enumeration;

                    get_send_job_log_listResponse response1 = service.get_send_job_log_list(request);

                    while (response1.result == RESULT_CODE_TYPE.PREPARING_NOW)
                    {
                        response1 = service.get_send_job_log_list(request);
                    }
                    while (response1.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        ToCache(response1.job_log);

                        response1 = service.get_send_job_log_list(request);
                    }

                    // With no cap, the loop can end on any result, and only ALL_GET_COMPLETE is
                    // accepted. PREPARING_NOW arriving after SUCCESS also throws.
                    if (response1.result != RESULT_CODE_TYPE.ALL_GET_COMPLETE)
                        throw new JobOperatorException(string.Format("{0} {1}", CannotGetJobs(), GetLocalized("exc_unexpected")));

                    // Adds the final page that came with ALL_GET_COMPLETE. A null job_log adds
                    // nothing.
                    ToCache(response1.job_log);

                    destroy_send_job_log_enumerationRequest requestD = new destroy_send_job_log_enumerationRequest();
                    requestD.enumeration = response2.enumeration;

                    service.destroy_send_job_log_enumeration(requestD);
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

            return jobsCache.Count;
        }


    }
}
