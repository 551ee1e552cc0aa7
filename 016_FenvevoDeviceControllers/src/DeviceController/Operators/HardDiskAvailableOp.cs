/*
 * Derives free hard-disk space from total and used figures read through HardDiskTotalOp and
 * HardDiskUsedOp, then subtracts them. An ErrorResult from either read is returned as is, with the
 * total read checked first. A null from either read gives OP_UNEXPECTED_RESPONSE.
 */
using System;
using Fenvevo.Device.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class HardDiskAvailableOp : OperatorImpl
    {
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(Object idparam)
        {
            if (!IsValid())
            {
                return null;
            }

            // The helpers are created per call and share this operator's adaptor and target, so
            // both reads reach the same device.
            HardDiskTotalOp hardDiskTotalOp = new HardDiskTotalOp();
            hardDiskTotalOp.SetAdaptor(this.adaptor);
            hardDiskTotalOp.SetTarget(this.target);
            RequestResult hardDiskTotalResult = hardDiskTotalOp.GetProperty(idparam);

            HardDiskUsedOp hardDiskUsedOp = new HardDiskUsedOp();
            hardDiskUsedOp.SetAdaptor(this.adaptor);
            hardDiskUsedOp.SetTarget(this.target);
            RequestResult hardDiskUsedResult = hardDiskUsedOp.GetProperty(idparam);

            if ((hardDiskTotalResult == null) || (hardDiskUsedResult == null) ||
                (hardDiskTotalResult is ErrorResult) || (hardDiskUsedResult is ErrorResult))
            {
                if (hardDiskTotalResult is ErrorResult)
                    return (ErrorResult)hardDiskTotalResult;
                else if (hardDiskUsedResult is ErrorResult)
                    return (ErrorResult)hardDiskUsedResult;
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            // Example: total 500 and used 120 yield 380, in whatever unit both helpers report.
            int hardDiskAvailable = hardDiskTotalResult.IntegerValue - hardDiskUsedResult.IntegerValue;
            return new RequestResult(hardDiskAvailable);
        }

    }
}
