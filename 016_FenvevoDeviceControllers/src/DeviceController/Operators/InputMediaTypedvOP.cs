/*
 * Maps a tray's numeric media-type setting to media names and back. Before every read or write,
 * initMediaNames rebuilds the base operator's values table using helper operators bound to the
 * same adaptor and target. The table holds positional names for logic type 2 and names keyed by
 * type code otherwise; if anything fails, it falls back to a list read from another property.
 * convertGetValue and parseSetValue then translate between a 1-based position in that table and
 * its name. They shift positions from 8 upward by one when the device reports fewer raw values
 * than names. SetProperty also accepts tray-name/media-name pairs, checks them against the tray
 * names and reorders them into tray order before the base write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Devices;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class InputMediaTypedvOP : TemplateIntArrayOp
    {
        public InputMediaTypedvOP()
            : base(5402, "kcprtInputMediaTypeIndex", 1)
        {
        }

        /// <summary>
        /// initMediaNames sets this when the raw type list and the name list differ in length.
        /// Nothing in this class clears it. While set, it shifts positions 8 and up in
        /// convertGetValue and parseSetValue.
        /// </summary>
        private bool notSupport_Rough = false;

        /// <summary>
        /// Supplies the fallback name list in initMediaNames. Its property ID is switched to
        /// 2104168 only on that fallback path.
        /// </summary>
        UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
        private MediaNameOp mediaNameOp = new MediaNameOp();
        InputTrayNameOp inputModelName = new InputTrayNameOp();
        MediaTypeValueOp inputMediaTypeValue = new MediaTypeValueOp();
        
        /// <summary>
        /// Each helper gets the model name and its own property ID, while the fallback helper
        /// shares this operator's ID. The base initialisation runs last and its result is returned.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            OperatorImpl.Log.DebugFormat("InputMediaTypeOp.init(): Started. Model: {0}", modelName == null ? "<null>" : modelName);
            parametOp.init(modelName, propID);
            mediaNameOp.init(modelName, 5500);
            inputModelName.init(modelName, 5422);
            inputMediaTypeValue.init(modelName, 5509);

            return base.init(modelName, propID);
        }
        
        private void initMediaNames(object idparam)
        {
            OperatorImpl.Log.Debug("InputMediaTypeOp.initMediaNames(): Started");
            try
            {
                // The helpers read through this operator's current adaptor and target, so they are
                // rebound before each read.
                mediaNameOp.SetAdaptor(adaptor);
                mediaNameOp.SetTarget(target);

                inputMediaTypeValue.SetAdaptor(adaptor);
                inputMediaTypeValue.SetTarget(target);

                // Only the count of these raw type values is used, to detect the length mismatch
                // further down.
                RequestResult rawresult = inputMediaTypeValue.GetProperty(idparam);

                RequestResult tempresult = mediaNameOp.GetProperty(idparam);
                if ((tempresult != null) &&
                    ((tempresult is ErrorResult) == false) &&
                    (tempresult.VectorValue != null))
                {
                    // Logic type 2 keys names by their position 0..n-1 in the first vector entry.
                    // A null first entry throws and leads to the fallback.
                    if (logicType == 2)
                    {
                        ArrayList resultList = tempresult.VectorValue[0] as ArrayList;
                        Dictionary<int, string> dIndexInputName = new Dictionary<int, string>();
                        for (int i = 0; i < resultList.Count; i++)
                        {
                            dIndexInputName.Add(i, (string)resultList[i]);
                        }
                        setValuesTable(dIndexInputName);
                    }
                    else if (tempresult.VectorValue.Count >= 1 &&
                        tempresult.VectorValue[0] is ArrayList)
                    {
                        OperatorImpl.Log.Info("InputMediaTypeOp.initMediaNames(): Internal logic");
                        ArrayList indexedMedia = tempresult.VectorValue[0] as ArrayList;
                        // Names come from vector entry 0 and type codes from entry 2, paired by
                        // position. A vector with fewer than three entries throws here and takes
                        // the fallback path.
                        ArrayList indexedType = tempresult.VectorValue[2] as ArrayList;
                        Dictionary<int, string> dIndexInputName = new Dictionary<int, string>();
                        StringBuilder logResult = new StringBuilder("InputMediaTypeOp.initMediaNames(): Internal:", 100);

                        for (int i = 0; i < indexedType.Count && i < indexedMedia.Count; i++)
                        {
                            // Pairs whose code is not an int or whose name is not a string are
                            // skipped. A repeated type code makes Dictionary.Add throw, which also
                            // leads to the fallback.
                            if (indexedType[i] is int && indexedMedia[i] is string)
                            {
                                logResult.Append(Environment.NewLine)
                                .Append(" [").Append(i).Append("] ")
                                .Append((int)indexedType[i]).Append(" : ")
                                .Append((string)indexedMedia[i]);

                                dIndexInputName.Add(
                                    (int)indexedType[i], 
                                    (string)indexedMedia[i]);
                            }
                        }
                        OperatorImpl.Log.Info(logResult.ToString());

                        // Example: 9 raw values against 10 names sets the flag. A null raw result
                        // throws at this point and takes the fallback path.
                        if (rawresult.VectorValue.Count !=
                            ((ArrayList)tempresult.VectorValue[0]).Count)
                        {
                            OperatorImpl.Log.Info("InputMediaTypeOp.initMediaNames(): Device doesn support Rough");
                            notSupport_Rough = true;
                        }

                        setValuesTable(dIndexInputName);
                    }
                    else
                    {
                        // Vector shapes this method does not handle are forced into the catch
                        // block so the fallback list is used.
                        throw new Exception();
                    }
                }
                else
                {
                    // A null or error result for the names also forces the fallback.
                    throw new Exception();
                }
            }
            catch(Exception x)
            {
                OperatorImpl.Log.Error("InputMediaTypeOp.initMediaNames(): Exception caught" + x.StackTrace);
                // Fallback keys start at 1, unlike the 0-based positional keys of logic type 2,
                // and indexer assignment tolerates repeats. If this read returns null or no
                // ArrayList, the values table keeps whatever it held before.
                parametOp.SetPropertyID(2104168);
                RequestResult parametRes = parametOp.GetProperty(idparam);
                if (parametRes != null)
                {
                    ArrayList values = parametRes.getValue() as ArrayList;
                    if (values != null)
                    {
                        Dictionary<int, string> dIndexInputName = new Dictionary<int, string>();
                        StringBuilder error = new StringBuilder("InputMediaTypeOp.initMediaNames(): Error values: ", 100);
                        for (int i = 0; i < values.Count; i++)
                        {
                            dIndexInputName[i+1] = OperatorUtils.MakeFirsUpperNexLower((string)values[i]);
                            try
                            {
                                error.Append(Environment.NewLine)
                                .Append(" [").Append(i).Append("] ")
                                .Append((string)values[i]).Append(" => ")
                                .Append(dIndexInputName[i+1]);
                            }catch{}
                        }
                        OperatorImpl.Log.Error(error.ToString());
                        setValuesTable(dIndexInputName);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the table on every read so that conversions use the names the device reports
        /// now.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            OperatorImpl.Log.Debug("InputMediaTypeOp.GetProperty(): Started");
            initMediaNames(idparam);

            return base.GetProperty(idparam);
        }

        /// <summary>
        /// Keys are ignored here; only the 1-based position in the table's enumeration order
        /// counts. Example: with entries [Plain, Thick, Thin], val 2 returns Thick, and val 0 or 1
        /// both return Plain.
        /// </summary>
        protected override object convertGetValue(int val)
        {
            if (valuesTable != null)
            {
                int counter = 0;
                KeyValuePair<int, string> last = new KeyValuePair<int, string>();
                foreach (KeyValuePair<int, string> kv in valuesTable)
                {
                    counter++;
                    if( counter >= val )
                    {
                        // Example with the flag set: val 9 returns the 8th entry and val 8 returns
                        // the 7th, the inverse of the +1 applied in parseSetValue.
                        if (notSupport_Rough && val >= 8)
                        {
                            OperatorImpl.Log.InfoFormat("InputMediaTypeOp.convertGetValue(): NSR {0} => {1}", val, last.Value);
                            return last.Value;
                        }

                        OperatorImpl.Log.InfoFormat("InputMediaTypeOp.convertGetValue(): {0} => {1}", val, kv.Value);
                        return kv.Value;
                    }
                    last = kv;
                }

                // A val beyond the table's size returns the final entry, and an empty table
                // returns a null name.
                OperatorImpl.Log.InfoFormat("InputMediaTypeOp.convertGetValue(): last item {0} => {1}", val, last.Value);
                return last.Value;
            }
            else
            {
                // Without a table the raw integer is passed through unchanged.
                return val;
            }
        }

        /// <summary>
        /// Replaces a media name with its 1-based table position, using the first entry that
        /// matches. Non-strings, unknown names and a missing table leave the value unchanged.
        /// </summary>
        protected override void parseSetValue(ref object o)
        {
            if (o != null &&
                o is string)
            {
                string setVal =  o as string;
                if (valuesTable != null)
                {
                    int counter = 0;
                    foreach (KeyValuePair<int, string> kv in valuesTable)
                    {
                        counter++;
                        if (kv.Value == setVal)
                        {
                            // Example with the flag set: the 8th entry is written as 9, which
                            // convertGetValue maps back to the 8th entry.
                            if (notSupport_Rough && counter >= 8)
                            {
                                OperatorImpl.Log.InfoFormat("InputMediaTypeOp.parseSetValue(): NSR {0} => {1}", kv.Value, counter + 1);
                                o = (counter+1);
                                return;
                            }

                            OperatorImpl.Log.InfoFormat("InputMediaTypeOp.parseSetValue(): {0} => {1}", kv.Value, counter);
                            o = counter;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates against the current device value and media names before the base write. A
        /// recorded OP_NOT_SUPPORTED result takes precedence over the base result even though the
        /// write still runs.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            OperatorImpl.Log.Debug("InputMediaTypeOp.SetProperty(): Started");
            try
            {
                // This loop only logs. A value that is not a list of string pairs throws here and
                // the exception is ignored.
                foreach (KeyValuePair<string, string> kv in value as ArrayList)
                {
                    OperatorImpl.Log.InfoFormat("InputMediaTypeOp.SetProperty(): value [{0}] => [{1}]", kv.Key, kv.Value);
                }
            }catch{}
            RequestResult tempRes = null;
            
            initMediaNames(idparam);

            // GetProperty runs initMediaNames again and supplies the current value count used
            // below. A null or error read stops the write before anything is sent.
            RequestResult getResult = GetProperty(idparam);
            
            if (getResult == null)
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            else if (getResult.isError())
            {
                return getResult;
            }

            IList setVal = value as IList;
            if (setVal != null)
            {
                // Pairs are tray name to media name. They are checked against the tray names from
                // property 5422 and converted into an array aligned with tray order.
                if (setVal[0] is KeyValuePair<string, string>)
                {
                    inputModelName.SetAdaptor(adaptor);
                    inputModelName.SetTarget(target);
                    
                    RequestResult modelNames = inputModelName.GetProperty(idparam);
                    if (modelNames == null || modelNames.VectorValue == null)
                    {
                        return (modelNames != null && modelNames.isError()) ? modelNames : new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    }
                    
                    bool isSupportedMediaType = IsSupportedMediaTypeForSet(modelNames.VectorValue, value);
                    OperatorImpl.Log.DebugFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet(): {0}", isSupportedMediaType);
                    
                    // An unsupported pair only records OP_NOT_SUPPORTED. The normalized write
                    // still goes ahead, and this error is returned instead of the base result.
                    if (isSupportedMediaType == false)
                    {
                        tempRes = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                    }
                    value = GetNormalizedValue(modelNames.VectorValue, value);
                }
                else
                {
                    // Positional list: entries past the count the device currently reports are
                    // nulled before writing. A non-null entry among them records OP_NOT_SUPPORTED.
                    for (int i = getResult.VectorValue.Count; i < setVal.Count; i++)
                    {
                        if (null == tempRes && setVal[i] != null)
                        {
                            tempRes = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                        }
                        setVal[i] = null;
                    }
                }
            }
            
            RequestResult result = base.SetProperty(idparam, value);
            return tempRes != null ? tempRes : result;
        }

        /// <summary>
        /// Returns false for null input, or when a pair with a non-empty media name has a key
        /// matching no tray name. Pairs with empty names are ignored, so an empty list returns
        /// true.
        /// </summary>
        private bool IsSupportedMediaTypeForSet(ArrayList modelNames, object value)
        {
            OperatorImpl.Log.Debug("InputMediaTypeOp.IsSupportedMediaTypeForSet(): Started");
            if (modelNames == null)
            {
                OperatorImpl.Log.Info("InputMediaTypeOp.IsSupportedMediaTypeForSet(): modelNames == null");
                return false;
            }
            if (value == null)
            {
                OperatorImpl.Log.Info("InputMediaTypeOp.IsSupportedMediaTypeForSet(): value == null");
                return false;
            }

            try{
                foreach (object o in modelNames)
                {
                    OperatorImpl.Log.InfoFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet(): modelNames: {0}", o);
                }
            } catch{}

            foreach (KeyValuePair<string, string> kv in value as IList)
            {
                bool found = false;

                OperatorImpl.Log.Info("InputMediaTypeOp.IsSupportedMediaTypeForSet(): updated");

                if (false == string.IsNullOrEmpty(kv.Value))
                {
                    foreach (object key in modelNames)
                    {
                        if ((key as string) == kv.Key)
                        {
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        OperatorImpl.Log.WarnFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet(): notSupported [{0}] => [{1}]", kv.Key, kv.Value);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Slot i receives the last non-empty media name whose key equals tray name i; other slots
        /// stay null and unknown keys are dropped. Example: trays [A, B, C] with pairs [(B, Plain),
        /// (X, Thick)] give [null, Plain, null].
        /// </summary>
        private string[] GetNormalizedValue(ArrayList modelNames, object value)
        {
            string[] setValue = new string[modelNames.Count];
            IList setVal = value as IList;
            for (int i = 0; i < modelNames.Count; i++)
            {
                string key = modelNames[i] as string;

                setValue[i] = null;
                foreach (KeyValuePair<string, string> kv in setVal)
                {
                    if (kv.Key == key)
                    {
                        if (false == string.IsNullOrEmpty(kv.Value))
                        {
                            setValue[i] = kv.Value;
                        }
                    }
                }
            }

            try{
                foreach (string o in setValue) {
                    OperatorImpl.Log.InfoFormat("InputMediaTypeOp.GetNormalizedValue(): {0}", (o == null ? "<null>" : o));
                }
            } catch{}
            return setValue;
        }
    }
}
