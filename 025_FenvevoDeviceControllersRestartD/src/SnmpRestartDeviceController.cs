/*
 * Restarts a device or its network by SNMP SET requests sent through the SnmpAdaptor from
 * AdaptorFactory. Each operation builds a new SnmpTarget from the SNMP settings in the stored
 * adaptor parameters, so no connection is held between calls. The constructor only keeps the model
 * name and parameters.
 */
using System;
using Fenvevo.Core.Adaptors;
using log4net;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.RestartDeviceController
{
    /// <summary>
    /// SNMPRestartDeviceController
    /// </summary>
    public class SnmpRestartDeviceController : IRestartDeviceController
    {
        private const string KM_RESET = "1.3.6.1.4.1.1347.40.1.1.1.6.1";
        private const string GENERAL_RESET = "1.3.6.1.2.1.43.5.1.1.3.1";
        /// <summary>
        /// Applied to the target's Timeout in RestartDevice only; RestartNetwork keeps the target's
        /// default.
        /// </summary>
        private const int RESET_DEVICE_TIMEOUT = 60000;

        private string modelName;
        private AdaptorParams adaptorParams;
        private ILog log = LogManager.GetLogger("fenvevo.log");

        internal static IRestartDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return new SnmpRestartDeviceController(modelName, adaptorParams);
        }

        /// <summary>
        /// Construct a new SNMPRestartDeviceController object
        /// </summary>
        /// <param name="modelName">Device modelName</param>
        /// <param name="adaptorParams">Adaptor parameters</param>
        public SnmpRestartDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            this.modelName = modelName;
            this.adaptorParams = adaptorParams;
            log.Debug("Constructor of SnmpRestartDeviceController called.");
        }

        /// <summary>
        /// Restart specified printing device
        /// </summary>
        public void RestartDevice()
        {
            log.Debug("SNMPRestartDeviceController.RestartDevice: Called");
            try
            {
                SnmpAdaptor snmpAdaptor = (SnmpAdaptor)AdaptorFactory.Instance.GetSnmpAdaptor();
                SnmpTarget target = new SnmpTarget(adaptorParams.AdaptorSnmpParams.ToHashtable());
                target.Timeout = RESET_DEVICE_TIMEOUT;
                // Any result SendSet returns is discarded, so success here means only that no
                // exception was thrown.
                snmpAdaptor.SendSet(target, GENERAL_RESET, new SnmpValue(2, 4L));
                log.Debug("SNMPRestartDeviceController.RestartDevice: End");
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged separately before the exception is
                // rethrown to the caller.
                log.Error("SNMPRestartDeviceController.RestartDevice.Exception.Message: " + ex.Message);
                log.Error("SNMPRestartDeviceController.RestartDevice.Exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Restart network
        /// </summary>
        public void RestartNetwork()
        {
            SnmpAdaptor snmpAdaptor = (SnmpAdaptor)AdaptorFactory.Instance.GetSnmpAdaptor();
            SnmpTarget target = new SnmpTarget(adaptorParams.AdaptorSnmpParams.ToHashtable());

            // Sets the KM_RESET OID with a different value from RestartDevice. There is no timeout
            // override and no try/catch, so failures reach the caller without being logged.
            snmpAdaptor.SendSet(target, KM_RESET, new SnmpValue(2, 2L));
        }
    }
}
