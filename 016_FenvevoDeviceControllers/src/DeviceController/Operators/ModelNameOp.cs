/*
 * Reads the device model name over SNMP by trying four keys in a fixed order and returning the
 * first that answers without error. Each attempt stores its reply in cxDataArray at that key's
 * index, which toRequestResult and the overridable getModelName then read. The array is recreated
 * on every GetProperty call, so replies from earlier calls are never reused. When all four keys
 * fail, OP_UNEXPECTED_RESPONSE is returned.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for ModelNameOp.
    /// </summary>
    public class ModelNameOp : OperatorImpl
    {
        /// <summary>
        /// These indexes position both keyArray and cxDataArray, so their order must match the keys
        /// listed in the constructor.
        /// </summary>
        private const int INDEX_KC_NAME = 0; // kc model name
        private const int INDEX_HR_DESCR = 1; // hr description
        private const int INDEX_LEX_NAME = 2; // lex model name
        private const int INDEX_R_NAME = 3; // r model name

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        public ModelNameOp()
        {
            propID = 5003;
            keyArray = new string[4] {"kcprtGeneralModelName","hrDeviceDescr", "lexModelName", "rBasedModelName"};
        }
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }
        public override RequestResult GetProperty(object idparam)
        {
            // Check if this operation is neccessary.
            if (!IsValid())
                return null;

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult errRslt = null;

            // A failing key is only skipped; its error result is discarded and the next key is
            // tried.
            errRslt = sendMessage(INDEX_KC_NAME, (System.Collections.Hashtable) idparam, target);
            if (errRslt == null)
            {
                return toRequestResult(INDEX_KC_NAME);
            }

            errRslt = sendMessage(INDEX_HR_DESCR, (System.Collections.Hashtable) idparam, target);
            if (errRslt == null)
            {
                return toRequestResult(INDEX_HR_DESCR);
            }

            errRslt = sendMessage(INDEX_LEX_NAME, (System.Collections.Hashtable) idparam, target);
            if (errRslt == null)
            {
                return toRequestResult(INDEX_LEX_NAME);
            }

            errRslt = sendMessage(INDEX_R_NAME, (System.Collections.Hashtable) idparam, target);
            if (errRslt == null)
            {
                return toRequestResult(INDEX_R_NAME);
            }

            return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
        }
        private RequestResult toRequestResult(int index)
        {
            RequestResult retVal;
            // The reply's SubList is passed on as the result's Index.
            var subList = cxDataArray[index].SubList;
            string modelName = getModelName(index);
            // A null name becomes OP_UNEXPECTED_RESPONSE and does not fall back to the next key.
            if (modelName != null)
            {
                retVal = new RequestResult(modelName);
                retVal.Index = subList;
            }
            else
            {
                retVal = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return retVal;
        }

        /// <summary>
        /// Subclasses can override this to change the returned string; index must name a key
        /// already sent in the current call.
        /// </summary>
        public virtual string getModelName(int index)
        {
            return cxDataArray[index].getStringAt(0);
        }
        private ErrorResult sendMessage(int index, System.Collections.Hashtable idparam, Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            message.setParameter(idparam);
            // The slot for this key is overwritten with the new reply even when the send fails.
            cxDataArray[index] = context.sendMessage(adaptor, dt, message);

            // Check if there is any error.
            ErrorObject errObj = context.getError();
            if (errObj.Error)
            {
                return new ErrorResult(errObj);
            }
            else
            {
                return null;
            }
        }
    }
}
