/*
 * Returns the list of fax receive modes the device offers. It starts from five fixed names and
 * trims them according to one byte of a device-info reply. When that reply can't be read, the full
 * list is returned. For a byte of 3, the list is cut to Normal and Manual with logicType 1, and
 * null is returned with logicType 2.
 */
using System;
using Device.Controllers.DeviceController;
using System.Collections;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class FaxReceiveListOp : TemplateIntOp
    {
        const String deviceInfoKey = "kmFaxDeviceSettingInfo";
        const int deviceInfoEyeListIndex = 7;

        public FaxReceiveListOp()
            :base(6222,"kmFaxDeviceSettingInfo",4)
        {

        }

        public override RequestResult GetProperty(object idparam)
        {
            // Positions 0 to 4 are Normal, FAX/Tel, TAD, DRD and Manual. Each removal below shifts
            // the later entries down, so indices refer to the list as already shortened.
            RequestResult res = new RequestResult();
            ArrayList list = new ArrayList();
            list.Add("Auto(Normal)");
            list.Add("Auto(FAX/Tel)");
            list.Add("Auto(TAD)");
            list.Add("Auto(DRD)");
            list.Add("Manual");
            res.setValue(list);

            ContextData ctx = null;
            RequestResult chkres = sendMessage(ref ctx, deviceInfoKey, null, (Hashtable)idparam, target, null);

            // Any other result from sendMessage leaves the full five-entry list.
            if (chkres == null)
            {
                sbyte[] values = ctx.getBytesAt(0);
                if (values.Length > deviceInfoEyeListIndex)
                {
                    sbyte val = values[deviceInfoEyeListIndex];
                    // A value of 1 drops DRD, leaving Normal, FAX/Tel, TAD and Manual.
                    if (val == 1)//FAXモデル：FaxNormal
                        res.VectorValue.RemoveAt(3);//auto drd
                    if (val == 3)//（KCPRT生値＝３）・・・本器にFAX機能なし
                    {
                        if (logicType == 1)//機能分情報取得
                        {
                            // Three removals at position 1 strip FAX/Tel, TAD and DRD in turn,
                            // leaving Normal and Manual.
                            res.VectorValue.RemoveAt(1);
                            res.VectorValue.RemoveAt(1);
                            res.VectorValue.RemoveAt(1);
                        }

                        if (logicType == 2)//FAX情報取得
                        {
                            return null;
                        }
                    }

                    if (val == 4)//（KCPRT生値＝４）・・・FAXモデル：TAD応
                    {
                        res.VectorValue.RemoveAt(1);
                        res.VectorValue.RemoveAt(1);
                        res.VectorValue.RemoveAt(2);
                    }
                    if (val == 5) //（KCPRT生値＝５）・・・FAXモデル：DRD応
                    {
                        // A value of 5 removes TAD, then DRD, which has slid into position 2,
                        // leaving Normal, FAX/Tel and Manual.
                        res.VectorValue.RemoveAt(2);
                        res.VectorValue.RemoveAt(2);
                    }
                    if (val == 6)//（KCPRT生値＝６）・・・FAXモデル：共存応
                    {
                        // A value of 6 drops only TAD; values not tested here leave the list
                        // whole.
                        res.VectorValue.RemoveAt(2);
                    }
                    
                }
            }
            return res;
        }
    }
}
