/*
 * Sends a text command to a device over TCP through the adaptor from AdaptorFactory: connect to
 * Target, write the message, then disconnect. Target is read at send time, so it must be set
 * before SendSetMessage runs. A timeout or not-successful status becomes a VMBControllerException
 * with a localized message.
 */
using System;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceVMBController.Operators
{
    class BaseTcpOperator
    {
        private TcpParams target;          //The target to send commands
        private VMBController parent;   //Represents the parent console

        /// <summary>
        /// The target to send commands
        /// </summary>
        public TcpParams Target
        {
            get { return target; }
            set { target = value; }
        }

        internal VMBController Parent
        {
            get { return parent; }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        internal BaseTcpOperator(VMBController _parent)
        {
            this.parent = _parent;
        }

        /// <summary>
        /// Gets Fenvevo.Core.TcpAdaptor
        /// </summary>
        protected static ITcpAdaptor GetTcpAdaptor()
        {
            AdaptorFactory factory = AdaptorFactory.Instance;
            return factory.GetTcpAdaptor();
        }

        /// <summary>
		/// Sends set message
		/// </summary>
		/// <param name="message">Message to sens</param>
		/// <returns>true, if message have been accepted; otherwise false</returns>
		protected bool SendSetMessage(string message)
        {
            ITcpAdaptor tcp = GetTcpAdaptor();
            try
            {
                // Connect reports an int status; only the timeout and not-successful values are
                // rejected, and any other value counts as connected.
                int status = tcp.Connect(target);

                if (status == (int)TcpData.OperationStatus.OPERATION_TIMEOUT) throw new VMBControllerException(ResourceService.GetString("vmbc_timeout"));
                if (status == (int)TcpData.OperationStatus.NOT_SUCCESSFUL) throw new VMBControllerException(ResourceService.GetString("vmbc_unknown_error"));

                TcpData data = tcp.Write(message);

                // The write result's ErrorStatus is checked against the same OperationStatus
                // values used for Connect.
                status = data.ErrorStatus;
                if (status == (int)TcpData.OperationStatus.OPERATION_TIMEOUT) throw new VMBControllerException(ResourceService.GetString("vmbc_timeout"));
                if (status == (int)TcpData.OperationStatus.NOT_SUCCESSFUL) throw new VMBControllerException(ResourceService.GetString("vmbc_unknown_error"));
            }
            finally  //now is 100% sure that the Disconnect function will be called
            {
                // Disconnect errors are only logged, so they never replace an exception thrown
                // above and never fail a send that succeeded.
                try
                {
                    tcp.Disconnect();
                }
                catch (Exception e)
                {
                    Log.Debug("BaseTcpOperator -> SendSetMessage  exception : " + e.Message + "  " + e.StackTrace);
                }

            }    

            // The method never returns false; every failure it detects is thrown instead.
            return true;
        }
        
    }
}
