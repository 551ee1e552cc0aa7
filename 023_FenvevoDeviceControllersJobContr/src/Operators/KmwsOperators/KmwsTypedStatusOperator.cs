using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators;
using Fenvevo.Device.Controllers.JobController.ValueObjects;

namespace Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators
{
    /// <summary>
    /// Base of the job_management operators (KMWS): TorlelinTypedStatusOperator's service, cache and
    /// code tables, with the fields the model table reports for the list type. A log (KmwsSendJobsLogOp)
    /// is read by index (JobController.GetJobLog): its record is the job of the view GetJobView reads.
    /// </summary>
    internal abstract class KmwsTypedStatusOperator : TorlelinTypedStatusOperator, ITypedJobOperator
    {
        protected readonly SupportProperties supportProperties;

        protected KmwsTypedStatusOperator(AdaptorParams adaptorParams, string modelName, JobController.JobListTypes jobType)
            : base(adaptorParams, modelName, jobType)
        {
            supportProperties = ModelHandler.GetModelHandler().JobGroupModelHandler.GetSupportProperties(modelName, jobType);
        }

        JobValue ITypedJobOperator.GetJobLog(int index)
        {
            return GetJob(GetJobView(index));
        }
    }
}
