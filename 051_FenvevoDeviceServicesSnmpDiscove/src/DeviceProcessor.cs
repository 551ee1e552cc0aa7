/*
 * Runs one SNMP discovery pass for a network handle on a dedicated thread. A broadcast collector
 * and a unicast collector report candidate devices. Each candidate is identified, deduplicated by
 * its address (plus serial number when one is present) and published as a NEW_DEVICE_DEVENT global
 * event. The processing loop and the collector and identifier callbacks share the candidates,
 * collectors and submittedAddresses lists, each guarded by locking the list object itself. Start
 * launches the loop once, Kill can end it early, and when the loop ends deferred IPv6 results are
 * published and Stopped is raised with the network handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using log4net;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.SnmpDiscovery.Api;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// Carries the network handle of a finished processor to Stopped subscribers.
    /// </summary>
    class DeviceProcessorEventArgs : EventArgs
    {
        private readonly string netHandle;
        public DeviceProcessorEventArgs(string netHandle)
        {
            this.netHandle = netHandle;
        }

        public string NetHandle { get { return netHandle; } }
    }

    /// <summary>
    /// Serves one network handle for one run: processingThread is created only once, so calling
    /// Start again after the run has stopped does nothing.
    /// </summary>
    class DeviceProcessor
    {
        /// <summary>
        /// Raw settings keyed as snmp-discovery:*, passed to each collector and copied into the
        /// target info of every submitted device; stays null when the constructor receives null.
        /// </summary>
        private readonly Hashtable discoveryParam;
        private readonly string nethandle;

        /// <summary>
        /// When true, results from non-IPv4 addresses are held in ipv6data and published only after
        /// the loop ends, while IPv4 results are published at once.
        /// </summary>
        private bool isIpv6Local = false;
        private long initDelay = 0;

        public event EventHandler<DeviceProcessorEventArgs> Stopped;

        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Set once by Kill under lock(this); the loop checks it both before and after each wait.
        /// </summary>
        private bool killProcessor = false;
        /// <summary>
        /// Pending candidates; its monitor is also the signal the loop waits on and that Kill and
        /// identifier_DeviceIdentified pulse.
        /// </summary>
        private readonly List<CandidateFoundEventArgs> candidates = new List<CandidateFoundEventArgs>();
        private Thread processingThread = null;
        private readonly List<DiscoveryCollector> collectors = new List<DiscoveryCollector>();
        private readonly List<DeviceIdentifier> identifiers = new List<DeviceIdentifier>();
        /// <summary>
        /// Dedup keys of devices already handled, written as the address text or as address+serial;
        /// a key is recorded before publishing, so a second report of the same device is dropped.
        /// </summary>
        private readonly List<string> submittedAddresses = new List<string>();
        /// <summary>
        /// Filled only in IPv6-local mode and drained after the processing loop ends.
        /// </summary>
        private readonly List<SnmpDiscoveryData> ipv6data = new List<SnmpDiscoveryData>();

        /// <summary>
        /// A non-null parameter table must hold snmp-discovery:init-delay as a numeric string,
        /// because long.Parse throws on a missing (null) or non-numeric value; a null table leaves
        /// discoveryParam null and initDelay at 0.
        /// </summary>
        public DeviceProcessor(Hashtable disvoceryparam, String nethandle)
        {
            this.nethandle = nethandle;

            if (disvoceryparam != null)
            {
                discoveryParam = disvoceryparam;
                initDelay = long.Parse((string)discoveryParam["snmp-discovery:init-delay"]);
            }
        }

        /// <summary>
        /// Same as the two-argument form, but also fixes whether non-IPv4 results are deferred.
        /// </summary>
        public DeviceProcessor(Hashtable disvoceryparam, String nethandle, bool isIpv6Local)
        {
            this.nethandle = nethandle;
            this.isIpv6Local = isIpv6Local;
            if (disvoceryparam != null)
            {
                discoveryParam = disvoceryparam;
                initDelay = long.Parse((string)discoveryParam["snmp-discovery:init-delay"]);
            }
        }
        
        /// <summary>
        /// Thread body launched by Start: registers and starts both collectors, then polls until
        /// killed, or until no collector remains and no candidate is pending, then flushes deferred
        /// IPv6 results and raises Stopped.
        /// </summary>
        private void DoProcessing()
        {
            LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...");
            lock (collectors)
            {
                LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...LOCKED");
                collectors.Add(new BroadcastCollector());
                collectors.Add(new UnicastCollector());

                foreach (var collector in collectors)
                {
                    // Handlers are attached before each collector starts, so no early
                    // CandidateFound or Finished report is missed.
                    collector.SetParam(discoveryParam);
                    collector.CandidateFound += new EventHandler<CandidateFoundEventArgs>(collector_CandidateFound);
                    collector.Finished += new EventHandler<EventArgs>(collector_Finished);
                    collector.Start();
                }
            }
            LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...RELEASED");

            // Exits on killProcessor, or when an idle pass finds the collectors list empty; each
            // pass holds the candidates lock except while inside Monitor.Wait.
            while (true)
            {
                LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...");
                lock (candidates)
                {
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...LOCKED");
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...");
                    // Nested locks in this class take candidates first, then this or
                    // submittedAddresses; keep that order to avoid deadlock with the callbacks.
                    lock (this)
                    {
                        LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...LOCKED");
                        if (killProcessor)
                        {
                            break;
                        }
                    }
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...RELEASED");
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): before Monitor.Wait(candidates, 100);");
                    // Releases the candidates lock for up to 100 ms so callbacks can use the list;
                    // a PulseAll from Kill or identifier_DeviceIdentified ends the wait early, and
                    // the lock is held again on return.
                    Monitor.Wait(candidates, 100);
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): after Monitor.Wait(candidates, 100);");
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...");
                    lock (this)
                    {
                        LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...LOCKED");
                        // Rechecked because Kill may have run during the wait.
                        if (killProcessor)
                        {
                            break;
                        }
                    }
                    LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (this)...RELEASED");

                    // While any candidate is pending, the loop keeps running even if every
                    // collector has finished.
                    if (candidates.Count > 0)
                    {
                        var target = new List<CandidateFoundEventArgs>();

                        foreach (var candidate in candidates)
                        {
                            LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (submittedAddresses)...");
                            lock (submittedAddresses)
                            {
                                LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (submittedAddresses)...LOCKED");
                                // Builds the same address or address+serial key that
                                // collector_CandidateFound uses.
                                string c = candidate.Target.GetAddress().Address.ToString();
                                if (!string.IsNullOrEmpty(candidate.SerialNumber))
                                    c += "+" + candidate.SerialNumber;
                            }
                            LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (submittedAddresses)...RELEASED");
                        }
                    }
                    else
                    {
                        LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...");
                        lock (collectors)
                        {
                            LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...LOCKED");
                            // Ending needs both an empty candidates list and no remaining
                            // collector; with one collector still running, the loop simply waits
                            // another 100 ms.
                            if (collectors.Count == 0)
                            {
                                break;
                            }
                        }
                        LogForDoProcessing("DeviceProcessor:DoProcessing(): locking (collectors)...RELEASED");
                    }
                }
            }

            // Deferred non-IPv4 results are published here, once the loop has ended.
            foreach (var target in ipv6data)
            {
                SubmitDevice(target);
            }

            // Raised on the processing thread, carrying this processor's network handle.
            if (Stopped != null) Stopped(this, new DeviceProcessorEventArgs(nethandle));
        }

        /// <summary>
        /// Has an empty body, so the trace messages passed from DoProcessing are dropped.
        /// </summary>
        private void LogForDoProcessing(string info)
        {
        }

        /// <summary>
        /// Publishes an identifier's result unless its key was already submitted, then drops the
        /// identifier and its pending candidate and wakes the loop. Unlike
        /// collector_CandidateFound, the key includes the serial number only for LOCALUSBDEVICE
        /// base models, so several such devices behind one address stay distinct.
        /// </summary>
        private void identifier_DeviceIdentified(object sender, DeviceIdentifiedEventArgs e)
        {
            var identifier = sender as DeviceIdentifier;

            if (e != null && e.DiscoveryData != null)
            {
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (submittedAddresses)...");
                lock (submittedAddresses)
                {
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (submittedAddresses)...LOCKED");
                    var address = e.DiscoveryData.GetTarget().InetAddress.ToString();

                    if (e.DiscoveryData.BaseModelName != null && e.DiscoveryData.BaseModelName.Contains("LOCALUSBDEVICE"))
                        address += "+" + e.DiscoveryData.SerialNumber;


                    // The check and the add happen under one lock, so two reports with the same
                    // key cannot both be published.
                    if (!submittedAddresses.Contains(address))
                    {
                        submittedAddresses.Add(address);
                        SubmitDevice(e.DiscoveryData);
                    }
                }
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (submittedAddresses)...RELEASED");
            }

            if (identifier != null)
            {
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (identifiers)...");
                lock (identifiers)
                {
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (identifiers)...LOCKED");
                    identifiers.Remove(identifier);
                }
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (identifiers)...RELEASED");

logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (candidates)...");
                lock (candidates)
                {
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (candidates)...LOCKED");
                    // Removes at most the first candidate with a matching address; the break right
                    // after Remove stops enumeration before the changed list is iterated again,
                    // which would throw.
                    foreach (var candidate in candidates)
                    {
                        if (!identifier.Target.GetAddress().Address.Equals(candidate.Target.GetAddress().Address))
                            continue;

                        candidates.Remove(candidate);
                        break;
                    }
logger.Debug("DeviceProcessor:identifier_DeviceIdentified(): locking (candidates)...RELEASED");
                    // Wakes the loop so it re-evaluates pending candidates without waiting out its
                    // 100 ms timeout.
                    Monitor.PulseAll(candidates);
                }
            }
        }

        /// <summary>
        /// Removes the reporting collector, and once the list is empty the loop can end on its next
        /// idle pass; a sender that is not a DiscoveryCollector, or one already removed, is
        /// ignored.
        /// </summary>
        private void collector_Finished(object sender, EventArgs e)
        {
            var collector = sender as DiscoveryCollector;

            if (collector != null)
            {
logger.Debug("DeviceProcessor:collector_Finished(): locking (collectors)...");
                lock (collectors)
                {
logger.Debug("DeviceProcessor:collector_Finished(): locking (collectors)...LOCKED");
                    if (collectors.Contains(sender as DiscoveryCollector))
                    {
                        collectors.Remove(collector);
logger.Debug(string.Format("Collector {0} reports finish", collector));
                    }
                }
logger.Debug("DeviceProcessor:collector_Finished(): locking (collectors)...RELEASED");
            }
        }

        /// <summary>
        /// Validates the reported address and builds its key. Unless the address is IPv6 multicast
        /// or the key is already submitted or pending, it identifies the device synchronously and
        /// then publishes or defers it.
        /// </summary>
        private void collector_CandidateFound(object sender, CandidateFoundEventArgs e)
        {
            if (e != null && e.Target != null && e.Target.GetAddress() != null && e.Target.GetAddress().Address != null)
            {
                    string c = e.Target.GetAddress().Address.ToString();

                    if (!string.IsNullOrEmpty(e.SerialNumber))
                        c += "+" + e.SerialNumber;
                                
                    if (!e.Target.GetAddress().Address.IsIPv6Multicast)
                    {
logger.Debug("DeviceProcessor:collector_CandidateFound(): locking (candidates)...");
                        // The whole check-identify-record sequence holds the candidates lock, so
                        // concurrent reports are handled one at a time and the processing loop is
                        // held off until identification returns.
                        lock (candidates)
                        {
logger.Debug("DeviceProcessor:collector_CandidateFound(): locking (candidates)...LOCKED");
                            lock (submittedAddresses)
                            {
                                if (submittedAddresses.Contains(c))
                                    return;
                            }
                            foreach (CandidateFoundEventArgs c_ in candidates)
                            {
                                string d = c_.Target.GetAddress().Address.ToString();

                                if (!string.IsNullOrEmpty(c_.SerialNumber))
                                    d += "+" + c_.SerialNumber;

                                if (!d.Equals(c))
                                {
                                    continue;
                                }
logger.Debug("DeviceProcessor:collector_CandidateFound(): locking (candidates)...RELEASED");
                                return;
                            }
                
logger.Debug("Candidate found: " + e.Target.GetAddress().Address);

                            // Identification runs on the calling thread; a null result leaves the
                            // key unrecorded, so a later report of the same device is tried again.
                            SnmpDiscoveryData doc = new DeviceIdentifier().IdentifyDevice(e);
                            if (doc == null) return;

                            lock (submittedAddresses)
                            {
                                submittedAddresses.Add(c);
                            }

                            // In IPv6-local mode only IPv4 devices are published at once, and
                            // other address families wait in ipv6data until the loop ends.
                            if (isIpv6Local)
                            {
                                if (e.Target.GetAddress().Address.AddressFamily == AddressFamily.InterNetwork)
                                    SubmitDevice(doc);
                                else
                                    ipv6data.Add(doc);
                            }
                            else
                            {
                                SubmitDevice(doc);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Copies seven discovery settings into the device's target info, then fires
        /// NEW_DEVICE_DEVENT with the device fields, that target info and the network handle. Needs
        /// a non-null discoveryParam, and Hashtable.Add throws if the target info already holds one
        /// of these keys.
        /// </summary>
        internal void SubmitDevice(SnmpDiscoveryData discoveryData)
        {
            if (discoveryData != null && discoveryData.GetTarget() != null)
            {
                Hashtable targetInfo = discoveryData.GetTargetInfo();
                targetInfo.Add("domain-name", discoveryParam["snmp-discovery:domain-name"]);
                targetInfo.Add("command-center-password", discoveryParam["snmp-discovery:command-center-password"]);
                targetInfo.Add("device-user-login", discoveryParam["snmp-discovery:device-user-login"]);
                targetInfo.Add("device-user-password", discoveryParam["snmp-discovery:device-user-password"]);
                targetInfo.Add("tcp-port", discoveryParam["snmp-discovery:tcp-port"]);
                targetInfo.Add("auth-mode", discoveryParam["snmp-discovery:auth-mode"]);
                targetInfo.Add("soap-is-use-ssl", discoveryParam["snmp-discovery:soap-is-use-ssl"]);

                var args = new GlobalEventArgs("NEW_DEVICE_DEVENT");
                args.GetProperties().Add("device-id", discoveryData.MOID);
                args.GetProperties().Add("model-name", discoveryData.ModelName);
                // A null or empty MAC address is sent as twelve zeros.
                args.GetProperties().Add("mac-address", string.IsNullOrEmpty(discoveryData.MacAddress) ? "000000000000" : discoveryData.MacAddress);
                args.GetProperties().Add("based-model-name", discoveryData.BaseModelName);
                args.GetProperties().Add("serial-number", discoveryData.SerialNumber);
                args.GetProperties().Add("brand-name", discoveryData.BrandName);
                args.GetProperties().Add("target-info", targetInfo);
                args.GetProperties().Add("network-id", nethandle);
                args.GetProperties().Add("mo-name", discoveryData.GetMOName());
// do log device result
logger.Info(string.Format("Device discovered: MOID: {0}; Model Name: {1}; MAC Address: {2}; IP Address: {3}; Brand Name: {4}; SN: {5}; Base Model Name: {6}",
                    discoveryData.MOID, discoveryData.ModelName, discoveryData.MacAddress, targetInfo["address"], discoveryData.BrandName, discoveryData.SerialNumber,
                    discoveryData.BaseModelName));


                EventManagerFactory.GetEventManager().FireEvent("NEW_DEVICE_DEVENT", this, args);
            }
        }

        /// <summary>
        /// Ends the run early. Only the first call has effect: it kills every current collector and
        /// pulses candidates, so the loop sees killProcessor without waiting out the full 100 ms.
        /// </summary>
        public void Kill()
        {
logger.Debug("DeviceProcessor.Kill(): locking this...");
            lock (this)
            {
logger.Debug("DeviceProcessor.Kill(): locking this...LOCKED");
                if (killProcessor) return;
                killProcessor = true;
            }
logger.Debug("DeviceProcessor.Kill(): locking this...RELEASED");
logger.Debug("DeviceProcessor.Kill(): locking collectors");
            lock (collectors)
            {
                foreach (var collector in collectors)
                    collector.Kill();
            }

logger.Debug("DeviceProcessor.Kill(): locking identifiers");

logger.Debug("DeviceProcessor.Kill(): locking candidates");
            // The flag is set before this lock is taken, so the loop either is inside Monitor.Wait
            // and receives the pulse, or checks the flag before its next wait.
            lock (candidates)
            {
                Monitor.PulseAll(candidates);
            }
logger.Debug("DeviceProcessor.Kill(): all done");
        }

        /// <summary>
        /// Launches DoProcessing on a new thread on the first call only; later calls, even after
        /// the run has stopped, do nothing.
        /// </summary>
        public void Start()
        {
logger.Debug("DeviceProcessor.Start(): locking this...");
            lock (this)
            {
logger.Debug("DeviceProcessor.Start(): locking this...LOCKED");
                if (processingThread == null)
                {
                    processingThread = new Thread(new ThreadStart(DoProcessing));
                    processingThread.Start();
                }
            }
logger.Debug("DeviceProcessor.Start(): locking this...RELEASED");
        }
    }
}
