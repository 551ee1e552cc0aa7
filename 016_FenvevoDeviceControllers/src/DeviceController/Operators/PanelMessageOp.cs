/*
 * Reads the lines on a device's control panel and turns them into strings. GetProperty makes three
 * reads in order: the display-buffer text, the console localization and the localization character
 * set. The first value of the localization reply is kept in prtLocalizationIndex, and sendMessage
 * appends it as an index to the charset read. toRequestResult then uses PanelMessage, which picks
 * a charset name from the model table or from GetDefaultCharSet. PanelMessage remaps high bytes of
 * each line in place with convertChars and decodes the line. cxDataArray, containsIndex and
 * prtLocalizationIndex are reset at the start of each GetProperty and shared by the calls it
 * makes.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    using System;
    using System.Collections;

    using AdaptorMessage = Fenvevo.Device.Controllers.DeviceController.AdaptorMessage;
    using ErrorObject = Fenvevo.Device.Controllers.DeviceController.ErrorObject;
    using ModelHandler = Fenvevo.Device.Controllers.DeviceController.ModelHandler;

    /// <summary>
    /// Gets the panel message on the control panel.
    /// </summary>
    public class PanelMessageOp : OperatorImpl
    {
        /// <summary>
        /// Only the presence of this key in idparam matters; its value is never read.
        /// </summary>
        private const string PARAM_INDEX = "index";

        private const int INDEX_CONSOLEDISPLAYBUFFERTEXT = 0; //<- "prtConsoleDisplayBufferText"
        private const int INDEX_CONSOLELOCALIZATION = 1;      //<- "prtConsoleLocalization"
        private const int INDEX_LOCALIZATIONCHARACTERSET = 2; //<- "prtLocalizationCharacterSet"
        private const int hrDeviceIndex = 1;

        private const string CHARSET_LATIN1 = "ISO-8859-1";
        private const string CHARSET_LATIN2 = "ISO-8859-2";
        private const string CHARSET_CYRILLIC = "ISO-8859-5";
        /// <summary>
        /// These tables are indexed by byte value minus CHAR_FLAG1. This table and CHARS_CYRILLIC
        /// have 96 entries each, covering 0xA0 to 0xFF, while CHARS_LATIN2 has 32 entries covering
        /// 0xA0 to 0xBF.
        /// </summary>
        private static readonly byte[] CHARS_LATIN1 = {
                 160, 192, 194, 200, 202, 203, 206, 207, 180, 96, 136, 168, 152, 217, 219,
                 163, 175, 221, 253, 176, 199, 231, 209, 241, 161, 191, 164, 163, 165, 167,
                 131, 162, 226, 234, 244, 251, 225, 233, 243, 250, 224, 232, 242, 249, 228,
                 235, 246, 252, 197, 238, 216, 198, 229, 237, 248, 230, 196, 236, 214, 220,
                 201, 239, 223, 212, 193, 195, 227, 208, 240, 205, 204, 211, 210, 213, 245,
                 138, 154, 218, 159, 255, 222, 254, 183, 181, 182, 190, 150, 188, 189, 170,
                 186, 171, 46, 187, 177, 46};
        private static readonly byte[] CHARS_LATIN2 = {  160, 165, 162, 163, 164, 188, 140, 167,
                 168, 138, 170, 141, 143, 150, 142, 175,
                 176, 185, 178, 179, 180, 190, 156, 161,
                 184, 154, 186, 157, 159, 189, 158, 191};
        private static readonly byte[] CHARS_CYRILLIC = { 160,168,128,129,170,189,178,175,163,138,
                140,142,141,150,161,143,192,193,194,195,196,197,198,199,200,201,202,203,204,205,206,207,
                208,209,210,211,212,213,214,215,216,217,218,219,220,221,222,223,
                224,225,226,227,228,229,230,231,232,233,234,235,236,237,238,239,
                240,241,242,243,244,245,246,247,248,249,250,251,252,253,254,255,
                185,184,144,131,186,190,179,191,188,154,
                156,158,157,167,162,159 };
        /// <summary>
        /// CHAR_FLAG1 is the lowest byte remapped by every table, and CHAR_FLAG2 is the upper bound
        /// used only for Latin-2.
        /// </summary>
        private const int CHAR_FLAG1 = 0xA0;
        private const int CHAR_FLAG2 = 0xBF;

        private readonly string[] keyArray = null;
        private bool containsIndex;
        private ContextData[] cxDataArray = new ContextData[0];
        /// <summary>
        /// Zero means the localization has not been read yet. sendMessage appends this value as an
        /// index only when it is nonzero.
        /// </summary>
        private int prtLocalizationIndex;

        public PanelMessageOp()
        {
            propID = 5750;
            keyArray = new string[] { "prtConsoleDisplayBufferText", "prtConsoleLocalization", "prtLocalizationCharacterSet" };
        }

        public override string[] GetAdaptorType()
        {
            return new string[]{"Snmp"};
        }

        /// <summary>
        /// Calculates the message (string) containng the data.
        /// </summary>
        private System.Collections.ArrayList PanelMessage
        {
            get
            {
                ar.Debug("PanelMessageOp:PanelMessage: STARTED");
                string charset;

                // Slot 2 is INDEX_LOCALIZATIONCHARACTERSET. After a non-timeout error on that
                // read, this branch still runs on whatever reply the context stored.
                if (cxDataArray[2] != null)
                {
                    int charsetNum = cxDataArray[2].getIntAt(0);
                    ar.Debug("PanelMessageOp:PanelMessage: charsetNum is " + charsetNum);
                    ModelHandler handler = ModelHandler.getModelHandler();

                    // The lookup is keyed by this operator's propID and the charset number as a
                    // string. A miss returns null and falls back to the default.
                    charset = handler.getTableData(propID, Convert.ToString(charsetNum));
                    if (charset == null) {
                        charset = GetDefaultCharSet();
                        ar.DebugFormat("PanelMessageOp:PanelMessage: charset == null, using {0}", charset);
                    }
                }
                else {
                    charset = GetDefaultCharSet();
                    ar.DebugFormat("PanelMessageOp:PanelMessage: cxDataArray[INDEX_LOCALIZATIONCHARACTERSET] == null, using {0}", charset);
                }
                ar.Debug("PanelMessageOp:PanelMessage: charset is " + charset);
                // The list is created empty, and the synchronized wrapper is what the caller
                // receives.
                System.Collections.ArrayList result = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(0));

                // Each row of the display-buffer table becomes one string, added in enumeration
                // order.
                System.Collections.IEnumerator msgs = cxDataArray[INDEX_CONSOLEDISPLAYBUFFERTEXT].elements();
                while (msgs.MoveNext()) {
                    // Reads the bytes at the enumerator's current position.
                    sbyte[] bmsg = cxDataArray[INDEX_CONSOLEDISPLAYBUFFERTEXT].getBytes(msgs);
                    // Remapping happens in place, so the decoding below sees the replaced bytes.
                    convertChars(charset, bmsg);
                    string msg;
                    try {
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message.");
                        // An unknown charset name makes GetEncoding throw ArgumentException, a
                        // SystemException, which the catch below handles.
                        msg = System.Text.Encoding.GetEncoding(charset).GetString(SupportClass.ToByteArray(bmsg));
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message. msg is " + msg);
                    }
                    catch (System.SystemException ioe)
                    {
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message. Exception caught: ", ioe);
                        // The fallback turns the bytes into characters without using the charset.
                        msg = new String(SupportClass.ToCharArray(SupportClass.ToByteArray(bmsg)));
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message. msg is " + msg);
                    }
                    result.Add(msg);
                    ar.Debug("PanelMessageOp:PanelMessage: Added to results: " + msg);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the RequestResult with the contents of the panel message.
        /// </summary>
        /// <param name="idparam">whether the method includes the use of indexes</param>
        /// <returns>RequestResult</returns>
        public override RequestResult GetProperty(System.Object idparam)
        {
            ar.Debug("PanelMessageOp:GetProperty(): STARTED");
            if (!IsValid()) {
                ar.Debug("PanelMessageOp:GetProperty(): IsValid() == false, returning");
                return null;
            }
            // Clearing these fields stops a previous call's localization index from indexing the
            // first read.
            cxDataArray = new ContextData[keyArray.Length];
            prtLocalizationIndex = 0;
            
            // A null idparam gives false. A non-null idparam that is not a Hashtable throws
            // InvalidCastException here.
            containsIndex = idparam != null && ((Hashtable) idparam).ContainsKey(PARAM_INDEX);
            ar.Debug("PanelMessageOp:GetProperty(): containsIndex is " + containsIndex);

            ar.Debug("PanelMessageOp:GetProperty(): BEFORE reqResult = sendMessage(INDEX_CONSOLEDISPLAYBUFFERTEXT, (Hashtable)idparam, target);");
            // prtLocalizationIndex is still 0 here, so this read carries only index 1 when
            // containsIndex is true, and no index otherwise.
            RequestResult reqResult = sendMessage(INDEX_CONSOLEDISPLAYBUFFERTEXT, (Hashtable) idparam, target);
            ar.Debug("PanelMessageOp:GetProperty(): AFTER reqResult = sendMessage(INDEX_CONSOLEDISPLAYBUFFERTEXT, (Hashtable)idparam, target);");
            if (reqResult != null) {
                ar.Debug("PanelMessageOp:GetProperty(): returning reqResult. Error string is " + reqResult.ErrorString);
                return reqResult;
            }

            ar.Debug("PanelMessageOp:GetProperty(): BEFORE reqResult = sendMessage(INDEX_CONSOLELOCALIZATION, (Hashtable)idparam, target);");
            reqResult = sendMessage(INDEX_CONSOLELOCALIZATION, (Hashtable) idparam, target);
            ar.Debug("PanelMessageOp:GetProperty(): AFTER reqResult = sendMessage(INDEX_CONSOLELOCALIZATION, (Hashtable)idparam, target);");
            if (reqResult != null){
                ar.Debug("PanelMessageOp:GetProperty(): returning reqResult. Error string is " + reqResult.ErrorString);
                return reqResult;
            }
            
            // Example: a value of 3 makes the charset read use indexes (1, 3). A value of 0 leaves
            // it indexed like the first read.
            prtLocalizationIndex = cxDataArray[INDEX_CONSOLELOCALIZATION].getIntAt(0);
            ar.Debug("PanelMessageOp:GetProperty(): prtLocalizationIndex is " + prtLocalizationIndex);
            ar.Debug("PanelMessageOp:GetProperty(): BEFORE reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable)idparam, target);");
            reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable) idparam, target);
            ar.Debug("PanelMessageOp:GetProperty(): AFTER reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable)idparam, target);");
            // Only a timeout aborts here. Other errors are logged, and the result is still built
            // from the text already read.
            if (reqResult != null) {
                if (reqResult.getError() == Operator_Fields.OP_TIMEOUT) {
                    ar.Debug("PanelMessageOp:GetProperty(): returning reqResult (TIMEOUT). Error string is " + reqResult.ErrorString);
                    return reqResult;
                }
                ar.Debug("PanelMessageOp:GetProperty(): reqResult != null ErrorString is " + reqResult.ErrorString);
            }
            ar.Debug("PanelMessageOp:GetProperty(): BEFORE return toRequestResult();");
            return toRequestResult();
        }

        /// <summary>
        /// Creates a result view.
        /// </summary>
        /// <returns> the result view.</returns>
        private RequestResult toRequestResult()
        {
            ar.Debug("PanelMessageOp:toRequestResult(): STARTED");
            // Use first for the index.
            System.Collections.ArrayList list = cxDataArray[INDEX_CONSOLEDISPLAYBUFFERTEXT].SubList;
            ar.Debug("PanelMessageOp:toRequestResult(): BEFORE ArrayList msgList = PanelMessage;");
            System.Collections.ArrayList msgList = this.PanelMessage;
            ar.Debug("PanelMessageOp:toRequestResult(): AFTER ArrayList msgList = PanelMessage;");
            RequestResult result = new RequestResult(msgList);
            result.Index = list;
            ar.Debug("PanelMessageOp:toRequestResult(): FINISHED");
            return result;
        }

        /// <summary>
        /// Read OID from adaptor.
        /// </summary>
        /// <param name="index">diffrent OIDs' index.</param>
        /// <param name="idparam">use adaptor.</param>
        /// <param name="dt">use target.</param>
        /// <returns> RequestResult</returns>
        private RequestResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            ar.Debug("PanelMessageOp:sendMessage(): STARTED");
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            // With an index requested the indexes are [1] or [1, localization]. Without one they
            // are none or [1, localization].
            if (containsIndex) {
                message.addIndex(hrDeviceIndex);
                if (prtLocalizationIndex != 0)
				    message.addIndex(prtLocalizationIndex);
            }
            else {
                if (prtLocalizationIndex != 0){
                    message.addIndex(hrDeviceIndex);
                    message.addIndex(prtLocalizationIndex);
                }
            }
            message.setParameter(idparam);
            ar.Debug("PanelMessageOp:sendMessage(): BEFORE cxDataArray[index] = context.sendMessage(adaptor, dt, message);");
            // The slot is filled before the error check, so a failed read still leaves its reply
            // here.
            cxDataArray[index] = context.sendMessage(adaptor, dt, message);

            ErrorObject err = context.getError();
            if (err.Error) {
                ErrorResult errResult = new ErrorResult(err);
                ar.Debug("PanelMessageOp:sendMessage(): FINISHED, returning errResult. ErrorString is " + errResult.ErrorString);
                return errResult;
            }
            ar.Debug("PanelMessageOp:sendMessage(): FINISHED, returning null");
            return null;
        }

        /// <summary>
        /// Converts the charike bytes to their corresponding chars.
        /// </summary>
        /// <param name="charset"> the character set</param>
        /// <param name="bmsg"> the raw byte data.</param>
        private void convertChars(System.IEquatable<string> charset, sbyte[] bmsg)
        {
            // Comparisons are exact string matches. Any other charset, such as UTF-8, leaves the
            // bytes unchanged.
            if (charset.Equals(CHARSET_LATIN1)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_LATIN1");
                for (int i = 0; i < bmsg.Length; i++) {
                    // Masking turns the signed byte into 0 to 255; for example, sbyte -96 becomes
                    // 160, which maps to table entry 0.
                    int ch = bmsg[i] & 0xFF;
                    if (ch >= CHAR_FLAG1) bmsg[i] = (sbyte)CHARS_LATIN1[ch - CHAR_FLAG1];
                }
            }
            else if (charset.Equals(CHARSET_LATIN2)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_LATIN2");
                for (int i = 0; i < bmsg.Length; i++) {
                    int ch = bmsg[i] & 0xFF;
                    // Latin-2 remaps only 0xA0 to 0xBF, the 32 entries in its table, and leaves
                    // 0xC0 and above unchanged.
                    if (ch >= CHAR_FLAG1 && ch <= CHAR_FLAG2) bmsg[i] = (sbyte)CHARS_LATIN2[ch - CHAR_FLAG1];
                }
            }
            else if (charset.Equals(CHARSET_CYRILLIC)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_CYRILLIC");
                for (int i = 0; i < bmsg.Length; i++) {
                    int ch = bmsg[i] & 0xFF;
                    // Example: byte 0xC5 (197) is replaced by CHARS_CYRILLIC[37].
                    if (ch >= CHAR_FLAG1) bmsg[i] = (sbyte)CHARS_CYRILLIC[ch - CHAR_FLAG1];
                }
            }
        }
        
        /// <summary>
        /// Determines the default character set based on the printer family
        /// </summary>
        /// <returns> either Latin1 or Utf8</returns>
        private String GetDefaultCharSet() {
            // Generation "WC3" gets UTF-8, and every other generation, including an unknown one,
            // gets Latin-1.
            string generation = DeviceController.GetDeviceGeneration(modelName);
            if (generation == "WC3") return "UTF-8";
            return CHARSET_LATIN1;
        }
    }
}
