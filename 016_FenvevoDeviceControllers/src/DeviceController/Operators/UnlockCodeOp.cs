/*
 * Reads and writes a PIN-code string property, but only when a fax firmware query returns a
 * non-empty version; otherwise both get and set return not supported. Values being set are padded
 * on the left with zeros to four characters after the base translation.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class UnlockCodeOp : TemplateStringOp
    {
        public UnlockCodeOp()
            : base(5119, "kmOperationUnusablePinCode", 1)
        { }

        protected override object translateSetValue(object value)
        {
            value = base.translateSetValue(value);
            if (value is string)
            {
                string pin = (string)value;
                // For example, "7" becomes "0007". A PIN of four or more characters is left as is,
                // and non-string values pass through unchanged.
                while (pin.Length < 4)
                    pin = "0" + pin;
                value = pin;
            }
            return value;
        }

        public override RequestResult GetProperty(object idparam)
        {
            // A new fax firmware operator is created and queried on every call, so each get or set
            // makes an extra device request first. A null, an error or an empty version blocks the
            // request.
            FaxFirmwareOp faxLogicOp = new FaxFirmwareOp();
            faxLogicOp.init(modelName, 5020);
            faxLogicOp.SetAdaptor(this.adaptor);
            faxLogicOp.SetTarget(this.target);
            RequestResult faxLogicResult = faxLogicOp.GetProperty(idparam);
            if (faxLogicResult != null && !faxLogicResult.isError() && !string.IsNullOrEmpty(faxLogicResult.StringValue))
            {
                return base.GetProperty(idparam);
            }

            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            FaxFirmwareOp faxLogicOp = new FaxFirmwareOp();
            faxLogicOp.init(modelName, 5020);
            faxLogicOp.SetAdaptor(this.adaptor);
            faxLogicOp.SetTarget(this.target);
            RequestResult faxLogicResult = faxLogicOp.GetProperty(idparam);
            if (faxLogicResult != null && !faxLogicResult.isError() && !string.IsNullOrEmpty(faxLogicResult.StringValue))
            {
                return base.SetProperty(idparam, value);
            }

            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
        }
    }
}
