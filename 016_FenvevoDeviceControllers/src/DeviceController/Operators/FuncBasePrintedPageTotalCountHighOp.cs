/*
 * Sums a high-coverage color counter read from the device twice, once for the copier index and
 * once for the printer index, and returns the total as an integer property. GetProperty drives the
 * loop, while sendMessage builds each GET request and stores the reply in the inherited field at.
 * GetProperty reads that field right after each send, so each read depends on the send just before
 * it. A timeout on either request returns that error result instead of a sum.
 */
using System.Collections;
using Fenvevo.Core.Operations;
using Fenvevo.Core.PrintJobs;
using Fenvevo.Core.ConfigManager;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Attributes;
using CustomExceptions;
using CoreFramework.Debugger;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class FuncBasePrintedPageTotalCountHighOp : TemplateIntOp
    {
        const int COPIER_COUNTER = 2;
        const int PRINTER_COUNTER = 1;

        const string key = "kmColorCoverageHighCoverageCounter";

        const int kcprtMarkerIndex = 1;

        public FuncBasePrintedPageTotalCountHighOp() : base(5144, key, 0)
        {
            // Setting is turned off, so this property is only read.
            this.AllowSet = false;
        }

        /// <summary>
        /// adiciona os contadores de impressao da copiadora e da impressora
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            int count = 0;
            int[] counters = new int[] { COPIER_COUNTER, PRINTER_COUNTER};
            if (!IsValid())
                return null;

            RequestResult result = null;
            // Copier first, then printer; for example, copier 100 and printer 40 give 140.
            foreach (int hrDeviceIndex in counters)
            {
                result = sendMessage(hrDeviceIndex, (Hashtable)idparam, target);

                if (result != null)
                {
                    if (result.getError() == Operator_Fields.OP_TIMEOUT)
                    {
                        return result;
                    }
                }

                count += at.getIntAt(0);
            }

            return new RequestResult(count);
        }

        private ErrorResult sendMessage(int hrDeviceIndex, Hashtable idparam, Target dt)
        {

            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.GET);

            // Marker index goes first, then device index, so the copier entry is addressed as (1,
            // 2).
            msg.addIndex(kcprtMarkerIndex);
            msg.addIndex(hrDeviceIndex);

            msg.setParameter(idparam);

            // The reply lands in the shared field at, not in the return value.
            at = this.context.sendMessage(this.adaptor, dt, msg);
            ErrorObject error = context.getError();

            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }
   }
}
