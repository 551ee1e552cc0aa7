/*
 * Reads the media type names a printer reports over SNMP and returns them paired with standard
 * media type names. When the device supplies them, the numeric codes and device positions are
 * returned as well. GetProperty runs under a lock shared by all instances. It fetches the raw
 * names and the input tray media matrix and collects the matrix's distinct type names, standard
 * ones first. toRequestResult then builds the reply. init, SetAdaptor and SetTarget pass the
 * model, adaptor and target on to the nested matrix and media-type-value ops before the base
 * class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Core.CoreServices;
using log4net;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <remarks>
    /// Sorry, but didn't found better way to merge MediaTypeValues and values from machine
    /// </remarks>
    public class MediaNameOp:OperatorImpl
    {
        /// <summary>
        /// Key whose presence in an idparam Hashtable makes media-name requests carry hrDeviceIndex
        /// as the message index.
        /// </summary>
        private const string PARAM_INDEX = "index";
        private const int INDEX_MEDIANAME = 0;
        private const int INDEX_MEDIATYPEVALUE = 1;

        private int hrDeviceIndex = 1;
        /// <summary>
        /// Set in GetProperty and never cleared, so once one request carries "index", every later
        /// request from this instance adds hrDeviceIndex too.
        /// </summary>
        private bool containsIndex = false;
        /// <summary>
        /// Becomes true after the first matrix read that is no ErrorResult and stays true for later
        /// calls.
        /// </summary>
        private bool isMediaTypeValuesAvailable = false;

        /// <summary>
        /// Initialised in toRequestResult with the model name and ID 2104168; its list of standard
        /// names shapes the reply when matrix data is not in use.
        /// </summary>
        private readonly UiSupportedParameterOp xmlMediaTypesOp = new UiSupportedParameterOp();
        private readonly InputTrayMediaMatrixOp matrixOp = new InputTrayMediaMatrixOp();
        /// <summary>
        /// Initialised with ID 5509; its vector is matched against the codes in valNums, and a hit
        /// at position i yields index i + 1.
        /// </summary>
        private readonly MediaTypeValueOp realValues = new MediaTypeValueOp();
        
        private static readonly log4net.ILog log = LogManager.GetLogger("fenvevo.log");
        
        /// <summary>
        /// Lazily built code-to-name tables: codes 1–18 are standard types and 21–28 custom ones.
        /// Codes 19 and 20 are not defined, so an indexer lookup of either throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, string> typeValues = null;
        private static Dictionary<int, string> typeValuesNoCustom = null;
        
        /// <summary>
        /// Distinct type names from the matrix, standard ones first in the order met, then the
        /// rest; it is rebuilt only on a matrix read that has a vector, and otherwise keeps an
        /// earlier call's list.
        /// </summary>
        private ArrayList matrixList;
        private string[] keyArray = null;
        /// <summary>
        /// One reply context per key in keyArray, reallocated on each GetProperty; slot 0 holds the
        /// media-name reply read by MediaName and toRequestResult.
        /// </summary>
        private ContextData[] cxDataArray = null;
        
        public MediaNameOp()
        {
            propID = 5500;
            keyArray = new string[] { "kcprtMediaName",
			"kcprtInputMediaTypeMatrix"};
        }

        public override int init(string modelName, int propID)
        {
            log.DebugFormat("MediaNameOp.init(): {0}", modelName ?? "<null>");
            matrixOp.init(modelName, propID);
            // Always ID 5509, whatever propID is passed in.
            realValues.init(modelName, 5509);
            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            log.Debug("MediaNameOp.SetAdaptor()");
            matrixOp.SetAdaptor(adaptor);
            realValues.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            log.Debug("MediaNameOp.SetTarget()");
            matrixOp.SetTarget(target);
            realValues.SetTarget(target);
            base.SetTarget(target);
        }

        public static Dictionary<int, string> TypeValues
        {
            get
            {
                if (typeValues == null)
                {
                    typeValues = new Dictionary<int, string>();
                    typeValues.Add(1, "Plain");
                    typeValues.Add(2, "Transparency");
                    typeValues.Add(3, "Preprinted");
                    typeValues.Add(4, "Labels");
                    typeValues.Add(5, "Bond");
                    typeValues.Add(6, "Recycled");
                    typeValues.Add(7, "Vellum");
                    typeValues.Add(8, "Rough");
                    typeValues.Add(9, "Letterhead");
                    typeValues.Add(10, "Color");
                    typeValues.Add(11, "Prepunched");
                    typeValues.Add(12, "Envelope");
                    typeValues.Add(13, "Cardstock");
                    typeValues.Add(14, "Coated");
                    typeValues.Add(15, "2ndside");
                    typeValues.Add(16, "Thick");
                    typeValues.Add(17, "High quality");
                    typeValues.Add(18, "Index tab dividers");
                    typeValues.Add(21, "Custom 1");
                    typeValues.Add(22, "Custom 2");
                    typeValues.Add(23, "Custom 3");
                    typeValues.Add(24, "Custom 4");
                    typeValues.Add(25, "Custom 5");
                    typeValues.Add(26, "Custom 6");
                    typeValues.Add(27, "Custom 7");
                    typeValues.Add(28, "Custom 8");
                }
                return typeValues;
            }
        }

        public static Dictionary<int, string> TypeValuesNoCustom
        {
            get
            {
                if (typeValuesNoCustom == null)
                {
                    typeValuesNoCustom = new Dictionary<int, string>();
                    typeValuesNoCustom.Add(1, "Plain");
                    typeValuesNoCustom.Add(2, "Transparency");
                    typeValuesNoCustom.Add(3, "Preprinted");
                    typeValuesNoCustom.Add(4, "Labels");
                    typeValuesNoCustom.Add(5, "Bond");
                    typeValuesNoCustom.Add(6, "Recycled");
                    typeValuesNoCustom.Add(7, "Vellum");
                    typeValuesNoCustom.Add(8, "Rough");
                    typeValuesNoCustom.Add(9, "Letterhead");
                    typeValuesNoCustom.Add(10, "Color");
                    typeValuesNoCustom.Add(11, "Prepunched");
                    typeValuesNoCustom.Add(12, "Envelope");
                    typeValuesNoCustom.Add(13, "Cardstock");
                    typeValuesNoCustom.Add(14, "Coated");
                    typeValuesNoCustom.Add(15, "2ndside");
                    typeValuesNoCustom.Add(16, "Thick");
                    typeValuesNoCustom.Add(17, "High quality");
                    typeValuesNoCustom.Add(18, "Index tab dividers");
                    
                }
                return typeValuesNoCustom;
            }
        }
        
        /// <summary>
        /// Only the SNMP adaptor is offered.
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }


        public override RequestResult GetProperty(object idparam)
        {
            log.DebugFormat("MediaNameOp.GetProperty() idparam: {0}", idparam ?? "<null>");
            // Locking on the type serialises calls across all instances, which share the static
            // tables, while toRequestResult reads the per-instance state set here.
            lock (typeof(MediaNameOp))
            {
                if (!IsValid())
                    return null;

                cxDataArray = new ContextData[keyArray.Length];

                if (idparam != null)
                    if (((Hashtable)idparam).ContainsKey(MediaNameOp.PARAM_INDEX))
                        containsIndex = true;

                // Getting MediaName
                RequestResult reqResult = sendMessage(INDEX_MEDIANAME, (Hashtable)idparam, target);
                // Getting InputMediaMatrix
                RequestResult reqResultValues = matrixOp.GetProperty(idparam);

                // A media-name error ends the call with that error. A matrix error is only logged,
                // and isMediaTypeValuesAvailable and matrixList keep whatever an earlier call set.
                if (reqResult is ErrorResult)
                {
                    ar.Debug("MediaNameOp: sendMessage(INDEX_MEDIANAME, (Hashtable)idparam, target) returned error: " + reqResult.getError());
                    return reqResult;
                }
                if (reqResultValues is ErrorResult)
                {
                    ar.Debug("MediaNameOp: sendMessage(INDEX_MEDIATYPEVALUE, (Hashtable)idparam, target) returned error: " + reqResultValues.getError());
                }
                else
                {
                    isMediaTypeValuesAvailable = true;
                }

                // reqResultValues can be null without being an ErrorResult, so the flag alone does
                // not guarantee a vector.
                if (isMediaTypeValuesAvailable && reqResultValues != null && !(reqResultValues is ErrorResult) && reqResultValues.VectorValue != null)
                {
                    //first indexes are matrixList
                    matrixList = new ArrayList();
                    ArrayList customList = new ArrayList();
                    StringBuilder logger = new StringBuilder("MediaNameOp.GetProperty: generating Matrix and Custom list", 100);

                    // Only ArrayList elements of the vector are scanned, and a name repeated
                    // across lists is kept once. Example: [[Plain, Custom 1], [Plain, Thick]]
                    // gives matrixList [Plain, Thick, Custom 1].
                    foreach(object currValueObject in reqResultValues.VectorValue)
                    {
                        if (currValueObject is ArrayList)
                        {
                            logger.Append(Environment.NewLine).Append(" for reqResultValues.VectorValue");
                            ArrayList values = currValueObject as ArrayList;
                                    
                            foreach (object currValue in values)
                            {
                                if (TypeValuesNoCustom.ContainsValue(currValue as string))
                                {
                                    if (! matrixList.Contains(currValue))
                                    {
                                        logger.Append(Environment.NewLine).Append("ArrayList add ").Append((currValue ?? "<null>").ToString());
                                        matrixList.Add(currValue);
                                    }
                                }
                                else
                                {
                                    if (! customList.Contains(currValue))
                                    {
                                        logger.Append(Environment.NewLine).Append("CustomList add ").Append((currValue ?? "<null>").ToString());
                                        customList.Add(currValue);
                                    }
                                }
                            }
                        }
                    }

                    // then custom indexes are added to the Matrix
                    logger.Append(Environment.NewLine).Append("MediaNameOp.GetProperty: Add into Matrix list");
                    foreach (Object currCustom in customList) 
                    {
                        logger.Append(Environment.NewLine).Append("ArrayList add ").Append((currCustom ?? "<null>").ToString());
                        matrixList.Add(currCustom);
                    }
                    log.Debug(logger.ToString());
                }


                // sendMessage returns null on success, so a successful media-name read goes on to
                // build the reply.
                return reqResult ?? toRequestResult();
            }
        }

        /// <summary>
        /// Builds the reply in one of three shapes. With matrix data it is [names by code, those
        /// names with device names laid over the tail, sorted codes]. With only the standard list
        /// it is [standard list, device names laid over it], or the standard list twice. Otherwise
        /// it is the device names twice.
        /// </summary>
        private RequestResult toRequestResult()
        {
            StringBuilder log = new StringBuilder("MediaNameOp.toRequestResult", 100);
            RequestResult result = null;

            // Default Index, kept by the branches that do not use matrix data.
            ArrayList indexes = cxDataArray[INDEX_MEDIANAME].SubList;

            ArrayList machineValue = this.MediaName;

            if (machineValue != null)
            {
                xmlMediaTypesOp.init(modelName, 2104168);
                RequestResult xmlResult = xmlMediaTypesOp.GetProperty(null);


                if (matrixList != null && this.isMediaTypeValuesAvailable)
                {
                    log.Append(Environment.NewLine).Append("isMediaTypeValuesAvailable true");

                    //first indexes are matrixList
                    ArrayList valNums = new ArrayList();
                    // Names not found in TypeValues get no code and drop out of every list built
                    // below; the name comparison is case-sensitive.
                    foreach (object currMatrixItem in matrixList)
                    {
                        if (TypeValues.ContainsValue(currMatrixItem.ToString()))
                        {
                            foreach (KeyValuePair<int, string> pair in TypeValues)
                            {
                                if (pair.Value.Equals(currMatrixItem))
                                {
                                    log.Append(Environment.NewLine).Append("pair.Value.Equals(o): ").Append(pair.Key);
                                    valNums.Add(pair.Key);
                                    break;
                                }
                            }
                        }
                    }

                    // Example: machine names [Plain, Labels, Heavy] with codes 21, 1 and 4 give
                    // [Plain, Labels, Heavy]; see SortIndexesNewStyle.
                    ArrayList sortedMatrixList = SortIndexesNewStyle(machineValue, map(valNums, new IntToStrConverter()));


                    ArrayList mergedIndices = new ArrayList();
                    mergedIndices.AddRange(valNums);

                    try
                    {
                        for (int i = 0; i < mergedIndices.Count; i++)
                            log.Append(Environment.NewLine).Append("mergedIndices before sort: [").Append(i).Append("] value: ").Append(mergedIndices[i]);
                    }
                    catch { }
                    // After sorting, sorterPreSort, sortedMatrixList and mergedIndices are
                    // parallel lists in ascending code order, because SortIndexesNewStyle sorts
                    // the same codes.
                    mergedIndices.Sort();
                    try
                    {
                        for (int i = 0; i < mergedIndices.Count; i++)
                            log.Append(Environment.NewLine).Append("mergedIndices after sort: [").Append(i).Append("] value: ").Append(mergedIndices[i]);
                    }
                    catch { }

                    ArrayList sorterPreSort = new ArrayList();

                    for (int i = 0; i < mergedIndices.Count; i++)
                    {
                        sorterPreSort.Add(TypeValues[(int)mergedIndices[i]]);
                    }

                    try
                    {
                        for (int i = 0; i < sorterPreSort.Count; i++)
                            log.Append(Environment.NewLine).Append("sortedMatrixList: [").Append(i).Append(i).Append("] value: ").Append(sorterPreSort[i]);
                    }
                    catch { }
                    

                    ArrayList outArr = new ArrayList();
                    outArr.Add(sorterPreSort);
                    outArr.Add(sortedMatrixList);
                    outArr.Add(mergedIndices);

                    // indexes starts as a copy of mergedIndices, so the Clear below leaves
                    // mergedIndices, which is already in outArr, intact.
                    indexes = new ArrayList(mergedIndices);

                    // Read with no idparam, so no index is sent.
                    RequestResult matrixResult = realValues.GetProperty(null);
                    if (matrixResult != null && matrixResult.VectorValue != null)
                    {
                        indexes.Clear();
                        
                        // Example: vector [1, 4, 21] with valNums holding 1 and 21 gives Index [1,
                        // 3].
                        for (int i = 0; i < matrixResult.VectorValue.Count; ++i)
                        {
                            if (valNums.Contains(matrixResult.VectorValue[i]))
                            {
                                indexes.Add(i + 1);
                                try
                                {
                                    log.Append(Environment.NewLine).Append("matrixResult.Contains(resValues.VectorValue[i]): ").Append(i + 1);
                                }
                                catch {}
                            }
                        }

                        // Codes the device does not list are removed from all three parallel
                        // lists. outArr holds those same lists, so the removals appear in the
                        // reply. shift counts removals so that i - shift stays the current
                        // position. Example: lst [1, 4, 21] with 4 absent removes position 1 at i
                        // = 1; then 21, at i = 2, sits at 2 - 1 = 1.
                        ArrayList lst = new ArrayList(mergedIndices);
                        int shift = 0;
                        
                        for (int i = 0; i < lst.Count; ++i)
                        {
                            if (!matrixResult.VectorValue.Contains(lst[i]))
                            {
                                try
                                {
                                    log.Append(Environment.NewLine).Append("!resValues.VectorValue.Contains(lst[i]): [").Append(i-shift).Append("] value ").Append(lst[i]);
                                }
                                catch {}
                                sorterPreSort.RemoveAt(i-shift);
                                sortedMatrixList.RemoveAt(i-shift);
                                mergedIndices.RemoveAt(i-shift);
                                shift++;
                            }
                        }
                    }
                    result = new RequestResult(outArr);
                }
                else if (xmlResult != null && xmlResult.VectorValue != null)
                {
                    log.Append(Environment.NewLine).Append("xmlResult != null && xmlResult.VectorValue != null");

                    try
                    {
                        // A length mismatch, or a name StrToIntConverter cannot map
                        // (ArgumentException), falls to the catch, which returns the standard list
                        // in both slots.
                        if (machineValue.Count != xmlResult.VectorValue.Count)
                            throw new Exception();

                        ArrayList sortedMachineValue = SortIndexesNewStyle(machineValue, xmlResult.VectorValue);

                        ArrayList outArr = new ArrayList();
                        outArr.Add(xmlResult.VectorValue);
                        outArr.Add(sortedMachineValue);
                        result = new RequestResult(outArr);
                    }
                    catch (Exception e)
                    {
                        ArrayList outArr = new ArrayList();
                        outArr.Add(xmlResult.VectorValue);
                        outArr.Add(xmlResult.VectorValue);
                        result = new RequestResult(outArr);
                    }


                    
                }
                else
                {
                    // Neither source gave data, so the raw device names fill both slots.
                    log.Append(Environment.NewLine).Append("else false");
                    ArrayList outArr = new ArrayList();
                    outArr.Add(machineValue);
                    outArr.Add(machineValue);
                    result = new RequestResult(outArr);
                }
                result.Index = indexes;
            }
            else
            {
                log.Append(Environment.NewLine).Append("Operator_Fields.OP_UNEXPECTED_RESPONSE");
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            MediaNameOp.log.Debug(log.ToString());
            return result;
        }
        
        /// <summary>
        /// Sends a GET for keyArray[index] and stores the reply context in cxDataArray[index]. It
        /// returns an ErrorResult built from the context's error, or null when there is none.
        /// cxDataArray must already be allocated by GetProperty.
        /// </summary>
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage outMsg = AdaptorMessage.create(adaptor);

            outMsg.Key = keyArray[index];
            outMsg.setType(AdaptorRequestType.GET);
            
            /* hotfix to work around the inability to correctly set Message
               * indexes into a message
            */
            if (containsIndex)
            {
                outMsg.addIndex(hrDeviceIndex);
            }

            outMsg.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, outMsg);
            ErrorObject errorObj = context.getError();

            return errorObj.Error ? new ErrorResult(errorObj) : null;
        }

        /// <summary>
        /// Converts one value of type V into a K; map applies it across a whole list.
        /// </summary>
        interface IConverter<K,V> {
          K convert(V v);
        }


        /// <summary>
        /// Name to code, ignoring case, so "plain" gives 1; an unknown name throws
        /// ArgumentException.
        /// </summary>
        class StrToIntConverter : IConverter<int, string> {
          public int convert(string v) {
             foreach (KeyValuePair<int,string> pair in TypeValues) {
                if (pair.Value.ToUpper().Equals(v.ToUpper()))
                  return pair.Key;
             }
             throw new ArgumentException("Invalid media type "+v);
          }
       }

     /// <summary>
     /// Code to name; a code missing from TypeValues, such as 19, throws KeyNotFoundException.
     /// </summary>
     class IntToStrConverter : IConverter<string, int> {
      public string convert(int v) {
         return TypeValues[v];
      }
   }
   
   /// <summary>
   /// Returns a new ArrayList of converted elements; the foreach casts each element to V, so a list
   /// holding another type throws InvalidCastException.
   /// </summary>
   private static IList map<K, V>(IList source, IConverter<K,V> converter) {
       ArrayList res = new ArrayList();
       foreach (V v in source) {
           res.Add(converter.convert(v));
       }
       return res;
   }

        /// <summary>
        /// Sorts xmlNames by code, then overwrites up to eight entries from the end with device
        /// names taken from the end of names. Example: names [Plain, Labels, Heavy] and xmlNames
        /// [Custom 1, Plain, Labels] map to codes [21, 1, 4] and sort to [1, 4, 21]. Those map back
        /// to [Plain, Labels, Custom 1], and the copy yields [Plain, Labels, Heavy]. The try blocks
        /// only build log text.
        /// </summary>
        static ArrayList SortIndexesNewStyle(IList names, IList xmlNames)
        {
            StringBuilder log = new StringBuilder("MediaNameOp.MergeMediaTypesFENVEVO4Style", 100);
            
            // sanity code (debug)
            try
            {
                foreach (object nameObj in names)
                {
                    log.Append(Environment.NewLine).Append("names: ").Append(nameObj.ToString());
                }
                foreach (object nameObj in xmlNames)
                {
                    log.Append(Environment.NewLine).Append("xmlNames: ").Append(nameObj.ToString());
                }
            }
            catch { }

            //lets get the xmlNames in new variable and sort it by int

            IList sortedXMLnames = map(xmlNames, new StrToIntConverter());

            // debug code
            try
            {
                foreach (object nameObj in sortedXMLnames)
                {
                    log.Append(Environment.NewLine).Append("xmlNames to sorted: ").Append(nameObj.ToString());
                }
            }
            catch { }


            ((ArrayList)sortedXMLnames).Sort();

            // debug code
            try
            {
                foreach (object nameObj in sortedXMLnames)
                {
                    log.Append(Environment.NewLine).Append("sorted: ").Append(nameObj.ToString());
                }
            }
            catch { }


            // xmlNames now refers to a new list from map, so the overwrites below leave the
            // caller's list unchanged.
            xmlNames = map(sortedXMLnames, new IntToStrConverter());

            // debug code
            try
            {
                foreach (object nameObj in xmlNames)
                {
                    log.Append(Environment.NewLine).Append("sorted to xmlNames: ").Append(nameObj.ToString());
                }
            }
            catch { }


            // actual work
            int i = xmlNames.Count - 1;
            int j = names.Count - 1;
            int border = i;

            // Copies up to eight entries from the end, stopping when either list runs out.
            while (i > border - 8 && i >= 0 && j >= 0)
            {
                try
                {
                    log.Append(Environment.NewLine).Append("xmlNames: ").Append(xmlNames[i]).Append("[").Append(i).Append("] <= ").Append(names[j]).Append("[").Append(j).Append("]");
                }
                catch { }

                xmlNames[i] = names[j];     //just copy index value 
                i--;
                j--;
            }

            MediaNameOp.log.Debug(log.ToString());
            return new ArrayList(xmlNames);
        }

        /// <summary>
        /// Replaces xml names, from the first one starting with "Custom" onward, with the device
        /// names at the same positions when those device names look renamed. It returns a new list
        /// and leaves both inputs unchanged.
        /// </summary>
        static ArrayList MergeMediaTypes(ArrayList names, ArrayList xmlNames)
        {
            log.Debug("MediaNameOp.MergeMediaTypes()");

            try
            {
                foreach (object nameObj in names)
                {
                    log.DebugFormat("MediaNameOp.MergeMediaTypes() names: {0}", nameObj.ToString());
                }
                foreach (object nameObj in xmlNames)
                {
                    log.DebugFormat("MediaNameOp.MergeMediaTypes() xmlNames: {0}", nameObj.ToString());
                }
            }
            catch {}


            Dictionary<string, string> candidates = new Dictionary<string, string>();

            // Ends at the first xml name starting with "Custom", or at xmlNames.Count when none
            // does.
            int nCustomPosition = 0;
            foreach (object xmlName in xmlNames)
            {
                if (xmlName != null && xmlName is string && ((string)xmlName).StartsWith("Custom"))
                {
                    break;
                }
                nCustomPosition++;
            }

            log.DebugFormat("MediaNameOp.MergeMediaTypes() nCustomPosition: {0}", nCustomPosition);

            string buffer = "";
            for (int i = nCustomPosition; i < names.Count; i++)
            {
                buffer += "<" + names[i] + ">";
            }

            log.DebugFormat("MediaNameOp.MergeMediaTypes() buffer: {0}", buffer);

            // Captures each name that ends in a digit, without that digit: "<Custom 1>" gives
            // "Custom ".
            Regex regex = new Regex("<(?<custom>[^<>]*?)[0-9]>");
            MatchCollection coll = regex.Matches(buffer);

            string customString = null;
            if (coll.Count > 0)
            {
                log.DebugFormat("MediaNameOp.MergeMediaTypes() regex.Matches.Count: {0}", coll.Count);
                foreach (Match match in coll)
                {
                    string customCandidate = match.Groups["custom"].Value;
                    log.DebugFormat("MediaNameOp.MergeMediaTypes() candidate: {0}", customCandidate);

                    // The inner loop always meets the match itself, so customString becomes the
                    // first match's prefix and the outer loop stops after one pass.
                    foreach (Match match2 in coll)
                        if (match2.Groups["custom"].Value.Equals(customCandidate))
                        {
                            customString = customCandidate;
                            log.DebugFormat("MediaNameOp.MergeMediaTypes() candidate: {0} => customString: {1}", customCandidate, customString);
                        }

                    if (customString != null)
                        break;
                }
            }
            else
            {
                // When no name ends in a digit, every device name from nCustomPosition onward
                // replaces the xml name at the same index.
                log.Debug("MediaNameOp.MergeMediaTypes() All customized");
                for (int i = nCustomPosition; i < names.Count; i++)
                {
                    candidates.Add(xmlNames[i] as string, names[i] as string);
                }
            }

            // Device names not starting with customString are taken as renamed. Example: device
            // names [Custom 1, Photo, Custom 3] over xml names [Custom 1, Custom 2, Custom 3] give
            // customString "Custom " and the single pair Custom 2 → Photo.
            for (int i = nCustomPosition; i < names.Count; i++)
            {
                log.Debug("MediaNameOp.MergeMediaTypes() Find renamed custom types");
                string candidate = names[i] as string;
                if (candidate != null && !candidate.StartsWith(customString))
                {

                    log.DebugFormat("MediaNameOp.MergeMediaTypes() name: {0} ; xmlNames[{2}]: {1}", candidate, xmlNames[i], i);
                    candidates.Add(xmlNames[i] as string, candidate);
                }
            }

            
            ArrayList result = new ArrayList(xmlNames);


            // Each pair replaces every result entry equal to its key; entries without a pair keep
            // the xml name.
            foreach (KeyValuePair<string, string> pair in candidates)
            {
                if (pair.Key != null && pair.Value != null)
                {
                    for (int i = 0; i < result.Count; i++)
                        if (result[i].Equals(pair.Key))
                        {
                            result[i] = pair.Value;
                            try
                            {
                                log.DebugFormat("MediaNameOp.MergeMediaTypes() result[{1}]:{0}", result[i].ToString(), i);
                            }
                            catch { }
                        }

                }

            }

            try
            {
                foreach (object nameObj in result)
                {
                    log.DebugFormat("MediaNameOp.MergeMediaTypes() result: {0}", nameObj.ToString());
                }
            }
            catch { }

            return result;
        }


        /// <summary>
        /// Decodes each media-name entry from signed bytes as UTF-8, in reply order; the
        /// (byte[])(Array) cast reinterprets the sbyte array without copying it.
        /// </summary>
        private ArrayList MediaName
        {
            get
            {
                StringBuilder log = new StringBuilder("MediaNameOp.MediaName: Get", 100);
                string val = null;
                int count = cxDataArray[INDEX_MEDIANAME].Count;
                ArrayList names = ArrayList.Synchronized(new ArrayList(count));
                
                for (int i = 0; i < count; i++)
                {
                    sbyte[] byteArray = cxDataArray[INDEX_MEDIANAME].getBytesAt(i);

                    try
                    {
                        val = System.Text.Encoding.UTF8.GetString((byte[])(Array)byteArray);

                        try
                        {
                            log.Append(Environment.NewLine).Append("[").Append(i).Append("]: ").Append(val);
                        }
                        catch { }
                    }
                    catch (IOException e)
                    {
                        SupportClass.WriteStackTrace(e, Console.Error);
                    }
                    names.Add(val);
                }

                MediaNameOp.log.Debug(log.ToString());
                return names;
            }
        }
    }
}
