using System.Collections.Generic;
using Fenvevo.Device.Controllers.JobController.ValueObjects;
using Fenvevo.Device.Controllers.JobController.ModelHandling;

namespace Fenvevo.Device.Controllers.JobController {
    /// <summary>
    /// Gives access to one device's job lists and job logs, selected by JobListTypes.
    /// </summary>
    public interface IJobController
    {
        /// <summary>
        /// Locks jobs list to future reading.
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>true if list was locked</returns>
        bool LockTable(JobController.JobListTypes jobType);
        
        /// <summary>
        /// Unlocks jobs list
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>true if list was unlocked</returns>
        bool UnlockTable(JobController.JobListTypes jobType);
        
        /// <summary>
        /// Checks if jobs list was locked
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>true if list was locked</returns>
        bool CheckIsTableLocked(JobController.JobListTypes jobType);
        
        /// <summary>
        /// Gets job records count.
        /// Should return -1 if errors occurred
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>Job count</returns>
        int GetRecordsCount(JobController.JobListTypes jobType);

        /// <summary>
        /// Gets background job
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <param name="index">Job index</param>
        /// <returns>Null if no job found. Background job otherwise</returns> 
        JobViewValue GetViewJob(JobController.JobListTypes jobType, int index);

        /// <summary>
        /// Gets background job detail information
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <param name="jobView">Background job</param>
        /// <returns>Null if no details found. Background job details otherwise</returns> 
        JobValue GetJob(JobController.JobListTypes jobType, JobViewValue jobView);
        
        /// <summary>
        /// Gets job log count
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>Job count</returns>
        int GetAvailableRecordsCount(JobController.JobListTypes jobType);

        /// <summary>
        /// Gets job log
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <param name="index">Job index</param>
        /// <returns>Null if no job found. Job otherwise</returns> 
        JobValue GetJobLog(JobController.JobListTypes jobType, int index);

        /// <summary>
        /// Sends set message to start logging
        /// </summary>
        /// <param name="jobType">Job type</param>
        /// <returns>True if the message was processed successfully, false otherwise</returns>        
        bool SetInitalStateAfterLogging(JobController.JobListTypes jobType);

        /// <summary>
        /// Device access control will enabled?
        /// </summary>
        bool IsUserAuthenticationEnabled { get; }

        /// <summary>
        /// Fax module installed?
        /// </summary>
        bool IsFaxModuleInstalled{ get; }

        /// <summary>
        /// The device generation this controller was built for.
        /// </summary>
        JobController.DeviceGenerations DeviceGeneration { get; }

        /// <summary>
        /// Cancels the listed jobs in the given list; true means the cancel succeeded.
        /// </summary>
        bool CancelJob(JobController.JobListTypes jobType, List<JobViewValue> cancelIDJobs);

        /// <summary>
        /// The properties that the given list type supports on this device.
        /// </summary>
        SupportProperties JobProperties(JobController.JobListTypes jobType);
    }
}
