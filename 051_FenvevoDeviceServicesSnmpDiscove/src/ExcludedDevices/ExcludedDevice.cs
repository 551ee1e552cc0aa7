/*
 * Keeps records of devices, each with an id, IP address, host name, model, MAC address, serial
 * number and description, in a store reached through ExcludedDeviceBDWorker. Every static read and
 * write goes through the worker while holding one shared static lock. After AddEventHandlers
 * registers it, HandleDeleteDeviceEvent reacts to "delete_devices_event" by building one record
 * per listed device id from the event's data and saving each through SetExcludedDevice.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Services.SnmpDiscovery.ExcludedDevices
{
    public class ExcludedDevice
    {
        /// <summary>
        /// One static lock for all instances and threads, so storage calls are serialized. The
        /// handler calls SetExcludedDevice while already holding it; .NET locks are reentrant for
        /// the same thread, so that nested lock does not block.
        /// </summary>
        private static readonly object syncObject = new object();
        public const string DELETE_DEVICE_EVENT = "delete_devices_event";

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        private string deviceId;
        public string DeviceID
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }
        private string ipAddress;
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }
        private string hostName;
        public string HostName
        {
            get
            {
                return hostName;
            }
            set
            {
                hostName = value;
            }
        }
        private string modelName;
        public string ModelName
        {
            get
            {
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }
        private string macAddress;
        public string MacAddress
        {
            get
            {
                return macAddress;
            }
            set
            {
                macAddress = value;
            }
        }
        private string serialNumber;
        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Returns null when the worker reports no entry for the id. Whatever the worker put into d
        /// in that case is discarded.
        /// </summary>
        public static ExcludedDevice GetExcludedDevice(string deviceID)
        {
            ExcludedDevice d;
            lock (ExcludedDevice.syncObject)
            {
                if (!ExcludedDeviceBDWorker.GetData(deviceID, out d))
                    return null;
                return d;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the worker's read reports failure.
        /// </summary>
        public static List<ExcludedDevice> GetExcludedDevices()
        {
            List<ExcludedDevice> d;
            lock (ExcludedDevice.syncObject)
            {
                if (!ExcludedDeviceBDWorker.GetData(out d))
                    return null;
                return d;
            }
        }

        /// <summary>
        /// Passes the worker's success flag straight back; no merge with an existing entry is done
        /// here.
        /// </summary>
        public static bool SetExcludedDevice(ExcludedDevice excludedDevice)
        {
            lock (ExcludedDevice.syncObject)
            {
                return ExcludedDeviceBDWorker.SetData(excludedDevice);
            }
        }

        public static bool RemoveExcludedDevice(string deviceID)
        {
            lock (ExcludedDevice.syncObject)
            {
                return ExcludedDeviceBDWorker.RemoveData(deviceID);
            }
        }

        /// <summary>
        /// Only asks whether the store has an entry for the id; the fetched record itself is thrown
        /// away.
        /// </summary>
        public static bool IsDeviceInList(string deviceID)
        {
            ExcludedDevice d;
            lock (ExcludedDevice.syncObject)
            {
                return ExcludedDeviceBDWorker.GetData(deviceID, out d);
            }
        }

        /// <summary>
        /// The delete-devices event is not handled until this has been called.
        /// </summary>
        internal static void AddEventHandlers()
        {
            lock (ExcludedDevice.syncObject)
            {
                EventManagerFactory.GetEventManager().AddHandler(ExcludedDevice.DELETE_DEVICE_EVENT, new GlobalEventHandler(ExcludedDevice.HandleDeleteDeviceEvent));
            }
        }

        /// <summary>
        /// Any exception is logged and swallowed. Records saved before the failure stay saved,
        /// because each device is stored by its own SetExcludedDevice call.
        /// </summary>
        internal static void HandleDeleteDeviceEvent(object sender, GlobalEventArgs e)
        {
            try
            {
                logger.Debug("ExcludedDevice.HandleDeleteDeviceEvent: Event recieved");
                lock (ExcludedDevice.syncObject)
                {
                    Hashtable args = (Hashtable)e.GetProperties();
                    // Needs a List<String> under "delete_devices_ids". If the key is absent or
                    // holds another type, the cast or the loop throws and control ends in the
                    // catch below.
                    List<String> deviceIdList = (List<String>)args["delete_devices_ids"];
                    // This first pass only builds the log text: ids "a" and "b" give "a b ".
                    String deviceIdsToDelete = String.Empty;
                    foreach (String deviceIDAux in deviceIdList)
                    {
                        String deviceID = deviceIDAux;
                        deviceIdsToDelete += deviceID + " ";
                    }
                    logger.Debug("ExcludedDevice.HandleDeleteDeviceEvent: Devices to delete: " + deviceIdsToDelete);
                    foreach (String deviceIDAux in deviceIdList)
                    {
                        String deviceID = deviceIDAux;
                        ExcludedDevice ed = new ExcludedDevice();
                        // Each device's properties sit in the event under the device id itself.
                        // Inside, keys are DeviceProperty names, and any property missing or null
                        // leaves that field null on the record.
                        Hashtable deviceData = (Hashtable)e[deviceID];
                        // Writes the backing field directly, with the same effect as the DeviceID
                        // setter.
                        ed.deviceId = deviceID;
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_IP_ADDRESS)] != null)
                            ed.IpAddress = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_IP_ADDRESS)].ToString();
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_HOSTNAME)] != null)
                            ed.HostName = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_HOSTNAME)].ToString();
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_DESCRIPTION)] != null)
                            ed.Description = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_DESCRIPTION)].ToString();
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_MACADDRESS)] != null)
                            ed.MacAddress = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_MACADDRESS)].ToString();
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_MODELNAME)] != null)
                            ed.ModelName = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_MODELNAME)].ToString();
                        if (deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_SERIALNUMBER)] != null)
                            ed.SerialNumber = deviceData[DeviceProperty.GetPropertyName(DeviceProperty.DEV_SERIALNUMBER)].ToString();
                        // The success flag returned by the store is not checked, so a failed save
                        // still reaches the success log line.
                        ExcludedDevice.SetExcludedDevice(ed);
                    }
                }
                logger.Debug("ExcludedDevice.HandleDeleteDeviceEvent: Devices added to exluded devices list successfully");
            }
            catch (Exception ex)
            {
                logger.Debug("ExcludedDevice.HandleDeleteDeviceEvent: Caugth exception: ", ex);
            }
        }
    }
}
