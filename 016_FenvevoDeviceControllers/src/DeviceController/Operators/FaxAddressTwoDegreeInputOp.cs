/*
 * On/off integer setting, mapped through On1Off0Enum, that only writes after a successful read.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxAddressTwoDegreeInputOp : TemplateIntOp
    {
        public FaxAddressTwoDegreeInputOp()
            : base(6218, "kmAddressTwiceInputSetting", 1, typeof(On1Off0Enum))
        {
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult result = GetProperty(idparam);

            // Any read error is turned into not supported, and no write is sent.
            if (result.isError())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            result = base.SetProperty(idparam, value);

            if (result.isError() && result is ErrorResult)
            {
                ErrorObject error = ((ErrorResult)result).ErrorObject as ErrorObject;

                // An error value of 2 from the write is reported as an unexpected response; other
                // errors pass through unchanged.
                if (error != null && error.Value == 2)
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }
    }
}
