/*
 * Reports used memory read over SNMP, in one of two ways chosen by logicType. GetProperty fetches
 * the needed keys into cxDataArray. toRequestResult then reads the MemorySize property, which
 * computes the value and, as a side effect, sets indexList for the result's Index. logicType 1
 * reads a single size; logicType 2 multiplies allocation units by used units and divides by 1024.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class MemoryUsedOp : OperatorImpl
    {
        private const int INDEX_USEDSIZE = 0;
        private const int INDEX_UNIT = 1;
        private const int INDEX_STORAGEUSEDSIZE = 2;

        /// <summary>
        /// Set only by the MemorySize getter, so it must be read after that getter runs.
        /// </summary>
        private System.Collections.ArrayList indexList;
        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        public MemoryUsedOp() : base()
        {
            this.propID = 5108;
            this.keyArray = new string[] { "kcprtUsedMemorySize", "hrStorageAllocationUnits", "hrStorageUsed" };
        }

        private int? MemorySize
        {
            get
            {
                int? ret = null;
                int? medSize = null;
                switch (this.logicType)
                {
                    case 1:
                        // logicType 1 returns the first entry of the used-size reply as is.
                        ret = this.cxDataArray[INDEX_USEDSIZE].getIntegerAt(0);
                        this.indexList = this.cxDataArray[INDEX_USEDSIZE].SubList;
                        break;

                    case 2:
                        medSize = this.cxDataArray[INDEX_UNIT].getIntegerAt(0);
                        ret = this.cxDataArray[INDEX_STORAGEUSEDSIZE].getIntegerAt(0);
                        // If either reading has no value, the whole size becomes null, which
                        // toRequestResult turns into an unexpected response.
                        if (medSize.Equals(null) || ret.Equals(null))
                        {
                            ret = null;
                        }
                        else
                        {
                            // The product is taken as long so it does not overflow int before the
                            // divide; 4096-unit blocks times 1000 used gives 4096000, and / 1024
                            // gives 4000.
                            ret = (int?)((long?)ret * medSize / 1024);
                            this.indexList = this.cxDataArray[INDEX_UNIT].SubList;
                        }
                        break;
                    default:
                        break;
                }

                return ret;
            }
        }

        override public String[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        override public RequestResult GetProperty(object idparam)
        {
            //not supported
            if (!this.IsValid()) return null;

            RequestResult ret = null;
            this.cxDataArray = new ContextData[this.keyArray.Length];
            // Any logicType other than 1 or 2 fails before sending anything.
            switch (this.logicType)
            {
                case 1:
                    ret = sendMessage(0, (System.Collections.Hashtable)idparam,  target);
                    if (ret != null)
                    {
                        return ret;
                    }

                    break;

                case 2:

                    ret = sendMessage(INDEX_UNIT, (System.Collections.Hashtable)idparam, target);
                    if (ret != null)
                    {
                        return ret;
                    }
                    ret = sendMessage(INDEX_STORAGEUSEDSIZE, (System.Collections.Hashtable)idparam, target);

                    if (ret != null)
                    {
                        return ret;
                    }
                    break;

                default:
                    ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                    return ret;
            }

            return this.toRequestResult();
        }

        private RequestResult toRequestResult()
        {
            // MemorySize must be read before indexList, because the getter is what sets indexList.
            int? reqResult = this.MemorySize;
            RequestResult ret;
            if (reqResult != null)
            {
                ret = new RequestResult(reqResult);
                ret.Index = this.indexList;
            }
            else
            {
                ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return ret;
        }

        /// <summary>
        /// Sends a GET for keyArray[index] and keeps the reply in the same slot of cxDataArray;
        /// returns an ErrorResult if the context reports an error, otherwise null.
        /// </summary>
        private ErrorResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = keyArray[index];
            msg.setType(AdaptorMessage.GET);
            msg.setParameter(idparam);
            this.cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, msg);

            ErrorObject er = this.context.getError();
            if (er.Error)
            {
                return new ErrorResult(er);
            }
            return null;
        }
    }
}
