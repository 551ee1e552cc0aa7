/*
 * Reads and writes the fax line dial type, whose values 1 to 3 are named 10pps, 20pps and DTMF.
 * Before each get or set, it reads a device-info byte array that may disable value 2 or block
 * access entirely. When logicType is 1, the key switches to kmFaxPortCircuitSetting. Setting takes
 * a collection. With logicType 1, each item is written under its own index. Otherwise only the
 * first item is written. The second item is refused when a separate query for property 5312
 * returns null, an error or an empty value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Device.Controllers.DeviceController;
using System.Collections;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxLineOp: TemplateIntArrayOp
    {
        const String deviceInfoKey = "kmFaxDeviceSettingInfo";
        /// <summary>
        /// Byte positions in the device-info reply: a 1 at position 6 disables value 2 (20pps), and
        /// a 1 at position 5 blocks both get and set.
        /// </summary>
        const int deviceInfoEyeIndex = 6;
        const int faxLineIsAvailableIndex = 5; //ファクスが使用可能かどうかを表す一時的情報

        public FaxLineOp()
            : base(6151, "kmFaxCircuitSetting", 4)
        {
            Dictionary<int, string> myNameDic = new Dictionary<int, string>();

            myNameDic[1] = "10pps";
            myNameDic[2] = "20pps";
            myNameDic[3] = "DTMF";

            setValuesTable(myNameDic);
        }

        public override int init(string modelName, int propID)
        {
            int ret = base.init(modelName, propID);
            if (this.logicType == 1)
                this.SetKey("kmFaxPortCircuitSetting");
            return ret;
        }
        public override RequestResult GetProperty(object idparam)
        {
            ckeckDeviceInfo(idparam);

            // AllowGet may have just been cleared by the device-info check above.
            if (!AllowGet)
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED); ;
            return base.GetProperty(idparam);
        }

        /// <summary>
        /// A null result from sendMessage is taken as success, with ctx holding the reply; any
        /// other result skips the check. This class only ever clears the flags, so once a reply
        /// marks the line unavailable, this instance stays blocked.
        /// </summary>
        private void ckeckDeviceInfo(object idparam)
        {
            ContextData ctx = null;
            RequestResult res = sendMessage(ref ctx, deviceInfoKey, null, (Hashtable)idparam, target, null);
          
            if(res == null)
            {
                sbyte[] values = ctx.getBytesAt(0);
                // The length checks make short replies skip a test instead of throwing.
                if (values.Length > deviceInfoEyeIndex)
                {
                    sbyte val = values[deviceInfoEyeIndex];
                    if (val == 1)
                        disableValue(2);
                }

                if (values.Length > faxLineIsAvailableIndex)
                {
                    sbyte val = values[faxLineIsAvailableIndex];
                    if (val == 1)
                    {
                        AllowGet = false; //読み込めなくする
                        AllowSet = false; //書き込めなくする
                    }
                }
            }
        }


        public override RequestResult SetProperty(object idparam, object value)
        {
            ckeckDeviceInfo(idparam);
            
            RequestResult extres = new RequestResult();
            String key = "index";
            ErrorResult error = null;

              List<RequestResult> result = new List<RequestResult>();

            // Strings are enumerable, so they are excluded explicitly; a Hashtable passes and is
            // enumerated as its entries. Any other value returns null.
            if (!(value is String) && value is IEnumerable)//ここにHashtableも来る
            {
                IEnumerable vals = (IEnumerable)value;
                ///値の個数チェック
                if (vals.Cast<object>().Count() == 2)
                {
                    FaxPort2FirmwareOp op = new FaxPort2FirmwareOp();
                    op.init(modelName, 5312);
                    op.SetAdaptor(adaptor);
                    op.SetTarget(target);
                    RequestResult res = op.GetProperty(null);
                    if (res == null || res.isError() || string.IsNullOrEmpty(res.getValue().ToString()))
                        error = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);//ここで、書き込めないパケット
                }

                // i is a 1-based position that also counts null items, so positions stay aligned
                // with the input.
                int i = 0;
                // The caller's Hashtable is changed in place, and the index key stays set after
                // return.
                Hashtable idp = (Hashtable)idparam;
                foreach (Object val in vals)
                {
                    i++;
                    if (val != null)
                    {
                        // Example: for [1, 3] with logicType 1 and a failed check, item 1 is set
                        // with index 1, and item 2 only yields the refusal error.
                        if (this.logicType == 1)//機能分情報取得のとき
                        {
                            if (i == 2 && error != null)
                            {
                                result.Add(error);
                                continue;
                            }
                            idp[key] = i; //integerindex
                        }
                        else
                        {
                            // Without logicType 1, only the first item is written, with idparam
                            // unchanged. The second item is skipped, or recorded as the refusal
                            // error.
                            if(i==2)
                            {
                                if (error != null)
                                    result.Add(error);//IDPを書き換えない
                                continue;
                            }
                        }
                        
                        result.Add(base.SetProperty(idp, val, true));
                    }
                }
                // The extended result carries every per-item result, including the refusal. It is
                // returned only when one of them reports an error; otherwise toRequestResult(true)
                // signals success.
                bool iserror = result.Where((res) => res.isError()).Count() > 0;
                if (iserror||error!=null)
                {
                    extres.IsExtendedResult = true;
                    extres.ExtendedErrorObject = new ArrayList(result);
                }
                return iserror ? extres : this.toRequestResult(true);
            }
            else
                return null;
        }
    }
}
