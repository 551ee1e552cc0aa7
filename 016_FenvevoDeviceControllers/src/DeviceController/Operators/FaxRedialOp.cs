/*
 * A fax redial interval setting whose get returns a two-item list: the redial count taken from
 * byte 9 of kmFaxDeviceSettingInfo, followed by the interval read by TemplateIntOp. Set accepts a
 * list, a numeric string or an int, reduces it to one value and rejects integers above that count
 * before the base write.
 */
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Redial Interval in new Advanced Settings in Fax.
    /// </summary>
    public class FaxRedialOp : TemplateIntOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 10;

        public FaxRedialOp()
            : base(6159, "kmFaxDeviceRedial", 4)
        {
        }

        public override RequestResult GetProperty(object idparam)
        {
            RequestResult result = new RequestResult();
            ArrayList returnvalue = new ArrayList();
            ContextData cxData = null;
            RequestResult retval = this.sendMessage(ref cxData, FaxRedialOp.deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
            if (retval == null)
            {
                sbyte[] deviceInfo = cxData.getBytesAt(0);
                // At least ten bytes are needed because the count sits at deviceInfoEyeIndex - 1,
                // which is byte 9.
                if (deviceInfo.Length >= deviceInfoEyeIndex)
                {
                    // Add RedialCounts
                    returnvalue.Add((int)deviceInfo[deviceInfoEyeIndex - 1]);

                    // Add SupportRedialInterval
                    retval = base.GetProperty(idparam);
                    // An interval read error is returned unchanged, dropping the partial list.
                    if (retval == null || retval.isError())
                        return retval;
                    else
                        returnvalue.Add(retval.IntegerValue);
                    result.setValue(returnvalue);
                }
                else
                    // Skip hide this key operator
                    return result;
            }
            // When the info read fails or is too short, an empty RequestResult with no value is
            // returned.
            return result;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (null != value && value is IEnumerable)
            {
                if (!(value is string))
                {
                    IEnumerator ie = ((IEnumerable)value).GetEnumerator();

                    // The foreach only counts: ie advances once per element, so Current ends on
                    // the last item; [3, 7] becomes 7.
                    foreach (object o in ((IEnumerable)value))
                        ie.MoveNext();
                    value = ie.Current;
                }
                else
                {
                    int m;
                    // "12" becomes the int 12; "abc" stays a string and is left to the base
                    // operator.
                    value = int.TryParse(value.ToString(), out m) ? int.Parse(value.ToString()) : value;
                }
            }

            int redialCounts = 100;
            ContextData cxData = null;
            RequestResult retval = this.sendMessage(ref cxData, FaxRedialOp.deviceInfoKey, null, (System.Collections.Hashtable)idparam, target, null);
            if (retval == null)
            {
                sbyte[] deviceInfo = cxData.getBytesAt(0);
                if (deviceInfo.Length >= deviceInfoEyeIndex)
                {
                    redialCounts = deviceInfo[deviceInfoEyeIndex - 1];
                    // Only int values are checked; with a count of 5, the value 6 is rejected and
                    // 5 passes.
                    if (value is int && (int)value > redialCounts)
                    {
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    }
                }
            }

            return base.SetProperty(idparam, value);
        }
    }
}
