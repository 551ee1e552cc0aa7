/*
 * Reads and writes a printer resolution as one of five labels. A read fetches the resolution,
 * trying the alternative chosen-resolution key first and falling back to the declared one, then
 * fetches the bits-per-pixel value, and GetResolution turns the pair into a label according to
 * logicType. A write goes the other way. The label is mapped to its table key, and
 * SetResolution_and_BPP_and_AddrConv turns that key into a resolution, a bits-per-pixel value and
 * an optional address-convert value for the current logicType. These are sent as separate SETs in
 * a fixed order. Each reply goes into cxDataArray, reallocated for every call, at the slot of its
 * key, and the "snmp-reset" entry of the query Hashtable is switched between sends.
 */
using System;
using Fenvevo.Core.Adaptors;
using System.Collections.Generic;
using System.Collections;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ResolutionOp : OperatorImpl
    {
        /// <summary>
        /// Each debug line is prefixed with the class name and the current local time.
        /// </summary>
        private static void operator_log (String format, params Object[] args)
        { if (_s_logger != null) { try { _s_logger.DebugFormat("ResolutionOp [" + DateTime.Now + "]:" + format, args); } catch { } } }
        
        private String[] keys;
        /// <summary>
        /// Keys 1 to 5 hold the labels and serve both directions, so labels must stay unique for
        /// the reverse search in SetProperty.
        /// </summary>
        private Dictionary<Int32, String> resolutionValues;
        private static ILog _s_logger;
        static ResolutionOp() { try { _s_logger = LogManager.GetLogger("fenvevo.log"); } catch { _s_logger = null; } }

        /// <summary>
        /// The six INDEX_ values are positions in keys and in cxDataArray and must follow the order
        /// of the keys array.
        /// </summary>
        private int INDEX_RESOLUTION         = 0;
        private int INDEX_XRESOLUTION        = 1;
        private int INDEX_BPP                = 2; 
        private int INDEX_ALTERNATIVE_RESOLUTION = 3;
        private int INDEX_ALTERNATIVE_XRESOLUTION = 4;
        private int INDEX_ADDR_CONVERT = 5;

        //Index値を送る時に使用する
        private readonly int hrDeviceIndex = 1;
        /// <summary>
        /// Both indexes are 1, and SendMessage adds them whenever prtMarkerIndex is non-zero, so
        /// every GET here carries the two indexes.
        /// </summary>
        private readonly int prtMarkerIndex = 1;

        //Array of device object
        private ContextData[] cxDataArray = null;

        public ResolutionOp() : base()
        {

            propID = 5080;

            // Order must match INDEX_RESOLUTION through INDEX_ADDR_CONVERT (0 to 5).
            keys = new String[]{
                //スタイルテーブルのインデックス値
                "kcprtMarkerResolution",
                "kcprtMarkerAddressabilityXFeedDirDeclared",
                "kcprtMarkerBitsPerPixel",
                "kcprtMarkerAddressablilityFeedDirChosen",
                "kcprtMarkerAddressablilityXFeedDirChosen",
                "kcprtMarkerAddressabilityConvert"
            };

            // Which labels are valid depends on logicType: Type1 uses keys 1 to 4, while Type2 and
            // Type3 both use keys 2 and 5, but with different device values.
            resolutionValues = new Dictionary<int, String>();

            //WIKI Resolution
            resolutionValues.Add(1, "300");
            resolutionValues.Add(2, "600");
            resolutionValues.Add(3, "Fast 1200");
            resolutionValues.Add(4, "Fine 1200");
            resolutionValues.Add(5, "1200");
        }

        /// <summary>
        /// Adaptorタイプを取得
        /// </summary>
        /// <returns>SNMP</returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Propertyを取得し、結果をWikiにあるResolutionの文字列で返す
        /// </summary>
        /// <returns>結果</returns>
        public override RequestResult GetProperty(Object idparam)
        {
            operator_log("GetProperty()");
            // 有効かどうか確認
            if (!IsValid())
            {
                operator_log("GetProperty() !IsValid()");
                // Returns null, not an ErrorResult, when the operator isn't valid.
                return null;
            }

            operator_log("GetProperty(): keys.Length={0}", keys.Length);
            // A fresh array per call, so no reply from an earlier call can be read.
            cxDataArray = new ContextData[keys.Length];



            // 1つ目のメッセージを送り、結果を取得する
            RequestResult reqRes = null;


            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START
            Int32 prtResolution;


            operator_log("SendMessage(INDEX_RESOLUTION)");
            // The alternative key is asked first; if it succeeds, its value is used and the
            // declared resolution key is not queried.
            reqRes = SendMessage(INDEX_ALTERNATIVE_RESOLUTION, (Hashtable)idparam, target);

            if (reqRes != null) {
                // The declared key is tried only when the alternative request fails, and only an
                // error from this second request is returned.
                reqRes = SendMessage(INDEX_RESOLUTION, (Hashtable)idparam, target);
                
	            if (reqRes != null) {
	                operator_log("SendMessage() reqResult != null   ErrorString={0}", reqRes.ErrorString);
		            return reqRes;
	            }
	            prtResolution = cxDataArray[INDEX_RESOLUTION].getIntAt(0);
            }
            else {
            	// Position 0 of the alternative reply is taken as the resolution.
            	prtResolution = cxDataArray[INDEX_ALTERNATIVE_RESOLUTION].getIntAt(0);
            }
            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END


            operator_log("SendMessage() prtResolution={0}", prtResolution);


            //　2つ目のメッセージを送る
            operator_log("SendMessage(INDEX_BPP)");
            // Bits per pixel is read only after a resolution value has been obtained; an error
            // here returns before any conversion.
            reqRes = SendMessage(INDEX_BPP, (Hashtable)idparam, target);
            if (reqRes != null)
            {
                operator_log("SendMessage() reqResult != null   ErrorString={0}", reqRes.ErrorString);
                return reqRes;
            }
            

            //2つ目のメッセージの解釈した値を取る
            int prtBpp = cxDataArray[INDEX_BPP].getIntAt(0);
            operator_log("SendMessage() prtBpp={0}", prtBpp);

            //取得した値を元に、Resolutionの取得を行う
            RequestResult ret = GetResolution(prtResolution, prtBpp);

            if (ret!=null)
            {
                // GetResolution always returns an object, either a label or an error, so a value
                // is logged on every path that reaches this point.
                operator_log("GetResolution() reqRes.getValue()={0}", ret.getValue());
            }
            return ret;
        }


        /// <summary>
        /// Get the copyer's current resolution as a string
        /// </summary>
        /// <param name="convertedResolution"></param>
        /// <param name="convertedBpp"></param>
        /// <returns>RequestResult with resolution string </returns>
        private RequestResult GetResolution(int convertedResolution, int convertedBpp)
        {
            // Starts as an unexpected-response error, which is what remains for any pair not
            // listed below and for any other logicType.
            RequestResult requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            switch (logicType)
            {

                // Type1: 300 gives "300" whatever the bpp; 600 with bpp 1 gives "600" and with bpp
                // 2 gives "Fast 1200"; 1200 with bpp 1 gives "Fine 1200".
                case LogicType.Type1:

                    if (convertedResolution == 300)
                        requestResult = new RequestResult(resolutionValues[1]);

                    else if (convertedResolution == 600)
                    {
                        if (convertedBpp == 1)
                            requestResult = new RequestResult(resolutionValues[2]);
                        else if (convertedBpp == 2)
                            requestResult = new RequestResult(resolutionValues[3]);
                    }

                    else if (convertedResolution == 1200)
                    {
                        if (convertedBpp == 1)
                            requestResult = new RequestResult(resolutionValues[4]);
                    }
                    break;

                // Type2 needs bpp 2: 600 gives "600" and 1200 gives "1200", and any other bpp ends
                // as an error.
                case LogicType.Type2:

                    if (convertedResolution == 600 && convertedBpp == 2)
                        requestResult = new RequestResult(resolutionValues[2]);

                    else if (convertedResolution == 1200 && convertedBpp == 2)
                        requestResult = new RequestResult(resolutionValues[5]);

                    break;

                // Type3 keeps the resolution at 600 and tells the labels apart by bpp: 4 gives
                // "600" and 2 gives "1200".
                case LogicType.Type3:

                    if (convertedResolution == 600)
                    {
                        if (convertedBpp == 4)
                            requestResult = new RequestResult(resolutionValues[2]);
                        else if (convertedBpp == 2)
                            requestResult = new RequestResult(resolutionValues[5]);
                    }
                    break;
            }
            return requestResult;
        }

        /// <summary>
        /// Propertyを設定する
        /// </summary>
        /// <param name="idparam">検索クエリ</param>
        /// <param name="value">設定する値</param>
        /// <returns>エラーメッセージ</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            operator_log("SetProperty()");
            // 有効かどうか確認
            if (!IsValid())
            {
                operator_log("SetProperty() !IsValid");
                return null;
            }

            // The writable check comes before any value check, so a read-only operator answers
            // even invalid values with OP_READ_ONLY.
            if (!isWritable)
            {
                operator_log("SetProperty() !isWritable");
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Only label strings are accepted; an integer key such as 2 is rejected.
            if (!(value is String))
            {
                operator_log("SetProperty() !(value is String)  value={0}", value);
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // The label must be one of the five in the table, compared case-sensitively; whether
            // it suits the current logicType is checked later.
            if (!(resolutionValues.ContainsValue((String)value)))
            {
                operator_log("SetProperty() !resolutionValues.ContainsValue((string)value)");
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }


            operator_log("SetProperty() keys.Length={0}", keys.Length);
            cxDataArray = new ContextData[keys.Length];

            int resOption = -1;
            // Finds the table key for the label, e.g. "Fast 1200" gives 3; since the label was
            // checked to be in the table, a key is always found.
            foreach (int key in resolutionValues.Keys)
            {
                String resValue = resolutionValues[key];
                operator_log("SetProperty() foreach(int key in resolutionValues.Keys) resValue={0}", resValue);
                if (resValue.Equals(value))
                {
                    resOption = key;
                    operator_log("SetProperty() foreach(int key in resolutionValues.Keys)!break! resOption={0}", resOption);
                    break;
                }
            }

            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START
            ((Hashtable)idparam)["snmp-reset"] = true;
            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END



            //各メッセージを送る
            AdaptorMessage am = null;
            ErrorObject errObj = null;
            RequestResult reqRes = null;

            int[] resolution_bpp_addr_convert = new int[3];

            int resolution;

            // The helper returns {resolution, bpp, address convert}, and any entry it doesn't set
            // stays -1.
            resolution_bpp_addr_convert = SetResolution_and_BPP_and_AddrConv(resOption);

            resolution = resolution_bpp_addr_convert[0];

            operator_log("SetProperty() resolution == {0}", resolution);

            // -1 here means the label isn't offered for this logicType, e.g. "Fast 1200" under
            // Type2, and the request ends before any SET is sent.
            if (resolution == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            am = AdaptorMessage.create(adaptor);
            am.Key = keys[INDEX_RESOLUTION];
            am.setType(AdaptorMessage.SNMP_TYPE_SET);
            am.addIndex(hrDeviceIndex);
            am.addIndex(prtMarkerIndex);
            am.setParameter((Hashtable)idparam);
            am.Value = resolution;

            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START
            ((Hashtable)idparam)["snmp-reset"] = false;
            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END

            operator_log("SetProperty() cxDataArray[INDEX_RESOLUTION]");
            // The first SET writes the resolution with both indexes, and snmp-reset is false for
            // this send.
            cxDataArray[INDEX_RESOLUTION] = context.sendMessage(adaptor, target, am);

            errObj = context.getError();

            // Any failed SET returns its error immediately, so the values after it are not
            // written.
            if (errObj.Error) {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}",
                    errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }


            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START

            am.Key = keys[INDEX_XRESOLUTION];
            operator_log("SetProperty() cxDataArray[INDEX_XRESOLUTION]");
            // The same message object is sent again with only its key changed, so the cross-feed
            // resolution gets the same value, indexes and parameter; snmp-reset is still false.
            cxDataArray[INDEX_XRESOLUTION] = context.sendMessage(adaptor, target, am);

            errObj = context.getError();
            // A failure here leaves the resolution SET already applied, and nothing is undone.
            if (errObj.Error) {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}",
                    errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }
            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END


            int bpp = resolution_bpp_addr_convert[1];

            if (bpp == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }


            operator_log("SetProperty() bpp = {0}", bpp);

            //後で使う
            am = AdaptorMessage.create(adaptor);
            am.Key = keys[INDEX_BPP];
            am.setType(AdaptorMessage.SNMP_TYPE_SET);
            am.addIndex(hrDeviceIndex);
            am.addIndex(prtMarkerIndex);
            am.setParameter((Hashtable)idparam);
            am.Value = bpp;

            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START
            ((Hashtable)idparam)["snmp-reset"] = true;
            // snmp-reset was set back to true just above, so this bpp SET and the address-convert
            // SET go out with it enabled.
            operator_log("SetProperty() cxDataArray[INDEX_BPP]");
            //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END

            cxDataArray[INDEX_BPP] = context.sendMessage(adaptor, target, am);

            errObj = context.getError();
            if (errObj.Error)
            {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}",
                    errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }


            int addr = resolution_bpp_addr_convert[2];
            // Type1 never sets the address-convert value, so Type1 sends only three SETs, while
            // Type2 and Type3 always send a fourth.
            if (addr != -1)
            {
                //後で使う
                am = AdaptorMessage.create(adaptor);
                am.Key = keys[INDEX_ADDR_CONVERT];
                am.setType(AdaptorMessage.SNMP_TYPE_SET);
                am.addIndex(hrDeviceIndex);
                am.addIndex(prtMarkerIndex);
                am.setParameter((Hashtable)idparam);
                // The value is 2 or 0 depending on label and logicType, e.g. Type2 "600" sends 2
                // and Type2 "1200" sends 0.
                am.Value = addr;

                //20091022 append in order to fix PCloadLetter of DevelopmentMode.    START
                ((Hashtable)idparam)["snmp-reset"] = true;
                //20091022 append in order to fix PCloadLetter of DevelopmentMode.    END

                cxDataArray[INDEX_ADDR_CONVERT] = context.sendMessage(adaptor, target, am);

                errObj = context.getError();
                if (errObj.Error)
                {
                    operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}",
                        errObj.Code, errObj.Location, errObj.Severity);
                    return new ErrorResult(errObj);
                }
            }

            // The returned label is recomputed from the values just written, not read back; e.g.
            // Type3 "1200" writes 600 with bpp 2, which maps back to "1200".
            RequestResult ret = GetResolution(resolution, bpp);

            if (ret!=null)
            {
                operator_log("GetResolution() reqRes.getValue()={0}", ret.getValue());
            }
            return ret;
        }

        /// <summary>
        /// Maps a table key to {resolution, bpp, address convert} for the current logicType; keys
        /// not listed for that type, or an unlisted logicType, leave all three at -1.
        /// </summary>
        private int[] SetResolution_and_BPP_and_AddrConv(int res)
        {
            int[] resolution_bpp_addr_convert = new int[] { -1, -1, -1 };

            switch (logicType)
            {

                // Type1 covers keys 1 to 4 and mirrors the pairs GetResolution accepts, e.g. key 3
                // gives 600 with bpp 2.
                case LogicType.Type1:

                    switch (res)
                    {
                        case 1:
                            resolution_bpp_addr_convert[0] = 300;
                            resolution_bpp_addr_convert[1] = 1;
                            break;
                        case 2:
                            resolution_bpp_addr_convert[0] = 600;
                            resolution_bpp_addr_convert[1] = 1;
                            break;
                        case 3:
                            resolution_bpp_addr_convert[0] = 600;
                            resolution_bpp_addr_convert[1] = 2;
                            break;
                        case 4:
                            resolution_bpp_addr_convert[0] = 1200;
                            resolution_bpp_addr_convert[1] = 1;
                            break;
                    }
                    break;

                // Type2 keys: 2 gives 600 with bpp 2 and convert 2, and 5 gives 1200 with bpp 2
                // and convert 0.
                case LogicType.Type2:

                    switch (res)
                    {

                        case 2:
                            resolution_bpp_addr_convert[0] = 600;
                            resolution_bpp_addr_convert[1] = 2;
                            resolution_bpp_addr_convert[2] = 2;
                            break;
                        case 5:
                            resolution_bpp_addr_convert[0] = 1200;
                            resolution_bpp_addr_convert[1] = 2;
                            resolution_bpp_addr_convert[2] = 0;
                            break;
                    }

                    break;

                // Type3 writes 600 for both labels and separates them by bpp and convert: key 2
                // gives bpp 4 with convert 0, and key 5 gives bpp 2 with convert 2.
                case LogicType.Type3:

                    switch (res)
                    {

                        case 2:
                            resolution_bpp_addr_convert[0] = 600;
                            resolution_bpp_addr_convert[1] = 4;
                            resolution_bpp_addr_convert[2] = 0;
                            break;
                        case 5:
                            resolution_bpp_addr_convert[0] = 600;
                            resolution_bpp_addr_convert[1] = 2;
                            resolution_bpp_addr_convert[2] = 2;
                            break;
                    }

                    break;

            }
            return resolution_bpp_addr_convert;
        }

        /// <summary>
        /// SNMP用のメッセージを送る
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="idparam">検索クエリ</param>
        /// <param name="dt">ターゲット</param>
        /// <returns>エラーメッセージ</returns>
        private ErrorResult SendMessage(int index,
                                        Hashtable idparam,
                                        Target dt)
        {
            AdaptorMessage as1 = AdaptorMessage.create(adaptor);
            // The slot number selects both the key and the cxDataArray entry that receives the
            // reply.
            as1.Key = keys[index];
            as1.setType(AdaptorMessage.SNMP_TYPE_GET);

            if (prtMarkerIndex != 0)
            {
                //Index値を送るためのコマンド
                as1.addIndex(hrDeviceIndex);
                as1.addIndex(prtMarkerIndex);
            }

            as1.setParameter(idparam);

            // The reply is stored even when the request failed, so a slot is only meaningful when
            // null was returned.
            cxDataArray[index] = context.sendMessage(adaptor, dt, as1);

            ErrorObject errObj = context.getError();
            // null signals success; otherwise the ErrorResult wraps the context's error.
            return (errObj.Error)
                ? new ErrorResult(errObj) : null;
        }
    }
}
