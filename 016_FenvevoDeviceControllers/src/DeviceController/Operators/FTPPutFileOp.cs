/*
 * Pushes a caller-supplied value through an FTP adaptor as a set operation, with no key, type or
 * index on the message. It reports an ErrorResult when the context records an error and an empty
 * RequestResult otherwise.
 */
using Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FTPPutFileOp : OperatorImpl
    {
        /// <summary>
        /// Only the model name is kept; propID is ignored and 0 is always returned.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            this.modelName = modelName;
            return 0;
        }

        public override string[] GetAdaptorType() 
        {
	        return new string[]{"FTP"};
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // Returns null, without sending, when the operator is not valid.
            if (this.IsValid())
            {
            }
            else
            {
                return null;
            }
            AdaptorMessage adaptorMsg = AdaptorMessage.create(this.adaptor);

            adaptorMsg.Value = value;
            
            // The reply is discarded; only the context's error state decides the result.
            this.context.sendMessage(this.adaptor, this.target, adaptorMsg);
            
            ErrorObject error = this.context.getError();
            
            if (error.Error)
            {
                return new ErrorResult(error);
            }
            return new RequestResult();
        }
    }
}
