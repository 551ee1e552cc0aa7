/*
 * Connects this program to an external device status service in two directions: a WCF ServiceHost
 * receives status pushes, and a client sends subscribe and unsubscribe requests. Activator.Start
 * registers KDService.SubscribeDevices and UnSubscribeDevices as global event handlers, then opens
 * the KDSClientManager host for KDServiceClient; Stop closes that host. KDServiceClient turns each
 * pushed status event into toner and status entries and writes them to DeviceInfoMemoryDB. For
 * each subscription, KDService reads the device's IP address from that same in-memory DB and names
 * this machine's IPv4 address as the address to notify. It then calls the remote service through a
 * channel factory built for that one call. KDSClientManager and KDService are each lazily created
 * singletons shared by every caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceInfoPolling;
using KDServiceInterface;
using KDServiceInterface.Data;
using log4net;
using System.Net.Sockets;
using System.Net;
using ICSharpCode.Core;
using System.Net.NetworkInformation;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;

namespace Fenvevo.Device.Services.DeviceKDService
{
    /// <summary>
    /// Lifecycle hook for this module. Initialize does nothing, so all setup happens in Start and
    /// all teardown in Stop.
    /// </summary>
    internal sealed class Activator : IActivator
    {
        object pOwner;

        public event EventHandler OwnerChanged;

        private log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        public Activator() { }

        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        public object Owner
        {
            get { return pOwner; }
            set
            {
                pOwner = value;
            }
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
        }

        public void Start(Dictionary<string, string[]> args)
        {
            logger.Debug("DeviceKDService.Activator started");

            // The handlers are registered before the host is opened. A failure to open is logged
            // and returned as false, not thrown, so Start still finishes with the handlers in
            // place.
            EventManagerFactory.GetEventManager().AddHandler(KDService.SUBSCRIBE_DEVICE_EVENT, KDService.SubscribeDevices);
            EventManagerFactory.GetEventManager().AddHandler(KDService.UNSUBSCRIBE_DEVICE_EVENT, KDService.UnSubscribeDevices);

            KDSClientManager.Instance.OpenKDServiceClient();
        }

        public void Stop(Dictionary<string, string[]> args)
        {
            logger.Debug("DeviceKDService.Activator stopped");
            // The boolean result of the close is not checked here; failures show only in the log.
            KDSClientManager.Instance.CloseKDServiceClient();
        }
    }

    /// <summary>
    /// Owns the one ServiceHost that exposes KDServiceClient to the remote service. It is reached
    /// only through Instance.
    /// </summary>
    public sealed class KDSClientManager
    {
        /// <summary>
        /// Volatile so that the unlocked first null check in Instance sees a fully constructed
        /// object published by another thread.
        /// </summary>
        private static volatile KDSClientManager instance;
        private static object syncRoot = new Object();

        private log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Stays null until the first open. A host left closed or faulted is thrown away and
        /// rebuilt on the next open.
        /// </summary>
        private ServiceHost host { get; set; }

        public KDSClientManager()
        {
        }

        public static KDSClientManager Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists, and the
                // second check stops two racing threads from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new KDSClientManager();
                    }
                }
                return instance;
            }
        }

        public bool OpenKDServiceClient()
        {
            bool ret = true;

            try
            {
                // A WCF communication object cannot be opened again once it is closed or faulted,
                // so such a host is aborted and dropped here and a fresh one is built below. If
                // the host is already Opened or Opening, nothing below applies and the method
                // returns true.
                if (host != null && (host.State == CommunicationState.Closed || host.State == CommunicationState.Faulted))
                {
                    host.Abort();
                    host = null;
                }

                if (host == null)
                {
                    // The host is built from the service type alone, with no base addresses or
                    // endpoints added in code.
                    host = new ServiceHost(typeof(KDServiceClient));
                    logger.Debug("KDServiceHost.OpenKDServiceHost: service host was successfully created.");
                }

                // After the reset above, a host reaching this point is normally in the Created
                // state.
                if (host != null && (host.State == CommunicationState.Created || host.State == CommunicationState.Closed))
                {
                    // Mono's ServiceHost.Open leaves a transaction scope open on the thread that
                    // calls it (each database connection that thread opens later enlists in it and
                    // locks its tables, or fails once the scope is complete): the host is opened
                    // on a thread of its own.
                    Exception openError = null;
                    // Join keeps the method synchronous. An exception from Open is captured in the
                    // closure and rethrown on the calling thread, so the catch below logs it and
                    // the method returns false.
                    System.Threading.Thread opener = new System.Threading.Thread(() => { try { host.Open(); } catch (Exception e) { openError = e; } });
                    opener.Start();
                    opener.Join();
                    if (openError != null)
                        throw openError;
                    logger.Debug("KDServiceHost.OpenKDServiceHost: service host was successfully opened.");
                }
            }
            catch (Exception ex)
            {
                ret = false;
                logger.ErrorFormat("KDServiceHost.OpenKDServiceHost: exception is caught: {0}", ex);
            }

            return ret;
        }

        public bool CloseKDServiceClient()
        {
            bool ret = true;
            try
            {
                // Only an Opened host is closed; a host in any other state is left alone and true
                // is returned.
                if (host != null && host.State == CommunicationState.Opened)
                {
                    // As Open, Close leaves a transaction scope on its thread under Mono.
                    Exception closeError = null;
                    // Same pattern as in OpenKDServiceClient: Close runs on its own thread, the
                    // caller waits on Join, and any exception is carried back and rethrown here.
                    System.Threading.Thread closer = new System.Threading.Thread(() => { try { host.Close(); } catch (Exception e) { closeError = e; } });
                    closer.Start();
                    closer.Join();
                    if (closeError != null)
                        throw closeError;
                    logger.Debug("KDServiceHost.CloseKDServiceClient: service host was successfully closed.");
                }
            }
            catch (Exception ex)
            {
                // After a failed close the host is aborted. It stays assigned, and because its
                // state is then Closed, the next OpenKDServiceClient replaces it.
                host.Abort();
                ret = false;
                logger.ErrorFormat("KDServiceHost.CloseKDServiceClient: exception is caught: {0}", ex);
            }

            return ret;
        }
    }

    /// <summary>
    /// Callback side of the subscription. The ServiceHost creates instances of this class, and the
    /// remote service calls its two methods.
    /// </summary>
    public class KDServiceClient : IClient
    {
        private log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");
        public KDServiceClient()
        {
        }

        public void NotifyDeviceStatus(DeviceStatusInformationEvent deviceStatus)
        {
            logger.Debug("NotifyDeviceStatus was called.");
            if (deviceStatus != null)
            {
                // The adapter builds three entries for the device's serial number. Only the toner
                // and status entries are stored; the input tray entry is only checked and logged.
                KDServiceAdapter kdservice = new KDServiceAdapter(deviceStatus);
                string deviceId = deviceStatus.SerialNumber;

                if (kdservice != null)
                {
                    ObjectEntry tonerEntry = kdservice.GetTonerRemainInfo(deviceId);
                    ObjectEntry statusEntry = kdservice.GetStatusInformation(deviceId);

                    ObjectEntry inputTrayEntry = kdservice.GetInputTrayRemainInformation(deviceId);

                    try
                    {
                        // An entry with no properties is not written. If the toner write throws,
                        // the status write is skipped, and the exception is logged instead of
                        // being returned to the remote caller.
                        if (tonerEntry != null && tonerEntry.Properties.Count > 0)
                            DeviceInfoMemoryDB.UpdateDeviceInfoEntry(tonerEntry);
                        else
                            logger.Debug("NotifyDeviceStatus tonerEntry is empty.");

                        if (statusEntry != null && statusEntry.Properties.Count > 0)
                            DeviceInfoMemoryDB.UpdateDeviceInfoEntry(statusEntry);
                        else
                            logger.Debug("NotifyDeviceStatus statusEntry is empty.");
                    }
                    catch (Exception ex)
                    {
                        logger.ErrorFormat("NotifyDeviceStatus exception is caught during saving to DB {0}", ex);
                    }

                    if (inputTrayEntry == null || inputTrayEntry.Properties.Count <= 0)
                        logger.Debug("NotifyDeviceStatus inputTrayEntry is empty.");
                }
            }
        }

        /// <summary>
        /// Only logs the service status it is given; no state changes.
        /// </summary>
        public void NotifyServiceStatus(KDServiceStatus status)
        {
            if (status != null && !String.IsNullOrEmpty(status.ServiceStatus))
                logger.DebugFormat("NotifyServiceStatus was called. status = {0}", status.ServiceStatus);
            else
                logger.Debug("NotifyServiceStatus was called. status is NULL.");
        }
    }

    /// <summary>
    /// Client for the remote device status service. It sends subscribe and unsubscribe requests per
    /// device and serves as the target of the two global events.
    /// </summary>
    public sealed class KDService
    {
        const string PROPERTY_NAME = "KDS_SETTINGS_PROPERTY";
        const string TBL_DEV_POLLING_DATA = "DEV_POLLING_DATA";
        /// <summary>
        /// These three alert types are sent with every subscription request.
        /// </summary>
        const string error = "ERROR";
        const string normal = "NORMAL";
        const string warning = "WARNING";

        public const string SUBSCRIBE_DEVICE_EVENT = "SUBSCRIBE_DEVICE_EVENT";
        public const string UNSUBSCRIBE_DEVICE_EVENT = "UNSUBSCRIBE_DEVICE_EVENT";
        public const string GET_SERVICE_INFO_EVENT = "GET_SERVICE_INFO_EVENT";

        private static volatile KDService instance;
        private static object syncRoot = new Object();
        private static log4net.ILog logger = LogManager.GetLogger("fenvevo.log");
        private string ServiceEndPoint { get; set; }

        private ChannelFactory<IKDService> clientProxy;

        public KDService()
        {
            // The settings must contain Enabled equal to "true" (any letter case) and an EndPoint
            // entry. Otherwise the constructor throws, Instance stays null, and every later access
            // tries the constructor again.
            Properties properties = PropertyService.Get(PROPERTY_NAME, new Properties());
            {
                if (properties != null && properties.Contains("Enabled") && properties.Contains("EndPoint") && properties["Enabled"].ToLower() == "true")
                {
                    ServiceEndPoint = properties["EndPoint"].ToString();
                    logger.DebugFormat("KDService(). EndPointAddress is {0}", ServiceEndPoint);
                }
                else
                    throw new InvalidMessageContractException();
            }

        }

        /// <summary>
        /// Same double-checked locking as KDSClientManager.Instance. A constructor exception passes
        /// straight out to the caller of Instance.
        /// </summary>
        public static KDService Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new KDService();
                    }
                }
                return instance;
            }
        }

        private SubscribeResponse SubscribeDeviceStatus(string deviceId)
        {
            SubscribeResponse retResult = null;

            // The device's address comes from the in-memory device DB. If it is missing or empty,
            // the method returns null without contacting the remote service.
            string IP_Address = (string)DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS");

            DeviceStatusSubscribeInformation deviceStatus = new DeviceStatusSubscribeInformation();
            ServiceSettingInformation serviceInfo = new ServiceSettingInformation();

            if (!String.IsNullOrEmpty(IP_Address))
            {
                deviceStatus.AlertType = new string[] { error, normal, warning };
                deviceStatus.DeviceAddress = IP_Address;
                // This machine's first IPv4 address, or an empty string if it has none, becomes
                // the address the remote service notifies.
                deviceStatus.NotifyTo = LocalIPAddress();
                serviceInfo.ConnectivityCheckingInterval = 20;
            }
            else
            {
                logger.DebugFormat("KDsManager.SubscribeDeviceStatus: Can't create accessHandler for device {0}", deviceId);
                return null;
            }

            try
            {
                // Each call creates its own factory, opens it, makes one channel and one call,
                // then closes it; the using block disposes the factory. Any failure is rethrown as
                // a plain Exception that carries the endpoint and the inner exception's text.
                using (ChannelFactory<IKDService> factory = KDServiceProxyFactory.CreateProxy(ServiceEndPoint))
                {
                    factory.Open();
                    IKDService serviceChannel = factory.CreateChannel();

                    retResult = serviceChannel.SubscribeDeviceStatus(deviceStatus, serviceInfo);

                    factory.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("KDsManager.SubscribeDeviceStatus Failed to connect to server (" + ServiceEndPoint + "). Exception = " + e.ToString());
            }
            return retResult;
        }

        private UnsubscribeResponse UnSubscribeDeviceStatus(String deviceId)
        {
            UnsubscribeResponse retResult = null;
            // Same lookup as in SubscribeDeviceStatus: without an address, null is returned and no
            // request is sent.
            string IP_Address = (string)DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS");

            DeviceStatusUnsubscribeInformation deviceStatus = new DeviceStatusUnsubscribeInformation();

            if (!String.IsNullOrEmpty(IP_Address))
            {
                deviceStatus.DeviceAddress = IP_Address;
            }
            else
            {
                logger.Debug("KDsManager.UnSubscribeDeviceStatus: Can't create accessHandler  ");
                return null;
            }

            try
            {
                // Same one-call channel factory pattern as SubscribeDeviceStatus.
                using (ChannelFactory<IKDService> factory = KDServiceProxyFactory.CreateProxy(ServiceEndPoint))
                {
                    factory.Open();
                    IKDService serviceChannel = factory.CreateChannel();

                    retResult = serviceChannel.UnsubscribeDeviceStatus(deviceStatus);
                    factory.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("KDsManager.UnSubscribeDeviceStatus Failed to connect to server (" + ServiceEndPoint + "). Exception = " + e.ToString());
            }
            return retResult;
        }

        /// <summary>
        /// Sends no device data. It returns the remote service's own information, or throws a
        /// wrapped Exception on any failure.
        /// </summary>
        private GetKDServiceInformationResponse GetKDServiceInformation()
        {
            GetKDServiceInformationResponse retResult = null;

            try
            {
                using (ChannelFactory<IKDService> factory = KDServiceProxyFactory.CreateProxy(ServiceEndPoint))
                {
                    factory.Open();
                    IKDService serviceChannel = factory.CreateChannel();

                    retResult = serviceChannel.GetKDServiceInformation();

                    factory.Close();

                    return retResult;
                }
            }
            catch (Exception e)
            {
                throw new Exception("KDsManager.GetKDServiceInformation Failed to connect to server (" + ServiceEndPoint + "). Exception = " + e.ToString());
            }
        }

        #region Event Handlers

        /// <summary>
        /// Runs in one of two modes. If the event carries a device_id, only that device is
        /// subscribed. Otherwise every known device whose first PID_STATUS polling entry has
        /// KDSEnable set is subscribed.
        /// </summary>
        public static void SubscribeDevices(object sender, GlobalEventArgs e)
        {
            logger.Debug("SubscribeDevices started.");
            if (e != null && e["device_id"] != null)
            {
                string deviceId = e["device_id"].ToString();
                try
                {
                    SubscribeResponse result = Instance.SubscribeDeviceStatus(deviceId);
                    logger.Debug(String.Format("SubscribeDevices {0} result = {1}", deviceId, result.Result));
                }
                catch (Exception ex)
                {
                    logger.Error("SubscribeDevices exceptin is caught for " + deviceId.ToString(), ex);
                }

                // Returning here keeps a single-device event from also running the all-devices
                // loop below.
                return;
            }

            List<string> deviceIds = DeviceInfoMemoryDB.GetAllDeviceIds();
            foreach (string id in deviceIds)
            {
                ArrayList pollingEntries = PollingMemoryDB.GetPollingEntries(id, "PID_STATUS");

                // Only the first polling entry is consulted, and that entry's own DeviceId is sent
                // rather than the loop id. A failure for one device is logged and the loop moves
                // on to the next.
                if (pollingEntries != null && pollingEntries.Count > 0 && (pollingEntries[0] as PollingEntryValue).KDSEnable)
                {
                    try
                    {
                        SubscribeResponse result = Instance.SubscribeDeviceStatus((pollingEntries[0] as PollingEntryValue).DeviceId);
                        logger.Debug(String.Format("SubscribeDevices {0} result = {1}", id, result.Result));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("SubscribeDevices exceptin is caught for " + id.ToString(), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of SubscribeDevices with the same two modes and the same polling-entry filter,
        /// sending unsubscribe requests instead.
        /// </summary>
        public static void UnSubscribeDevices(object sender, GlobalEventArgs e)
        {
            logger.Debug("UnSubscribeDeviceStatus started.");
            if (e != null && e["device_id"] != null)
            {
                string deviceId = e["device_id"].ToString();

                try
                {
                    UnsubscribeResponse result = Instance.UnSubscribeDeviceStatus(deviceId);
                    logger.Debug(String.Format("SubscribeDevices {0} result = {1}", deviceId, result.Result));
                }
                catch (Exception ex)
                {
                    logger.Error("SubscribeDevices exceptin is caught for " + deviceId.ToString(), ex);
                }

                // Same early return as in SubscribeDevices, so the all-devices loop runs only when
                // no device_id is given.
                return;
            }

            List<string> deviceIds = DeviceInfoMemoryDB.GetAllDeviceIds();
            foreach (string id in deviceIds)
            {
                ArrayList pollingEntries = PollingMemoryDB.GetPollingEntries(id, "PID_STATUS");

                if (pollingEntries != null && pollingEntries.Count > 0 && (pollingEntries[0] as PollingEntryValue).KDSEnable)
                {
                    try
                    {
                        UnsubscribeResponse result = Instance.UnSubscribeDeviceStatus((pollingEntries[0] as PollingEntryValue).DeviceId);
                        logger.Debug(String.Format("UnSubscribeDeviceStatus {0} result = {1}", id, result.Result));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("UnSubscribeDeviceStatus exceptin is caught for " + id.ToString(), ex);
                    }
                }
            }


        }
        #endregion
        private static String LocalIPAddress()
        {
            IPHostEntry host;
            string localIP = "";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                // IPv6 addresses are skipped; only an InterNetwork (IPv4) address is returned.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                    break;
                }
            }

            return localIP;
        }
    }
}
