/*
 * Reads a column of integers over SNMP with one GET and returns them as a list in reply order. A
 * context error becomes an ErrorResult. Otherwise the SubunitTableIndex property copies the reply
 * held in cxData, so it is read only right after a successful send.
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
    public class SubunitTableIndexOp : OperatorImpl
    {
        #region "Constructor"
        private const string PARAM_INDEX = "index";
        
        public SubunitTableIndexOp()
        {
            propID = 6002;
            key = "kcprtSubUnitTableIndex";
        }
        #endregion
        
        #region "OperatorImpl"
        private string key = null;
        private int hrDeviceIndex = 1;
        private ContextData cxData = null;
        private bool containsIndex = false;
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Walks cxData.Count entries and adds each integer in order; an empty reply gives an empty
        /// list.
        /// </summary>
        private object SubunitTableIndex
        {
            get
            {
                int tmp_index;
                int length = 0;
                ArrayList Index = ArrayList.Synchronized(new ArrayList(length));

                length = cxData.Count;
                for (int i = 0; i < length; i++)
                {
                    tmp_index = cxData.getIntegerAt(i);
                    Index.Add(tmp_index);
                }
                return Index;
            }
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            // idparam
            if (idparam != null)
            {
                // Only the presence of an "index" key matters here, not its value; when present,
                // the GET carries device index 1. A null idparam skips this check and is passed to
                // setParameter as null.
                if (((Hashtable)idparam).ContainsKey(PARAM_INDEX))
                {
                    containsIndex = true;
                }
            }

            //** Sending a message to the device
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            if (containsIndex)
            {
                message.addIndex(hrDeviceIndex);
            }
            message.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            // The list becomes the result value, and no Index is set on this result.
            return new RequestResult(SubunitTableIndex);
        }
        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
