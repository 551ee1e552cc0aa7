/*
 * Gives access to a device's job lists: current print, send, storage and scheduled jobs, plus the
 * print, send and storage logs. It builds one operator per list and routes every call through that
 * operator. The constructor does all the device I/O up front. It loads the shared MIB dictionary
 * and the model generation, refuses to build while any list is locked on the device, works out RAM
 * disk mode, reads the authentication and fax status, and then creates the operators. The SNMP
 * list operators share one lock operator and one record-count operator, and the model table can
 * switch some lists to web-service operators. Callers must lock a list before reading it, because
 * each list read checks the lock first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.Exceptions;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.Operators;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators;
using Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators;

namespace Fenvevo.Device.Controllers.JobController
{

    /// <summary>
    /// This is a public class and has responsibility of getting data about
    /// jobs on device.
    /// </summary>
    /// <seealso cref="Fenvevo.Device.Controllers.JobController.IJobController" />
    public class JobController : IJobController
    {

        /// <summary>
        /// Shared by every instance, including the debug timestamps written around the
        /// available-records count.
        /// </summary>
        public static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The SNMP settings converted to a Hashtable once; InitOperator hands the same table to
        /// every SNMP operator, including the cancel operator that is created later.
        /// </summary>
        private readonly Hashtable parameters;

        private readonly AdaptorParams adaptorParams;

        private string modelName;

        /// <summary>
        /// OID lookup taken from the process-wide ModelHandler and passed to each SNMP operator.
        /// </summary>
        private readonly Dictionary<String, string> mibDictionary;

        /// <summary>
        /// Null until the first CancelJob on a list whose operator cannot cancel by itself; after
        /// that it is reused for all such lists.
        /// </summary>
        private ICancelJobOp cancelOperator;
        /// <summary>
        /// Keyed by list type and filled for all seven JobListTypes members by GetTypedOperators,
        /// so a lookup fails with KeyNotFoundException only for a value outside the enum.
        /// </summary>
        private readonly Dictionary<JobListTypes, ITypedJobOperator> typedOperators = new
            Dictionary<JobListTypes, ITypedJobOperator>();

        private readonly AdditionalOp additionalOperator;

        /// <summary>
        /// Both flags are set only in the constructor, so a change on the device is seen only by a
        /// new controller.
        /// </summary>
        private bool isUserAuthenticationEnabled;
        private bool isFaxModuleInstalled;

        /// <summary>
        /// Memoizes JobProperties per list type; whatever the model handler returns is stored and
        /// reused, null included.
        /// </summary>
        private Dictionary<JobListTypes, ModelHandling.SupportProperties> jobPropertiesCache
            = new Dictionary<JobListTypes, ModelHandling.SupportProperties>();

        /// <summary>
        /// Replaced in the constructor by the generation the model table gives for this model.
        /// </summary>
        private DeviceGenerations deviceGeneration = DeviceGenerations.Unknown;

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="adaptorParams">Which kind of adaptor do we need?</param>
        /// <param name="modelName">What is the device model?</param>
        internal JobController(AdaptorParams adaptorParams, String modelName)
        {
            this.adaptorParams = adaptorParams;
            // Converted here before any operator is built, because InitOperator needs this table
            // for every SNMP target.
            parameters = adaptorParams.AdaptorSnmpParams.ToHashtable();
            this.modelName = modelName;

            // Load MIB dictionary
            ModelHandling.ModelHandler modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            this.mibDictionary = modelHandler.GetJobMibDictionary();

            // The generation and the MIB dictionary go into every SNMP operator's constructor, so
            // both must be set before the first operator is created.
            deviceGeneration = modelHandler.JobGroupModelHandler.GetModelGeneration(modelName);
            // The result decides in GetTypedOperators whether the three logs are read over SOAP or
            // over SNMP.
            bool isKmwsdlSupport = adaptorParams.AdaptorSoapParams.CheckSystemVersion(Core.Adaptors.Soap.SoapParams.FeatureList.JOBS);

            // Thereafter take common operators just for one time collecting of data.
            LockOp lockOperator = new LockOp(mibDictionary, deviceGeneration);
            // The lock operator needs its SNMP target before CheckAnyJobLocked can query the
            // device.
            InitOperator(lockOperator, parameters);

            // Attached before the lock check below, which is this operator's first query.
            lockOperator.wakeupOperator = new Fenvevo.Device.Controllers.DeviceController.Operators.WakeupOperator(modelName, this.adaptorParams);

            // Check whether any job record type is locked
            bool isLocked = lockOperator.CheckAnyJobLocked();
            // A lock on any record type aborts construction, so no controller is returned while a
            // list is locked.
            if (isLocked)
                throw new JobAccessException();

            // Check whether Ramdisk mode is required to get data about jobs
            bool isRamDiskMode = false;
            // Any exception while reading the two properties is swallowed and leaves RAM disk mode
            // off.
            try
            {
                // Built for the same model and adaptor settings as this controller.
                IDeviceController deviceController = DeviceController.DeviceController.GetController(this.modelName, this.adaptorParams);

                // Check if user requires to storage device functionality (5011)
                RequestResult res = (RequestResult)deviceController.GetProperty(5011);

                // Example: a 5011 value that is null, empty or "No" selects RAM disk mode without
                // reading 5085; only the exact string "Yes" leads on to the 5085 check.
                if (String.IsNullOrEmpty(res.StringValue) || !res.StringValue.Equals("Yes"))
                    isRamDiskMode = true;
                else
                {
                    // Reached only when storage is requested; a 5085 value of 0 still selects RAM
                    // disk mode, and any other value leaves it off.
                    res = (RequestResult)deviceController.GetProperty(5085);

                    // Check if device is in RAMDisk mode (5085)
                    if (res.IntegerValue == 0)
                        isRamDiskMode = true;
                }
            }
            catch { }

            // Define number of tables available on device
            GetRecordsCountOp recCountOperator = new GetRecordsCountOp(mibDictionary, deviceGeneration);
            InitOperator(recCountOperator, parameters);
            // The table indexes are set up once here; every SNMP list operator that receives this
            // operator shares them.
            recCountOperator.InitTableIndexes();

            // Get status of user authentication
            this.additionalOperator = new AdditionalOp(mibDictionary, deviceGeneration);
            // Needs its target before the two reads below, which are its only uses in this class.
            InitOperator(additionalOperator, parameters);

            isUserAuthenticationEnabled = additionalOperator.IsAuthenticationOn();
            isFaxModuleInstalled = additionalOperator.IsFaxInstalled();

            // Get all typed operators for our jobs
            GetTypedOperators(isKmwsdlSupport, lockOperator, recCountOperator, isRamDiskMode);
        }

        /// <summary>
        /// Returns an instance of IJobController implementation.
        /// </summary>
        /// <param name="adaptorParams">the instance of AdaptorParams class </param>
        /// <param name="modelName">the device model name</param>
        /// <returns>IJobController implementation</returns>
        public static IJobController GetController(AdaptorParams adaptorParams, String modelName)
        {
            if (adaptorParams == null)
                throw new ArgumentNullException("adaptorParams");

            if (modelName == null || modelName.Equals(string.Empty))
                throw new JobControllerException(
                    string.Format(ResourceService.GetString("exc_job_cannot_get_model"), adaptorParams.AdaptorSnmpParams.Address));

            // Both checks run before the constructor contacts the device; an empty model name
            // fails with a localized message that carries the device's SNMP address.
            return new JobController(adaptorParams, modelName);
        }

        /// <summary>
        /// Checks whether the device model is supported.
        /// </summary>
        /// <param name="modelName">the device model name</param>
        /// <returns>true if the model is supported</returns>
        public static bool CheckSupportedModel(string modelName)
        {
            ModelHandling.ModelHandler modelHandler = ModelHandling.ModelHandler.GetModelHandler();
            // Consults only the loaded model table; no device is contacted.
            return modelHandler.JobGroupModelHandler.CheckModel(modelName);
        }

        public bool LockTable(JobListTypes jobType)
        {
            // Locking goes through the list's own operator and must succeed before any read on
            // that list, because the reads check CheckLockJobsList.
            return typedOperators[jobType].LockJobsList();
        }

        public bool UnlockTable(JobListTypes jobType)
        {
            // After this returns, reads on the list throw JobAccessException until it is locked
            // again.
            return typedOperators[jobType].UnLockJobsList();
        }

        public bool CheckIsTableLocked(JobListTypes jobType)
        {
            return typedOperators[jobType].CheckLockJobsList();
        }

        public int GetRecordsCount(JobListTypes jobType)
        {
            // An unlocked list fails with JobAccessException before the operator is asked for
            // anything.
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            int retValue = typedOperators[jobType].GetRecordsCount();
            // -1 is the operators' failure value. It becomes a JobOperatorException naming the
            // list; for PrintLog, for example, the {0} is filled with the localized
            // jobview_Printing_Jobs_Log text.
            if (retValue == -1)
                throw new JobOperatorException(
                    string.Format(ResourceService.GetString("exc_cannot_get_records"), ResourceService.GetString(GetResourceString(jobType))));

            return retValue;
        }

        public int GetAvailableRecordsCount(JobListTypes jobType)
        {
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            // The table is reset to its initial state before counting, and the reset's result is
            // not checked.
            typedOperators[jobType].SetInitialStateOfTable();

            logger.Debug("Checking start time stamp for available job records " + DateTime.Now.ToString() + " " + DateTime.Now.Second);
            int retValue = typedOperators[jobType].GetAvailableRecordsCount();
            logger.Debug("Checking end time stamp for available job records " + DateTime.Now. ToString() + " " +DateTime.Now.Second);
            if (retValue == -1)
            {
                logger.Debug("Checking end time stamp for available job records with exception " + DateTime.Now.ToString() + " " + DateTime.Now.Second);
                throw new JobOperatorException(
                    string.Format(ResourceService.GetString("exc_cannot_get_records"), ResourceService.GetString(GetResourceString(jobType))));
            }
            return retValue;
        }

        public JobViewValue GetViewJob(JobListTypes jobType, int index)
        {
            logger.Debug(String.Format("JobControle: JobController: GetViewJob: jobType = {0}, index = {1}", jobType, index));
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            // The index is passed on unchanged; the SOAP status operators treat it as one-based.
            ITypedJobOperator typedOperator = typedOperators[jobType];
            return typedOperator.GetJobView(index);
        }

        public JobValue GetJob(JobListTypes jobType, JobViewValue jobView)
        {
            logger.Debug(String.Format("JobControle: JobController: GetJob: jobType = {0}, jobView.Index = {1}", jobType, jobView.Index));
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            ITypedJobOperator typedOperator = typedOperators[jobType];
            // The view should come from the same list; the SOAP status operators find the job by
            // the view's Number.
            return typedOperator.GetJob(jobView);
        }

        public JobValue GetJobLog(JobListTypes jobType, int index)
        {
            logger.Debug(String.Format("JobControle: JobController: GetJobLog: jobType = {0}, index = {1}", jobType, index));
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            JobValue jobValue = null;
            // Only the three log lists hold log records; any other type throws illegal_job_type,
            // but only after it has passed the lock check.
            switch (jobType)
            {
                case JobListTypes.PrintLog:
                case JobListTypes.SendLog:
                case JobListTypes.StorageLog:
                    ITypedJobOperator typedOperator = typedOperators[jobType];
                    jobValue = typedOperator.GetJobLog(index);
                    break;
                default:
                    throw new JobControllerException(ResourceService.GetString("illegal_job_type"));
            }

            return jobValue;
        }

        public bool SetInitalStateAfterLogging(JobListTypes jobType)
        {
            if (!typedOperators[jobType].CheckLockJobsList())
                throw new JobAccessException();

            bool retValue;
            // Only log tables may be reset here; status lists are rejected with illegal_job_type.
            switch (jobType)
            {
                case JobListTypes.PrintLog:
                case JobListTypes.SendLog:
                case JobListTypes.StorageLog:
                    retValue = typedOperators[jobType].SetInitialStateOfTable();
                    break;
                default:
                    throw new JobControllerException(ResourceService.GetString("illegal_job_type"));
            }

            return retValue;
        }

        public bool IsUserAuthenticationEnabled
        {
            get { return isUserAuthenticationEnabled; }
        }

        public bool IsFaxModuleInstalled
        {
            get { return isFaxModuleInstalled; }
        }

        public DeviceGenerations DeviceGeneration
        {
            get { return deviceGeneration; }
        }

        public bool CancelJob(JobListTypes jobType, List<JobViewValue> cancelJobs)
        {
            logger.Debug("JobControle: JobController: CancelJob(): CancelJob is called");
            // A list read over the job_management service cancels its jobs through that service.
            ICancelJobOp listOperator = typedOperators[jobType] as ICancelJobOp;
            if (listOperator != null)
                return listOperator.CancelJob(jobType, cancelJobs);
            // Every other list shares one SNMP cancel operator. It is created and given its target
            // on first use, then kept for later calls.
            if (cancelOperator == null)
            {
                cancelOperator = new CancelJobOp(mibDictionary, deviceGeneration);
                InitOperator(cancelOperator as CancelJobOp, parameters);
            }

            return cancelOperator.CancelJob(jobType, cancelJobs);
        }

        public SupportProperties JobProperties(JobListTypes jobType)
        {
            SupportProperties properties = null;

            // The first call for a list type asks the model handler; later calls return the cached
            // value without asking again.
            if (!jobPropertiesCache.ContainsKey(jobType))
            {
                properties = ModelHandling.ModelHandler.GetModelHandler().JobGroupModelHandler.GetSupportProperties(modelName, jobType);
                jobPropertiesCache[jobType] = properties;
            }
            else
                properties = jobPropertiesCache[jobType];

            return properties;
        }




        #region PRIVATE

        /// <summary>
        /// Gives an operator its SNMP target from the adaptor factory, built from the shared
        /// parameter table. It must run before the operator's first device query, and it throws
        /// JobControllerException when the factory has no instance.
        /// </summary>
        private static void InitOperator(JobOperator oper, Hashtable parameters)
        {
            AdaptorFactory factory = AdaptorFactory.Instance;

            if (factory == null)
            {
                throw new JobControllerException("Cannot acquire instance of AdaptorFactory");
            }

            // For specified operator and model                    
            String adaptorID = AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString();
            Target adaptor = factory.GetTarget(adaptorID, parameters);

            oper.Target = adaptor;
        }

        /// <summary>
        /// Fills typedOperators for all seven list types. Each status list first gets an SNMP
        /// operator that shares the lock and record-count operators. For PrintStatus, StorageStatus
        /// and TimerStatus the model table may then swap in a web-service operator, which replaces
        /// the SNMP one already built and initialized. The logs are read over SOAP when the JOBS
        /// feature check passed and over SNMP otherwise. In either case SendLog may afterwards be
        /// replaced by a web-service operator.
        /// </summary>
        private void GetTypedOperators(bool isKmwsdlSupport, LockOp lockOperator, GetRecordsCountOp jobsCountOperator, bool isRamDiskMode)
        {
            // First there are jobs currently on device
            // SNMP operator for printing jobs
            ITypedJobOperator typedOperator = new PrintingJobsStatusOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
            InitOperator(typedOperator as JobOperator, parameters);
            typedOperators[JobListTypes.PrintStatus] = typedOperator;
            // The model table names the lists its devices hand out over the job_management web service.
            ModelHandling.JobModelGroupHandler jobModels = ModelHandling.ModelHandler.GetModelHandler().JobGroupModelHandler;
            if (jobModels.IsReadOverWebService(modelName, JobListTypes.PrintStatus))
                typedOperators[JobListTypes.PrintStatus] = new KmwsPrintJobsStatusOp(adaptorParams, modelName);

            // SNMP operator for sending jobs
            typedOperator = new SendingJobsStatusOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
            InitOperator(typedOperator as JobOperator, parameters);
            typedOperators[JobListTypes.SendStatus] = typedOperator;

            // SNMP operator for storing jobs
            typedOperator = new StoringJobsStatusOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
            InitOperator(typedOperator as JobOperator, parameters);
            typedOperators[JobListTypes.StorageStatus] = typedOperator;
            if (jobModels.IsReadOverWebService(modelName, JobListTypes.StorageStatus))
                typedOperators[JobListTypes.StorageStatus] = new TorlelinStoreJobsStatusOp(adaptorParams, modelName);

            // SNMP operator for scheduled jobs
            typedOperator = new ScheduledJobsStatusOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
            InitOperator(typedOperator as JobOperator, parameters);
            typedOperators[JobListTypes.TimerStatus] = typedOperator;
            if (jobModels.IsReadOverWebService(modelName, JobListTypes.TimerStatus))
                typedOperators[JobListTypes.TimerStatus] = new KmwsScheduledJobsStatusOp(adaptorParams, modelName);

            // Then the logs
            if (isKmwsdlSupport)
            {
                // KMWSd operator for printing jobs log
                typedOperator = new TorlelinPrintJobsLogOp(adaptorParams, modelName, isRamDiskMode);
                typedOperators[JobListTypes.PrintLog] = typedOperator;

                // KMWSd operator for sending jobs log
                typedOperator = new TorlelinSendJobsLogOp(adaptorParams, modelName, isRamDiskMode);
                typedOperators[JobListTypes.SendLog] = typedOperator;

                // KMWSd operator for storing jobs log
                typedOperator = new TorlelinStoreJobsLogOp(adaptorParams, modelName, isRamDiskMode);
                typedOperators[JobListTypes.StorageLog] = typedOperator;
            }
            else
            {
                // SNMP operator for printing jobs log
                typedOperator = new PrintJobsLogOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
                InitOperator(typedOperator as JobOperator, parameters);
                typedOperators[JobListTypes.PrintLog] = typedOperator;

                // SNMP operator for sending jobs log
                typedOperator = new SendJobsLogOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
                InitOperator(typedOperator as JobOperator, parameters);
                typedOperators[JobListTypes.SendLog] = typedOperator;

                // SNMP operator for storing jobs log
                typedOperator = new StoreJobsLogOp(mibDictionary, deviceGeneration, modelName, lockOperator, jobsCountOperator, isRamDiskMode);
                InitOperator(typedOperator as JobOperator, parameters);
                typedOperators[JobListTypes.StorageLog] = typedOperator;
            }
            if (jobModels.IsReadOverWebService(modelName, JobListTypes.SendLog))
                typedOperators[JobListTypes.SendLog] = new KmwsSendJobsLogOp(adaptorParams, modelName);
        }

        /// <summary>
        /// Maps a list type to the resource key of its display name; GetRecordsCount and
        /// GetAvailableRecordsCount use it to fill the {0} of exc_cannot_get_records.
        /// </summary>
        private string GetResourceString(JobListTypes jobType)
        {
            string localized = string.Empty;
            switch (jobType)
            {
                case JobListTypes.PrintStatus:
                    localized = "jobview_Printing_Jobs_Status";
                    break;
                case JobListTypes.SendStatus:
                    localized = "jobview_Sending_Jobs_Status";
                    break;
                case JobListTypes.StorageStatus:
                    localized = "jobview_Storing_Jobs_Status";
                    break;
                case JobListTypes.PrintLog:
                    localized = "jobview_Printing_Jobs_Log";
                    break;
                case JobListTypes.SendLog:
                    localized = "jobview_Sending_Jobs_Log";
                    break;
                case JobListTypes.StorageLog:
                    localized = "jobview_Storing_Jobs_Log";
                    break;
                case JobListTypes.TimerStatus:
                    localized = "jobview_Scheduled_Jobs_Status";
                    break;
            }

            return localized;
        }

        #endregion

        #region TYPES

        // valid job record types.
        public enum JobListTypes
        {
            PrintStatus = 2,
            SendStatus = 3,
            StorageStatus = 4,
            TimerStatus = 5,
            PrintLog = 6,
            SendLog = 7,
            StorageLog = 8
        } ;

        public enum DeviceGenerations
        {
            Unknown,
            SF,
            WC1,
            WC2,
            WC3,
            GDI3,
        }

        #endregion
    }
}
