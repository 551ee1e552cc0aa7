/*
 * Declares cancelling a list of viewed jobs of one list type, returning a success flag.
 */
namespace Fenvevo.Device.Controllers.JobController.Operators {
    using System.Collections.Generic;
    using Fenvevo.Device.Controllers.JobController.ValueObjects;

    interface ICancelJobOp {
        bool CancelJob(JobController.JobListTypes type, List<JobViewValue> cancelJobs);

    }
}
