/*
 * Finds SNMP devices on the local network by probing from background threads and announcing each
 * one that answers as a DISCOVERY_NEW_DEVICE_EVENT through the event manager.
 * StartNetworkDiscovery builds one Broadcast worker and NUM_UNICAST_THREAD Unicast workers from
 * the stored address, mask and DiscoveryParameters, starts threads only for the kinds whose flag
 * is set, and returns a network handle string derived from the address and mask. The Broadcast
 * worker sends non-blocking gets to the subnet broadcast address and relies on SnmpListen
 * callbacks for replies, while each Unicast worker polls the configured address synchronously
 * through DeviceController. Each worker's bIsRunning flag is guarded by locking the worker; its
 * own thread sets it, and it is cleared at the end of run or by kill. IsDiscoveryActive reads the
 * flags, and StopDiscovery clears them and then joins each thread, aborting any that does not
 * finish in time.
 */
namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    using System;
    using System.Net;
    using System.Threading;
    using System.Collections;
    using Fenvevo.Core.Adaptors;
    using log4net;
    using Fenvevo.Core.Adaptors.Snmp;
    using Fenvevo.Core.Services.Messaging;
    using SELLELOR.Applications.MainDialog.Controller;
    using SELLELOR.Applications.MainDialog.GUI;

	/// <summary>
	/// An instance tracks only its latest set of workers: StartNetworkDiscovery overwrites
	/// broadcast and unicasts, so StopDiscovery and IsDiscoveryActive only see workers from the
	/// most recent start.
	/// </summary>
	public class DiscoveryWorker 
    {
        /// <summary>
        /// Static and shared with the nested worker and listener classes, which all log through it
        /// from their own threads.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// These flags are read only when StartNetworkDiscovery runs, and changing them later does
        /// not affect workers already started. When a flag is false the worker objects are still
        /// created, but no thread is started for them, so their IsRunning stays false.
        /// </summary>
        private bool bBroadcast = true;
        private bool bUnicast = true;
        private Broadcast broadcast = null;
        /// <summary>
        /// Null until the first start and then resized to NUM_UNICAST_THREAD on each start, which
        /// is why IsDiscoveryActive and StopDiscovery test it before indexing.
        /// </summary>
        private Unicast[] unicasts = null;

        /// <summary>
        /// Every unicast worker gets the same ipAddress, so this count is how many threads probe
        /// that one address at the same time.
        /// </summary>
        const int NUM_UNICAST_THREAD = 3;
        
        private string ipAddress;
        private string netmask;

        /// <summary>
        /// Only stores the pair and does no parsing here, so a malformed address shows up later:
        /// GetNetHandle logs it and returns null, and Broadcast stops early without a broadcast
        /// address.
        /// </summary>
        public DiscoveryWorker(string sIP, string sMask)
        {
            // try to use same IP and Subnet mask as the MAIN SW
            ipAddress = sIP;
            netmask = sMask;
            bBroadcast = true;
            bUnicast = true;
        }

        /// <summary>
        /// Set before StartNetworkDiscovery to take effect; for example, BroadcastFlag = false with
        /// UnicastFlag left true starts only the three unicast threads.
        /// </summary>
        public bool BroadcastFlag
        {
            get
            {
                return bBroadcast;
            }
            set
            {
                bBroadcast = value;
            }
        }

        public bool UnicastFlag
        {
            get
            {
                return bUnicast;
            }
            set
            {
                bUnicast = value;
            }
        }

        /// <summary>
        /// Returns as soon as the threads are started, not when discovery ends, and results arrive
        /// later as events. The returned handle may be null when the address is missing or cannot
        /// be parsed, and the workers are still started in that case.
        /// </summary>
        public string StartNetworkDiscovery(DiscoveryParameters parameter)
        {
            // Computed before any thread starts, so a parse failure here is only logged and does
            // not prevent discovery.
            string hnandle = GetNetHandle();
            this.broadcast = new Broadcast(this.ipAddress, this.netmask, parameter);

            //new code here to support choice of broadcast on or off
            if (bBroadcast == true)
            {
                Thread bThread = new Thread(new ThreadStart(broadcast.run));

                // The Stopped handler is attached before Start, so a worker that ends at once, for
                // example with no broadcast address, still reaches OnDiscoveryStop.
                broadcast.Stopped += this.OnDiscoveryStop;
                bThread.Start();

                // StopDiscovery uses this reference to join and, if needed, abort the thread.
                broadcast.MyThread = bThread;
            } 
            else
            {
                logger.Debug("no broadcast for this discovery");
            }

            // A fresh array is made on each call, so references to any earlier unicast workers are
            // replaced.
            unicasts = new Unicast[NUM_UNICAST_THREAD];
            for (int i = 0; i < NUM_UNICAST_THREAD; i++)
            {
                unicasts[i] = new Unicast(this.ipAddress, this.netmask, parameter);

                //new code here to support choice of unicast on or off
                if (bUnicast == true)
                {
                    Thread uThread = new Thread(new ThreadStart(unicasts[i].run));

                    unicasts[i].Stopped += this.OnDiscoveryStop;
                    uThread.Start();

                    unicasts[i].MyThread = uThread;
                } 
                else
                {
                    logger.Debug("no unicast for this discovery");
                }
            }
            logger.Debug("Net handle is " + hnandle);
            return hnandle;
        }
        
        /// <summary>
        /// Returns true if the broadcast worker or any unicast worker reports running. Each worker
        /// sets bIsRunning only when its thread body begins, so a call made right after
        /// StartNetworkDiscovery can still return false. For example, with broadcast finished and
        /// unicasts[1] still polling, the result is true.
        /// </summary>
        public bool IsDiscoveryActive()
        {
            bool bValue = false;
            if (this.broadcast != null)
            {
                bValue = this.broadcast.IsRunning;
            }

            bool uValue = false;
            for (int i=0; i < NUM_UNICAST_THREAD; i++)
            {
                if (unicasts != null && unicasts[i] != null)
                {
                    // The OR keeps the result true once any unicast worker has been seen running.
                    uValue = uValue || unicasts[i].IsRunning;
                }
            }

            if (uValue)
            {
                return true;
            }
            return bValue;
        }

        /// <summary>
        /// Signals each running worker through kill and then waits for its thread: up to 5 seconds
        /// for broadcast and 3 seconds for each unicast. A full stop can therefore block the caller
        /// for up to 5 + 3 × 3 = 14 seconds before the last Abort. Workers that have already
        /// finished are skipped because their IsRunning is false.
        /// </summary>
        public void StopDiscovery()
        {
            logger.Debug("Stop Discovery");

            if (this.broadcast != null &&
                this.broadcast.IsRunning)
            {
                // kill only clears the flag. Broadcast notices it at the top of its next round,
                // after a 2 second sleep and possibly a cleanup pass, which is why this join
                // allows the longer wait.
                this.broadcast.kill();
                if (false == this.broadcast.MyThread.Join(5000))
                {
                    this.broadcast.MyThread.Abort();
                }
            }

            for (int i=0; i < NUM_UNICAST_THREAD; i++)
            {
                if (unicasts != null &&
                    unicasts[i] != null &&
                    unicasts[i].IsRunning)
                {
                    unicasts[i].kill();
                    if (false == unicasts[i].MyThread.Join(3000))
                    {
                        unicasts[i].MyThread.Abort();
                    }
                }
            }
        }

        /// <summary>
        /// Subscribed to the Stopped event of every started worker. It runs on that worker's thread
        /// after the worker has cleared bIsRunning, and it only logs.
        /// </summary>
        private void OnDiscoveryStop(object sender, DiscoveryEventArgs e)
        {
            logger.Debug("OnDiscoveryStop()");
        }

        /// <summary>
        /// Get a netHandle of interface which belong to the same subnet with ipaddress 
        /// 
        /// NET_x.x.x.x_xx   (IPv4)
        /// 
        /// Ex. NET_192.168.0.0_24
        /// </summary>
        /// <returns>A netHandle of interface which belong to the same subnet with ipaddress</returns>
        private string GetNetHandle()
        {
            // Any exception from parsing or converting is caught below and turned into a null
            // handle, so callers must accept null.
            try
            {
                /* Initialization */
                string netHandle = null;

                if (netHandle != null)
                    return netHandle;

                // A null address returns null without calling the parser.
                if (ipAddress == null)
                    return null;

                // Any result that is not an Inet4Address is handled by the IPv6 branch below.
                BaseInetAddress baseAddress = BaseInetAddress.Parse(
                    this.ipAddress, this.netmask);

                /* Get netHandle */
                if (baseAddress is Inet4Address)
                {
                    Inet4Address inetAddress = baseAddress as Inet4Address;
                    // Joins the parsed network address and the mask bit length with underscores
                    // after the NET_ prefix.
                    netHandle = "NET_" + inetAddress.NetworkAddress + "_" + inetAddress.GetMaskBitlength();
                }
                else
                {
                    // The as cast yields null for any other BaseInetAddress subtype, and that case
                    // returns null just below.
                    Inet6Address inetAddress6 = baseAddress as Inet6Address;
                    if (inetAddress6 == null || inetAddress6.Address == null)
                    {
                        return null;
                    }

                    IPAddress addrObject;
                    // The textual address is parsed again with System.Net.IPAddress to get its raw
                    // bytes and scope id.
                    if (IPAddress.TryParse(inetAddress6.Address, out addrObject))
                    {
                        byte[] buff = addrObject.GetAddressBytes();
                        // An IPv6 address gives 16 bytes, so both 8-byte halves are appended as
                        // signed 64-bit numbers. BitConverter uses the machine's byte order, so on
                        // a little-endian machine ::1 gives 0 and 72057594037927936, and with
                        // scope id 0 the handle is NET_0720575940379279360.
                        if (8 <= buff.Length)
                        {
                            netHandle = "NET_" + BitConverter.ToInt64(buff, 0);
                        }

                        if (16 <= buff.Length)
                        {
                            netHandle = netHandle + BitConverter.ToInt64(buff, 8);
                        }

                        // The scope id is appended with no separator, just like the two halves.
                        netHandle = netHandle + addrObject.ScopeId;
                    }
                    else
                    {
                        return null;
                    }
                }
                return netHandle;
            }
            catch (Exception ex)
            {
                logger.Debug("GetNetHandle(" + this.ipAddress + ") caught exception and returning null. Exception is ", ex);
                return null;
            }
        }

        /// <summary>
        /// Carries the text sent with Stopped. Broadcast passes "No broadcast ip" when it cannot
        /// derive a broadcast address and an empty string otherwise, while Unicast always passes an
        /// empty string.
        /// </summary>
        internal class DiscoveryEventArgs : EventArgs
        {
            // readonly fields can only be assigned values in a constructor
            private readonly string someValue;

            // constructor
            public DiscoveryEventArgs(string someValue)
            {
                this.someValue = someValue;
            }

            // create properties
            public string SomeValue { get { return someValue; } }
        }

        /// <summary>
        /// Polls one address with synchronous SNMP gets on its own thread and reports an answer as
        /// a new device event. Its bIsRunning flag is guarded by lock(this), which kill also takes.
        /// </summary>
        private class Unicast
        {
            private const string OID_GENERAL_RESET = ".1.3.6.1.2.1.43.5.1.1.3.1";
            private bool bIsRunning = false;
            private string ipAddress;
            private string netmask;
            private IPQueue ipqueue;
            private DiscoveryParameters parameter;
            /// <summary>
            /// Set by StartNetworkDiscovery after the thread starts, and used by StopDiscovery for
            /// Join and Abort.
            /// </summary>
            public Thread MyThread = null;

            // 내부에서 event를 정의하고 delegate을 등록하는 기존 방식에서
            // 외부에서 event에 대한 delegate을 등록하는 방식으로 수정.
            public event EventHandler<DiscoveryEventArgs> Stopped;

            public Unicast(string ipAddress, string netmask, DiscoveryParameters parameter)
            {
                this.ipAddress = ipAddress;
                this.netmask = netmask;
                this.parameter = parameter;
            }

            /// <summary>
            /// Reads the flag without taking the lock and logs every read.
            /// </summary>
            public bool IsRunning
            {
                get
                {
                    logger.Debug("Unicast Checkinging... " + bIsRunning);
                    return bIsRunning;
                }
            }

            /*
             * Run in a thread
             */
            public void run()
            {
                // The flag is set first so IsDiscoveryActive reports this worker until one of the
                // exit paths below clears it, and each exit path clears it before raising Stopped.
                logger.Debug("Unicast Start Run()");
                lock (this)
                {
                    bIsRunning = true;
                }
                // The adaptor taken here is returned through FreeAdaptor at the normal end of run;
                // the early return below happens only when no adaptor was obtained.
                AdaptorFactory factory = AdaptorFactory.Instance;
                
                SnmpTarget target = null;
                SnmpAdaptor snmpAdaptor = (SnmpAdaptor)factory.GetAdaptor("Snmp");
                if (snmpAdaptor == null)
                {
                    logger.Debug("Some how adapter is null");
                    lock (this)
                    {
                        bIsRunning = false;
                    }
                    if (Stopped != null)
                    {
                        Stopped(this, new DiscoveryEventArgs(""));
                    }
                    return;
                }

                // Built from the shared parameters with a fixed 500 ms timeout; the address is
                // added to it just below.
                Hashtable attributes = GetHashtable();
                string inetAddress = ipAddress;

                // With a null ipAddress, or when kill has already cleared the flag, the probe is
                // skipped and the thread goes straight to the normal shutdown.
                if (inetAddress != null &&
                    bIsRunning == true)
                {
                    logger.Debug("UnicastThread.run(): Next IP:" + inetAddress);
                    attributes["address"] = inetAddress;
                    try
                    {
                        logger.Debug("UnicastThread.run(): IP: getting target..." + inetAddress);
                        // If creating the target throws, target stays null and the retry loop is
                        // skipped.
                        target = (SnmpTarget)factory.GetTarget("Snmp", attributes);

                        // Temp SnmpListen
                        SnmpListen snmpListen = new SnmpListen();
                        snmpListen.parameters = this.parameter;

	                    logger.Debug("UnicastThread.run(): IP: getting target...OK" + inetAddress);
                    }
                    catch (Exception e)
                    {
                        logger.Debug("UnicastThread.run(): IP: getting target...Exception caught" + inetAddress);
                        logger.Debug("UnicastThread.run(): IP: " + inetAddress + ": " + e.ToString());
                    }

                    if (target != null)
                    {
                        // Makes SnmpRetries + 1 attempts because the bound is inclusive. For
                        // example, SnmpRetries = 2 gives tries 0, 1 and 2, each followed by a 100
                        // ms pause when no answer arrives.
                        for (int i = 0; i <= this.parameter.SnmpRetries; i++)
                        {
                            logger.Debug("Try# " + i);
                            // The kill flag is checked before and after each attempt, so a stop
                            // request ends the loop within about one attempt plus 100 ms.
                            lock (this)
                            {
                                if (bIsRunning == false)
                                {
                                    logger.Debug("UnicastThread.run(): IP: collector killed" + inetAddress);
                                    break;
                                }
                            }
                            try
                            {
                                logger.Debug("UnicastThread.run(): IP: getting INITIAL_OID..." + inetAddress);
                                // A new DeviceController is created for each attempt around the
                                // same adaptor and target.
                                DeviceController controller = new DeviceController(snmpAdaptor, target);
                                string scanValue = controller.SnmpGetGeneralReset();

                                // Any result other than the empty string counts as an answer and
                                // ends the loop, so at most one event is fired per run.
                                if (scanValue != "")
                                {
                                    logger.Debug("Worker Found " + target.InetAddress + "\n");
                                    // IPv6 multicast targets are logged but not reported, and the
                                    // break below applies in both cases.
                                    if (!target.GetAddress().Address.IsIPv6Multicast)
                                    {
                                        // The event carries the parameters, local-network mode and
                                        // the polled address, plus empty modelname and
                                        // basemodelname entries.
                                        GlobalEventArgs args = new GlobalEventArgs(MainList.
                                            DISCOVERY_NEW_DEVICE_EVENT);
                                        args.GetProperties().Add("parameters", this.parameter);
                                        args.GetProperties().Add("mode", DiscoveryMode.LocalNetwork);
                                        args.GetProperties().Add("ipaddress", inetAddress);
                                        args.GetProperties().Add("modelname", "");
                                        args.GetProperties().Add("basemodelname", "");
                                        EventManagerFactory.GetEventManager().FireEvent(
                                            MainList.DISCOVERY_NEW_DEVICE_EVENT,
                                            this, args);
                                    }
                                    else
                                    {
                                        logger.Debug("This ip is IPv6 Multicast" + target.InetAddress + "\n");
                                    }
                                    break;
                                }
                                Thread.Sleep(100);
                                lock (this)
                                {
                                    if (bIsRunning == false)
                                    {
                                        logger.Debug("UnicastThread.run(): IP: collector killed" + inetAddress);
                                        break;
                                    }
                                }
                            } 
                            catch(Exception e)
                            {
        	                    // An exception ends only this attempt; the loop moves on to the
        	                    // next try without the 100 ms pause.
        	                    logger.Debug("UnicastThread.run(): exception " + e.ToString());
                            }
                        }               
                    }  
                    
                }

                // The flag is cleared before Stopped is raised, so handlers and IsDiscoveryActive
                // already see this worker as stopped.
                lock (this)
                {
                    bIsRunning = false;
                }
                logger.Debug("Unicast Finished...");

                if (Stopped != null)
                {
                    Stopped(this, new DiscoveryEventArgs(""));
                }
                // Released after the Stopped handlers have returned, since the event is raised
                // synchronously on this thread.
                factory.FreeAdaptor(snmpAdaptor);
            }

            /// <summary>
            /// Only clears the flag; run checks it between attempts, so an SNMP call already in
            /// progress completes first.
            /// </summary>
            public void kill()
            {
                lock (this)
                {
                    logger.Debug("killing Unicast...");
                    bIsRunning = false;
                }
            }

            /// <summary>
            /// Maps DiscoveryParameters onto the attribute keys passed to factory.GetTarget. Both
            /// higher v3 levels need authentication: EncryptionEnabled true with
            /// AuthenticationEnabled false gives NoAuthorization.
            /// </summary>
            private Hashtable GetHashtable()
            {
                Hashtable attributes = new Hashtable();
                attributes.Add("snmp-timeout", 500);
                attributes.Add("snmp-retry", parameter.SnmpRetries);
                attributes.Add("snmp-readcomm", parameter.ReadCommunity);
                attributes.Add("snmp-writecomm", parameter.WriteCommunity);
                attributes.Add("snmp-version", (int)parameter.SnmpVersion);

                if (parameter.EncryptionEnabled && parameter.AuthenticationEnabled)
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.AuthorizationEncryption);
                else if (parameter.AuthenticationEnabled)
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.Authorization);
                else
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.NoAuthorization);
                
                attributes.Add("snmp-v3-usr", this.parameter.UserName);
                attributes.Add("snmp-v3-pwd", this.parameter.Password);
                attributes.Add("snmp-v3-hash", this.parameter.AuthenticationMethod);
                attributes.Add("snmp-v3-encryption", this.parameter.
                    EncryptionMode);
                return attributes;
            }
        }

        /// <summary>
        /// Sends non-blocking gets to the subnet broadcast address on its own thread. Replies come
        /// back through SnmpListen, and the request ids collected in reqidList are stopped in a
        /// cleanup pass.
        /// </summary>
        private class Broadcast
        {
            /// <summary>
            /// The OID requested by every broadcast SendGet.
            /// </summary>
            private const string OID_GENERAL_RESET = ".1.3.6.1.2.1.43.5.1.1.3.1";
            private bool bIsRunning = false;
            private string ipAddress;
            private string netmask;
            private DiscoveryParameters parameter;
            public Thread MyThread = null;

            // 내부에서 event를 정의하고 delegate을 등록하는 기존 방식에서
            // 외부에서 event에 대한 delegate을 등록하는 방식으로 수정.
            public event EventHandler<DiscoveryEventArgs> Stopped;

            public Broadcast(string ipAddress, string netmask, DiscoveryParameters parameter)
            {
                this.ipAddress = ipAddress;
                this.netmask = netmask;
                this.parameter = parameter;
            }

            /// <summary>
            /// Holds the ids returned by SendGet so their async sessions can be stopped later. It
            /// is a synchronized wrapper, and the index-based loops below also lock it explicitly.
            /// </summary>
            private readonly ArrayList reqidList = ArrayList.Synchronized(new ArrayList());

            public bool IsRunning
            {
                get
                {
                    logger.Debug("Broadcast Checkinging... " + bIsRunning);
                    return bIsRunning;
                }
            }

            /*
             * Run in a thread
             */
            public void run()
            {
                logger.Debug("Broadcast Start Run()");
                // The flag is set before any work, and every exit below clears it again and raises
                // Stopped.
                lock (this)
                {
                    bIsRunning = true;
                }

                string broadcastAddress = null;
                try
                {
                    // An exception while deriving the broadcast address is swallowed and treated
                    // the same as a null result.
                    broadcastAddress = BaseInetAddress.GetBroadcastAddress(
                        this.ipAddress, this.netmask);
                }
                catch (Exception)
                {
                }
                if (broadcastAddress == null)
                {
                    logger.Debug("No broadcast ip");
                    lock (this)
                    {
                        bIsRunning = false;
                    }
                    if (Stopped != null)
                    {
                        // This is the only exit that sends non-empty text with Stopped.
                        Stopped(this, new DiscoveryEventArgs("No broadcast ip"));
                    }
                    return;
                }
                logger.Debug("broadcastAddress : " + broadcastAddress);

                AdaptorFactory factory = AdaptorFactory.Instance;

                SnmpAdaptor snmpAdaptor = (SnmpAdaptor)factory.GetAdaptor("Snmp");
                SnmpTarget target = null;

                // There is no FreeAdaptor on this path because no adaptor was obtained.
                if (snmpAdaptor == null)
                {
                    lock (this)
                    {
                        bIsRunning = false;
                    }
                    if (Stopped != null)
                    {
                        Stopped(this, new DiscoveryEventArgs(""));
                    }
                    return;
                }

                Hashtable attributes = GetHashtable();
                // Aims at the broadcast address, so one request can draw replies from many
                // devices, each delivered to the listener.
                attributes["address"] = broadcastAddress;

                try
                {
                    target = (SnmpTarget)factory.GetTarget("Snmp", attributes);
                }
                catch (Exception ex)
                {
                    logger.Debug("Broadcast: getting target...Exception caught " + ex.ToString());
                    lock (this)
                    {
                        bIsRunning = false;
                    }
                    if (Stopped != null)
                    {
                        Stopped(this, new DiscoveryEventArgs(""));
                    }
                    // This early exit frees the adaptor itself, since the normal end of run is
                    // skipped.
                    factory.FreeAdaptor(snmpAdaptor);
                    return;
                }

                // One listener serves every request of this run and copies these parameters into
                // each event it fires.
                SnmpListen snmpListene = new SnmpListen();
                snmpListene.parameters = this.parameter;

                try
                {
                    // Runs SnmpRetries + 1 rounds because the bound is inclusive, and each round
                    // waits 2 seconds for replies. For example, SnmpRetries = 2 gives three
                    // rounds, about 6 seconds before cleanup.
                    for (int i = 0; i <= this.parameter.SnmpRetries; i++)
                    {
                        logger.Debug("Try# " + i);
                        lock (this)
                        {
                            // kill is only seen at the top of a round, so a stop request can wait
                            // out the current 2 second sleep.
                            if (bIsRunning == false)
                            {
                                break;
                            }
                        }

                        logger.Debug("Try to get value...");
                        // Nonblocking
                        int reqid 
                            = snmpAdaptor.SendGet(target, OID_GENERAL_RESET, snmpListene);
                        // A zero id is not recorded, so no session is stopped for it later.
                        if (reqid != 0)
                        {
                            logger.Debug("value found, Listen should get value now");
                            lock (reqidList)
                            {
                                reqidList.Add(reqid);
                            }
                        }
                        Thread.Sleep(2000);

                    }
                    /* Clean up */
                    logger.Debug("Clean up broadcast");
                    // The outer while repeats until every id has been removed, pausing up to 100
                    // ms between passes.
                    while (reqidList.Count != 0)
                    {
                        try
                        {
                            lock (reqidList)
                            {
                                for (int i = 0; i < reqidList.Count; i++)
                                {
                                    if ((int)reqidList[i] == 0)
                                    {
                                        reqidList.RemoveAt(i);
                                        continue;
                                    }
                                    // Ends the pending async session for this id before the id is
                                    // dropped from the list.
                                    snmpAdaptor.StopAsyncSession((int)reqidList[i]);
                                    reqidList.RemoveAt(i);
                                }
                            }
                            lock (this)
                            {
                                // Monitor.Wait releases the lock on this while waiting, so kill
                                // can still take it during the pause.
                                Monitor.Wait(this, 100);
                            }
                        }
                        catch (Exception e)
                        {
                            // After an exception the ids are stopped and removed the same way, and
                            // then the while condition is checked again.
                            logger.Debug("Clean up: there is an exception " + e.ToString());
                            lock (reqidList)
                            {
                                for (int i = 0; i < reqidList.Count; i++)
                                {
                                    logger.Debug(" Stop reqid : " + reqidList[i]);
                                    if ((int)reqidList[i] == 0)
                                    {
                                        reqidList.RemoveAt(i);
                                        continue;
                                    }
                                    snmpAdaptor.StopAsyncSession((int)reqidList[i]);
                                    reqidList.RemoveAt(i);
                                }
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    // If the send loop itself throws, this single cleanup pass runs before the
                    // normal shutdown below.
                    logger.Debug("some exception" + e.ToString());
                    lock (reqidList)
                    {
                        for (int i = 0; i < reqidList.Count; i++)
                        {
                            logger.Debug(" Stop reqid : " + reqidList[i]);
                            if ((int)reqidList[i] == 0)
                            {
                                reqidList.RemoveAt(i);
                                continue;
                            }
                            snmpAdaptor.StopAsyncSession((int)reqidList[i]);
                            reqidList.RemoveAt(i);
                        }
                    }
                }

                // Reached after both normal completion and the outer catch, so in both cases
                // Stopped fires and the adaptor is freed.
                lock (this)
                {
                    bIsRunning = false;
                }
                logger.Debug("Finished...");

                if (Stopped != null) 
                {
                    Stopped(this, new DiscoveryEventArgs(""));
                }
                factory.FreeAdaptor(snmpAdaptor);
            }

            /// <summary>
            /// Only clears the flag; run sees it at the top of its next round.
            /// </summary>
            public void kill()
            {
                lock (this)
                {
                    logger.Debug("killing broadcast...");
                    bIsRunning = false;
                }
            }

            /// <summary>
            /// Same mapping as in Unicast, except the timeout comes from parameter.SnmpTimeout
            /// instead of a fixed 500.
            /// </summary>
            private Hashtable GetHashtable()
            {
                Hashtable attributes = new Hashtable();

                attributes.Add("snmp-timeout", this.parameter.SnmpTimeout);
                attributes.Add("snmp-retry", this.parameter.SnmpRetries);
                attributes.Add("snmp-readcomm", this.parameter.ReadCommunity);
                attributes.Add("snmp-writecomm", this.parameter.WriteCommunity);
                attributes.Add("snmp-version", (int)this.parameter.SnmpVersion);

                if (parameter.EncryptionEnabled && parameter.AuthenticationEnabled)
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.AuthorizationEncryption);
                else if (parameter.AuthenticationEnabled)
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.Authorization);
                else
                    attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.NoAuthorization);
                
                attributes.Add("snmp-v3-usr", this.parameter.UserName);
                attributes.Add("snmp-v3-pwd", this.parameter.Password);
                attributes.Add("snmp-v3-hash", this.parameter.AuthenticationMethod);
                attributes.Add("snmp-v3-encryption", this.parameter.
                    EncryptionMode);
                return attributes;
            }

        }
        
        /// <summary>
        /// Passed to SendGet by Broadcast; onSNMPResponse turns each qualifying reply into a device
        /// event.
        /// </summary>
        internal class SnmpListen : ISnmpListener
        {
            #region data
            /// <summary>
            /// Must be set before the listener is handed to SendGet, because it is added to every
            /// event fired.
            /// </summary>
            public DiscoveryParameters parameters;
            #endregion

            /// <summary>
            /// Fires the event only when the reply's ErrorStatus is 0 and the sender is not an IPv6
            /// multicast address. Unlike the unicast path, it adds no basemodelname entry.
            /// </summary>
            public void onSNMPResponse(SnmpData data)
            {
                logger.Debug("onSNMPResponse Worker Found " + data.Target.InetAddress + "\n");
                logger.Debug("ip " + data.Target.InetAddress.ToString() + "\n");
                /* Must fire an event to UI */
                string ip = data.Target.InetAddress.ToString();
                
                if(!data.Target.GetAddress().Address.IsIPv6Multicast)
                {
                    logger.Debug("Found ip " + ip + "\n");
                    if (data.ErrorStatus == 0)
                    {
                        GlobalEventArgs args = new GlobalEventArgs(MainList.DISCOVERY_NEW_DEVICE_EVENT);
                        args.GetProperties().Add("parameters", this.parameters);
                        args.GetProperties().Add("mode", DiscoveryMode.LocalNetwork);
                        args.GetProperties().Add("ipaddress", ip);
                        args.GetProperties().Add("modelname", "");
                        EventManagerFactory.GetEventManager().FireEvent(MainList.DISCOVERY_NEW_DEVICE_EVENT,
                            this, args);
                    }
                }
                else
                {
                    logger.Debug("BroadCast: This ip is ipv6 multicast: " + ip + "\n");
                }
            }

            /// <summary>
            /// Only logs the closed request id; reqidList is not touched here.
            /// </summary>
            public void onClose(int reqid)
            {
                logger.Debug("Close ReqID :" + reqid + "\n");
            }
        }
    }
}
