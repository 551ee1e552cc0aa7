/*
 * Returns, read-only, the sum of one low-coverage page counter read at two device indexes, the
 * copier counter (2) and then the printer counter (1). Each read addresses the key with the
 * indexes (kcprtMarkerIndex, device index) and leaves its reply in cxData, which GetProperty reads
 * right after each send. A timeout stops the sum and is returned; other errors do not. For
 * example, replies of 120 and 80 give 200.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class FuncBasePrintedPageTotalCountLowOp : TemplateIntOp
    {
        private const int COPIER_COUNTER = 2;
        private const int PRINTER_COUNTER = 1;

        private const string key = "kmColorCoverageLowCoverageCounter";
        private const int kcprtMarkerIndex = 1;

        private ContextData cxData = null;

        public FuncBasePrintedPageTotalCountLowOp()
            : base(5146, key, 0)
        {
            // Writes are turned off for this property.
            this.AllowSet = false;
        }

        #region OperatorImpl Member

        public override RequestResult GetProperty(object idparam)
        {
            int totalCount = 0;
            int[] counterList = new int[] { COPIER_COUNTER, PRINTER_COUNTER };

            if (!IsValid()) { return null; }
            RequestResult error = null;

            foreach (int hrDeviceIndex in counterList)
            {
                error = sendMessage(hrDeviceIndex, (Hashtable)idparam, target);
                if (error != null)
                {
                    // Only a timeout aborts; after any other error the loop still reads cxData and
                    // continues with the next counter.
                    if (error.getError() == Operator_Fields.OP_TIMEOUT)
                    {
                        return error;
                    }
                }

                totalCount += this.cxData.getIntAt(0);
            }
            return new RequestResult(totalCount);
        }

        #region Private Messaging

        private ErrorResult sendMessage(int hrDeviceIndex, Hashtable idparam, Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
            // Index order matters: marker index first, then the device index.
            message.addIndex(kcprtMarkerIndex);
            message.addIndex(hrDeviceIndex);
            message.setParameter(idparam);
            cxData = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }
        #endregion
        #endregion
    }
}
