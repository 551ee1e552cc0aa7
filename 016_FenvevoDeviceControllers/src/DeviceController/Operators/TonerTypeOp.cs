/*
 * Reads colorant names for the marker supplies with one SNMP GET and returns them as a string list
 * with their row indices. GetProperty resets containsIndex from idparam and recreates cxDataArray.
 * sendMessage stores the reply there, and toRequestResult builds the result from that stored
 * reply.
 */
using System;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class TonerTypeOp : OperatorImpl
    {
        #region "Constructor"
        private const string PARAM_INDEX = "index";
        /// <summary>
        /// This is the position of the single key in keyArray and cxDataArray.
        /// </summary>
        private const int INDEX_TONERTYPE = 0;
        public TonerTypeOp()
        {
            propID = 5551;
            keyArray = new string[] { "prtMarkerColorantValue" };
        }
        #endregion

        #region "OperatorImpl"
        private string[] keyArray=null;
        private ContextData[] cxDataArray=null;
        private int hrDeviceIndex = 1;
        /// <summary>
        /// Set on each call from whether idparam holds an "index" key.
        /// </summary>
        private bool containsIndex = false;

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult ret = null;
            containsIndex = false;

            if (idparam != null)
            {
                if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }
            // An ErrorResult from the GET is returned unchanged; null means the reply has been
            // stored and can be read.
            ret = sendMessage(INDEX_TONERTYPE, (Hashtable)idparam, target);
            if (ret != null) return ret;

            return toRequestResult();
        }


        private RequestResult toRequestResult()
        {
            RequestResult result;

            // Values and row indices come from the same reply, so they pair by position; a null
            // string list gives OP_UNEXPECTED_RESPONSE.
            ArrayList index = cxDataArray[INDEX_TONERTYPE].SubList;
            ArrayList stringList = cxDataArray[INDEX_TONERTYPE].StringList;
            if (stringList != null)
            {
                result = new RequestResult(stringList);
                result.Index = index;
            }
            else
            {
                result = new ErrorResult( Operator_Fields.OP_UNEXPECTED_RESPONSE );
            }
            return result;
        }

        /// <summary>
        /// The "index" key only adds device index 1. The reply is stored at cxDataArray[index]
        /// before the error check, and null is returned on success.
        /// </summary>
        private ErrorResult sendMessage(int index, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                message.addIndex(this.hrDeviceIndex);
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

        #region IOperatorToInitial Member
        #endregion
    }
}
