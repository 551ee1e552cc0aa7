/*
 * Sends up to three SNMP GETs for sysUpTime.0 to the configured target, one right after another
 * with no pause. Any reply that is not a timeout ends the wait. The target comes from the SNMP
 * parameters in the second constructor or from the Target property; the first constructor leaves
 * Target unset.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Wakes a device from sleep before a job: asks its SNMP agent for sysUpTime until it
    /// answers (three tries); a device that never answers raises
    /// DeviceControllerCannotWakeUpException.
    /// </summary>
    public class WakeupOperator
    {
        private const int TRIES = 3;
        private readonly bool isSnmpAgentWakeupSupported;
        private readonly bool isLanDriverMonitoringSupported;

        public WakeupOperator(bool isSnmpAgentWakeupSupported, bool isLanDriverMonitoringSupported)
        {
            this.isSnmpAgentWakeupSupported = isSnmpAgentWakeupSupported;
            this.isLanDriverMonitoringSupported = isLanDriverMonitoringSupported;
        }

        /// <summary>
        /// Both flags are fixed to true and false here, whatever the parameters hold.
        /// </summary>
        public WakeupOperator(string modelName, AdaptorParams adaptorParams)
            : this(true, false)
        {
            TcpParams = adaptorParams.AdaptorTcpParams;
            // The factory builds the SNMP target from the SNMP parameters turned into a Hashtable,
            // which is what Wakeup casts to SnmpTarget.
            Target = AdaptorFactory.Instance.GetTarget(AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString(), adaptorParams.AdaptorSnmpParams.ToHashtable());
        }

        public TcpParams TcpParams { get; set; }

        public Target Target { get; set; }

        public void Wakeup()
        {
            SnmpAdaptor adaptor = (SnmpAdaptor)AdaptorFactory.Instance.GetAdaptor(AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString());
            for (int i = 0; i < TRIES; i++)
            {
                SnmpData data = adaptor.SendGet((SnmpTarget)Target, Mib.Instance.GetOid("sysUpTime", 0));
                // Only a null reply or a timeout counts as a failure, so a reply that carries an
                // SNMP error still counts as awake. For example, if two tries time out and the
                // third answers, Wakeup returns after three sends.
                if (data != null && data.OpStatus != SnmpWrapper.OperationStatus.TIMEOUT)
                {
                    return;
                }
            }
            throw new DeviceControllerCannotWakeUpException("err_CannotWakeUp");
        }
    }
}
