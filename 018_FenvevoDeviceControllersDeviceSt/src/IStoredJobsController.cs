using System.Collections.Generic;

using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController
{
    /// <summary>
    /// Contract for a stored-jobs controller. Reinitialize must be called before GetStoredJobsCount
    /// and GetStoredJobsByIndex return data.
    /// </summary>
    public interface IStoredJobsController
    {
        /* Model */
        ModelHandling.StoredJobsModel GetModel();

        /// <summary>
        /// Set inserted record of the device.
        /// </summary>
        void Submit();
        
        /// <summary>
        /// Reacquire StoredJob.
        /// </summary>
        void Reinitialize();
        
        /// <summary>
        /// Get StorageJobs Count.
        /// </summary>
        int GetStoredJobsCount();

        /// <summary>
        /// Get StorageJobs information by index.
        /// </summary>
        ValueObjects.StoredJobsValue GetStoredJobsByIndex(int index);

        /// <summary>
        /// Print Stored Jobs.
        /// </summary>
        void PrintStoredJobs(List<ValueObjects.StoredJobsValue>list);
        
        /// <summary>
        /// Print Temporary Job List.
        /// </summary>
        void PrintTemporaryJobList();
        
        /// <summary>
        /// Print Permanent Job List.
        /// </summary>
        void PrintPermanentJobList();

        /// <summary>
        /// Delete Stored Jobs.
        /// </summary>
        void DeleteStoredJobs(List<ValueObjects.StoredJobsValue>list);

        /// <summary>
        /// Delete All Temporary Jobs.
        /// </summary>
        void DeleteAllTemporaryJobs();

        /// <summary>
        /// Delete All Permanent Jobs.
        /// </summary>
        void DeleteAllPermanentJobs();

        /// <summary>
        /// Delete All Jobs.
        /// </summary>
        void DeleteAllJobs();
    }
}
