/*
 * Reads a per-function page counter for copier, printer and fax on an MFP over SNMP and returns
 * the three integers in that order. GetProperty first picks a colour-mode index from the device's
 * logic type. sendMessage then issues one GET per function using that index, and leaves the reply
 * in a shared field that GetProperty reads right after each call. The first error ends the read
 * and is returned instead of partial values. Setting is disabled.
 */
using System;
using Device.Controllers.DeviceController;
using System.Collections;
using Fenvevo.Core;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class FuncBasePrintedFullPageCount : TemplateIntOp
    {
        public override String[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }
        
        private ContextData cxData = null;
        private const int FAX_INDEX = 3;
        private const int COPIER_INDEX = 2;
        private const int PRINTER_INDEX = 1;
        private const string key = "kmMFPColorModeCounterItem";
        private int kmColorModeIndex;

       public FuncBasePrintedFullPageCount() : base(5179, key, 0) 
        {
           AllowSet = false;
        }

        public override RequestResult GetProperty(object idparam)
        {
            ArrayList value = new ArrayList();
            // The query order, and so the order of the returned list, is copier, printer, fax.
            int[] deviceLogicIdx = { COPIER_INDEX, PRINTER_INDEX , FAX_INDEX};
            if (IsValid())
            {
            }
            else
            {
                return null;
            }

            RequestResult result = null;
            //Get kmColorModeIndex tùy thuộc MFP color or b/w
            switch (logicType)
            {
                case PhysicalType.COLOR_MFP:
                    kmColorModeIndex = 3;
                    break;
                case PhysicalType.BLACK_WHITE_MFP:
                    kmColorModeIndex = 2;
                    break;
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            foreach (int hrDeviceIndex in deviceLogicIdx)
            {
                result = sendMessage(hrDeviceIndex, (Hashtable)idparam, target);
                if (result != null)
                {
                    // A timeout or any other error stops the loop; the value is not read from the
                    // context data.
                    return result;
                }
                // cxData holds the reply that sendMessage just stored. For example, a colour MFP
                // queries the index pairs (2,3), (1,3) and (3,3).
                value.Add(cxData.getIntAt(0));
                result = null;
            }

            return new RequestResult(value);
        }

        private ErrorResult sendMessage(int hrDeviceIndex, Hashtable idparam, Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.addIndex(hrDeviceIndex);
            message.addIndex(kmColorModeIndex);
            message.setParameter(idparam);
            cxData = context.sendMessage(adaptor, dt, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }
    }
}
