/*
 * Reads and writes the on/off state of one power-off rule, chosen by STATUS_TYPE, through two SNMP
 * keys: a list of rule types and a list of states at matching positions. GetProperty fetches both
 * lists, and toRequestResult finds the position whose type equals STATUS_TYPE and maps the state
 * at that position to "On" or "Off". SetProperty checks set support, validity and writability,
 * converts "On"/"Off" to 1/0, fetches the type list, and writes the state using the one-based
 * position of the match. cxDataArray is rebuilt on each call and is filled by the send methods
 * before toRequestResult reads it, so that order must be kept. Subclasses supply the property id
 * and the rule type.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class BasePowerOffRuleOp : OperatorImpl
    {
        #region Fields
        /// <summary>
        /// Numbered from Network = 0 upward; subclasses cast one member to int and pass it as the
        /// status type.
        /// </summary>
        public enum RuleType : int { Network = 0, USBcable, RAMdisk, Cardreader, OptinNIC, FAX, Parallel, USBhost, URDS, Application };
        public enum MemoryPresent : int { Yes = 1, No = 0 };

        private const string OFF_STATUS = "Off";
        private const string ON_STATUS = "On";
        private const int VALUE_OFF = 0;
        private const int VALUE_ON = 1;
        private const int INDEX_POWEROFFRULESETTINGTYPE = 0;
        private const int INDEX_POWEROFFRULESETTINGSTATE = 1;
        /// <summary>
        /// The rule type to look up in the type list returned by the device.
        /// </summary>
        private readonly int STATUS_TYPE;
        private readonly string[] keys = null;
        private ContextData[] cxDataArray = null;
        #endregion

        #region Constructors
        public BasePowerOffRuleOp(int propID, int statusType)
        {
            this.propID = propID;
            STATUS_TYPE = statusType;
            keys = new string[] { "kmOffModeSettingType", "kmOffModeSettingState" };
        }
        #endregion

        #region OperatorImpl member

        public override string[] GetAdaptorType() { return new string[] { "Snmp" }; }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            else
            {
                // A fresh array per call, so results from an earlier call are never read.
                cxDataArray = new ContextData[keys.Length];

                RequestResult error = SendMessage(INDEX_POWEROFFRULESETTINGTYPE, (Hashtable)idparam, target, null);
                if (error != null)
                {
                    // An unexpected-response error is replaced with a new ErrorResult of the same
                    // code; any other error is returned as it is.
                    if (error is ErrorResult && ((ErrorResult)error).getError() == Operator_Fields.OP_UNEXPECTED_RESPONSE)
                        return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    return error;
                }

                error = SendMessage(INDEX_POWEROFFRULESETTINGSTATE, (Hashtable)idparam, target, null);
                if (error != null)
                {
                    if (error is ErrorResult && ((ErrorResult)error).getError() == Operator_Fields.OP_UNEXPECTED_RESPONSE)
                        return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    return error;
                }                                
                return toRequestResult(false);
            }
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // Set support is checked before validity, and that check sends its own request through
            // EnergyReleatedProductOp.
            if (!IsSetPropertyAvailable(idparam))
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
            else if (!IsValid())
            {
                return null;
            }
            else if (!this.isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);                
            }

            // Only strings are accepted; any other type, null included, is an invalid parameter.
            if (value is String)
            {
            }
            else
            {                
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // The match is case-sensitive: "On" gives 1, "Off" gives 0, and anything else such as
            // "on" gives null.
            value = this.setStatus(value);
            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            
            cxDataArray = new ContextData[keys.Length];

            RequestResult err = SendMessage(INDEX_POWEROFFRULESETTINGTYPE, (Hashtable)idparam, target, null);
            if (err != null)
            {
                return err;
            }

            // Scans the type list for STATUS_TYPE; only the type list is fetched before the write.
            int iCount = cxDataArray[INDEX_POWEROFFRULESETTINGTYPE].Count;
            int i = 0;
            for (; i < iCount; i++)
            {
                int value1 = cxDataArray[INDEX_POWEROFFRULESETTINGTYPE].getIntegerAt(i);
                if (value1 == STATUS_TYPE)
                {
                    // The device index is one-based, so a match at position 0 writes to index 1;
                    // the write reply replaces the state slot.
                    err = sendMessage(INDEX_POWEROFFRULESETTINGSTATE, (Hashtable)idparam, target, value, i + 1);
                    if (err != null) { return err; }
                    break;
                }
            }

            // The loop ends with i equal to iCount only when no entry matched, which includes an
            // empty type list.
            if (i == iCount)
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            
            // With isSetOperation true, toRequestResult skips the lookup and returns an empty
            // string result.
            return toRequestResult(true);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// 1 becomes "On" and 0 becomes "Off"; any other state gives null, which is then returned
        /// as the property value.
        /// </summary>
        private string getStatus(int iValue)
        {
            if (VALUE_ON.Equals(iValue))
            {
                return ON_STATUS;
            }
            else if (VALUE_OFF.Equals(iValue))
            {
                return OFF_STATUS;
            }
            return null;  
        }

        private object setStatus(object value)
        {
            if (ON_STATUS.Equals(value))
            {
                return VALUE_ON;
            }
            else if (OFF_STATUS.Equals(value))
            {
                return VALUE_OFF;
            }
            return null;  
        }
        #endregion

        #region Protected Methods
        protected virtual RequestResult toRequestResult(bool isSetOperation)
        {
            String sResult = "";
            if (!isSetOperation)
            {
                // Assumes the state list has an entry at each position of the type list, since the
                // same i indexes both.
                int iCount = cxDataArray[INDEX_POWEROFFRULESETTINGTYPE].Count;
                int i = 0;
                for (; i < iCount; i++)
                {
                    int type = cxDataArray[INDEX_POWEROFFRULESETTINGTYPE].getIntegerAt(i);
                    if (type == STATUS_TYPE)
                    {
                        int state = cxDataArray[INDEX_POWEROFFRULESETTINGSTATE].getIntegerAt(i);
                        sResult = this.getStatus(state);
                        break;
                    }
                }

                if (i == iCount)
                    return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
            // Holds the mapped status for a get, or the empty string for a set.
            return new RequestResult(sResult);            
        }

        #endregion

        #region Private Messaging

        /// <summary>
        /// Sends a read request for keys[index]; a null or empty indexes array adds no index to the
        /// message.
        /// </summary>
        private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Target dt, int[] indexes)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keys[index];
            message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
            message.setParameter(idparam);
            if (indexes != null && indexes.Length > 0)
                foreach (int i in indexes) message.addIndex(i);

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }

        /// <summary>
        /// A null value makes this a read; otherwise it is a write of value at hrDeviceIndex.
        /// Either way the reply goes into cxDataArray[index].
        /// </summary>
        private RequestResult sendMessage(int index, Hashtable idparam, Target dt, object value, int hrDeviceIndex)
        {

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keys[index];
            if (value == null)
            {
                message.setType(AdaptorMessage.MESSAGE_REQUEST_SINGLE_KEY);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.MESSAGE_SET_SINGLE_KEY);
                message.addIndex(hrDeviceIndex);
                message.setParameter(idparam);
                message.Value = value;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }
        #endregion
        /// <summary>
        /// Some devices (JI series) only Cardreader and Application support SetProperty, 
        /// this method is to determine weather set operation support.
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        private bool IsSetPropertyAvailable(Object idparam)
        {
            // Queries EnergyReleatedProductOp with this operator's adaptor and target; only a
            // non-error result whose integer value is 1 makes set unavailable, while a null or
            // error result leaves set available.
            EnergyReleatedProductOp energyReleatedProductOpInstance = new EnergyReleatedProductOp();
            energyReleatedProductOpInstance.SetAdaptor(this.adaptor);
            energyReleatedProductOpInstance.SetTarget(this.target);
            RequestResult result = energyReleatedProductOpInstance.GetProperty(idparam);
            bool isMLPMenuSupport = result != null && !result.isError() && result.IntegerValue == 1 ? true : false;
            return !isMLPMenuSupport;
        }
        }
}
