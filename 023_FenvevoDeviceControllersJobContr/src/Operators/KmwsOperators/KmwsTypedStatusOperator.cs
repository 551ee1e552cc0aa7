using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.JobController.ModelHandling;
using Fenvevo.Device.Controllers.JobController.Operators.TorlelinOperators;

namespace Fenvevo.Device.Controllers.JobController.Operators.KmwsOperators
{
    /// <summary>
    /// Base of the job_management operators (KMWS): TorlelinTypedStatusOperator's service, cache and
    /// code tables, with the fields the model table reports for the list type.
    /// </summary>
    internal abstract class KmwsTypedStatusOperator : TorlelinTypedStatusOperator
    {
        protected readonly SupportProperties supportProperties;

        protected KmwsTypedStatusOperator(AdaptorParams adaptorParams, string modelName, JobController.JobListTypes jobType)
            : base(adaptorParams, modelName, jobType)
        {
            supportProperties = ModelHandler.GetModelHandler().JobGroupModelHandler.GetSupportProperties(modelName, jobType);
        }
    }
}
