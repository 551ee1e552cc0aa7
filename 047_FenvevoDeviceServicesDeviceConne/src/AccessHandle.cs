using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Services.DeviceConnection
{
    /// <summary>
    /// Access to one device granted by DeviceConnection.RequestAccess: its primary connection, the
    /// adaptor parameters made from it and a device controller on them.
    /// </summary>
    public class AccessHandle
    {
        private readonly string deviceId;
        private readonly ConnectionInfo connInfo;
        private AdaptorParams adaptorParams;
        private readonly AccessLevel accessLevel;
        private IMultiSetStatefulDeviceController controller;

        internal AccessHandle(string deviceId, ConnectionInfo connInfo, AccessMode mode)
        {
            this.deviceId = deviceId;
            this.connInfo = connInfo;
            this.accessLevel = new AccessLevel(string.Empty, mode);
        }

        public string DeviceId
        {
            get { return deviceId; }
        }

        /// <summary>DeviceId under the name 064's firmware upgrade windows use.</summary>
        public string DeviceID
        {
            get { return deviceId; }
        }

        public ConnectionInfo ConnInfo
        {
            get { return connInfo; }
        }

        /// <summary>The adaptor parameters of the connection, made on first use.</summary>
        public AdaptorParams Params
        {
            get
            {
                if (adaptorParams == null)
                    adaptorParams = connInfo.GetAdaptorParams();
                return adaptorParams;
            }
        }

        public SnmpParams SnmpParameters
        {
            get { return connInfo.getSnmpParams(); }
        }

        public AccessLevel AccessLevel
        {
            get { return accessLevel; }
        }

        /// <summary>The device's controller for its model, made on first use.</summary>
        public IMultiSetStatefulDeviceController Controller
        {
            get
            {
                if (controller == null)
                {
                    controller = DeviceController.GetController(connInfo.ModelName, Params);
                    controller.DeviceID = deviceId;
                }
                return controller;
            }
        }
    }
}
