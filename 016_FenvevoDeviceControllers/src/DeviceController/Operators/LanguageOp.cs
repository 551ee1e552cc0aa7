/*
 * Reads the device's localization languages over SNMP and turns each language code into a display
 * value from the model table. GetProperty resets its state and sends a get for
 * prtLocalizationLanguage. Under logic type 2 it also sends one for prtLocalizationCountryCode,
 * and each reply is stored in cxDataArray by key position. toRequestResult then reads the Language
 * property, which walks the language reply and looks each code up under propID. It also attaches
 * the language reply's index list.
 */
using System.Collections;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Exceptions;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class LanguageOp : OperatorImpl
    {
        /// <summary>
        /// Key in idparam whose presence adds hrDeviceIndex to each request. Only its presence
        /// counts, not its value.
        /// </summary>
        private const string PARAM_INDEX = "index";
        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// Set on each GetProperty call and read by sendMessage, so it must be set before the first
        /// send.
        /// </summary>
        private bool containsIndex = false;
        public LanguageOp()
        {
            propID = 5700;
            keyArray = new string[]{
										"prtLocalizationLanguage",
										"prtLocalizationCountryCode"
									};
        }
        private const int INDEX_LOCALIZATIONLANGUAGE = 0;
        private const int INDEX_LOCALIZATIONCOUNTRYCODE = 1;

        #region properties

        /// <summary>
        /// hrDeviceIndex property
        /// </summary>
        private int hrDeviceIndex = 1;
        /// <summary>
        /// hrDeviceIndex property
        /// </summary>
        public int HrDeviceIndex
        {
            // Only subclasses can read the index, but any caller can set it. It is used only when
            // idparam carries the index key.
            protected get
            {
                return hrDeviceIndex;
            }
            set
            {
                hrDeviceIndex = value;
            }
        }

        /// <summary>
        /// Builds one entry per language row, in reply order. Under logic type 2, zh and pt get the
        /// country code from the same row appended, e.g. pt with br becomes pt-br, so both replies
        /// must list rows in the same order. A code with no table entry gives INVALID_VALUE, so the
        /// list keeps one entry per row.
        /// </summary>
        private ArrayList Language
        {
            get
            {
                string keyString = null;
                string valueString = null;
                ModelHandler mHandler = ModelHandler.getModelHandler();
                int size = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].Count;
                ArrayList langList = ArrayList.Synchronized(new ArrayList(size));
                for (int i = 0; i < size; i++)
                {
                    keyString = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].getStringAt(i);
                    if (logicType == 2)
                    {
                        if (keyString.Equals("zh") || keyString.Equals("pt"))//zh-cn,zh-tw,pt-br,pt-pt
                            keyString += "-" + cxDataArray[INDEX_LOCALIZATIONCOUNTRYCODE].getStringAt(i);
                    }
                    valueString = mHandler.getTableData(propID, keyString);
                    if (valueString == null)
                    {
                        valueString = INVALID_VALUE;
                    }
                    langList.Add(valueString);
                }
                return langList;
            }
        }
        #endregion

        #region method

        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /******************************************************************************
		 * get the property
		 * return ---------- RequestResult  
		 *****************************************************************************/
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }

            // A fresh array on each call, so no reply from an earlier call is reused.
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult result = null;

            // Reset so that an index key from an earlier call does not carry over.
            containsIndex = false;
            if (idparam != null)
            {
                if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }

            result = sendMessage(INDEX_LOCALIZATIONLANGUAGE, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }
            // Country codes are fetched only when Language will append them.
            if (logicType == 2)
            {
                result = sendMessage(INDEX_LOCALIZATIONCOUNTRYCODE, (Hashtable)idparam, target);
                if (result != null)
                {
                    return result;
                }
            }

            return toRequestResult();
        }

        /*********************************************************
		 * convert the cxData[] to RequestResult
		 * ********************************************************/
        private RequestResult toRequestResult()
        {
            RequestResult result;

            // The index list comes from the language reply only.
            ArrayList al = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].SubList;
            ArrayList lang = Language;
            if (lang != null)
            {
                result = new RequestResult(lang);
                result.Index = al;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }

        /*********************************************************
	 * send the message to the device
	 * if operate success null is returned
	 * else return value is ErrorResult object
	 * *********************************************************/
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {

            // Every message here is a get. The index is added only when idparam carried the index
            // key, and null is returned on success.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.MSGTYPE_GET);
            if (containsIndex)
            {
                message.addIndex(hrDeviceIndex);
            }

            message.setParameter(idparam);

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);

            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }


        #endregion

    }
}
