/*
 * Sends a caller-supplied value to the device as a single Snmp set with no key and no indexes,
 * returning an empty result on success or the adaptor's error.
 */
using System;
using System.Collections;

using Fenvevo.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.DataStore;
using FenveVo.Device.Impl;
using Fenvevo.Device.Util;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

     public class TCPWriteDataOp : OperatorImpl
    {

        /**
        * @see Operator#getAdaptorType()
        */
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /**
         * @see Operator#init(String, int)
         */
        public override int init(String modelName, int propID)
        {

            // Only the model name is stored; propID is not assigned here, and 0 is returned.
            this.modelName = modelName;

            return 0;
    }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (IsValid())
            {
                //continue with implementation logic
            }
            else
            {
                return null;
            }

            //Common message handling
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.setType((int)AdaptorMessage.ActionType.ACT_SET);
            msg.setParameter((Hashtable) idparam);
            msg.Value = value;


            //Non-specific 
            context.sendMessage(adaptor, target, msg);
	
	        //Common error handling
            ErrorObject err = context.getError();
	        // The reply is discarded; only the context's error state decides between an
	        // ErrorResult and an empty RequestResult, while a failed IsValid gives null.
	        if( err.Error){
		        return new ErrorResult(err);
	        }

	        return new RequestResult();

         }
	
	

    }

}
