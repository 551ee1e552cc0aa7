using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using log4net;
using Fenvevo.Device.Services.SnmpDiscovery.Api;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// The discovery service: each StartNetworkDiscovery runs one DeviceProcessor over the given
    /// network, range or address, which fires NEW_DEVICE_DEVENT for each device it finds. A run is
    /// active until its processor stops or is stopped by its handle.
    /// </summary>
    public class SnmpDiscovery : SnmpDiscoveryService
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private static readonly Dictionary<string, DeviceProcessor> processors = new Dictionary<string, DeviceProcessor>();
        private static readonly Dictionary<string, Hashtable> processorParams = new Dictionary<string, Hashtable>();
        private static int lastHandle = 0;

        /// <summary>Defaults for the keys a caller leaves out.</summary>
        public Hashtable GetDefaultAttrs()
        {
            Hashtable attrs = new Hashtable();
            string p = XMLDefine.SNMP_DISCOVERY + ":";
            attrs[p + XMLDefine.INIT_DELAY] = "0";
            attrs[p + "snmp-timeout"] = "5";
            attrs[p + "snmp-retry"] = "1";
            attrs[p + "snmp-readcomm"] = "public";
            attrs[p + "snmp-writecomm"] = "public";
            attrs[p + XMLDefine.COLLECTOR + ":" + XMLDefine.UNICAST + ":" + XMLDefine.THREAD_COUNT] = "3";
            return attrs;
        }

        /// <summary>Starts a run and returns its handle (the parameters' network id when given).</summary>
        public string StartNetworkDiscovery(Hashtable discoveryParam)
        {
            Hashtable param = GetDefaultAttrs();
            if (discoveryParam != null)
                foreach (DictionaryEntry e in discoveryParam)
                    param[e.Key] = e.Value;

            string handle = param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.NETWORK_ID] as string;
            lock (processors)
            {
                string id = "NET_" + Interlocked.Increment(ref lastHandle);
                handle = string.IsNullOrEmpty(handle) || processors.ContainsKey(handle) ? id : handle;
                DeviceProcessor processor = new DeviceProcessor(param, handle);
                processor.Stopped += processor_Stopped;
                processors[handle] = processor;
                processorParams[handle] = discoveryParam;
                logger.Info("SnmpDiscovery: starting discovery " + handle);
                processor.Start();
            }
            return handle;
        }

        public void StopNetworkDiscovery(string nethandle)
        {
            DeviceProcessor processor;
            lock (processors)
            {
                if (nethandle == null || !processors.TryGetValue(nethandle, out processor))
                    return;
            }
            processor.Kill();
        }

        public bool IsDiscoveryActive(string nethandle)
        {
            lock (processors)
                return nethandle != null && processors.ContainsKey(nethandle);
        }

        /// <summary>True while a run started with these same parameters is going on.</summary>
        public bool IsDiscoveryActive(Hashtable discoveryParam)
        {
            lock (processors)
                return processorParams.ContainsValue(discoveryParam);
        }

        /// <summary>Stops every run that is going on.</summary>
        public static void StopAllNetworkDiscovery()
        {
            List<DeviceProcessor> running;
            lock (processors)
                running = new List<DeviceProcessor>(processors.Values);
            foreach (DeviceProcessor processor in running)
                processor.Kill();
        }

        /// <summary>The broadcast addresses of this machine's IPv4 interfaces (loopback aside).</summary>
        public static List<IPAddress> ObtainBroadCastAddresses()
        {
            return UnicastCollector.ObtainBroadCastAddresses();
        }

        private static void processor_Stopped(object sender, DeviceProcessorEventArgs e)
        {
            lock (processors)
            {
                processors.Remove(e.NetHandle);
                processorParams.Remove(e.NetHandle);
            }
            logger.Info("SnmpDiscovery: discovery " + e.NetHandle + " finished");
        }
    }
}
