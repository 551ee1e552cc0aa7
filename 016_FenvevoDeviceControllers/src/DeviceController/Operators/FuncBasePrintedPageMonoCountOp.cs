/*
 * Reads three printed-page counters, for copier, printer and fax, and returns them as an ArrayList
 * in that order. The fetch path depends on the inherited logicType. With 1, the base integer read
 * is reused, with setSnmpIndex changed before each call. With 2, the class sends its own GET with
 * key "kmMFPColorModeCounterItem", indexed by device index and then colour-mode index 1, and reads
 * the reply that sendMessage leaves in cxData. Any other logicType gives an unexpected-response
 * error.
 */
using System;
using System.Collections;
using Fenvevo.Device.Controllers.OperatorTemplates;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class FuncBasePrintedPageMonoCountOp : TemplateIntOp
    {
        private const int KEY_INDEX = 0;
        /// <summary>
        /// These are the device indexes used per counter. GetProperty asks in the order copier (2),
        /// printer (1), fax (4).
        /// </summary>
        private const int FAX_INDEX = 4;
        private const int COPIER_INDEX = 2;
        private const int PRINTER_INDEX = 1;

        private int kmColorModeIndex;
        private string[] keyArray;

        /// <summary>
        /// Overwritten by every sendMessage call. GetProperty reads it right after each call, so
        /// the value belongs to the most recent request.
        /// </summary>
        private ContextData cxData = null;

        public FuncBasePrintedPageMonoCountOp()
            : base(5178, "kmMFPCounterItem", 1)
        {
            keyArray = new String[] { "kmMFPColorModeCounterItem" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            ArrayList pageCounter = new ArrayList();
            int[] counters = new int[] {COPIER_INDEX, PRINTER_INDEX, FAX_INDEX};
            if(!IsValid())
                return null;
            RequestResult rr = null;
            int key = 0;
			RequestResult rrr = null;
            switch(logicType)
			{
				case 1:
					foreach (int i in counters)
					{
						setSnmpIndex(i);
						rr = base.GetProperty(idparam);
						// In mode 1, an error result ends the whole read at once. Otherwise that
						// counter's IntegerValue is appended.
						if (rr != null)
							if (rr.isError()) return rr;
						pageCounter.Add(rr.IntegerValue);
					}
					break;
				case 2:
					kmColorModeIndex = 1;
					foreach (int i in counters)
					{
						rrr = sendMessage(i, key, (System.Collections.Hashtable) idparam, target);
						if (rrr != null)
						{
							int errorResult = rrr.getError();
							// Only a timeout aborts. Other errors fall through, and whatever
							// cxData holds is still appended.
							if (errorResult == Operator_Fields.OP_TIMEOUT)
							{
								return rrr;
							}
						}
						pageCounter.Add(cxData.getIntAt(0));
						rrr = null;
					}
					break;
				default:
					return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
            return new RequestResult(pageCounter);
        }

        private ErrorResult sendMessage(int hrDeviceIndex, int keyIndex, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage am = AdaptorMessage.create(adaptor);
            am.Key = keyArray[keyIndex];
            am.setType(AdaptorMessage.GET);
            am.addIndex(hrDeviceIndex);
            // Sent as the second index after the device index, so mode 2 asks for index pairs
            // (2,1), (1,1) and (4,1).
            am.addIndex(kmColorModeIndex);
            am.setParameter(idparam);
            cxData = context.sendMessage(adaptor, dt, am);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }
    }
}
