/*
 * Base for job lists read over the SOAP job_management service. It owns the service proxy, looks
 * up views and jobs in jobsCache, and cancels jobs by number. Locking a list here only logs the
 * proxy in with a fresh user token and sets a flag; unlocking clears the token. Derived types
 * supply the record counts, while this class creates the cache empty and reads from it. Shared
 * helpers turn the service's enum strings, dates and status codes into localized display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Services.Protocols;
using Fenvevo.Core.Adaptors;
using Soap = Fenvevo.Core.Adaptors.Soap;
using ModelHandler = Fenvevo.Device.Controllers.JobController.ModelHandling.ModelHandler;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using log4net;

using Authentication = Fenvevo.Device.Controllers.JobController.Operators.SOAP.Authentication;
using System.Threading;
using ICSharpCode.Core;

namespace Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators
{
    internal abstract class TorlelinTypedStatusOperator : ITypedJobOperator, ICancelJobOp
    {
        protected static ILog logger = LogManager.GetLogger("fenvevo.log");
        protected readonly AdaptorParams adaptorParams;
        protected readonly string modelName;
        protected readonly Soap.SoapParams soapParams;

        /// <summary>
        /// Selects the status table in GetJobStatus and is stamped on every view that GetJobView
        /// builds.
        /// </summary>
        protected readonly JobController.JobListTypes jobType;
        private JobModelGroupHandler jobGroupModelHandler;

        protected JobManagementService service;
        /// <summary>
        /// GetJobView reads it by one-based position and GetJob by job number.
        /// </summary>
        protected List<JobValue> jobsCache;

        /// <summary>
        /// Key of the fallback text in the model's status table, used when a code has no entry of
        /// its own.
        /// </summary>
        private readonly int unknownKey = -1;

        /// <summary>
        /// A local flag only: set by LockJobsList and cleared by UnLockJobsList, with no lock call
        /// sent to the device.
        /// </summary>
        private bool lockStatus = false;

        public TorlelinTypedStatusOperator(AdaptorParams adaptorParams, string modelName, JobController.JobListTypes jobType)
        {
            this.adaptorParams = adaptorParams;
            this.modelName = modelName;
            this.jobType = jobType;
            this.soapParams = adaptorParams.AdaptorSoapParams;
            this.jobsCache = new List<JobValue>();

            jobGroupModelHandler = ModelHandler.GetModelHandler().JobGroupModelHandler;

            // StartService logs in once while setting the proxy up; Logout then drops the token,
            // so the operator starts unlocked and holds no token.
            StartService();
            Logout();
        }

        // Controller calls GetJobView and GetJob for obtainng 
        // job record data
        public virtual JobViewValue GetJobView(int index)
        {
            // This check is necessary because Jobs and JobViews are not stored
            // separately - JobView is created by new instance of JobValue,
            // which is, among others, stored in jobsCache.

            if (jobsCache.Count > index - 1)
            {
                // Example: with three cached jobs, index 3 passes (3 > 2) and reads jobsCache[2];
                // index 4 fails (3 > 3) and throws.
                JobViewValue _result = new JobViewValue(jobsCache[index - 1].Number, index, jobType);
                _result.FileName = jobsCache[index - 1].FileName;
                _result.JobStatus = jobsCache[index - 1].JobStatus;
                _result.Type = jobsCache[index - 1].Type;
                _result.UserName = jobsCache[index - 1].UserName;

                return _result;
            }

            throw new JobOperatorException(GetLocalized("exc_cannot_get_records"));
        }

        public virtual JobValue GetJob(JobViewValue jobView)
        {
            // Linear search: the first cached job with the view's Number is returned, and no match
            // throws.
            foreach (JobValue job in jobsCache)
            {
                if (job.Number == jobView.Number)
                    return job;
            }

            throw new JobOperatorException(GetLocalized("exc_cannot_get_records"));
        }

        public JobValue GetJobLog(int index)
        {
            // Status lists carry no log records, so this always throws.
            throw new JobControllerException(ResourceService.GetString("illegal_job_type"));
        }

        public bool LockJobsList()
        {
            // Locking means logging in; it returns true whenever Login does not throw.
            Login();
            lockStatus = true;
            return true;
        }

        public bool UnLockJobsList()
        {
            // Only drops the token on the proxy; no service call is made.
            Logout();
            lockStatus = false;
            return true;
        }

        public bool CheckLockJobsList()
        {
            return lockStatus;
        }

        public abstract int GetRecordsCount();

        public abstract int GetAvailableRecordsCount();

        /// <summary>
        /// Cancels the jobs through the job management service (cancel_job with the job's number).
        /// True only when every cancel succeeded.
        /// </summary>
        public bool CancelJob(JobController.JobListTypes type, List<JobViewValue> cancelJobs)
        {
            // Starts true, so an empty list reports success. Each failed cancel turns it false,
            // but the loop still tries the remaining jobs.
            bool result = true;
            try
            {
                Login();
                foreach (JobViewValue job in cancelJobs)
                    result &= service.cancel_job(new cancel_jobRequest { job_id = job.Number }).result == RESULT_CODE_TYPE.SUCCESS;
            }
            finally
            {
                // The token is cleared even when a service call throws, and the exception still
                // reaches the caller.
                Logout();
            }
            return result;
        }

        public bool SetInitialStateOfTable()
        {
            // These lists have nothing to reset, so the controller's available-records count goes
            // straight to the count.
            return true;
        }

        protected void Login()
        {
            logger.Debug("TorlelinTypedOperator.Login: Login called.");

            // Without a proxy there is nothing to log into; this is reported with the localized
            // timeout text.
            if (service == null)
            {
                logger.Error("TorlelinTypedOperator.Login: service == null.");
                throw new JobOperatorException(GetLocalized("exc_timeout"));
            }

            service.UserToken = null;

            try
            {
            }
            catch (Exception ex)
            {
                service.UserToken = null;

                logger.Error("TorlelinTypedOperator.Login: Exeption.Message: " + ex.Message);
                logger.Error("TorlelinTypedOperator.Login: Exeption.StackTrace: " + ex.StackTrace);
                throw new JobOperatorException(GetLocalized("auth_fail"));
            }
            finally
            {
                // Whatever happens above, the proxy ends up holding a newly constructed
                // USERTOKEN_ENTRY.
                service.UserToken = new Authentication.USERTOKEN_ENTRY();
            }

            logger.Debug("TorlelinTypedOperator.Login: Login Finished.");
        }

        protected void Logout()
        {
            logger.Debug("TorlelinTypedOperator.Logout: Logout called.");

            // Returns without error when there is no proxy.
            if (service == null)
                return;

            service.UserToken = null;

            logger.Debug("TorlelinTypedOperator.Logout: Logout Finished.");
        }

        private void StartService()
        {
            service = new JobManagementService();

            // Replaces the fixed host prefix of the proxy's URL with the device URI from the SOAP
            // parameters; if the prefix is absent, the URL is left unchanged.
            service.Url = service.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            // The SOAP timeout applies to every later call on this proxy, cancel_job included.
            service.Timeout = soapParams.SoapTimeout;

            Login();
        }

        /// <summary>
        /// The localized "cannot read the jobs" text with its {0} filled with the device's address.
        /// </summary>
        protected string CannotGetJobs()
        {
            return string.Format(GetLocalized("exc_cannot_get_jobs"), adaptorParams.AdaptorSnmpParams.Address);
        }

        protected static string GetLocalized(String orig)
        {
            try
            {
                // Side effect: the calling thread's UI culture is set to its formatting culture
                // before the lookup and stays that way afterwards.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                return ResourceService.GetString(orig);
            }
            catch (Exception)
            {
                logger.Debug("TorlelinTypedOperator.GetLocalized: \"" + orig + "\"");
                // If the lookup throws, the key itself is returned, so a missing resource shows up
                // as its key rather than as an exception.
                return orig;
            }
        }

        /// <summary>
        /// Gets a string representation of the COLOR_MODE_ENUM value
        /// </summary>
        /// <param name="mode">A color mode</param>
        /// <returns>A string value</returns>
        public string GetColorMode(string mode)
        {
            // Any unlisted mode gives the job_cm_unknown text, null included.
            switch (mode)
            {
                case "AUTO_COLOR":
                    return GetLocalized("job_cm_auto");
                case "AUTO_COLOR_BLACK_AND_WHITE":
                    return GetLocalized("job_cm_auto_mono");
                case "AUTO_COLOR_GRAYSCALE":
                    return GetLocalized("job_cm_auto_gray");
                case "BLACK_AND_WHITE":
                    return GetLocalized("job_cm_mono");
                case "FULL_COLOR":
                    return GetLocalized("job_cm_full");
                case "GRAYSCALE":
                    return GetLocalized("job_cm_gray");
                case "MIXED":
                    return GetLocalized("job_cm_mixed");
                case "ONE_WAY_COLOR":
                    return GetLocalized("job_cm_single");
                case "TWO_WAY_COLOR":
                    return GetLocalized("job_cm_two");
                default:
                    return GetLocalized("job_cm_unknown");
            }
        }

        /// <summary>
        /// Gets the result message of the job
        /// </summary>
        /// <returns>Send job result</returns>
        public string GetJobDestinationStatus(string resultType)
        {
            // LOST has no key of its own and shares job_code_other with every unlisted result.
            switch (resultType)
            {
                case "BUSY":
                    return GetLocalized("job_code_busy");
                case "CANCEL":
                    return GetLocalized("job_code_cancel");
                case "LOST":
                    return GetLocalized("job_code_other");
                case "NG":
                    return GetLocalized("job_code_NG");
                case "OK":
                    return GetLocalized("job_code_ok");
                default:
                    return GetLocalized("job_code_other");
            }
        }

        /// <summary>
        /// Gets the port of the job returned message of the job
        /// </summary>
        public string GetJobPort(string port)
        {
            // Ports other than the two listed produce no localized text.
            switch (port)
            {
                case "PORT_1":
                    return GetLocalized("job_port_1");
                case "PORT_2":
                    return GetLocalized("job_port_2");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Localize destination type
        /// </summary>
        public string GetJobDestinationType(string type)
        {
            // FTP, HOST_NAME and SMB all map to the job_type_smb text.
            switch (type)
            {
                case "EMAIL_ADDRESS":
                    return GetLocalized("job_type_email");
                case "FAX_NUMBER":
                    return GetLocalized("job_type_fax");
                case "FTP":
                    return GetLocalized("job_type_smb");
                case "HOST_NAME":
                    return GetLocalized("job_type_smb");
                case "IFAX_ADDRESS":
                    return GetLocalized("job_type_internet_fax");
                case "SMB":
                    return GetLocalized("job_type_smb");
                case "UNKNOWN":
                    return GetLocalized("job_type_unknown");
                default:
                    return GetLocalized("job_type_unknown");
            }
        }

        /// <summary>
        /// Gets the date string value in the format of the current culture
        /// </summary>
        /// <param name="date">The DATE_TIME_ENTRY value</param>
        /// <returns>Formatted string value</returns>
        public String GetDate(DATE_TIME_ENTRY date)
        {
            // The fields arrive offset: the year counts from 1900 and the month from 0, so a month
            // field of 0 becomes month 1. Out-of-range fields make the DateTime constructor throw
            // ArgumentOutOfRangeException, and the text uses the current culture's default format.
            DateTime dateValue = new DateTime(date.year + 1900, date.month + 1, date.day, date.hour, date.minute, date.second);
            return dateValue.ToString();
        }

        /// <summary>
        /// Gets the status string based on the specified job status code and job type
        /// </summary>
        /// <param name="key">The job status code</param>
        /// <returns>Formatted string value</returns>
        public string GetJobStatus(int key)
        {
            logger.Debug("TorlelinTypedOperator: GetJobStatus: Key = " + key.ToString());
            logger.Debug("TorlelinTypedOperator: GetJobStatus: modelName = " + modelName);
            logger.Debug("TorlelinTypedOperator: GetJobStatus: jobType = " + jobType.ToString());
            // The status table is chosen by this operator's model and list type.
            Dictionary<int, string> jobStatuses = jobGroupModelHandler.GetJobStatuses(modelName, jobType);

            int code = key;
            // Codes inside a hundred-wide band share one entry: 50157 becomes 50100 and everything
            // from 20100 to 20199 becomes 20100, while 20099 is looked up as itself.
            if (key >= 20100 && key <= 20199)
            {
                code = 20100;
            }
            else if (key >= 50100 && key <= 50199)
            {
                code = 50100;
            }
            else if (key >= 50200 && key <= 50299)
            {
                code = 50200;
            }
            else if (key >= 60300 && key <= 60399)
            {
                code = 60300;
            }

            if (jobStatuses.ContainsKey(code))
            {
                if (code == -1)
                {
                    logger.Error("TorlelinTypedOperator: GetJobStatus: Unknown Key = " + key.ToString());
                    logger.Error("TorlelinTypedOperator: GetJobStatus: Unknown code = " + code.ToString());
                }
                return jobStatuses[code];
            }
            else
            {
                logger.Error("TorlelinTypedOperator: GetJobStatus: Unknown Key = " + key.ToString());
                logger.Error("TorlelinTypedOperator: GetJobStatus: Unknown code = " + code.ToString());
                // A code with no entry falls back to the unknownKey text, after both the original
                // key and the collapsed code are logged.
                return jobStatuses[unknownKey];
            }
        }

        /// <summary>
        /// Gets the job type string based on the specified source type
        /// </summary>
        /// <param name="type">The source type</param>
        /// <returns>Formatted string value</returns>
        public string GetJobType(string type)
        {
            // Unlisted types give job_type_unknown, null included; FTP and SMB share job_type_smb.
            switch (type)
            {
                case "APPLICATION":
                    return GetLocalized("job_type_capture");
                case "BOX":
                    return GetLocalized("job_type_box");
                case "COPY":
                    return GetLocalized("job_type_copy");
                case "COPY_BOX_DOCUMENTS":
                    return GetLocalized("job_type_copy_box_documents");
                case "EMAIL":
                    return GetLocalized("job_type_email");
                case "EXTRA_MEDIA":
                    return GetLocalized("job_type_extra_media");
                case "FAX":
                    return GetLocalized("job_type_fax");
                case "FTP":
                    return GetLocalized("job_type_smb");
                case "IFAX":
                    return GetLocalized("job_type_internet_fax");
                case "JOIN_BOX_DOCUMENTS":
                    return GetLocalized("job_type_join_box_documents");
                case "MULTI":
                    return GetLocalized("job_type_multi_sending");
                case "PRINTER":
                    return GetLocalized("job_type_printer");
                case "REPORT":
                    return GetLocalized("job_type_report");
                case "SCAN":
                    return GetLocalized("job_type_scanner");
                case "SMB":
                    return GetLocalized("job_type_smb");
                case "UNKNOWN":
                    return GetLocalized("job_type_unknown");
                default:
                    return GetLocalized("job_type_unknown");
            }
        }
    }
}
