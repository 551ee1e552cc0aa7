/*
 * Reads and writes fax sub-name strings through the string-array template, but first lets
 * ckeckDeviceInfo pick the key from byte 12 of the fax device setting info. With logicType 1 a
 * single string is exchanged: GetProperty unwraps the first list element, and SetProperty writes
 * only the first entry of a list, returning not supported when more were given. With logicType 2 a
 * string is wrapped into a list and written entry by entry. A two-entry list first checks the
 * second fax port's firmware version and reports the second entry as not supported when none is
 * found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxLocalSubNameOp : TemplateStringArrayOp
    {
        public FaxLocalSubNameOp()
            : base(6219, "kmFaxPrivateSubName", 4)
        {
        }

        /// <summary>
        /// Byte 12 equal to 2 selects kmFaxPrivateName for logicType 1 and kmFaxPortPrivateName
        /// otherwise. Any other byte selects kmFaxPortPrivateSubName for logicType 2 and leaves the
        /// key unchanged for other logic types.
        /// </summary>
        private void ckeckDeviceInfo(object idparam)
        {
            const string deviceInfoKey = "kmFaxDeviceSettingInfo";
            const int deviceInfoEyeIndex = 12;
            
            ContextData contextData = null;
            RequestResult result = sendMessage(ref contextData, deviceInfoKey,
                null, (Hashtable)idparam, this.target, null);

            // A null result is taken as success. A failed request, or a reply of 12 bytes or
            // fewer, leaves the key as it was.
            if (result == null)
            {
                sbyte[] data = contextData.getBytesAt(0);
                if (data.Length > deviceInfoEyeIndex)
                {
                    sbyte val = data[deviceInfoEyeIndex];

                    if (val == 2)
                    {
                        if (logicType == 1)
                        {
                            SetKey("kmFaxPrivateName");
                        }
                        else
                        {
                            SetKey("kmFaxPortPrivateName");
                        }
                    }
                    else if (logicType == 2)
                    {
                        SetKey("kmFaxPortPrivateSubName");
                    }
                }
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            ckeckDeviceInfo(idparam);
            RequestResult result = base.GetProperty(idparam);
            if (logicType == 1 && !result.isError() &&
                result.VectorValue != null && result.VectorValue.Count > 0)
            {
                result.setValue(result.VectorValue[0]);
            }
            return result;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ckeckDeviceInfo(idparam);
            RequestResult result = new RequestResult();
            List<object> values = new List<object>();
            ErrorResult errorResult2 = null;
            List<RequestResult> multipValues = new List<RequestResult>();
            string paramIndex = "index";

            // A string is IEnumerable too, so it is excluded to tell a list from a single value.
            if (logicType == 1 && (value is IEnumerable) && !(value is string))
            {
                foreach (string value2 in (value as IEnumerable))
                {
                    values.Add(value2);
                }

                if (values.Count == 1)
                    value = values[0];
                else if (values.Count > 1)
                {
                    value = values[0];
                    errorResult2 = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                }
            }
            else if (logicType == 2 && value is string)
            {
                values.Add(value);
                value = values;
            }

            if (!(value is string) && (value is IEnumerable))
            {
                IEnumerable value2 = (IEnumerable)value;

                if (value2.Cast<object>().Count() == 2)
                {
                    FaxPort2FirmwareOp firmPortOp = new FaxPort2FirmwareOp();
                    firmPortOp.init(this.modelName, 5312);
                    firmPortOp.SetAdaptor(this.adaptor);
                    firmPortOp.SetTarget(this.target);

                    RequestResult firmPortOpRes = firmPortOp.GetProperty(null);
                    if (firmPortOpRes == null || firmPortOpRes.isError() || String.IsNullOrEmpty(firmPortOpRes.getValue().ToString()))
                        errorResult2 = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                }

                // i counts null entries too, so each written entry keeps its 1-based list position
                // in "index"; null entries are skipped.
                int i = 0;
                Hashtable hash = (Hashtable)idparam;
                foreach (object o in value2)
                {
                    i++;
                    if (o != null)
                    {
                        if (i == 2 && errorResult2 != null)
                        {
                            multipValues.Add(errorResult2);
                        }
                        else
                        {
                            hash[paramIndex] = i;
                            multipValues.Add(base.SetProperty(hash, o));
                        }
                    }
                }

                // When any entry failed, the per-entry results are returned as the extended error
                // list; otherwise the table is read back with toRequestResult(true).
                bool haveError = multipValues.Where(res => res.isError()).Count() > 0;

                if (haveError || errorResult2 != null)
                {
                    result.IsExtendedResult = true;
                    result.ExtendedErrorObject = new ArrayList(multipValues);
                }
                return haveError ? result : toRequestResult(true);
            }
            else
            {

                RequestResult res = base.SetProperty(idparam, value);
                // If errorResult2 is set here, a logicType 1 list had several entries: the first
                // is still written, but not supported is returned.
                return errorResult2 == null ? res : errorResult2;
            }
        }
    }
}
