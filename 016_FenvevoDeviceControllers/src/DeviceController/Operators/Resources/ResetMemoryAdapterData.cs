using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators.Resources
{
	/// <summary>Reset RAM drive</summary>
	internal class EraseRamDiskOp : OperatorImpl
	{
		/// <summary> Method to get Adaptor Type.
		/// 
		/// </summary>
		/// <returns> string[] which represents adaptor type
		/// 
		/// </returns>
		public override string[] GetAdaptorType()
		{
			return new string[]{"Tcp"};
		}
		
		/// <summary> Initialize 
		/// 
		/// </summary>
		/// <param name="modelName">: model name
		/// </param>
		/// <param name="propID">: integer
		/// </param>
		/// <returns> : integer. Always return 0
		/// 
		/// </returns>
		public override int init(System.String modelName, int propID)
		{
			this.modelName = modelName;
			return 0;
		}

        public override RequestResult SetProperty(object idparam, object value)
        {
            // The device is contacted only when the operator is valid for this model.
            if (!IsValid())
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            ITcpAdaptor tcpAdaptor = AdaptorFactory.Instance.GetTcpAdaptor();
            // idparam must be a Hashtable, or the cast throws InvalidCastException. Only a return
            // code of 0 counts as connected.
            int error_code = tcpAdaptor.Connect(new Fenvevo.Core.Adaptors.Tcp.TcpParams((System.Collections.Hashtable)idparam));
            if (error_code == 0)
            {
                // The command text is sent unchanged. A successful return reports only that it was
                // written; no reply is read.
                tcpAdaptor.Write("!R! RWER F,0;EXIT;");
                tcpAdaptor.Disconnect();
            }
            else
            {
                // A connection failure is reported as an unexpected response, not as a connection
                // error.
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return new RequestResult();
        }
	}
	
	/// <summary>Initial Format the CF card </summary>
	internal class EraseCFDiskOp : OperatorImpl
	{
		/// <summary> Method to get Adaptor Type.
		/// 
		/// </summary>
		/// <returns> string[] which represents adaptor type
		/// 
		/// </returns>
		public override string[] GetAdaptorType()
		{
            return new string[] { "Tcp" };
        }
		
		/// <summary>
		/// Initialize 
		/// </summary>
		/// <param name="modelName">: model name
		/// </param>
		/// <param name="propID">: integer
		/// </param>
		/// <returns>: integer. Always return 0
		/// </returns>
		public override int init(System.String modelName, int propID)
		{
			this.modelName = modelName;
            return 0;
		}

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            ITcpAdaptor tcpAdaptor = AdaptorFactory.Instance.GetTcpAdaptor();
            // Same connect-and-write pattern as EraseRamDiskOp. Only the argument of the command
            // differs.
            int error_code = tcpAdaptor.Connect(new Fenvevo.Core.Adaptors.Tcp.TcpParams((System.Collections.Hashtable)idparam));
            if (error_code == 0)
            {
                tcpAdaptor.Write("!R! RWER F,A;EXIT;");
                tcpAdaptor.Disconnect();
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            return new RequestResult();
        }

	}
}
