/*
 * Adds the medium-coverage counter for the copier and printer device indexes into one integer, and
 * sets AllowSet to false. Each of the two GETs uses key "kmColorCoverageMediumCoverageCounter"
 * with marker index 1 followed by the device index. The reply lands in the inherited field at, and
 * GetProperty reads it after each call. For example, copier 120 and printer 80 return 200.
 */
using System.Collections;
using Fenvevo.Device.Controllers.OperatorTemplates;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class FuncBasePrintedPageTotalCountMediumOp : TemplateIntOp
    {
        private const int COPIER_COUNTER = 2;
        private const int PRINTER_COUNTER = 1;

        private const string key = "kmColorCoverageMediumCoverageCounter";
        private const int kcprtMarkerIndex = 1;

        public FuncBasePrintedPageTotalCountMediumOp()
            : base(5145, "kmColorCoverageMediumCoverageCounter", 0)
        {
            AllowSet = false;
        }

        public override RequestResult GetProperty(object idparam)
        {
            int retValue = 0;
            int[] counters = new int[] {COPIER_COUNTER, PRINTER_COUNTER};
            if(!IsValid()) return null;
            RequestResult rr = null;
        	foreach (int hrDeviceIndex in counters)
        	{
				rr = sendMessage(hrDeviceIndex, (System.Collections.Hashtable) idparam, target);
                if (rr != null)
                {
                    int errorResult = rr.getError();
                    // Only a timeout stops the sum. Other errors are ignored, and the value in at
                    // is still added.
                    if (errorResult == Operator_Fields.OP_TIMEOUT)
                    {
                        return rr;
                    }
                }
        		// at was just replaced by sendMessage, so this reads the reply for the current
        		// device index.
        		retValue += at.getIntAt(0);
        	}
            return new RequestResult(retValue);
        }

        private ErrorResult sendMessage(int hrDeviceIndex, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = key;
            am.setType(AdaptorMessage.GET);
            // The index order is marker first, then device, which gives the pairs (1,2) and (1,1).
            am.addIndex(kcprtMarkerIndex);
            am.addIndex(hrDeviceIndex);
            am.setParameter(idparam);
            at = context.sendMessage(adaptor, dt, am);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }
    }
}
