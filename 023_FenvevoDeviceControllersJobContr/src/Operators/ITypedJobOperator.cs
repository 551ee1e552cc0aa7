/*
 * Declares the per-list job operations, none of which takes a list type, unlike IJobController.
 * The JobViewValue returned by GetJobView is what GetJob takes to fetch details.
 */
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
    interface ITypedJobOperator
    {
        JobViewValue GetJobView(int index);
        JobValue GetJob(JobViewValue jobView);

        JobValue GetJobLog(int index);
        
        bool LockJobsList();

        bool UnLockJobsList();

        bool CheckLockJobsList();
            
        int GetRecordsCount();

        int GetAvailableRecordsCount();
        
        bool SetInitialStateOfTable();
    }
}
