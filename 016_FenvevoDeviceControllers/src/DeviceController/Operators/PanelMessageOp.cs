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
        private const string PARAM_INDEX = "index";

        private const int INDEX_CONSOLEDISPLAYBUFFERTEXT = 0; //<- "prtConsoleDisplayBufferText"
        private const int INDEX_CONSOLELOCALIZATION = 1;      //<- "prtConsoleLocalization"
        private const int INDEX_LOCALIZATIONCHARACTERSET = 2; //<- "prtLocalizationCharacterSet"
        private const int hrDeviceIndex = 1;

        private const string CHARSET_LATIN1 = "ISO-8859-1";
        private const string CHARSET_LATIN2 = "ISO-8859-2";
        private const string CHARSET_CYRILLIC = "ISO-8859-5";
        private static readonly byte[] CHARS_LATIN1 = {
				(byte) 160,(byte) 192,(byte) 194,(byte) 200,(byte) 202,(byte) 203,(byte) 206,(byte) 207,(byte) 180,(byte) 96,(byte) 136,(byte) 168,(byte) 152,(byte) 217,(byte) 219,
				(byte) 163,(byte) 175,(byte) 221,(byte) 253,(byte) 176,(byte) 199,(byte) 231,(byte) 209,(byte) 241,(byte) 161,(byte) 191,(byte) 164,(byte) 163,(byte) 165,(byte) 167,
				(byte) 131,(byte) 162,(byte) 226,(byte) 234,(byte) 244,(byte) 251,(byte) 225,(byte) 233,(byte) 243,(byte) 250,(byte) 224,(byte) 232,(byte) 242,(byte) 249,(byte) 228,
				(byte) 235,(byte) 246,(byte) 252,(byte) 197,(byte) 238,(byte) 216,(byte) 198,(byte) 229,(byte) 237,(byte) 248,(byte) 230,(byte) 196,(byte) 236,(byte) 214,(byte) 220,
				(byte) 201,(byte) 239,(byte) 223,(byte) 212,(byte) 193,(byte) 195,(byte) 227,(byte) 208,(byte) 240,(byte) 205,(byte) 204,(byte) 211,(byte) 210,(byte) 213,(byte) 245,
				(byte) 138,(byte) 154,(byte) 218,(byte) 159,(byte) 255,(byte) 222,(byte) 254,(byte) 183,(byte) 181,(byte) 182,(byte) 190,(byte) 150,(byte) 188,(byte) 189,(byte) 170,
				(byte) 186,(byte) 171,(byte) 46,(byte) 187,(byte) 177,(byte) 46};
        private static readonly byte[] CHARS_LATIN2 = { (byte) 160,(byte) 165,(byte) 162,(byte) 163,(byte) 164,(byte) 188,(byte) 140,(byte) 167,
				(byte) 168,(byte) 138,(byte) 170,(byte) 141,(byte) 143,(byte) 150,(byte) 142,(byte) 175,
				(byte) 176,(byte) 185,(byte) 178,(byte) 179,(byte) 180,(byte) 190,(byte) 156,(byte) 161,
				(byte) 184,(byte) 154,(byte) 186,(byte) 157,(byte) 159,(byte) 189,(byte) 158,(byte) 191};
        private static readonly byte[] CHARS_CYRILLIC = { (byte)160,(byte)168,(byte)128,(byte)129,(byte)170,(byte)189,(byte)178,(byte)175,(byte)163,(byte)138,
				(byte)140,(byte)142,(byte)141,(byte)150,(byte)161,(byte)143,(byte)192,(byte)193,(byte)194,(byte)195,(byte)196,(byte)197,(byte)198,(byte)199,(byte)200,(byte)201,(byte)202,(byte)203,(byte)204,(byte)205,(byte)206,(byte)207,
				(byte)208,(byte)209,(byte)210,(byte)211,(byte)212,(byte)213,(byte)214,(byte)215,(byte)216,(byte)217,(byte)218,(byte)219,(byte)220,(byte)221,(byte)222,(byte)223,
				(byte)224,(byte)225,(byte)226,(byte)227,(byte)228,(byte)229,(byte)230,(byte)231,(byte)232,(byte)233,(byte)234,(byte)235,(byte)236,(byte)237,(byte)238,(byte)239,
				(byte)240,(byte)241,(byte)242,(byte)243,(byte)244,(byte)245,(byte)246,(byte)247,(byte)248,(byte)249,(byte)250,(byte)251,(byte)252,(byte)253,(byte)254,(byte)255,
				(byte)185,(byte)184,(byte)144,(byte)131,(byte)186,(byte)190,(byte)179,(byte)191,(byte)188,(byte)154,
				(byte)156,(byte)158,(byte)157,(byte)167,(byte)162,(byte)159 };
        private const int CHAR_FLAG1 = 0xA0;
        private const int CHAR_FLAG2 = 0xBF;

        private readonly string[] keyArray = null;
        private bool containsIndex;
        private ContextData[] cxDataArray = new ContextData[0];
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

                // Slot 2 stays null when the charset read failed with a non-timeout error, and the
                // default charset is then used.
                if (cxDataArray[2] != null)
                {
                    int charsetNum = cxDataArray[2].getIntAt(0);
                    ar.Debug("PanelMessageOp:PanelMessage: charsetNum is " + charsetNum);
                    ModelHandler handler = ModelHandler.getModelHandler();

                    // Maps the device's charset number to a charset name through this property's
                    // table in the model data.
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
                System.Collections.ArrayList result = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(0));

                // Every buffer line becomes one string, in reply order, matching the index list
                // taken in toRequestResult.
                System.Collections.IEnumerator msgs = cxDataArray[INDEX_CONSOLEDISPLAYBUFFERTEXT].elements();
                while (msgs.MoveNext()) {
                    sbyte[] bmsg = cxDataArray[INDEX_CONSOLEDISPLAYBUFFERTEXT].getBytes(msgs);
                    // Changes bmsg in place before decoding.
                    convertChars(charset, bmsg);
                    string msg;
                    try {
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message.");
                        msg = System.Text.Encoding.GetEncoding(charset).GetString(SupportClass.ToByteArray(bmsg));
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message. msg is " + msg);
                    }
                    catch (System.SystemException ioe)
                    {
                        ar.Debug("PanelMessageOp:PanelMessage: Trying to convert message. Exception caught: ", ioe);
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
            cxDataArray = new ContextData[keyArray.Length];
            // Reset to 0 so the first two reads go out without a localization index.
            prtLocalizationIndex = 0;
            
            containsIndex = idparam != null && ((Hashtable) idparam).ContainsKey(PARAM_INDEX);
            ar.Debug("PanelMessageOp:GetProperty(): containsIndex is " + containsIndex);

            ar.Debug("PanelMessageOp:GetProperty(): BEFORE reqResult = sendMessage(INDEX_CONSOLEDISPLAYBUFFERTEXT, (Hashtable)idparam, target);");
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
            
            // The localization value read here then becomes the second index for the charset read.
            prtLocalizationIndex = cxDataArray[INDEX_CONSOLELOCALIZATION].getIntAt(0);
            ar.Debug("PanelMessageOp:GetProperty(): prtLocalizationIndex is " + prtLocalizationIndex);
            ar.Debug("PanelMessageOp:GetProperty(): BEFORE reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable)idparam, target);");
            reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable) idparam, target);
            ar.Debug("PanelMessageOp:GetProperty(): AFTER reqResult = sendMessage(INDEX_LOCALIZATIONCHARACTERSET, (Hashtable)idparam, target);");
            // A timeout fails the call, but any other charset error is passed over and the default
            // charset is used.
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
            // With an "index" parameter, row 1 is always added. Without one, indexes are added
            // only once a localization value is known.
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
            if (charset.Equals(CHARSET_LATIN1)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_LATIN1");
                for (int i = 0; i < bmsg.Length; i++) {
                    int ch = bmsg[i] & 0xFF;
                    // Bytes at 0xA0 or above are remapped through the table; for example, 0xA0
                    // maps to entry 0. This needs the table to have at least 96 entries.
                    if (ch >= CHAR_FLAG1) bmsg[i] = (sbyte)CHARS_LATIN1[ch - CHAR_FLAG1];
                }
            }
            else if (charset.Equals(CHARSET_LATIN2)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_LATIN2");
                for (int i = 0; i < bmsg.Length; i++) {
                    int ch = bmsg[i] & 0xFF;
                    // Only 0xA0 to 0xBF are remapped for Latin-2, which matches the table's 32
                    // entries.
                    if (ch >= CHAR_FLAG1 && ch <= CHAR_FLAG2) bmsg[i] = (sbyte)CHARS_LATIN2[ch - CHAR_FLAG1];
                }
            }
            else if (charset.Equals(CHARSET_CYRILLIC)) {
                ar.Debug("PanelMessageOp:convertChars(): using CHARSET_CYRILLIC");
                for (int i = 0; i < bmsg.Length; i++) {
                    int ch = bmsg[i] & 0xFF;
                    // Bytes at 0xA0 or above are remapped, so all 96 Cyrillic table entries can be
                    // reached.
                    if (ch >= CHAR_FLAG1) bmsg[i] = (sbyte)CHARS_CYRILLIC[ch - CHAR_FLAG1];
                }
            }
        }
        
        /// <summary>
        /// Determines the default character set based on the printer family
        /// </summary>
        /// <returns> either Latin1 or Utf8</returns>
        private String GetDefaultCharSet() {
            string generation = DeviceController.GetDeviceGeneration(modelName);
            // Devices of generation "WC3" default to UTF-8; all others default to Latin-1.
            if (generation == "WC3") return "UTF-8";
            return CHARSET_LATIN1;
        }
    }
}
