/*
 * Reads the sysUpTime value over SNMP and returns it as an integer.
 */
using System.Collections;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SysUpTimeOp : OperatorImpl
    {
        private string key = null;
        public SysUpTimeOp()
        {
            propID = 5017;
            key = "sysUpTime";
        }

        /// <summary>
        /// get adaptor
        /// </summary>
        /// <returns></returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /// <summary>
        /// get the sysUpTime
        /// </summary>
        /// <param name="idparam"></param>
        /// <returns></returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.MSGTYPE_GET);
            message.setParameter((Hashtable)idparam);
            // The local named context holds the reply and hides the context field, so the field is
            // reached as this.context on the next line.
            ContextData context = this.context.sendMessage(adaptor, target, message);
            // Read right after the send, so the error belongs to this message.
            ErrorObject error = this.context.getError();
            RequestResult result;
            // An error comes back as an ErrorResult holding the error object. On success the first
            // integer of the reply is returned as is, with no unit conversion.
            if (error.Error)
            {
                result = new ErrorResult();
                result.setValue(error);
            }
            else
            {
                result = new RequestResult();
                result.setValue(context.getIntegerAt(0));
            }
            return result;
        }
    }
}
