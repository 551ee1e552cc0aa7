/*
 * Reads and writes per-tray media types as an integer array, translating device codes to media
 * names. Before each read or write, initMediaNames rebuilds the code-to-name table. It uses the
 * name and index lists from MediaNameOp, or a supported-parameter list when that fails. It also
 * flags Rough as unsupported when the media type value count differs from the name count.
 * convertGetValue and parseSetValue map between a code and a name by position in that table,
 * shifting positions 8 and above when the flag is set. SetProperty accepts either a plain list or
 * tray-name/media-name pairs, which it aligns to the device's tray names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using Fenvevo.Core.Adaptors;
using System.Text;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operador para tratar o tipo de mídia do dispositivo.
    /// </summary>
    public class InputMediaTypeOp: TemplateIntArrayOp
    {
        private readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Initialized with this operator's model and property ID. The fallback in initMediaNames
        /// switches it to property 2104168.
        /// </summary>
        private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();

        /// <summary>
        /// These inner operators get property IDs 5500, 5422 and 5509 in init. Their adaptor and
        /// target are copied from this operator right before each query.
        /// </summary>
        private readonly MediaNameOp mediaNameOp = new MediaNameOp();
        private readonly InputTrayNameOp inputModelName = new InputTrayNameOp();
        private readonly MediaTypeValueOp inputMediaTypeValue = new MediaTypeValueOp();

        /// <summary>
        /// Set only to true, by initMediaNames. It shifts positions 8 and above in convertGetValue
        /// and parseSetValue.
        /// </summary>
        private bool notSupport_Rough = false;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public InputMediaTypeOp(): base(5402, "kcprtInputMediaTypeIndex", 1){}

        /// <summary>
        /// Inicializa a propriedade
        /// </summary>
        /// <param name="modelName">Nome do modelo de dispositivo</param>
        public override int init(string modelName, int propID)
        {
            log.DebugFormat("InputMediaTypeOp.init() call. Model: {0}", modelName ?? "<null>");
            parametOp.init(modelName, propID);
            // Operadores internos devem estar inicilaizados, o mais cedo possível.
            mediaNameOp.init(modelName, 5500);
            inputModelName.init(modelName, 5422);
            inputMediaTypeValue.init(modelName, 5509);
            return base.init(modelName, propID);
        }

        /// <summary>
        /// Busca os nomes de mídia do dispositivo
        /// </summary>
        /// <param name="idparam">Identificador do dispositivo</param>
        private void initMediaNames(Object idparam)
        {
            log.Debug("InputMediaTypeOp.initMediaNames() call");
            try
            {
                // Operador interno MediaNameOp do grupo de dispositivos irmão.
                mediaNameOp.SetAdaptor(adaptor);
                mediaNameOp.SetTarget(target);
                /* EXAMPLE:
                 * idparam : (propID:5003, ID:1)
                 * Result.VectorValue[0] : MediaNameList => [0]: (ID:1, Value:"PLAIN"), [1] (ID:1, Value:"THICK")
                 * Result.VectorValue[1] : ? (not used)
                 * Result.VectorValue[2] : MediaIndex => [0]: (ID:1, Value:"7"), [1] (ID:2, Value:"14")
                 */

                // Operador interno MediaTypeValueOp do grupo de dispositivos
                inputMediaTypeValue.SetAdaptor(adaptor);
                inputMediaTypeValue.SetTarget(target);
                // The result is used only to compare counts with the names. A null result throws
                // inside the try, which makes the fallback run.
                RequestResult rrMediaTypeValue = inputMediaTypeValue.GetProperty(idparam);

                // Preenche valuesTable
                RequestResult result = mediaNameOp.GetProperty(idparam);
                // Any other outcome throws deliberately so that the catch block builds the
                // fallback table.
                if(result != null && result is ErrorResult == false && result.VectorValue != null)
                {
                    if (result.VectorValue.Count >= 1 && result.VectorValue[0] is ArrayList)
                    {
                        // Mapeia o nome das mídias com os índices
                        log.Debug("InputMediaTypeOp.initMediaNames() internal logic");
                        ArrayList strList = result.VectorValue[0] as ArrayList;
                        // The index list sits at position 2. With fewer than three entries the
                        // indexer throws, and the fallback runs.
                        ArrayList subList = result.VectorValue[2] as ArrayList;
                        Dictionary<int, string> table = new Dictionary<int, string>();
                        StringBuilder tableContent = new StringBuilder("InputMediaTypeOp.initMediaNames internal:", 100);
                        // Pairs indices and names by position up to the shorter list, skipping
                        // entries that are not an int and a string. In the example above, 7 maps
                        // to PLAIN and 14 to THICK. A repeated index makes Add throw, which also
                        // leads to the fallback.
                        for (int i = 0; i < subList.Count && i < strList.Count; ++i)
                        {
                            if (subList[i] is Int32 && strList[i] is string)
                            {
                                tableContent.Append(Environment.NewLine).Append(" [").Append(i).Append("] ")
                                    .Append((Int32)subList[i]).Append(" : ")
                                    .Append((string)strList[i]);
                                table.Add((Int32)subList[i], (string)strList[i]);
                            }
                        }
                        log.Debug(tableContent.ToString());
                        // Any mismatch between the value count and the name count sets the flag,
                        // and nothing in this class clears it again.
                        if (rrMediaTypeValue.VectorValue.Count != ((result.VectorValue[0] as ArrayList).Count))
                        {
                            log.Debug("InputMediaTypeOp.initMediaNames() device doesn support Rough");
                            // Device doesn support Rough
                            notSupport_Rough = true;
                        }
                        setValuesTable(table);
                    }
                    else
                        throw new Exception(); // To handle at the next block
                }
                else
                    throw new Exception(); // To handle at the next block
            }
            catch (Exception)
            {
                // Could not retrieve actual modelNames properly, retrieve all.
                log.Error("InputMediaTypeOp.initMediaNames() exception");
                // Builds the table from the fallback list, keyed 1 to n in list order, with each
                // name passed through OperatorUtils.MakeFirsUpperNexLower. If the result or the
                // list is null, the previous table stays.
                parametOp.SetPropertyID(2104168);
                RequestResult result = parametOp.GetProperty(idparam);
                if (result != null)
                {
                    ArrayList values = result.getValue() as ArrayList;
                    if (values != null)
                    {
                        Dictionary<int, string> table = new Dictionary<int, string>();

                        var tableContent = new StringBuilder("InputMediaTypeOp.initMediaNames error values:", 100);
                        for (int i = 0; i < values.Count; i++)
                        {
                            table[i + 1] = OperatorUtils.MakeFirsUpperNexLower((string)values[i]);
                            try
                            {
                                tableContent.Append(Environment.NewLine).Append(" [").Append(i).Append("] ")
                                    .Append((string)values[i]).Append(" => ").Append(table[i + 1]);
                            } 
                            catch{}
                        }
                        log.Error(tableContent.ToString());
                        setValuesTable(table);
                    }
                }
            }
        }

        public override RequestResult GetProperty(Object idparam)
        {
            log.Debug("InputMediaTypeOp.GetProperty()");
            // The table is refreshed on every read, so the base conversion sees the device's
            // current names.
            initMediaNames(idparam);
            return base.GetProperty(idparam);
        }

        protected override Object convertGetValue(int val)
        {
            if(valuesTable != null)
            {
                int index = 0;
                KeyValuePair<int, string> last = default(KeyValuePair<int,String>);
                // Looks up by 1-based position in the dictionary's enumeration order, not by key.
                // The entry at position val is returned, and a val of 0 or less gives the first
                // entry. Example: with {7:PLAIN, 14:THICK}, val 2 gives THICK. Past the end, the
                // last name is returned, which is null for an empty table.
                foreach (KeyValuePair<int, string> item in valuesTable)
                {
                    ++index;
                    if (index >= val)
                    {
                        // If Rough is not supported returns value too 
                        if (notSupport_Rough && val >= 8)
                        {
                            log.DebugFormat("InputMediaTypeOp.convertGetValue() NSR {0} => {1}", val, last.Value);
                            return last.Value;
                        }
                        log.DebugFormat("InputMediaTypeOp.convertGetValue() {0} => {1}", val, item.Value);
                        return item.Value;
                    }
                    last = item;
                }
                // Not found item returns last item
                log.DebugFormat("InputMediaTypeOp.convertGetValue() last item {0} => {1}", val, last.Value);
                return last.Value;
            }
            // Without a table, the raw code is returned as is.
            return val;
        }

        protected override void parseSetValue(ref Object o)
        {
            if(o != null && o is string)
            {
                string value = o as string;
                if(valuesTable != null)
                {
                    int index = 0;
                    // Finds the 1-based position of the matching name. An unknown name, or a value
                    // that is not a string, leaves o unchanged.
                    foreach (KeyValuePair<int, string> item in valuesTable)
                    {
                        ++index;
                        if (item.Value == value)
                        {
                            // When Rough is unsupported, the name at position 8 is sent as 9, and
                            // so on upward.
                            if (notSupport_Rough && index >= 8) // Rough is not supported
                            {
                                
                                log.DebugFormat("InputMediaTypeOp.parseSetValue() NSR {0} => {1}", item.Value, index + 1);
                                o = (index + 1); // Set next index
                            }
                            else
                            {
                                log.DebugFormat("InputMediaTypeOp.parseSetValue() {0} => {1}", item.Value, index);
                                o = index;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            log.Debug("InputMediaTypeOp.SetProperty()");

            try
            {
                // Logging only. A value that is not an ArrayList of string pairs makes the cast
                // throw, and the empty catch skips the logging.
                var oValue = value as ArrayList;
                foreach (object keyValuePair in oValue)
                {
                    var item = (KeyValuePair<String, String>)keyValuePair;
                    log.DebugFormat("InputMediaTypeOp.SetProperty() value [{0}] => [{1}]", item.Key, item.Value);
                }
            } 
            catch {}
   
            RequestResult errorResult = null;

            // Prepare valuesTable
            initMediaNames(idparam);
            
            RequestResult currentStatus = GetProperty(idparam);

            if (currentStatus == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            if (currentStatus.isError()) return currentStatus;

            IList paramList = value as IList;
            if (paramList != null)
            {
                // Mediatype is PaperName<=>TrayName 
                if (paramList[0] is KeyValuePair<string, string>)
                {
                    // Fetches the device's tray names, which both validate the pairs and fix the
                    // order of the array that is sent.
                    inputModelName.SetAdaptor(adaptor);
                    inputModelName.SetTarget(target);
                    RequestResult modelNames = inputModelName.GetProperty(idparam);
                    if (modelNames == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    if (modelNames.isError()) return modelNames;
                    if (modelNames.VectorValue == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    
                    // Verify the supported media in equipament
                    bool isSupported = IsSupportedMediaTypeForSet(modelNames.VectorValue, value);
                    log.DebugFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet(): {0}", isSupported);
                    // Unsupported pairs are still written; the error is kept and returned in place
                    // of the write result.
                    if (!isSupported) errorResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

                    value = GetNormalizedValue(modelNames.VectorValue, value);
                }
                else
                {
                    // Anule os valores diferentes de nulo para nulo, se houverem mais valores que o equipamento suporta.
                    for (int index = currentStatus.VectorValue.Count; index < paramList.Count; ++index)
                    {
                        // Only the first non-null excess entry sets the error. Example: with 3
                        // device entries and 5 given, entries 3 and 4 are nulled.
                        if (errorResult == null && paramList[index] != null)
                            errorResult = new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
                        paramList[index] = null;
                    }
                }
            }

            RequestResult result = base.SetProperty(idparam, value);
            // A recorded not-supported error takes precedence over the base write result.
            return errorResult ?? result;
        }

        /// <summary>
        /// Returns false for null inputs, or when any pair with a non-empty media name has a tray
        /// name missing from modelNames. Pairs with empty names are ignored. Each element must be a
        /// KeyValuePair&lt;string, string&gt;, otherwise the cast throws.
        /// </summary>
        private bool IsSupportedMediaTypeForSet(ArrayList modelNames, object value)
        {
            log.Debug("InputMediaTypeOp.IsSupportedMediaTypeForSet()");
            if (modelNames == null)
            {
                log.Debug("InputMediaTypeOp.IsSupportedMediaTypeForSet() modelNames == null");
                return false;
            }
            if (value == null)
            {
                log.Debug("InputMediaTypeOp.IsSupportedMediaTypeForSet() value == null");
                return false;
            }
            try
            {
                foreach (var str in modelNames)
                    log.DebugFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet() modelNames: {0}", str.ToString());
            }
            catch {} 
            
            IList paramList
                = value as IList;
            foreach (object o in paramList)
            {
                var tuple = (KeyValuePair<string, string>)o;
                bool notSupported = false;
                log.Debug("InputMediaTypeOp.IsSupportedMediaTypeForSet() updated");
                if (String.IsNullOrEmpty(tuple.Value) == false)
                {
                    foreach (object item in modelNames)
                    {
                        var modelName = item as string;
                        // The flag is set when the tray name is found. If it stays false, the pair
                        // is unsupported.
                        if (modelName == tuple.Key)
                            notSupported = true;
                    }
                    if (!notSupported)
                    {
                        log.DebugFormat("InputMediaTypeOp.IsSupportedMediaTypeForSet() notSupported [{0}] => [{1}]", tuple.Key, tuple.Value);            
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns one slot per device tray name, in the same order. Each slot holds the media name
        /// from a pair with that tray name and a non-empty value, or null if there is none; a later
        /// match overrides an earlier one. Example: trays [Cassette 1, Cassette 2] with the pair
        /// (Cassette 2, Plain) give [null, Plain].
        /// </summary>
        private String[] GetNormalizedValue(ArrayList modelNames, object value)
        {
            String[] mediaNames = new String[modelNames.Count];
            var paramList = value as IList;
            for (int index = 0; index < modelNames.Count; ++index)
            {
                var modelName = modelNames[index] as string;
                mediaNames[index] = null;
                foreach (object o in paramList)
                {
                    var tuple = (KeyValuePair<string, string>)o;
                    
                    if (tuple.Key == modelName && String.IsNullOrEmpty(tuple.Value) == false)
                        mediaNames[index] = tuple.Value;
                }
            }
            try
            {
                foreach(var str in mediaNames)
                    log.DebugFormat("InputMediaTypeOp.GetNormalizedValue(): {0}", str ?? "<null>");
            }
            catch {}     

            return mediaNames;
        }
    }
}
