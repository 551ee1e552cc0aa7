#region Using directives

using System;
using Fenvevo.Core.Adaptors;
using System.Collections;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Used internally to model the mailbox size limit.
    /// </summary>
    public class VMBLimitedSizeOp : OperatorImpl
    {
        private const int INDEX_SIZE = 0;
        private const int INDEX_UNIT = 1;
        private String[] keyArray = null;
        private ContextData[] cxDataArray = null;

        private int hrDeviceIndex = 1;
        private int kcprtMailBoxIndex = 1;

        /// <summary>
        /// default constructor
        /// </summary>
        public VMBLimitedSizeOp()
        {
            this.propID = 5044;
            keyArray = new String[]{"kcprtMailBoxLimitSize", "kcprtMailBoxUnit"};
        }
        public override string[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        private RequestResult VMBLimitedSize
        {
            get
            {
                // The device reports a size and a unit divisor, and the value returned is their
                // integer quotient. For example, a size of 2048 with a unit of 1024 gives 2, and
                // the remainder is dropped.
                int sz = cxDataArray[INDEX_SIZE].getIntegerAt(0);
                int unit = cxDataArray[INDEX_UNIT].getIntegerAt(0);
                int _value = sz / unit;
                sz = _value;
                RequestResult result;
                // A negative quotient is reported as an unexpected response instead of a value.
                if (_value < 0)
                {
                    // tecnhically for precondition not met
                    result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
                else
                {
                    result = new RequestResult(sz);
                }
                return result;
            }
        }


        /// <summary>
        /// implementation of abstract get
        /// </summary>
        /// <param name="idparam">the id string stored 
        /// in the oidtable that corresponds to the variable that should be retrieved</param>
        /// <returns></returns>
        public override RequestResult GetProperty(Object idparam)
        {
            if (IsValid())
            { // continue
            }
            else { return null; }

            // A fresh array is used for each call so that stale data from an earlier request is
            // never read.
            cxDataArray = new ContextData[keyArray.Length];

            RequestResult requestResult = null;
            // The size is fetched before the unit. The first error returned stops the request.
            requestResult = sendMessage(INDEX_SIZE, (Hashtable)idparam, target);
            if (requestResult != null)
            {
                return requestResult;
            }
            requestResult = sendMessage(INDEX_UNIT, (Hashtable)idparam, target);
            if (requestResult != null)
            {
                return requestResult;
            }
            return this.VMBLimitedSize;
        }

        /// <summary>
        /// implementation of abstract set
        /// </summary>
        /// <param name="idparam">the id string stored in the oidtable that corresponds to the
        /// variable that should be retrieved</param>
        /// <param name="value">an object</param>
        /// <returns></returns>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            if (IsValid())
            { // continue 
            }
            else { return null; }
            RequestResult requestResult = null;
            if (isWritable)
            { // continue
            }
            else
            {
                requestResult = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return requestResult;
            }
            if (value is int)
            { // continue
            }
            else
            {
                requestResult = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return requestResult;
            }
            cxDataArray = new ContextData[keyArray.Length];
            // Index 1 is INDEX_UNIT, so the unit is read first. The size is then written as
            // value multiplied by the unit.
            requestResult = sendMessage(1, (Hashtable)idparam, target);
            // get result for unit

            if (requestResult != null)
            {
                return requestResult;
            }

            AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
            adaptorMessage.Key = keyArray[INDEX_SIZE];
            // Type 2 is used here for the write, while sendMessage uses type 1 for reads. The two
            // indexes address a fixed mailbox entry.
            adaptorMessage.setType(AdaptorMessage.SET);
            adaptorMessage.addIndex(hrDeviceIndex);
            adaptorMessage.addIndex(kcprtMailBoxIndex);
            adaptorMessage.setParameter((Hashtable)idparam);
            adaptorMessage.Value = (int)value * cxDataArray[INDEX_UNIT].getIntegerAt(0);
            cxDataArray[INDEX_SIZE] = context.sendMessage(adaptor, target, adaptorMessage);

             ErrorObject err = context.getError();
            if (err.Error){
                requestResult = new ErrorResult(err);
            } else {
                // The result echoes whatever the device returned for the size key after the write.
                requestResult = new RequestResult(cxDataArray[INDEX_SIZE].getIntegerAt(0));
            }
            return requestResult;

        }
        /// <summary>
        /// method to get a value from a device using an adaptor referenced by the target
        /// only for getting one value
        /// </summary>
        /// <param name="idparam">the key value to the OID string</param>
        /// <param name="dt">Device object containing the host info</param>
        /// <returns>return null if no error else return an error</returns>
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            msg.setType(AdaptorMessage.GET);
            msg.setParameter(idparam);
            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }
    }
}
