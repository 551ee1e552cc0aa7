/*
 * An on/off setting translated through On1Off0Enum. Before writing, it reads the property so that
 * a failed read is reported as unsupported.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Operators;

    public class FaxDisplayAddresConfirmOp : TemplateIntOp
    {
        public FaxDisplayAddresConfirmOp()
            : base(6217, "kmAddressConfirmationDisplaySetting", 1, typeof(On1Off0Enum)) {}

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult propertyResult = GetProperty(idparam);
            // If the read fails, no write is attempted.
            if (propertyResult.isError()) return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            propertyResult = base.SetProperty(idparam, value);
            if (propertyResult.isError() && propertyResult is ErrorResult)
            {
                var errorResult = propertyResult as ErrorResult;
                var errorObject = errorResult.ErrorObject as ErrorObject;
                // A write error whose value is 2 is reported as OP_UNEXPECTED_RESPONSE. Other
                // results are returned unchanged.
                if (errorObject != null && errorObject.Value == 2) 
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return propertyResult;
        }
    }
}
