/*
 * Builds a table of media type names, one row per tray. Normally each string from the base read is
 * turned into UTF-8 bytes, and each byte found in MediaNameOp.TypeValues becomes its name. Bytes
 * not in that table are dropped. If the base read fails, five helper operators are read instead,
 * and each tray name from inputName picks one of four lists through GetSpecialList. The caller's
 * idparam Hashtable chooses whether each row is a list of names or a dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class InputTrayMediaMatrixOp: TemplateStringArrayOp
    {
        /// <summary>
        /// Вывод в dictionary. 
        /// false - key - rowIndex (number). Value = mediaTypeName
        /// true  - key - byte from vector (number). Value = mediaTypeName
        /// </summary>
        public const string PARAM_DIC = "dic";
        readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// These helpers are used only on the fallback path when the base read fails, and each is
        /// re-initialised with modelName on every such call.
        /// </summary>
        UiSupportedParameterOp comListOp = new UiSupportedParameterOp();
        UiSupportedParameterOp casListOp = new UiSupportedParameterOp();
        UiSupportedParameterOp bfListOp = new UiSupportedParameterOp();
        UiSupportedParameterOp efListOp = new UiSupportedParameterOp();
        InputTrayNameOp inputName   = new InputTrayNameOp();

        public InputTrayMediaMatrixOp()
            : base(5423, "kcprtInputMediaTypeMatrix", 1)
        {
            AllowSet = false;
        }


        public override RequestResult GetProperty(object idparam)
        {
            log.DebugFormat("InputTrayMediaMatrixOp.GetProperty() call. idparam: {0}", (idparam != null)?idparam.ToString():"<null>");
            // The base result chooses the path: on success its VectorValue strings are decoded
            // below, and on error the helper operators are read instead.
            RequestResult res = base.GetProperty(idparam);
            
            int currIndex;
            // This block only logs; any exception thrown while logging the base result is
            // swallowed so the method carries on.
            try {
                log.DebugFormat("InputTrayMediaMatrixOp.GetProperty() => base.GetProperty() returned {0} arrays", res.VectorValue.Count);
                currIndex = 0;
                foreach (Object element in res.Index)
                    log.DebugFormat("InputTrayMediaMatrixOp.GetProperty(): Index {0} has value {1}", currIndex++, element.ToString());
            } catch {}
           

            //-- Res
            ArrayList rc = new ArrayList();


            //-- Obtains list MediaType
            if (!res.isError())
            {
                foreach (String mediaList in res.VectorValue)
                {
                    ArrayList L = new ArrayList();
                    Dictionary<int, string> D = new Dictionary<int,string>();
                    
                    // Each char becomes one or more UTF-8 bytes, e.g. chars with codes 2 and 5
                    // give bytes 2 and 5, while a char above 127 yields several bytes, each looked
                    // up on its own.
                    byte[] byteRes = Encoding.UTF8.GetBytes(mediaList);
                    StringBuilder s = new StringBuilder("InputTrayMediaMatrixOp.GetProperty byteIndex:", 100);
                    foreach (byte theByte in byteRes)
                    {
                        s.Append(Environment.NewLine);
                        
                        // This block only builds debug text; it repeats the lookup below and
                        // swallows any error.
                        try{ if (MediaNameOp.TypeValues.ContainsKey(theByte))  
                               s.Append(((Int32)theByte).ToString()).Append(" gotFromDictionary: ").Append(MediaNameOp.TypeValues[theByte]); 
                             else s.Append(((Int32)theByte).ToString()).Append(" dont have value from Dictionary"); 
                        } catch {}
                        
                        // Unknown bytes are skipped, so a row can be shorter than its string or
                        // empty; L keeps the bytes' order and D is keyed by the byte value.
                        if (MediaNameOp.TypeValues.ContainsKey(theByte))
                        {
                            L.Add(MediaNameOp.TypeValues[theByte]); 
                            D.Add(theByte, MediaNameOp.TypeValues[theByte]);
                        }
                    }
                    log.Debug(s.ToString());
                    // Only whether idparam holds a non-null value under PARAM_DIC is checked; the
                    // value is not read, so any non-null entry selects D, otherwise L.
                    if ( (idparam != null) && ((idparam as Hashtable)[PARAM_DIC] != null) )  
                        rc.Add(D); 
                    else rc.Add(L); 
                }
            }
            else
            {
                try {
                    log.DebugFormat("InputTrayMediaMatrixOp.GetProperty() => base.GetProperty() result is ERROR. ModelName: {0}", modelName);
                } catch {}
                // Each helper gets the current modelName and its own number before it is read;
                // only inputName is also given this operator's target and adaptor.
                casListOp.init(modelName, 2104337);
                bfListOp.init(modelName, 2104338);
                efListOp.init(modelName, 2104336);
                comListOp.init(modelName, 2104168);
                inputName.init(modelName, 5422);
                inputName.SetTarget(GetTarget());
                inputName.SetAdaptor(adaptor);
               
                // The tray names from inputName set how many rows the fallback returns; the four
                // lists are read once and shared by all rows.
                RequestResult modelNames = inputName.GetProperty(idparam);
                RequestResult casLists = casListOp.GetProperty(idparam);
                RequestResult bfLists = bfListOp.GetProperty(idparam);
                RequestResult efLists = efListOp.GetProperty(idparam);
                RequestResult comLists = comListOp.GetProperty(idparam);
                


                if (!modelNames.isError())
                {
                    foreach (String modelElement in modelNames.VectorValue)
                    {
                        try {
                            log.DebugFormat("InputTrayMediaMatrixOp.GetProperty() => modelNames.VectorValue: {0}", modelElement);
                        } catch {}
                        // In dictionary mode the chosen list is renumbered from 1 by convert,
                        // unlike the success path, whose keys are byte values.
                        ArrayList specialList = GetSpecialList(modelElement, casLists, efLists, bfLists, comLists);
                        if ( (idparam != null) && ((idparam as Hashtable)[PARAM_DIC] != null) ) 
                            rc.Add(convert(specialList)); 
                        else rc.Add(specialList);
                    }
                }
                else
                {
                    try {
                        log.DebugFormat("InputTrayMediaMatrixOp.GetProperty() => modelNames is Error");
                    } catch {}
                    // Without tray names, ten identical rows are produced, each from casListOp's
                    // result.
                    for (int i = 0; i < 10; ++i)
                    {
                        if ((idparam != null) && ((idparam as Hashtable)[PARAM_DIC] != null)) 
                            rc.Add(convert(casLists.VectorValue)); 
                        else rc.Add(casLists.VectorValue);
                    }
                }
            }
            // The base result is replaced, so callers see only rc.
            res = new RequestResult(rc);
            return res;
        }

        /// <summary>
        /// Turns a list into a dictionary keyed from 1, e.g. ["PLAIN", "BOND"] gives keys 1 and 2
        /// holding each item passed through OperatorUtils.MakeFirsUpperNexLower. A null list yields
        /// an empty dictionary.
        /// </summary>
        private Dictionary<int, string> convert(ArrayList list)
        {
            Dictionary<int, string> D = new Dictionary<int,string>();
            if (list != null)
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    D[i + 1] = OperatorUtils.MakeFirsUpperNexLower((string)list[i]);
                    try {
                        log.DebugFormat("InputTrayMediaMatrixOp.convert() [{0}] {1} => {2}", i, (string)list[i], D[i+1]);
                    } catch {}
                }
            }
            return D;
        }

        /// <summary>
        /// Select layout from: casList, efList, bfList, comList
        /// </summary>
        /// <param name="trayName"></param>
        /// <param name="casLists"></param>
        /// <param name="efLists"></param>
        /// <param name="bfLists"></param>
        /// <param name="comLists"></param>
        /// <returns></returns>
        private ArrayList GetSpecialList(String trayName, RequestResult casLists, RequestResult efLists, RequestResult bfLists, RequestResult comLists)
        {
            ArrayList R = null;

            // A name starting with "Cassette" (case-sensitive) picks casLists, e.g. "Cassette 2".
            // The two feeder names must match whole but ignore case, so "bulk feeder" picks
            // bfLists. Any other name falls to comLists.
            if ((trayName.IndexOf("Cassette")) == 0)
            {
                try {
                    log.Debug("InputTrayMediaMatrixOp.GetSpecialList() casList");
                } catch {}
                R = casLists.VectorValue;
            }
            else if (String.Compare(trayName, "Envelope Feeder", true) == 0)
            {
                try {
                    log.Debug("InputTrayMediaMatrixOp.GetSpecialList() Envelope Feeder");
                } catch {}
                R = efLists.VectorValue;
            }
            else if (String.Compare(trayName, "Bulk Feeder", true) == 0)
            {
                try {
                    log.Debug("InputTrayMediaMatrixOp.GetSpecialList() Bulk Feeder");
                } catch {}
                R = bfLists.VectorValue;
            }
            else
            {
                try {
                    log.Debug("InputTrayMediaMatrixOp.GetSpecialList()");
                } catch {}
                R = comLists.VectorValue;
            }
            return R;
        }
    }
}
