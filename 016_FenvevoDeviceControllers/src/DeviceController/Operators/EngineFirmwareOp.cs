/*
 * Reads the kcprtFirmwareVersion string through an Snmp adaptor. It builds a GET message with two
 * fixed indices, 1 then 2, and the caller's parameters, then sends it through the context. The
 * outcome comes from the context's error state: an ErrorResult wrapping that error, or a result
 * holding the first string of the reply.
 */
using System.Collections;
using Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class EngineFirmwareOp : OperatorImpl
    {
        string key = null;
        //index
        int hrDeviceIndex = 1;
        int kcprtCpuIndex = 2;

        public EngineFirmwareOp()
        {
            this.propID = 5015;
            key = "kcprtFirmwareVersion";
        }
        public override string[] GetAdaptorType() 
        {
            return new string[] { "Snmp" };
        }
        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator returns null before any message is built or sent.
            if (this.IsValid())
            {
            }
            else
            {
                return null;
            }
            AdaptorMessage adaptorMsg = AdaptorMessage.create(this.adaptor);

            adaptorMsg.Key = key;
            adaptorMsg.setType(AdaptorMessage.GET);
            adaptorMsg.addIndex(hrDeviceIndex);
            adaptorMsg.addIndex(kcprtCpuIndex);
            // idparam must be a Hashtable or null, or the cast throws.
            adaptorMsg.setParameter((Hashtable)idparam);

            ContextData data = context.sendMessage(this.adaptor, this.target, adaptorMsg);

            // Success is judged from the context's error state after the send, not from the
            // returned data.
            ErrorObject error = this.context.getError();
            RequestResult res;

            if (error.Error)
            {
                res = new ErrorResult();
                res.setValue(error);
            }
            else
            {
                res = new RequestResult();
                // Only the first string of the reply is used.
                res.setValue(data.getStringAt(0));
            }
            return res;
        }
    }
}
