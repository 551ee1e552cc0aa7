/*
 * String-array setting that writes one value per fax port and trims strings before sending them.
 * SetProperty handles only non-string collections, checks a second port through FaxPort2FirmwareOp
 * when given two values, and collects each item's result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxLocalNumberOp : TemplateStringArrayOp
    {
        public FaxLocalNumberOp() : base(6153, "kmFaxPrivateTel", 4)
        {
        }

        protected override object translateSetValue(object value)
        {
            if (value is string)
                value = value.ToString().Trim();
            // An empty or all-blank string is sent as "\0" instead of an empty value.
            if (string.Empty.Equals(value.ToString())) return "\0";
            return value;
        }

        public override int init(string modelName, int propID)
        {
            int ret = base.init(modelName, propID);
            // logicType 1 uses a per-port key, addressed by the index parameter set in
            // SetProperty.
            if (this.logicType == 1)
                this.SetKey("kmFaxPortPrivateTel");
            return ret;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            RequestResult ret = new RequestResult();
            string indexKey = "index";
            ErrorResult error = null;
            var reqResult = new List<RequestResult>();

            if (value is System.String == false && value is System.Collections.IEnumerable)
            {
                var vlist = (IEnumerable)value;

                // Only a two-item list triggers the port check; a failed or empty read prepares a
                // not supported error for the second item.
                if (vlist.Cast<object>().Count() == 2)
                {
                    var fpOp = new FaxPort2FirmwareOp();
                    fpOp.init(this.modelName, 5312);
                    fpOp.SetAdaptor(this.adaptor);
                    fpOp.SetTarget(this.target);
                    var fpOpReq = fpOp.GetProperty(null);
                    if (fpOpReq == null || fpOpReq.isError() || string.IsNullOrEmpty(fpOpReq.getValue().ToString()))
                        error = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                }

                int count = 0;
                var param = (Hashtable)idparam;
                foreach (var v in (IEnumerable)value)
                {
                    // count is 1-based and grows before the null check, so a null item is skipped
                    // but keeps its position.
                    count++;

                    if (v == null) continue;

                    if (this.logicType == 1)
                    {
                        if (count == 2 && error != null)
                        {
                            reqResult.Add(error);
                            continue;
                        }
                        // Selects port 1 or 2 by storing the position in the caller's hashtable
                        // under "index".
                        param[indexKey] = count;
                    }
                    else if (count == 2)
                    {
                        // For other logic types the second item is never written; its slot holds
                        // error, which is null when no port check failed.
                        reqResult.Add(error);
                        continue;
                    }

                    reqResult.Add(base.SetProperty(param, v, true));
                }

                bool hasError = reqResult.Where(res => res != null && res.isError()).Count() > 0;
                if (hasError || error != null)
                {
                    ret.IsExtendedResult = true;
                    ret.ExtendedErrorObject = new ArrayList(reqResult);
                }

                // The extended list is attached whenever error is set, but ret is returned only
                // when some item result reports an error.
                return hasError ? ret : this.toRequestResult(true);
            }

            return null;
        }
    }
}
