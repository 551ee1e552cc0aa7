/*
 * Computes the free size as total minus used. It runs SDCardTotalOp and SDCardUsedOp against this
 * operator's adaptor and target, then combines their results.
 */
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SDCardAvailableOp : OperatorImpl
    {
        /// <summary>
        /// One slot per sub-query, filled by index constant and overwritten on every GetProperty
        /// call.
        /// </summary>
        private RequestResult[] requestResults = new RequestResult[2];

        private const int TOTAL_SIZE_REQUEST_RESULT_INDEX = 0;
        private const int USED_SIZE_REQUEST_RESULT_INDEX = 1;

        public override string[] GetAdaptorType()
        {
            return new string[1] { "Snmp" };
        }
        public override RequestResult GetProperty(object idparam)
        {
            if (!this.IsValid())
            {
                return null;
            }

            // Each sub-operator gets the adaptor and target before its GetProperty call, so both
            // queries reach the same device.
            SDCardTotalOp totalOp = new SDCardTotalOp();
            totalOp.SetAdaptor(this.adaptor);
            totalOp.SetTarget(this.target);
            requestResults[TOTAL_SIZE_REQUEST_RESULT_INDEX] = totalOp.GetProperty(idparam);

            SDCardUsedOp usedOp = new SDCardUsedOp();
            usedOp.SetAdaptor(this.adaptor);
            usedOp.SetTarget(this.target);
            requestResults[USED_SIZE_REQUEST_RESULT_INDEX] = usedOp.GetProperty(idparam);

            return this.toRequestResult();    
        }

        private RequestResult toRequestResult()
        {
            RequestResult totalSize = requestResults[TOTAL_SIZE_REQUEST_RESULT_INDEX];
            RequestResult inUseSize = requestResults[USED_SIZE_REQUEST_RESULT_INDEX];
            
            // A sub-query that returned null gives an unexpected-response error.
            if (totalSize == null || inUseSize == null)
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            ErrorResult errorResult = null;

            // The total query's error is checked first, so when both queries fail, the caller sees
            // the total's error.
            if (((errorResult = totalSize as ErrorResult) != null))
            {
                return errorResult;
            }

            if ((errorResult = inUseSize as ErrorResult) != null)
            {
                return errorResult;
            }

            // Example: a total of 1000 and a used size of 250 give 750.
            int actualSize = totalSize.IntegerValue - inUseSize.IntegerValue;
            return new RequestResult(actualSize);
        }
    }
}
