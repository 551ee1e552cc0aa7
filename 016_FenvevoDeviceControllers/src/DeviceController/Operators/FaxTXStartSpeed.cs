/*
 * Reads and writes the fax transmit start speed per fax port, with codes 0 to 2 shown as speed
 * labels. SetProperty takes one string or a collection with one entry per port and writes each
 * non-null entry through the base class, setting "index" to the entry's one-based position. For
 * exactly two entries, the second-port firmware is read first; if that read fails or returns an
 * empty value, a not-supported error stands in for the second write. The per-port results are
 * collected, and if any is an error an extended result holding all of them is returned; otherwise
 * a result with a null value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class FaxTXStartSpeed : TemplateIntArrayOp
    {
        public FaxTXStartSpeed() : base(6235, "kmFaxPortTxStartSpeed", 4)
        {
            Dictionary<int, string> dicValue = new Dictionary<int, string>();
            dicValue[0] = "33600bps";
            dicValue[1] = "14400bps";
            dicValue[2] = "9600bps";
            setValuesTable(dicValue);
        }

        public override RequestResult SetProperty(Object idparam, Object value)
        {
            ar.Debug("Start Set Property for FaxTXStartSpeed");
            RequestResult res = new RequestResult();
            List<RequestResult> reqList = new List<RequestResult>();
            ErrorResult error = null;
            String key1Param = "index";

            if (value is string)
            {
                // Turns a single string into a one-element list so both input shapes go through
                // the same loop.
                value = new List<string>() { (string)value };
            }

            IEnumerable valueEnum = (IEnumerable)value;

            if (valueEnum.Cast<object>().Count() == 2)
            {
                FaxPort2FirmwareOp faxPort2FirmwareOp = new FaxPort2FirmwareOp();
                faxPort2FirmwareOp.init(this.modelName, 5312);
                faxPort2FirmwareOp.SetAdaptor(this.adaptor);
                faxPort2FirmwareOp.SetTarget(target);
                RequestResult reqRslt = faxPort2FirmwareOp.GetProperty(null);
                // Null, error or empty firmware info marks the second port as not supported.
                if (reqRslt == null || reqRslt.isError() || string.IsNullOrEmpty(reqRslt.getValue().ToString()))
                    error = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            int iCount = 0;

            Hashtable hash = (Hashtable)idparam;

            foreach (Object v in valueEnum)
            {
                iCount++;
                // Null entries still advance iCount, keeping port positions: [null, "14400bps"]
                // sends only index 2.
                if (iCount == 2 && error != null)
                {
                    reqList.Add(error);
                    continue;
                }
                if (v == null)
                {
                    continue;
                }
                // Modifies the Hashtable passed in by the caller, because the cast keeps the same
                // object; "index" remains set after the call.
                hash[key1Param] = iCount;
                ar.Debug(string.Format("Set value= {0} ", v.ToString()));
                reqList.Add(base.SetProperty(hash, v));
            }

            bool bErrorExist = reqList.Where(result => result.isError()).Count() > 0;

            if (bErrorExist || error != null)
            {
                res.IsExtendedResult = true;
                res.ExtendedErrorObject = new System.Collections.ArrayList(reqList);
            }
            ar.Debug("End Set Property for FaxTXStartSpeed");
            // Only an error among the collected results selects the extended result.
            return bErrorExist ? res : new RequestResult(null);
        }
    }
}
