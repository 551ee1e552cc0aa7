/*
 * Gets and sets the operation panel language through Snmp, translating between the language keys
 * the device reports and the display names held in ModelHandler table 5700. GetProperty reads the
 * current localization index, reads the language key at that index and, under LogicType2, joins a
 * country code onto "zh" and "pt" before converting the key to a display name. SetProperty runs
 * the reverse path: display name to key, key to a row of the device's language list, and that
 * row's sub-index written back to the console localization key. Replies are kept in cxDataArray at
 * their key's slot, which GetLanguageIndex reads.
 */
using System;
using System.Collections;

using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.DataStore;

using Fenvevo.Device.Util;
using FenveVo.Device.Impl;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

     public class OperationPanelLanguageOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keyArray, also used as the cxDataArray slots for each key's reply.
        /// </summary>
        const int INDEX_CONSOLELOCALIZATION = 0;
        const int INDEX_LOCALIZATIONLANGUAGE = 1;
	    const int INDEX_LOCALIZATIONCOUNTRYCODE = 2;

	    private string[] keyArray = null;
	    private ContextData[] cxDataArray = null;
        int hrDeviceIndex = 1;
	    /// <summary>
	    /// Overwritten by every GetProperty with the value read in step 1 before it is used as a
	    /// row index.
	    /// </summary>
	    int prtLocalizationIndex = INDEX_CONSOLELOCALIZATION;

        public OperationPanelLanguageOp()
            : base()
        {
            propID = 5035;
            keyArray = new string[] { 
                "prtConsoleLocalization", // [0]
			    "prtLocalizationLanguage", // [1]
            	"prtLocalizationCountryCode"}; //[2]
        }

        /**
        * @see Operator#getAdaptorType()
        */
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (IsValid())
            {
                //continue with implementation logic
            }
            else
            {
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];

            // Step.1 Fetches the index value of the operation panel language.
	        RequestResult result = null;
	        // Unindexed get; only the first value of the reply is used as the current localization
	        // index.
	        result = sendMessage(INDEX_CONSOLELOCALIZATION, (Hashtable)idparam, target,null);
	        if (result != null) { return result; }
	
	        prtLocalizationIndex = cxDataArray[INDEX_CONSOLELOCALIZATION].getIntAt(0);

	        // Step.2 Fetches the language value using the acquired index value.
	        result = sendMessage(INDEX_LOCALIZATIONLANGUAGE, (Hashtable)idparam, target, 
					    new int[]{hrDeviceIndex, prtLocalizationIndex});
	        if (result != null) { return result; }
	
	        // The key comes from the row read with indexes hrDeviceIndex and prtLocalizationIndex,
	        // e.g. 1 and 2 when step 1 returned 2.
	        String language = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].getStringAt(0);		

	        // Step.3 Fetches the country value using the acquired index value.
	        if (logicType == LogicType.LogicType2) 
	        {
		        result = sendMessage(INDEX_LOCALIZATIONCOUNTRYCODE, (Hashtable)idparam, target, 
				  	      new int[]{hrDeviceIndex, prtLocalizationIndex});
		        if (result != null) { return result; }
		
		        // Only these two keys take a country suffix, so "pt" with country code "BR"
		        // becomes "pt-BR" while "en" stays as is; GetLanguageIndex builds keys the same
		        // way so both directions agree.
		        if (language.Equals("zh") || language.Equals("pt")) { 
		        	language = language + "-" + cxDataArray[INDEX_LOCALIZATIONCOUNTRYCODE].getStringAt(0);
		        } 
	        }

	        // The key is turned into a display name; a key missing from the table gives
	        // OP_UNEXPECTED_RESPONSE.
	        return toRequestResult(language);
        }

        public override RequestResult SetProperty(object idparam, object value)
            {
                if (IsValid())
                {
                    //continue with implementation logic
                }
                else
                {
                    return null;
                }
                cxDataArray = new ContextData[keyArray.Length];
                RequestResult result; 		
                // Step.1 Verifies the characteristics of designating the operation panel.
                if (isWritable){ 
                }else { 
                    result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                    return result;
                }
        
                // Step.2 Verifies the transferred arguments (value).    
                if (value is String) {
                }else{
                    result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    return result;
                }
        
                String langName = (String)value;
                if (String.Empty.Equals(langName)) {
                    result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    return result;
                }

                // obtain the language key using the acquired language name
                String langKey = GetLangKey(langName); 	
                if (String.Empty.Equals(langKey)) {
                    result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    return result; 
                }
		
                // Step.3 Fetches the available languages.
                result = sendMessage(INDEX_LOCALIZATIONLANGUAGE, (Hashtable)idparam, target,null);
                if (result != null) { return result; }

                // Step.4 Fetches the country codes of the available languages.
                if (logicType == LogicType.LogicType2) {  
                    // Country codes are needed only under LogicType2, where GetLanguageIndex joins
                    // them onto "zh" and "pt".
                    result = sendMessage(INDEX_LOCALIZATIONCOUNTRYCODE, (Hashtable)idparam, target,null);
                    if (result!=null) {return result;}
                }
		
                // Step.5 Verifies the status of available languages.
                int index = GetLanguageIndex(langKey);
                if (index == -1) {
                    result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    return result;
                }
		
                // Step.6 Updates the OID value.
                result = 
                    sendMessage(INDEX_CONSOLELOCALIZATION, (Hashtable)idparam, target,null,index);
                // The set just sent carries the row sub-index with the single index hrDeviceIndex;
                // the null indexes argument is ignored for a set.
                if (result != null) { return result; }
    
                // The name returned comes from the chosen key looked up again in the table, not
                // from a fresh device read.
                return toRequestResult(langKey); 
            }

        private RequestResult toRequestResult(String langKey)
        {
            RequestResult result;
            String langName = GetLanguageName(langKey);

            if (langName != null)
            {
                result = new RequestResult(langName);

            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return result;

        }

        /*
        * Helper method obtains language name using the specified language key
        */

        private String GetLanguageName(String langKey)
        {

            ModelHandler modelHandler = ModelHandler.getModelHandler();

            // Step.1 Obtains the ModelHandler device and the language table.
            String value = modelHandler.getTableData(5700, langKey
                    );

            return value;
        }

        /*
        * Helper method obtains index corporresponding to the specified language key
        */

        private int GetLanguageIndex(String langKey)
        {

            int index = -1;
            int i = 0;

            // Rows are walked in order while i counts them, so i ends at the position of the first
            // match or at the list's length when none matches.
            ArrayList list = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].StringList;
            String enumeratedLang;
            foreach(Object obj in list)
            {
                enumeratedLang = obj.ToString();
                if (logicType == LogicType.LogicType2)
                {
                    if (enumeratedLang.Equals("zh") || enumeratedLang.Equals("pt"))
                    {
                        // Country codes are taken at the same position i, so the country list must
                        // line up row for row with the language list.
                        enumeratedLang = enumeratedLang + "-" + cxDataArray[INDEX_LOCALIZATIONCOUNTRYCODE].getStringAt(i);
                    }
                }
                if (enumeratedLang.Equals(langKey))
                {
                    break;
                }
                i++;
            }            
            
            try
            {
                // getSubAt gives the row's sub-index; when no row matched, i is past the end and
                // an ArgumentOutOfRangeException from that read is mapped to -1.
                index = Convert.ToInt32(cxDataArray[INDEX_LOCALIZATIONLANGUAGE].getSubAt(i));
                return index;
            }
            catch (ArgumentOutOfRangeException)
            {               
                return -1;
            }
        }

        /*
        * Helper method obtains language key using the specified language name
        */

        private String GetLangKey(String langName)
        {

            // Step.1 Obtains the ModelHandler device and the language table.
            String langKey = null;

            ModelHandler modelHandler = ModelHandler.getModelHandler();
            // Table 5700 maps language keys to display names; GetLanguageName reads it by key, and
            // this method scans it by value.
            Hashtable table = modelHandler.getTable(5700);

            // Step.2 Obtains language key corresponding to language name.
            foreach (DictionaryEntry langData in table)
            {
                // The scan stops at the first entry whose value equals langName; Hashtable order
                // is unspecified, so if two keys share a name either may be returned.
                if (langData.Value.Equals(langName))
                {
                    langKey = langData.Key.ToString();
                    break;
                }
            }
            return langKey;
        }        

        /*
        * Helper method sends message
        */

        private ErrorResult sendMessage(int index, Hashtable idparam,Target dt, int[] indexes)
        {
            return sendMessage(index,idparam,dt,indexes,null);
        }

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt,
            int[] indexes, object valueToSet)
        {
	        //Common message handling
	        AdaptorMessage msg = AdaptorMessage.create(adaptor);
	        msg.Key = keyArray[index];
	        msg.setParameter(idparam);

            // A null valueToSet selects a get with the given indexes in order; any other value
            // selects a set addressed by hrDeviceIndex alone, and indexes are then ignored.
            if (valueToSet == null)
            {
                msg.setType((int)AdaptorMessage.ActionType.ACT_GET);
                if (indexes != null && indexes.Length > 0)
                {
                    foreach (int idx in indexes)
                    {
                        msg.addIndex(idx);
                    }
                }

            }
            else
            {
                msg.setType((int)AdaptorMessage.ActionType.ACT_SET);
                msg.addIndex(hrDeviceIndex);
                msg.Value = valueToSet;
            }

            //Non-specific 
	        cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
	
	        //Common error handling
	        ErrorObject err = context.getError();
	        // Null on success, otherwise the adaptor's error; callers treat any non-null result as
	        // failure.
	        if( err.Error){
		        return new ErrorResult(err);
	        }

            return null;
        }

     }

}
