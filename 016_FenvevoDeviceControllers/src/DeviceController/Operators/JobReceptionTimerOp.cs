using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Description of Operator implementation for a series of Objects.
    /// JobReceptionTimerOp - Class repersenting an operator for getting job reception timer
    /// </summary>
    public class JobReceptionTimerOp : TemplateIntOp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobReceptionTimerOp()
            : base(5061,"kmOperationUnusableTimerMode", 1, typeof(On1Off0Enum))
        {
        }

        /// <summary>
        /// To get the job reception timer property value
        /// </summary>
        /// <param name="idparam">id parameter</param>
        /// <returns>a RequestResult object</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            // The timer is treated as present only when the fax firmware version (property 5020)
            // can be read and is non-empty.
            FaxFirmwareOp op = new FaxFirmwareOp();
            op.init(modelName, 5020);
            // The helper uses this operator's adaptor and target, so both must be set before
            // GetProperty is called.
            op.SetAdaptor(adaptor);
            op.SetTarget(target);
            RequestResult firmwareResult = op.GetProperty(idparam);

            // A null result, an error or an empty version all give OP_NOT_SUPPORTED instead of
            // reading the timer.
            if((firmwareResult != null) && (!firmwareResult.isError()) && !(string.IsNullOrEmpty(firmwareResult.StringValue)))
                return base.GetProperty(idparam);
            else
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }

        /// <summary>
        /// To turn the job reception timer either on or off
        /// </summary>
        /// <param name="idparam">id parameter</param>
        /// <param name="value">indicating on or off the job reception timer</param>
        /// <returns>a RequestResult object</returns>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            FaxFirmwareOp op = new FaxFirmwareOp();
            op.init(modelName, 5020);
            op.SetAdaptor(adaptor);
            op.SetTarget(target);
            // The same firmware check runs before every write, so each set costs an extra device
            // query.
            RequestResult firmwareResult = op.GetProperty(idparam);

            if ((firmwareResult != null) && (!firmwareResult.isError()) && !(string.IsNullOrEmpty(firmwareResult.StringValue)))
                return base.SetProperty(idparam, value);
            else
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }
    }
}
