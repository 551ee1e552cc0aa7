using System.Collections.Generic;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
    /// <summary>
    /// Cancels jobs over SNMP: the job's cancel ID is set to kmJobCancel of the job control table,
    /// for a scheduled job to kmDeleteReservation. True only when every set succeeded.
    /// </summary>
    internal class CancelJobOp : JobOperator, ICancelJobOp
    {
        public CancelJobOp(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations devGeneration)
            : base(mibDictionary, devGeneration)
        { }

        public bool CancelJob(JobController.JobListTypes type, List<JobViewValue> cancelJobs)
        {
            string key = type == JobController.JobListTypes.TimerStatus ? KM_DELETE_RESERVATION : KM_JOB_CANCEL;
            bool result = true;
            foreach (JobViewValue job in cancelJobs)
                result &= SendSetMessage(key, job.CancelID);
            return result;
        }
    }
}
