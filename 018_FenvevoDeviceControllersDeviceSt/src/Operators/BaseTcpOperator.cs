/*
 * Sends one message over a new TCP connection to Target, getting an adaptor from the shared
 * AdaptorFactory on every call. SendSetMessage connects, writes, and turns status codes 2 and 1
 * into a StoredJobsControllerException with localized text. It always disconnects in a finally
 * block, where any disconnect failure is logged and swallowed. Target must be set before sending,
 * and the parent controller given at construction is exposed through Parent.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Tcp;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Operators
{
    internal class BaseTcpOperator
    {
        /// <summary>
        /// Status codes read from Connect and from TcpData.ErrorStatus; any other value, including
        /// 0, counts as success.
        /// </summary>
        private const int StatusTimeout = 2;
        private const int StatusUnknown = 1;

        private TcpParams target;
        private StoredJobsController parent;

        public TcpParams Target
        {
            get { return target; }
            set { target = value; }
        }

        #region internal properties
        internal StoredJobsController Parent
        {
            get { return parent; }
        }
        #endregion

        internal BaseTcpOperator(StoredJobsController _parent)
        {
            parent = _parent;
        }
        protected static ITcpAdaptor GetTcpAdaptor()
        {
            AdaptorFactory iAdaptorFactory = AdaptorFactory.Instance;

            return iAdaptorFactory.GetTcpAdaptor();
        }

        /// <summary>
        /// Returns true whenever no exception is thrown, so the result never reports failure;
        /// errors surface only as StoredJobsControllerException.
        /// </summary>
        protected bool SendSetMessage(string message)
        {
            ITcpAdaptor iTcpAdaptor = GetTcpAdaptor();

            try
            {
                int errorStatus = iTcpAdaptor.Connect(target);
                if (errorStatus == StatusTimeout)
                    throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
                else if (errorStatus == StatusUnknown)
                    throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_unknown_error"));

                TcpData tcpData = iTcpAdaptor.Write(message);
                errorStatus = tcpData.ErrorStatus;

                if (errorStatus == StatusTimeout)
                    throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_timeout"));
                else if (errorStatus == StatusUnknown)
                    throw new StoredJobsControllerException(ResourceService.GetString("stored_jobsc_unknown_error"));

            }
            finally
            {
                try
                {
                    // Runs even after a throw; catching here keeps a disconnect error from
                    // replacing the connect or write error.
                    iTcpAdaptor.Disconnect();
                }
                catch (Exception ex)
                {
                    Log.Debug("BaseTcpOperator -> SendSetMessage  exception : " + ex.Message + "  " + ex.StackTrace);
                }
            }

            return true;
        }
    }
}
