using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    public class DuplexerOp : OperatorImpl
    {
        private const string NO_DUPLEXER = "No";
        private const string YES_DUPLEXER = "Yes";

        private const int INDEX_DUPLEXER = 0; //reading duplex is first index

        private string[] keyArray = null;
        private int hrDeviceIndex = 1;
        private int prtMediaPathIndex = 2;

        public DuplexerOp()
        {
            propID = (int)OperatorTypes.DUPLEXER;
            keyArray = new string[] { "prtMediaPathType" };
        }

        /**********************************************
		   * This method will be called by the application
		   * in order to deterine the type of adaptors this
		   * object requires.
		   *********************************************/
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /********************************************
		   * These methods will be called by the
		   * application in order to get/set properties.
		   ********************************************/
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            return sendMessage(INDEX_DUPLEXER, (Hashtable)idparam, target);
        }

        /// <summary>
        /// The duplexer is inferred from whether media path 2 exists: a no-such-name reply means
        /// "No", any other error is passed on, and any reply means "Yes".
        /// </summary>
        private RequestResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            // Create AdaptorMessage
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            // Always uses the single key, whatever index is passed in.
            msg.Key = keyArray[0];
            msg.setType(AdaptorMessage.TYPE_GET);
            msg.addIndex(hrDeviceIndex);
            msg.addIndex(prtMediaPathIndex);
            msg.setParameter(idparam);

            // Call sendMessage
            context.sendMessage(adaptor, dt, msg);

            // Process exceptional case
            ErrorObject err = context.getError();
            if (err.Error)
            {
                if (err.Code == SNMP_NO_SUCH_NAME)
                {
                    return new RequestResult(NO_DUPLEXER);
                }

                return new ErrorResult(err);
            }

            // Normal response
            return new RequestResult(YES_DUPLEXER);
        }

    }
}
