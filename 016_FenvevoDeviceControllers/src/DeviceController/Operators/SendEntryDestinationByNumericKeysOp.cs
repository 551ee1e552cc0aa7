/*
 * Exposes an integer setting whose values 1 and 2 map to Permit and Prohibit, available only when
 * a companion FaxFirmwareOp returns a non-empty string. The inner operator is initialised with
 * property 5020 and gets the same adaptor and target as this one, so init, SetAdaptor and
 * SetTarget must go through these overrides before any Get or Set. Both Get and Set query the
 * firmware value first and report OP_NOT_SUPPORTED when it is null, an error or empty.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// This operator allows you to enable/disable entering the destination address using en numeric keys.
    /// The operator uses the following parameters:
    ///     OID_FAX_FIRMWARE  OID is used to determine the possibility of using of the fax.
    /// </summary>
    public class SendEntryDestinationByNumericKeysOp : TemplateIntOp
    {
        /// <summary>
        /// Created once per instance and kept in step with this operator's model, adaptor and
        /// target.
        /// </summary>
        private readonly FaxFirmwareOp firmwareOp = new FaxFirmwareOp();

        public SendEntryDestinationByNumericKeysOp() : base(5143, "kmAddressUnusableTenKey", 1)
        {
            var valTable = new Dictionary<int, string>();
            valTable.Add(1, "Permit");
            valTable.Add(2, "Prohibit");

            setValuesTable(valTable);
        }

        public override int init(string modelName, int propID)
        {
            // The inner operator is initialised before the base, with property 5020 and not the
            // caller's propID.
            firmwareOp.init(modelName, 5020);

            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            firmwareOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            firmwareOp.SetTarget(target);
            base.SetTarget(target);
        }

        public override RequestResult GetProperty(object idparam)
        {
            var result = firmwareOp.GetProperty(idparam);
            // The firmware check runs again on every get; its result is not cached.
            if (result != null && !result.isError() && !string.IsNullOrEmpty(result.StringValue))
            {
                return base.GetProperty(idparam);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            var result = firmwareOp.GetProperty(idparam);
            // This is the same check as in GetProperty; when it fails, base.SetProperty is never
            // called.
            if (result != null && !result.isError() && !string.IsNullOrEmpty(result.StringValue))
            {
                return base.SetProperty(idparam, value);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
        }

    }

}
