/*
 * Runs one TCP exchange for an AdaptorMessage and stores the reply as a single string in the
 * context's ContextData. sendMessage connects, then dispatches on the message type to Read, Write
 * or WriteRead. A missing reply or a nonzero ErrorStatus becomes an error object, and the
 * connection is closed unless the message asks to keep the session. Callers read the reply from
 * the returned ContextData and the error through getError.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Device.Controllers.DeviceController
{
	public class TcpContext : AdaptorContext
	{
		TcpData Value
		{
			set
			{
                string data = value.Data;
                // Each successful reply replaces cxData with a fresh object holding only its Data
                // string.
                this.cxData = new ContextData();
                this.cxData.addString(data);
			}
		}

        public override ContextData sendMessage(Adaptor adaptor, Target target, AdaptorMessage message)
		{
            TcpTarget tcpTarget = (TcpTarget)target;
            TcpAdaptor tcpAdaptor = (TcpAdaptor)adaptor;
            TcpMessage tcpMessage = (TcpMessage)message;

            tcpAdaptor.Target = tcpTarget;

            if( tcpAdaptor.Connect(tcpMessage.getKeepSession()) != Operator_Fields.OP_NO_ERROR )
            {
                // A failed connect is reported as OP_TIMEOUT and returns before the disconnect
                // step, with cxData left as it was.
                this.errObj = new ErrorObject(Operator_Fields.OP_TIMEOUT);
                return this.cxData;
            }
            
            TcpData tcpData = null;
            /* For TCPWriteRead value has to be defined */
            switch(tcpMessage.getType())
            {
                case AdaptorMessageTypeDef.MGS_READ: 
                    tcpData = tcpAdaptor.Read();
                    if (tcpData == null)
                    {
                        this.setError(Operator_Fields.OP_TIMEOUT);
                    }
                    else 
                    {
                        if (tcpData.ErrorStatus != 0)
                        {
                            this.setError(tcpData.ErrorStatus);
                        }
                        else 
                        {
                            Value = tcpData;
                        }
                    }
                    break;
                case AdaptorMessageTypeDef.MSG_WRITE: 
                    tcpData = tcpAdaptor.Write((string)message.Value);
                    // Unlike reads, a write with no reply is not treated as an error.
                    if (tcpData != null)
                    {
                        if (tcpData.ErrorStatus != 0)
                        {
                            this.setError(tcpData.ErrorStatus);
                        }
                    }
                    break;
                case AdaptorMessageTypeDef.MSG_WRITEREAD: 
                    tcpData = tcpAdaptor.WriteRead((string)message.Value);
                    if (tcpData == null)
                    {
                        this.setError(Operator_Fields.OP_TIMEOUT);
                    }
                    else 
                    {
                        if (tcpData.ErrorStatus != 0)
                        {
                            this.setError(tcpData.ErrorStatus);
                        }
                        else 
                        {
                            Value = tcpData;
                        }
                    }
                    break;
                default: 
                    // Unknown message types set OP_INVALID_PARAMETER but still fall through to the
                    // session check below.
                    this.setError(Operator_Fields.OP_INVALID_PARAMETER);
                    break;
            }

            // A keep-session value of 0 closes the connection; any other value leaves it open for
            // the next message.
            if (tcpMessage.getKeepSession() == 0)
            {
                tcpAdaptor.Disconnect();
            }
            return this.cxData;
		}

        private void setError(int errorCode)
        {
                this.errObj = new ErrorObject(errorCode);
        }
	}
}
