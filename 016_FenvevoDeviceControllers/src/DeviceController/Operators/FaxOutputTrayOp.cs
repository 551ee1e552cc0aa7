/*
 * Reads and sets the output tray that received faxes print to, presenting trays by name rather
 * than by number. Before every get or set, initOutputNames reads the device's output tray
 * descriptions, builds a map from protocol index to a shortened tray name, and passes it to
 * setValuesTable. In LIST_SET mode, chosen at init, the operator switches to the per-port key and
 * keeps only trays named by a UI-supported-parameter query. It also sets each port separately by
 * its position in the caller's list and builds list results itself. In any other mode it handles a
 * single value through the base TemplateIntOp.
 */
using System.Collections;
using System.Collections.Generic;
using log4net;
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// A facsimile based operator for working with output trays for the device.
    /// 
    /// <p>
    /// The output tray names are read from prtOutputModelDescription; the index
    /// of each entry is the Output Tray value that can be used for sendMessage.
    /// </p>   
    /// </summary>
    public class FaxOutputTrayOp : TemplateIntOp
    {
        private const string outputModelKey = "prtOutputModelDescription";
        private const string ouputPorts = "kmFaxPortIncomPrintOutbin";
        /// <summary>
        /// Removed from each tray name before trimming, so a description "Simple Tray" is shown as
        /// "Tray".
        /// </summary>
        private const string stringToDelete = "Simple";
        
        /// <summary>
        /// Get/Set id index for protocol exchange
        /// </summary>
        private const int GET_FAX_ID_INDEX = 4;     

        /// <summary>
        /// Holds the normalized names (no spaces, brackets or hyphens, upper case) of UI-supported
        /// trays. Entries are added on each LIST_SET lookup and are not removed here; duplicates do
        /// not affect the Contains test.
        /// </summary>
        private List<string> usableValues = new List<string>();
        private UiSupportedParameterOp parametOp = new UiSupportedParameterOp();        

        public FaxOutputTrayOp()
            : base(6172, "kmFaxIncomPrintOutbin", GET_FAX_ID_INDEX)
        {        
        }

        /// <summary>
        /// base.init runs first so logicType is known. Only in LIST_SET mode is the helper operator
        /// initialized and the key switched to the per-port one.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            int retStatus = base.init(modelName, propID);
            if (this.logicType == MappingLogicType.LIST_SET)
            {
                parametOp.init(modelName, propID);
                SetKey(ouputPorts);
            }            
            return retStatus;
        }

        private RequestResult initOutputNames(object idparam)
        {
            ar.Debug("Start Init Output Names");
            ContextData cxData = null;
            // A null result and a non-error result both count as success. cxData then holds the
            // tray descriptions in StringList and their protocol indices in SubList, paired by
            // position.
            RequestResult rr = sendMessage(out cxData, outputModelKey, 2, null, (Hashtable)idparam,target);                       
            if (rr == null || !rr.isError())
            {
                ArrayList outputValues = cxData.StringList;
                ArrayList outputIndices = cxData.SubList;
                Dictionary<int, string> outputPortMap = new Dictionary<int, string>();

                if (this.logicType == MappingLogicType.LIST_SET)
                {
                    InitPropertyParams(idparam);
                    for (int i = 0; i < outputValues.Count; i++)
                    {
                        string propertyValue = outputValues[i].ToString();
                        propertyValue = propertyValue.Replace("Hanger Finisher", "Finisher Tray");//Workaround for Hanger Finisher label
                        // Normalizing lets device and UI names be compared loosely: "Finisher Tray
                        // (Top)" becomes "FINISHERTRAYTOP".
                        string normalizedValue = propertyValue.Replace(" ", "").Replace("(", "").Replace(")", "").Replace("-", "").Replace("[", "").Replace("]", "").ToUpper();
                        // An empty supported list admits every tray; otherwise only matching trays
                        // are kept. The stored name drops "Simple", is cut at the first '(' or '['
                        // and is trimmed, so "Finisher Tray (Top)" becomes "Finisher Tray". A
                        // later description with the same index overwrites an earlier one.
                        if (this.usableValues.Count <= 0 || this.usableValues.Contains(normalizedValue))
                            outputPortMap[(int)outputIndices[i]] = propertyValue.Replace(stringToDelete, "").Split('(', '[')[0].Trim();
                    }
                }
                else
                {
                    for (int i = 0; i < outputValues.Count; i++)
                    {
                        string propertyValue = outputValues[i].ToString();
                        propertyValue = propertyValue.Replace("Hanger Finisher", "Finisher Tray");//Workaround for Hanger Finisher label
                        // Same name shortening as above, but without the supported-tray filter.
                        outputPortMap[(int)outputIndices[i]] = propertyValue.ToString().Replace(stringToDelete, "").Split('(', '[')[0].Trim();
                    }
                }
                ar.Debug("Set Values Table");
                foreach (KeyValuePair<int, string> kvp in outputPortMap)
                {
                    ar.Debug(string.Format("Key={0} Value={1}", kvp.Key, kvp.Value));
                }
                setValuesTable(outputPortMap);
            }            
            ar.Debug("End Init Output Names");
            return rr;
        }        

        public override RequestResult GetProperty(object idparam)
        {            
            ar.Debug("Start Get Property for FaxOutputTrayOp");
            RequestResult r = initOutputNames(idparam);
            // An error while reading the tray names ends the get before the base operator runs.
            if (r != null && r.isError()) return r;
            r = base.GetProperty(idparam);
            ar.Debug(r.ErrorString);
            ar.Debug(string.Format("Get Value={0}", r.StringValue));
            ar.Debug("End Get Property for FaxOutputTrayOp");
            return r;            
        }

        private void InitPropertyParams(object idparam)
        {
            // The supported trays come from a fixed property id queried through the helper
            // operator. A null result, or a value that is not an ArrayList, leaves the list
            // unchanged.
            parametOp.SetPropertyID(2104660);
            RequestResult requestResult = parametOp.GetProperty(idparam);
            if (requestResult != null)
            {
                ArrayList usableValues = requestResult.getValue() as ArrayList;
                if (usableValues != null)
                {
                    foreach (object usableValue in usableValues)
                        this.usableValues.Add(usableValue.ToString().Replace(" ", "").Replace("(", "").Replace(")", "").Replace("-", "").Replace("[", "").Replace("]", "").ToUpper());
                }
            }
        }        

        public override RequestResult SetProperty(object idparam, object value)
        {
            ar.Debug("Start Set Property for FaxOutputTrayOp");
            RequestResult r = initOutputNames(idparam);
            if (r != null && r.isError()) return r;
            string protocolIndex = "index";
            if (this.logicType == MappingLogicType.LIST_SET)
            {
                // A lone string is wrapped so the loop below treats it as a one-element list.
                if (value is string)
                {
                    value = new List<string>() { (string)value };
                }

                int i = 0;
                Hashtable h = (Hashtable)idparam;
                // i counts positions from 1 and includes null entries, so a null skips that port
                // without shifting later ones: {null, "Tray A"} sets only port 2.
                foreach (object subValue in (IEnumerable)value) //Note: value is of type ArrayList 
                {
                    i++;
                    if (subValue != null)
                    {
                        //Stacker 2 does not exist in some devices. So do not set it.
                        if (i == 2)
                        {
                            // Position 2 is set only when the helper firmware query succeeds with
                            // a non-empty value; otherwise the whole call fails as not supported,
                            // although position 1 may already have been written.
                            FaxPort2FirmwareOp faxPort2Op = new FaxPort2FirmwareOp();
                            faxPort2Op.init(this.modelName, 5312);
                            faxPort2Op.SetAdaptor(this.adaptor);
                            faxPort2Op.SetTarget(this.target);
                            RequestResult faxPort2OpResult = faxPort2Op.GetProperty(null);
                            if (faxPort2OpResult == null || faxPort2OpResult.isError() || String.IsNullOrEmpty(faxPort2OpResult.getValue().ToString()))
                                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                        }
                        // The caller's Hashtable is changed in place, so after the call it still
                        // holds the last index written.
                        h[protocolIndex] = i;
                        ar.Debug(string.Format("Set value={0}", subValue.ToString()));
                        r = base.SetProperty(h, subValue);
                        if (r != null && r.isError())
                        {
                            ar.Debug(r.ErrorString);
                            return r;
                        }
                    }
                }
                ar.Debug("End Set Property for FaxOutputTrayOp");
                // r is the result of the last port set. If no element was non-null, it is still
                // the tray-name result.
                return r;
            }
            else
            {            
                // Outside LIST_SET only the first element is used. A list whose second element is
                // non-null is rejected as not supported, and an empty list as an invalid
                // parameter.
                if (value is IList)
                {
                    if (((IList)value).Count > 0)
                    {
                        if (((IList)value).Count > 1 && ((IList)value)[1] != null) //if there are more than 1 value, but the second one is not null
                            return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                        value = ((IList)value)[0];
                    }
                    else
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                }
                ar.Debug(string.Format("Set value={0}", value.ToString()));
                r = base.SetProperty(idparam, value);
                ar.Debug(r.ErrorString);
                ar.Debug("End Set Property for FaxOutputTrayOp");
                return r;
            }
        }

        /// <summary>
        /// In LIST_SET mode the reply's integers are placed by protocol index into a list, with
        /// null in any gap: SubList {1,3} with values {5,7} gives {converted 5, null, converted 7}.
        /// Other modes use the base conversion.
        /// </summary>
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            if (this.logicType == MappingLogicType.LIST_SET)
            {
                RequestResult rr = null;
                ArrayList subIndex = at.SubList;
                ArrayList integerValues = at.IntegerList;
                if (integerValues != null)
                {
                    //Build the ArrayList of size equals to the maximum index value stored in in subIndex (protocol index)
                    ArrayList intValues = new ArrayList();
                    int i = 0;
                    foreach (object o in integerValues)
                    {
                        object value = o;
                        if (value is int)
                            value = convertGetValue((int)value);
                        // Protocol indices start at 1, so index n goes into slot n-1, and the list
                        // is padded with nulls until that slot exists.
                        int indexIntValues = (int)subIndex[i] - 1;
                        while (intValues.Count <= indexIntValues)
                            intValues.Add(null);
                        intValues[indexIntValues] = value;
                        i++;
                    }
                    rr = new RequestResult(intValues);
                    // The Index setter clones the list, so the result keeps its own copy of the
                    // reply's indices.
                    rr.Index = subIndex;
                }
                else
                {
                    rr = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
                return rr;
            }
            else
                return base.toRequestResult(isSetOperation);
        }
    }
}
