/*
 * Reads and writes the device host name over SNMP, choosing between the kmHostName and ibHostName
 * keys. An inner NICVersionOp is given the same model, adaptor and target. For logic type 1, a get
 * can then check the network card version and go straight to ibHostName when the version names an
 * IB card. sendMessage sends one message, keeps the reply in cxDataArray at the key's position,
 * and returns null on success or an ErrorResult. toRequestResult then turns the kept reply into
 * the host name string. Logic type 2 uses ibHostName only, and any other type returns an
 * unexpected response error.
 */
using System.Collections;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class HostNameOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keyArray and cxDataArray, matching the order of the keys set in the
        /// constructor.
        /// </summary>
        private const int INDEX_IBHOSTNAME = 1;
        private const int INDEX_KMHOSTNAME = 0;

        /// <summary>
        /// The inner operator is set up under property 5019. init, SetAdaptor and SetTarget must
        /// all reach it before GetProperty uses it.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            nicOperator.init(modelName, 5019);
            return base.init(modelName, propID);
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            nicOperator.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        public override void SetTarget(Target target)
        {
            nicOperator.SetTarget(target);
            base.SetTarget(target);
        }

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;
        //ib card
        private NICVersionOp nicOperator = new NICVersionOp();
        /// <summary>
        /// Matched against the upper-cased NIC version, so the check ignores case.
        /// </summary>
        private string IB = "IB-";
        public HostNameOp()
        {
            propID = 5021;
            keyArray = new string[]{
										"kmHostName",
										"ibHostName"
									};
            cxDataArray = new ContextData[keyArray.Length];
        }

        #region method

        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /// <summary>
        /// get the hostName
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            switch (logicType)
            {
                case 1:
                    // A failed version read is not returned. It only skips the IB check, and the
                    // kmHostName path is tried instead.
                    RequestResult nicVerOperator_result = nicOperator.GetProperty(idparam);
                    if (!nicVerOperator_result.isError())
                    {
                        if (nicVerOperator_result.StringValue.ToUpper().Contains(IB)) //IB card
                            goto case 2;
                    }

                    RequestResult result = sendMessage(INDEX_KMHOSTNAME, (Hashtable)idparam, target, null);
                    if (result != null)
                    {
                        // Only a timeout stops here. Any other kmHostName error falls through to
                        // ibHostName, whose result is then returned instead.
                        if (result.getError() == Operator_Fields.OP_TIMEOUT)
                        {
                            return result;
                        }

                    }
                    else
                    {
                        return toRequestResult(INDEX_KMHOSTNAME);
                    }
                    goto case 2;
                case 2:
                    result = sendMessage(INDEX_IBHOSTNAME, (Hashtable)idparam, target, null);
                    if (result != null)
                    {
                        return result;
                    }
                    return toRequestResult(INDEX_IBHOSTNAME);
                default:
                    result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    return result;
            }
        }
        /// <summary>
        /// set the hostName
        /// </summary>
        /// <param name="idparam"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
            {
                return null;
            }
            if (!isWritable)
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            if (!(value is string))
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            switch (logicType)
            {
                // Set has no NIC version check but follows the same fallback as get: kmHostName
                // first, then ibHostName on any error except a timeout.
                case 1:
                    RequestResult result = sendMessage(INDEX_KMHOSTNAME, (Hashtable)idparam, target, value);
                    if (result != null)
                    {
                        if (result.getError() == Operator_Fields.OP_TIMEOUT)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        return toRequestResult(INDEX_KMHOSTNAME);
                    }
                    goto case 2;
                case 2:
                    result = sendMessage(INDEX_IBHOSTNAME, (Hashtable)idparam, target, value);
                    if (result != null)
                    {
                        return result;
                    }
                    return toRequestResult(INDEX_IBHOSTNAME);
                default:
                    result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    return result;
            }
        }
        /// <summary>
        /// convert the cxData[] to RequestResult
        /// </summary>
        /// <returns></returns>
        private RequestResult toRequestResult(int index)
        {
            // Reads the first string of the reply kept at index and attaches that reply's index
            // list. A null string gives an unexpected response error. The send for the same index
            // must have run first.
            RequestResult result;

            ArrayList al = cxDataArray[index].SubList;
            string hostName = cxDataArray[index].getStringAt(0);
            if (hostName != null)
            {
                result = new RequestResult(hostName);
                result.Index = al;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }
        /// <summary>
        /// send the message to the device
        /// if operate success null is returned
        /// else return value is ErrorResult object 
        /// </summary>
        /// <returns>ErrorResult</returns>
        private RequestResult sendMessage(int index, Hashtable idparam, Target dt, object value)
        {

            // A null value makes a get with no index. Any other value makes a set whose index is 1
            // under logic type 1 and 0 otherwise, whichever key is sent. The reply is stored
            // before the error check, so cxDataArray holds it even when an ErrorResult is
            // returned.
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            if (value == null)
            {
                message.setType(AdaptorMessage.MSGTYPE_GET);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.MSGTYPE_SET);
                if (logicType == 1)
                {
                    message.addIndex(INDEX_IBHOSTNAME);
                }
                else
                {
                    message.addIndex(INDEX_KMHOSTNAME);
                }
                message.setParameter(idparam);
                message.Value = value;
            }

            cxDataArray[index] = this.context.sendMessage(adaptor, dt, message);

            ErrorObject error = this.context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return null;
        }

        #endregion
    }
}
