/*
 * Reads the panel language name from the Snmp adaptor in two GET steps and turns the device value
 * into a name. GetProperty first sends the console localization key with no index and keeps the
 * integer it returns as prtLocalizationIndex. It then sends the localization language key indexed
 * by hrDeviceIndex and that value. The Language property takes the first string of the second
 * response and looks it up in ModelHandler table 5700. cxDataArray and prtLocalizationIndex carry
 * state from one step to the next, so the two steps must run in this order, and GetProperty resets
 * both at the start of each call.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Common;
using Fenvevo.Device.Common;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PanelLanguageNameOp : OperatorImpl
    {
        /// <summary>
        /// These are positions in both keyArray and cxDataArray, so step N sends keyArray[N] and
        /// stores its response in cxDataArray[N].
        /// </summary>
        private const int INDEX_CONSOLELOCALIZATION = 0;
        private const int INDEX_LOCALIZATIONLANGUAGE = 1;

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// Fixed first index sent ahead of prtLocalizationIndex whenever that index is non-zero.
        /// </summary>
        int hrDeviceIndex = 1;
        /// <summary>
        /// Starts at 0 (INDEX_CONSOLELOCALIZATION), which sendMessage reads as "send no indices".
        /// </summary>
        int prtLocalizationIndex = INDEX_CONSOLELOCALIZATION;

        public PanelLanguageNameOp()
        {
            this.propID = (int)ObjDeviceProptyID.uiPanelLanguageName;
            keyArray = new string[2] { "prtConsoleLocalization", "prtLocalizationLanguage" };
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Takes the first string of the step-1 response and maps it through table 5700. If the
        /// table has no entry the lookup result is passed on as is, and toRequestResult turns a
        /// null into an error.
        /// </summary>
        private string Language
        {
            get
            {
                string hexString = null;
                string languageName = null;
                ModelHandler modelHandler = ModelHandler.getModelHandler();

                hexString = cxDataArray[1].getStringAt(0);
                languageName = modelHandler.getTableData(5700, hexString);
                return languageName;
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator yields null, not an ErrorResult.
            if (!IsValid()) {
                return null;
            }

            cxDataArray = new ContextData[keyArray.Length];
            // The reset makes the first request go out without indices, even if an earlier call
            // left a non-zero index.
            prtLocalizationIndex = INDEX_CONSOLELOCALIZATION;
            RequestResult res = null;

            // step 0
            res = sendMessage(INDEX_CONSOLELOCALIZATION, (System.Collections.Hashtable)idparam, target);
            if (res != null)
            {
                return res;
            }
            // If the device returns 0 here, the second request is also sent without indices.
            prtLocalizationIndex = cxDataArray[0].getIntAt(0);

            // step 1
            res = sendMessage(INDEX_LOCALIZATIONLANGUAGE, (System.Collections.Hashtable)idparam, target);
            if (res != null)
            {
                return res;
            }
            return toRequestResult();
        }

        private RequestResult toRequestResult()
        {
            RequestResult resultBase;
            // The sub-list of the step-1 response is attached as the result's Index.
            System.Collections.ArrayList subList = cxDataArray[INDEX_LOCALIZATIONLANGUAGE].SubList;
            string languageName = Language;

            if (languageName != null)
            {
                resultBase = new RequestResult(languageName);
                resultBase.Index = subList;
            }
            else
            {
                resultBase = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);  // languageName is null
            }

            return resultBase;
        }

        /// <summary>
        /// Builds one GET for keyArray[index], sends it through the context and stores the response
        /// in cxDataArray[index]. It returns an ErrorResult when the context reports an error and
        /// null on success, which is why the caller treats a non-null return as failure.
        /// </summary>
        private ErrorResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target target)
        {
            // prepare header message

            AdaptorMessage adaptorMessage = AdaptorMessage.create(this.adaptor);

            adaptorMessage.Key = keyArray[index];
            adaptorMessage.setType(Operator_Fields.TYPE_GET);

            // setup context (for adaptor->devDB)
            if (prtLocalizationIndex != 0) // sub item param
            {
                // The device index goes first and the localization index second; the two are added
                // as one pair.
                adaptorMessage.addIndex(hrDeviceIndex);
                adaptorMessage.addIndex(prtLocalizationIndex);
            }

            // setup idparam (for OperatorImpl-> adaptor)
            adaptorMessage.setParameter(idparam);

            // send msg
            cxDataArray[index] = context.sendMessage(this.adaptor, target, adaptorMessage);

            // Errors are read from the context after the send, not from the returned data.
            ErrorObject ocError = this.context.getError();
            if (ocError.Error)
            {
                return new ErrorResult(ocError);
            }
            return null;
        }
    }

   
}
