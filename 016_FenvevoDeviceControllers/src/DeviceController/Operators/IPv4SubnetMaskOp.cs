/*
 * Reads, and for one logic type writes, the IPv4 subnet mask for property 5071 through one of
 * three keys. When logicType is 1, GetProperty tries ipAdEntNetMask and then sehAdEntNetMask and
 * returns the first one that succeeds; for any other type it uses kmIpMask. Replies are stored in
 * cxDataArray at the same index as their key. ToRequestResult turns the stored reply into the mask
 * string plus its index list. SetProperty sends a write only when logicType is 5.
 */
using System;
using System.Net;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    //
    // IPv4SubnetMaskOp class
    //
    public class IPv4SubnetMaskOp : OperatorImpl
	{
        private const int INDEX_MIBII = 0;
        private const int INDEX_SEH = 1;
        private const int INDEX_MASK = 2;

        /// <summary>
        /// Key order must match INDEX_MIBII, INDEX_SEH and INDEX_MASK, because one index picks both
        /// the key and the cxDataArray slot.
        /// </summary>
        private string[] keyArray = null;
        /// <summary>
        /// Replaced at the start of every get and set and filled by SendMessage.
        /// </summary>
        private ContextData[] cxDataArray = null;

        public IPv4SubnetMaskOp()
        {
            propID = 5071;
            this.keyArray = new string[] {
                "ipAdEntNetMask",
                "sehAdEntNetMask",
                "kmIpMask"
            };
        }


		//define default adaptor type
		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"};
		}

		//////////////////////////////////////////////////

        public override RequestResult GetProperty(Object idparam)
        {
            // An invalid operator returns null rather than an error result.
            if(IsValid())
            {
            }
            else
            {
                return null;
            }

            this.cxDataArray = new ContextData[this.keyArray.Length];
            RequestResult result = null;
            // Fallback order: if the first key fails, the second is tried. If both fail, the
            // method ends with null and both errors are dropped.
            if (this.logicType == 1)
            {
                result = SendMessage(INDEX_MIBII, (Hashtable)idparam, target, null);
                if (result == null)
                {
                    return ToRequestResult(INDEX_MIBII);
                }

                result = SendMessage(INDEX_SEH, (Hashtable)idparam, target, null);
                if (result == null)
                {
                    return ToRequestResult(INDEX_SEH);
                }
            }
            else
            {
                result = SendMessage(INDEX_MASK, (Hashtable)idparam, target, null);
                if (result == null)
                {
                    return ToRequestResult(INDEX_MASK);
                }
            }
            // Reached only when every key tried returned an error.
            return null;
        }


        /// <summary>
        /// Reads the mask with GetSubnetMask. A null mask becomes OP_UNEXPECTED_RESPONSE; otherwise
        /// the reply's SubList is attached as the result Index.
        /// </summary>
        private RequestResult ToRequestResult(int index)
        {
            RequestResult res;

            //if INDEX_MIBII : Specified by RFC1213(MIB-II)
            //if INDEX_SEH   : Original specification by Jalrovik
            ArrayList indexList = cxDataArray[index].SubList;
            string mask = GetSubnetMask(index);
            if (mask != null)
            {
                res = new RequestResult(mask);
                res.Index = indexList;
            }
            else
            {
                res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return res;
        }


        /// <summary>
        /// Overridable; the base version returns the first string value of the reply stored for
        /// that key.
        /// </summary>
        public virtual string GetSubnetMask(int index)
        {
            return cxDataArray[index].getStringAt(0);
        }


        /// <summary>
        /// A null value builds a GET. Any other value builds a SET with index 1 when logicType is 5
        /// and index 0 otherwise, and sends the value parsed as an IPAddress. The reply goes into
        /// cxDataArray[idx], and the method returns null unless the context reports an error.
        /// </summary>
        private ErrorResult SendMessage(int idx, Hashtable idparam, Target dt, Object value)
		{
			//generate key message
			AdaptorMessage make_key = AdaptorMessage.create(adaptor);
            make_key.Key = keyArray[idx];
			
			if(value == null){
				make_key.setType(AdaptorMessage.GET);
				make_key.setParameter(idparam);
			}else{
				make_key.setType(AdaptorMessage.SET);
                if (this.logicType == 5)
                {
                    make_key.addIndex(1);
                }
                else
                {
                    make_key.addIndex(0);
                }
                make_key.setParameter(idparam);
				make_key.Value = IPAddress.Parse(value.ToString());
			}

            this.cxDataArray[idx] = this.context.sendMessage(this.adaptor, dt, make_key);

			ErrorObject error = this.context.getError();
			if(error.Error)
			{
				return new ErrorResult(error);
			}

			return null;
		}


		public override RequestResult SetProperty(Object idparam, Object value)
		{
            if (IsValid())
            {
            }
            else
            {
                return null;
            }

            if (isWritable)
            {
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if (value is string)
            {
                // The parsed address is not used. The call only makes a malformed string throw
                // FormatException out of SetProperty before anything is sent.
                IPAddress ip = IPAddress.Parse((string)value);
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            this.cxDataArray = new ContextData[this.keyArray.Length];
            RequestResult result = null;

            // Only logicType 5 writes. Every other logic type returns OP_UNEXPECTED_RESPONSE
            // without contacting the device.
            if (this.logicType == 5)
            {
                result = this.SendMessage(INDEX_MASK, (Hashtable)idparam, target, value);
                if (result != null)
                {
                    return result;
                }
                else 
                {
                    // Builds the result from the reply to the SET, which SendMessage stored in
                    // cxDataArray[INDEX_MASK].
                    return this.ToRequestResult(INDEX_MASK);
                }
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                return result;
            }
		}


		#region Methods
    	#endregion
	}
}
