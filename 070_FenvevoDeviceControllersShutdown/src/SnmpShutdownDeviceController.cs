/*
 * Resets the device with a single SNMP set, using the SNMP parameters held in the AdaptorParams
 * given at construction. The constructor only stores those parameters. Each ShutdownDevice call
 * builds a new target from them, raises its timeout and sends the set through the adaptor from
 * AdaptorFactory. Any failure is logged and rethrown to the caller.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using log4net;
using System;

namespace Fenvevo.Device.Controllers.ShutdownDeviceController
{
	/// <summary>
	/// Provide a simple interface to shutdown device via SNMP.
	/// </summary>
	public class SnmpShutdownDeviceController : IShutdownDeviceController
	{
        private const string KM_RESET      = "1.3.6.1.4.1.1347.40.1.1.1.6.1";
        private const string GENERAL_RESET = "1.3.6.1.2.1.43.5.1.1.3.1";
        /// <summary>
        /// 60 * 1000 gives 60000, which replaces whatever timeout the target was built with, for
        /// the reset set only.
        /// </summary>
        private const int    RESET_DEVICE_TIMEOUT = 60 * 1000;
        private          AdaptorParams _adaptorParams;
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        internal static IShutdownDeviceController GetController(string modelName, AdaptorParams adaptorParams)
        {
            return new SnmpShutdownDeviceController(modelName, adaptorParams);
        }
        
        public SnmpShutdownDeviceController(string modelName, AdaptorParams adaptorParams)
        {
            _adaptorParams = adaptorParams;
            Log.Debug("Constructor of SnmpShutdownDeviceController called.");
        }

        #region IShutdownDeviceController Members
        
        /// <summary>
        /// Call SNMP Object to reset device power
        /// </summary>
        public void ShutdownDevice()
        {
            Log.Debug("SnmpShutdownDeviceController.ShutdownDevice(): Started");
            try
            {
                SnmpAdaptor  snmpAdaptor = (SnmpAdaptor) AdaptorFactory.Instance.GetSnmpAdaptor();
                // A new target is built from the stored SNMP parameters on every call.
                SnmpTarget target = new SnmpTarget(_adaptorParams.AdaptorSnmpParams.ToHashtable());

                target.Timeout = RESET_DEVICE_TIMEOUT;
				// Writes to the GENERAL_RESET object, with the value built from the constants 2
				// and 4L.
				snmpAdaptor.SendSet(target, GENERAL_RESET, new SnmpValue(2, 4L));
                Log.Debug("SnmpShutdownDeviceController.ShutdownDevice(): Finished");
            }
            catch(Exception e)
            {   
                Log.Error("SnmpShutdownDeviceController.ShutdownDevice(): Exception caught:", e);
                throw e;
            }
        }

        #endregion
	}
}
