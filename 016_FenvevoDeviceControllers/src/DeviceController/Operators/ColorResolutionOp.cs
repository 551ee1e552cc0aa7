/*
 * Reads and writes a printer resolution setting over SNMP as one of two strings, "600" or "1200".
 * The string is built from several marker values: resolution, bits per pixel and, for some logic
 * types, an address-conversion value. GetProperty reads resolution and bits per pixel, and
 * GetResolution maps that pair to a string through a table chosen by logicType. SetProperty runs
 * the reverse: it turns the string into an option number, turns the option into a value triple
 * with SetResolution_and_BPP_and_AddrConv, and writes the values one at a time. Every reply from
 * context.sendMessage is stored in cxDataArray at the slot matching its key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.SNMP;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// ColorResolutionOp class
    /// </summary>
    public class ColorResolutionOp : OperatorImpl
    {       
        /// <summary>
        /// Shared by all instances; it stays null when the logger could not be obtained, which
        /// turns operator_log into a no-op.
        /// </summary>
        private static ILog _s_logger;

        static ColorResolutionOp()
        {
            try
            {
                _s_logger = LogManager.GetLogger("fenvevo.log");
            }
            catch
            {
                _s_logger = null;
            }
        }

        /// <summary>
        /// Prefixes the format with the class name and current time and writes it at debug level.
        /// Any exception, such as placeholders that do not match args, is swallowed so logging
        /// never interrupts an operation.
        /// </summary>
        private static void operator_log(string format, params object[] args)
        {
            if (_s_logger != null)
            {
                try
                {
                    string txt = "ColorResolutionOp [" + DateTime.Now + "]:" + format;
                    _s_logger.DebugFormat(txt, args);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Positions into keys and cxDataArray; each one must match the order of the key strings
        /// set in the constructor.
        /// </summary>
        private int INDEX_RESOLUTION = 0;
        private int INDEX_XRESOLUTION = 1;
        private int INDEX_BPP = 2;
        private int INDEX_ALTERNATIVE_RESOLUTION = 3;
        private int INDEX_ALTERNATIVE_XRESOLUTION = 4;
        private int INDEX_ADDR_CONVERT = 5;

        private string[] keys;
        /// <summary>
        /// Maps option number to resolution string: 1 is "600" and 2 is "1200". SetProperty accepts
        /// only these values, and GetResolution returns only these.
        /// </summary>
        private Dictionary<int, string> resolutionValues;
        /// <summary>
        /// Both SNMP table indexes are fixed at 1 and added to every message this class builds.
        /// </summary>
        private readonly int hrDeviceIndex = 1;
        private readonly int prtMarkerIndex = 1;
        /// <summary>
        /// Replies of the current call, indexed by the INDEX_ constants; it is replaced at the
        /// start of each GetProperty and SetProperty.
        /// </summary>
        private ContextData[] cxDataArray = null;

        public ColorResolutionOp()
        {
            propID = 5200;
            keys = new string[]{
                "kcprtMarkerResolution",
                "kcprtMarkerAddressabilityXFeedDirDeclared",
                "kcprtMarkerBitsPerPixel",
                "kcprtMarkerAddressablilityFeedDirChosen",
                "kcprtMarkerAddressablilityXFeedDirChosen",
                "kcprtMarkerAddressabilityConvert"
            };
            resolutionValues = new Dictionary<int, string>();
            resolutionValues.Add(1, "600");
            resolutionValues.Add(2, "1200");
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Returns null when the operator is not valid, an error result when a needed read fails,
        /// and otherwise the result of GetResolution. idparam must be a Hashtable, because it is
        /// cast without a check.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            operator_log("GetProperty()");

            if (!IsValid())
            {
                operator_log("GetProperty() !IsValid()"); 
                return null;
            }

            operator_log("GetProperty(): keys.Length={0}", keys.Length);

            cxDataArray = new ContextData[keys.Length];
            RequestResult reqResult = null;

            operator_log("SendMessage(INDEX_RESOLUTION)");

            int prtResolution = 0;
            // The chosen-resolution key is read first. Only if that read fails is the
            // declared-resolution key tried, and a failure there ends the call with its error.
            // Either way, prtResolution comes from the slot whose read succeeded.
            reqResult = SendMessage(INDEX_ALTERNATIVE_RESOLUTION, (Hashtable)idparam, target);
            if (reqResult != null)
            {
                reqResult = SendMessage(INDEX_RESOLUTION, (Hashtable)idparam, target);
                if (reqResult != null)
                {
                    operator_log("SendMessage() reqResult != null   ErrorString={0}", reqResult.ErrorString);
                    return reqResult;
                }
                // getIntAt(0) takes the first value of the reply, for example 600.
                prtResolution = cxDataArray[INDEX_RESOLUTION].getIntAt(0);
            }
            else prtResolution = cxDataArray[INDEX_ALTERNATIVE_RESOLUTION].getIntAt(0);

            operator_log("SendMessage() prtResolution={0}", prtResolution);

            operator_log("SendMessage(INDEX_BPP)");
            reqResult = SendMessage(INDEX_BPP, (Hashtable)idparam, target);
            if (reqResult != null)
            {
                operator_log("SendMessage() reqResult != null   ErrorString={0}", reqResult.ErrorString);
                return reqResult;
            }
            int prtBpp = cxDataArray[INDEX_BPP].getIntAt(0);

            operator_log("SendMessage() prtBpp={0}", prtBpp);

            RequestResult reqRes = GetResolution(prtResolution, prtBpp);
            if (reqRes != null)
            {
                operator_log("GetResolution() reqRes.getValue()={0}", reqRes.getValue());
            }

            return reqRes;
        }

        /// <summary>
        /// Maps a resolution and bits-per-pixel pair to a resolution string according to logicType.
        /// With logicType 1, (600, 4) gives "600" and (1200, 2) gives "1200". With logicType 2,
        /// (600, 4) gives "600" and (600, 2) or (600, 1) gives "1200". With logicType 3, both
        /// resolutions need 2 bits per pixel. Any other pair or logicType returns an
        /// OP_UNEXPECTED_RESPONSE error.
        /// </summary>
        private RequestResult GetResolution(int resolution, int bpp)
        {
            RequestResult reqResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            switch (logicType)
            {
                case 1:
                    if (resolution == 600)
                    {
                        if (bpp == 4)
                            reqResult = new RequestResult(resolutionValues[1]);
                    }
                    else if (resolution == 1200)
                    {
                        if (bpp == 2)
                            reqResult = new RequestResult(resolutionValues[2]);
                    }
                    break;
                case 2:
                    if (resolution == 600)
                    {
                        if (bpp == 4)
                            reqResult = new RequestResult(resolutionValues[1]);
                        else if (bpp == 2 || bpp == 1)
                            reqResult = new RequestResult(resolutionValues[2]);
                    }
                    break;
                case 3:
                    if (resolution == 600 && bpp == 2)
                        reqResult = new RequestResult(resolutionValues[1]);
                    else if (resolution == 1200 && bpp == 2)
                        reqResult = new RequestResult(resolutionValues[2]);
                    break;
            }
            return reqResult;
        }

        /// <summary>
        /// Writes the resolution named by value, which must be the string "600" or "1200". The
        /// order is fixed: resolution, then the same value under the second resolution key, then
        /// bits per pixel, then address conversion when the triple has one. The first failing write
        /// returns its error, and earlier writes stay applied. On success, the written pair is
        /// mapped back through GetResolution to form the result.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            operator_log("SetProperty()");
            if (!IsValid())
            {
                operator_log("SetProperty() !IsValid");
                return null;
            }

            if (!isWritable)
            {
                operator_log("SetProperty() !isWritable");
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if (!(value is String))
            {
                operator_log("SetProperty() !(value is String)  value={0}", value);
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }
            else
            {
                if (!resolutionValues.ContainsValue((String)value))
                {
                    operator_log("SetProperty() !resolutionValues.ContainsValue((string)value)");
                    return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                }
            }

            operator_log("SetProperty() keys.Length={0}", keys.Length);
            cxDataArray = new ContextData[keys.Length];
            int resOption = -1;
            // Finds the option number for the string, for example 2 for "1200"; the ContainsValue
            // check above guarantees a match.
            foreach (int key in resolutionValues.Keys)
            {
                string resValue = resolutionValues[key];
                operator_log("SetProperty() foreach(int key in resolutionValues.Keys) resValue={0}", resValue);
                if (resValue.Equals(value))
                {
                    resOption = key;
                    operator_log("SetProperty() foreach(int key in resolutionValues.Keys)!break! resOption={0}", resOption);
                    break;
                }
            }

            // Adds or updates the snmp-reset entry in the caller's own Hashtable, which is then
            // passed to every message below, so the entry remains in idparam after the call.
            Hashtable hashtable = (Hashtable)idparam;
            if (hashtable.ContainsKey("snmp-reset"))
                hashtable["snmp-reset"] = true;
            else
                hashtable.Add("snmp-reset", true);

            AdaptorMessage adptMsg = null;
            ErrorObject errObj = null;
            int[] attr = new int[3];
            // Example: with logicType 2 and "1200", option 2 gives resolution 600, bits per pixel
            // 1 and address conversion 2. A logicType outside 1 to 3 leaves all three at -1, so
            // the check below rejects it before any write.
            attr = SetResolution_and_BPP_and_AddrConv(resOption);
            int resolution = attr[0];
            operator_log("SetProperty() resolution == {0}", resolution);
            if (resolution == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            adptMsg = AdaptorMessage.create(adaptor);
            adptMsg.Key = keys[INDEX_RESOLUTION];
            adptMsg.setType((sbyte)OperateType.TYPE_VALUE);
            adptMsg.addIndex(hrDeviceIndex);
            adptMsg.addIndex(prtMarkerIndex);
            adptMsg.setParameter((Hashtable)idparam);
            adptMsg.Value = resolution;
            // The flag is false for the two resolution writes and is set back to true before the
            // bits-per-pixel and address-conversion writes.
            hashtable["snmp-reset"] = false;

            operator_log("SetProperty() cxDataArray[INDEX_RESOLUTION]");
            cxDataArray[INDEX_RESOLUTION] = context.sendMessage(adaptor, target, adptMsg);
            errObj = context.getError();
            if (errObj.Error)
            {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}", errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }

            // The message is reused with only its key changed, so the second resolution key
            // receives the same value, indexes and parameters.
            adptMsg.Key = keys[INDEX_XRESOLUTION];
            operator_log("SetProperty() cxDataArray[INDEX_XRESOLUTION]");
            cxDataArray[INDEX_XRESOLUTION] = context.sendMessage(adaptor, target, adptMsg);
            errObj = context.getError();
            if (errObj.Error)
            {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}", errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }

            int bpp = attr[1];
            if (bpp == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            operator_log("SetProperty() bpp = {0}", bpp);

            adptMsg = AdaptorMessage.create(adaptor);
            adptMsg.Key = keys[INDEX_BPP];
            adptMsg.setType((sbyte)OperateType.TYPE_VALUE);
            adptMsg.addIndex(hrDeviceIndex);
            adptMsg.addIndex(prtMarkerIndex);
            adptMsg.setParameter((Hashtable)idparam);
            adptMsg.Value = bpp;
            hashtable["snmp-reset"] = true;
            operator_log("SetProperty() cxDataArray[INDEX_BPP]");
            cxDataArray[INDEX_BPP] = context.sendMessage(adaptor, target, adptMsg);
            errObj = context.getError();
            if (errObj.Error)
            {
                operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}", errObj.Code, errObj.Location, errObj.Severity);
                return new ErrorResult(errObj);
            }

            int addrConv = attr[2];
            // Under logicType 1 the triple has no address-conversion value, so this write is
            // skipped; under logicType 2 and 3 it is written, even when the value is 0.
            if (addrConv != -1)
            {
                adptMsg = AdaptorMessage.create(adaptor);
                adptMsg.Key = keys[INDEX_ADDR_CONVERT];
                adptMsg.setType((sbyte)OperateType.TYPE_VALUE);
                adptMsg.addIndex(hrDeviceIndex);
                adptMsg.addIndex(prtMarkerIndex);
                adptMsg.setParameter((Hashtable)idparam);
                adptMsg.Value = addrConv;
                hashtable["snmp-reset"] = true;
                cxDataArray[INDEX_ADDR_CONVERT] = context.sendMessage(adaptor, target, adptMsg);
                errObj = context.getError();
                if (errObj.Error)
                {
                    operator_log("SetProperty() errObj.Error == true. errObj.Code={0} errObj.Location={1} errObj.Severity={2}", errObj.Code, errObj.Location, errObj.Severity);
                    return new ErrorResult(errObj);
                }
            }

            // Maps the written pair back to a string; with logicType 2 and "1200", the pair (600,
            // 1) yields "1200" again.
            RequestResult reqRes = GetResolution(resolution, bpp);
            if (reqRes != null)
            {
                operator_log("GetResolution() reqRes.getValue()={0}", reqRes.getValue());
            }

            return reqRes;
        }

        /// <summary>
        /// Returns {resolution, bits per pixel, address conversion} for option res under the
        /// current logicType, with -1 for any part that the case leaves unset. Each triple maps
        /// back through GetResolution to the string of its option; for example, logicType 3 option
        /// 1 gives (600, 2), which maps to "600".
        /// </summary>
        private int[] SetResolution_and_BPP_and_AddrConv(int res)
        {
            int[] attr = { -1, -1, -1 };
            switch (logicType)
            {
                case 1:
                    switch (res)
                    {
                        case 1:
                            attr[0] = 600;
                            attr[1] = 4;
                            break;
                        case 2:
                            attr[0] = 1200;
                            attr[1] = 2;
                            break;
                    }
                    break;
                case 2:
                    switch (res)
                    {
                        case 1:
                            attr[0] = 600;
                            attr[1] = 4;
                            attr[2] = 0;
                            break;
                        case 2:
                            attr[0] = 600;
                            attr[1] = 1;
                            attr[2] = 2;
                            break;
                    }
                    break;
                case 3:
                    switch (res)
                    {
                        case 1:
                            attr[0] = 600;
                            attr[1] = 2;
                            attr[2] = 2;
                            break;
                        case 2:
                            attr[0] = 1200;
                            attr[1] = 2;
                            attr[2] = 0;
                            break;
                    }
                    break;
            }
            return attr;
        }

        /// <summary>
        /// Issues one GET for keys[index] and stores the reply in cxDataArray[index]. It returns
        /// null on success and an ErrorResult otherwise, so callers read the slot only after a null
        /// return.
        /// </summary>
        private ErrorResult SendMessage(int index, Hashtable idparam, Target dt)
        {
           
            AdaptorMessage adptMsg = AdaptorMessage.create(adaptor);
            adptMsg.Key = keys[index];
            adptMsg.setType((sbyte)OperateType.TYPE_GET);
            // prtMarkerIndex is fixed at 1, so both indexes are always added.
            if (prtMarkerIndex != 0)
            {
                adptMsg.addIndex(hrDeviceIndex);
                adptMsg.addIndex(prtMarkerIndex);
            }
            adptMsg.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, adptMsg);

            ErrorObject errObj = context.getError();
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }
            return null;
        }
    }
}
