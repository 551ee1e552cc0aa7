using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;

namespace Fenvevo.Device.Services.DeviceConnection
{
    /// <summary>
    /// The connection settings of the devices (one ConnectionInfo per NIC), kept in the workspace
    /// database through ConnectionDB.
    /// </summary>
    public class DeviceConnection
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private static readonly DeviceConnection instance = new DeviceConnection();

        private DeviceConnection()
        {
        }

        public static DeviceConnection Instance
        {
            get { return instance; }
        }

        /// <summary>The primary NIC of the device, else its first; null when it has none.</summary>
        public ConnectionInfo GetPrimaryConnection(string deviceId)
        {
            return ConnectionDB.GetPrimaryNIC(deviceId);
        }

        public List<ConnectionInfo> GetAllConnections(string deviceId)
        {
            return ConnectionDB.GetAllNICs(deviceId);
        }

        /// <summary>The settings a new device starts with (conf\DefaultSettings.xml).</summary>
        public ConnectionInfo GetDefautConnection()
        {
            return ConnectionInfo.ReadSettingsFromXml();
        }

        public string GetDeviceIDByIP(string ipAddress)
        {
            return ConnectionDB.GetDeviceIDByIP(ipAddress);
        }

        public bool UpdateConnection(ConnectionInfo connectionInfo)
        {
            return UpdateConnection(connectionInfo, false, false);
        }

        /// <summary>
        /// Saves the NIC; with interfacePropsOnly the stored SNMP, login and WSDL settings of an
        /// existing device are kept.
        /// </summary>
        public bool UpdateConnection(ConnectionInfo connectionInfo, bool interfacePropsOnly, bool firePrimaryNicChanged)
        {
            connectionInfo.FirePimaryNicChangedEvanent = firePrimaryNicChanged;
            return SetData(connectionInfo, interfacePropsOnly);
        }

        public static bool SetData(ConnectionInfo connectionInfo)
        {
            return ConnectionDB.SetData(connectionInfo);
        }

        public static bool SetData(ConnectionInfo connectionInfo, bool interfacePropsOnly)
        {
            return ConnectionDB.SetData(connectionInfo, interfacePropsOnly);
        }

        /// <summary>
        /// Access to the device through its primary connection. Full access is given to each request:
        /// the windows and copies that ask for it (034's properties, 048's flow controllers, 069's
        /// reads) do not give it back. A device without a connection
        /// is an invalid device (the polling of a discovered device inserts it then).
        /// </summary>
        public AccessHandle RequestAccess(string deviceId, AccessMode mode)
        {
            if (mode == AccessMode.NO_ACCESS)
                throw new AccessDeniedException("No access was requested for device " + deviceId + ".");
            ConnectionInfo connInfo = GetPrimaryConnection(deviceId);
            if (connInfo == null)
                throw new Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions.InvalidDeviceException("Device " + deviceId + " has no connection.", null);
            return new AccessHandle(deviceId, connInfo, mode);
        }

        /// <summary>Full access is not held (see RequestAccess): there is nothing to give back.</summary>
        public void ReleaseExclusiveAccess(AccessHandle handle)
        {
        }

        /// <summary>The IPv4 address of a host name; an address, or a name that does not resolve, comes back as given.</summary>
        public string HostName2IpAddress(string hostName)
        {
            IPAddress address;
            if (string.IsNullOrEmpty(hostName) || IPAddress.TryParse(hostName, out address))
                return hostName;
            try
            {
                foreach (IPAddress candidate in Dns.GetHostAddresses(hostName))
                    if (candidate.AddressFamily == AddressFamily.InterNetwork)
                        return candidate.ToString();
            }
            catch (SocketException e)
            {
                logger.Warn("HostName2IpAddress: " + hostName + ": " + e.Message);
            }
            return hostName;
        }

        /// <summary>A device deleted from the workspace takes its connections and login with it.</summary>
        public static void AddEventHandlers()
        {
            EventManagerFactory.GetEventManager().AddHandler(DeviceInfoDBConstant.EVENT_TYPE_DID_DELETE_DEVICE, OnDeviceDeleted);
        }

        private static void OnDeviceDeleted(object sender, GlobalEventArgs e)
        {
            ObjectEntry device = e[DeviceInfoDBConstant.EVENT_PARAM_DID_OLD_VALUE] as ObjectEntry;
            if (device == null)
                return;
            foreach (ConnectionInfo nic in ConnectionDB.GetAllNICs(device.ID))
                ConnectionDB.RemoveNICByDeviceId(device.ID, nic.IpAddress);
            ConnectionDB.RemoveLoginByDeviceId(device.ID);
        }
    }
}
