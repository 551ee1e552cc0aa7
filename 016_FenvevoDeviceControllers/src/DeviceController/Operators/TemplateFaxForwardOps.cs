/*
 * Defines the fax remote change number and fax forwarding operators on string and integer
 * templates. Most of them only set a property ID, key, index, and limits or a value table.
 * FaxRemoteChangeNoOp also checks a device information string before each get or set, and keeps
 * its number as two digit text.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class FaxRemoteChangeNoOp : TemplateStringOp
    {
        private const string deviceInfoKey = "kmFaxDeviceSettingInfo";
        private const int deviceInfoEyeIndex = 7;

        public FaxRemoteChangeNoOp()
            : base((int)OperatorTypes.FAX_REMOTE_CHANGE_NO, "kmFaxRemoteChangeNo", 4)
        {
        }

        /// <summary>
        /// Reads the device information string and, when the character at index 7 has code 3 or 4,
        /// sets AllowGet and AllowSet to false. A failed read or a shorter string leaves the flags
        /// as they are.
        /// </summary>
        private void ckeckDeviceInfo(object idparam)
        {
            ContextData cx = null;
            RequestResult result = sendMessage(ref cx, deviceInfoKey, null, (Hashtable)idparam, target, null);
            if (result == null)
            {
                string s = cx.getStringAt(0);

                if (s.Length > deviceInfoEyeIndex)
                {
                    int ti = s[deviceInfoEyeIndex];
                    if (ti == 3 || ti == 4)
                    {
                        AllowGet = false;
                        AllowSet = false;
                    }
                }
            }
        }

        /// <summary>
        /// Ints become text. Text of length 0 or 1 is left-padded with zeros to two characters, so
        /// 5 becomes "05" and "" becomes "00". Text of length 2 is kept, and longer text or any
        /// other type gives null.
        /// </summary>
        protected override object translateSetValue(object value)
        {
            if (value is int)
                value = value.ToString();
            if (value is string)
            {
                string valueText = (string)value;

                switch (valueText.Length)
                {
                    case 0:
                    case 1:
                        for (; valueText.Length < 2; valueText = "0" + valueText)
                        { }
                        value = valueText;
                        break;
                    case 2:
                        value = valueText;
                        break;
                    default:
                        value = null;
                        break;
                }
            }
            else
                value = null;

            return value;
        }

        public override RequestResult GetProperty(object idparam)
        {
            ckeckDeviceInfo(idparam);
            RequestResult r = base.GetProperty(idparam);
            if (r != null && !r.isError())
            {
                if (r.StringValue != null)
                {
                    int t;
                    // Numeric replies are padded the same way, so "7" reads as "07"; text that
                    // does not parse as an int is returned unchanged.
                    if (int.TryParse(r.StringValue, out t))
                    {
                        string s = t.ToString();
                        for (; s.Length < 2; s = '0' + s)
                        {
                        }
                        r.setValue(s);
                    }
                }
            }

            return r;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            ckeckDeviceInfo(idparam);
            return base.SetProperty(idparam, value);
        }
    }

    public class FaxForwardSmbPswOp : TemplateStringOp
    {
        public FaxForwardSmbPswOp()
            : base((int)OperatorTypes.FAX_FORWARD_SMB_PSW, "kmFaxForwardSMBpassword", 4)
        {
            setMaxLen(64);
        }
    }

    public class FaxForwardFaxBoxEnableOp : TemplateIntOp
    {
        public FaxForwardFaxBoxEnableOp()
            : base((int)OperatorTypes.FAX_FORWARD_FAXBOX_ENABLE, "kmFaxForwardCodedBoxIdEnable", 4, typeof(On3Off4Enum))
        {
        }
    }

    public class FaxForwardAddrTypeOp : TemplateIntOp
    {
        public FaxForwardAddrTypeOp()
            : base((int)OperatorTypes.FAX_FORWARD_ADDTYPE, "kmFaxForwardAddressType", 4)
        {
            // Maps the device codes 3 to 6 to the labels set as this operator's value table.
            System.Collections.Generic.Dictionary<int, string> tmp = new System.Collections.Generic.Dictionary<int, string>();
            tmp[3] = "Folder(FTP)";
            tmp[4] = "Folder(SMB)";
            tmp[5] = "FAX";
            tmp[6] = "E-mail";
            setValuesTable(tmp);
        }
    }
}
