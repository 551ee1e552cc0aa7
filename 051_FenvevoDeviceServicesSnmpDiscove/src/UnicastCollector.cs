/*
 * Probes a range of IPv4 addresses for SNMP agents by sending a GET for INITIAL_OID to each host,
 * and raises CandidateFound for every host that answers successfully. SetParam copies settings
 * from a Hashtable into fields. Start runs DoCollection once on a background thread. DoCollection
 * works out the address range, shares it through one IPQueue, and starts threadCount UnicastThread
 * workers that pull addresses until the queue is empty. Workers read the collector's fields
 * directly and take the collector's lock to read killCollector, which Kill sets. DoCollection
 * raises Finished after every worker has exited, or after an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Net.NetworkInformation;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using System.IO;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// The defaults are three workers, a 500 ms SNMP timeout, a 100 ms pause after an unanswered
    /// request and no retries. SetParam should run before Start, because each worker copies the
    /// SNMP settings into its own table when it begins.
    /// </summary>
    class UnicastCollector : DiscoveryCollector
    {

        private int threadCount = 3;
        private int requestTimeout = 500;
        private int requestInterval = 100;
        private int requestRetry = 0;
        private string netaddr = null;
        private string netmask = null;
        /// <summary>
        /// Kill sets this flag, and DoCollection and the workers read it under the collector's
        /// lock. Once true, it is never cleared.
        /// </summary>
        private bool killCollector = false;
        private string readCommunity = "public";
        private string writeCommunity = "public";
        private int snmpVersion = 0;
        private string snmpv3Login = string.Empty;
        private string snmpv3Password = string.Empty;
        private SnmpWrapper.SecLevel snmpv3Level;
        private SnmpWrapper.AuthProtocol snmpv3Hash;
        private SnmpWrapper.PrivProtocol snmpv3Encryption;
        /// <summary>
        /// Both ends must be non-null for an explicit range to take precedence over netaddr and
        /// netmask.
        /// </summary>
        private string rangeStart = null;
        private string rangeEnd = null;
        private Thread workerThread = null;

        /// <summary>
        /// Most keys keep the current value when they are missing or null. The two range ends are
        /// the exception.
        /// </summary>
        internal override void SetParam(Hashtable param)
        {
            if (param == null)
                return;
            threadCount = BasicUtil.IntValue(param["snmp-discovery:collector:unicast:thread-count"], threadCount);
            requestInterval = BasicUtil.IntValue(param["snmp-discovery:collector:unicast:request-interval"], requestInterval);
            requestRetry = BasicUtil.IntValue(param["snmp-discovery:snmp-retry"], requestRetry);
            // The timeout is given in seconds and stored in milliseconds, so 2 becomes 2000.
            // Int32.MinValue is passed as the default so that an absent value can be told apart
            // and the 500 ms default kept.
            int timeout = BasicUtil.IntValue(param["snmp-discovery:snmp-timeout"], Int32.MinValue);
            if (timeout != Int32.MinValue)
                requestTimeout = timeout * 1000;
            // These two fields are assigned even when the key is absent, so a later call without
            // them clears a range that was set earlier.
            rangeStart = (string)param["snmp-discovery:range-start"];
            rangeEnd = (string)param["snmp-discovery:range-end"];
            String str = (String)param["snmp-discovery:network-address"];
            if (str != null)
                netaddr = str;
            str = (String)param["snmp-discovery:netmask"];
            if (str != null)
                netmask = str;
            str = (String)param["snmp-discovery:snmp-readcomm"];
            if (str != null)
                readCommunity = str;
            str = (String)param["snmp-discovery:snmp-writecomm"];
            if (str != null)
                writeCommunity = str;

            if (param.ContainsKey("snmp-discovery:snmp-version") &&
                param["snmp-discovery:snmp-version"] != null)
            {
                // A string value is scanned for a version digit below. Any other non-null value is
                // unboxed as an int.
                String strVersion = (param["snmp-discovery:snmp-version"] as string);
                if (strVersion != null)
                {
                    // Only the last 1, 2 or 3 in the string counts: "v2c" gives 2 and "3" gives 3.
                    // A string with none of these digits leaves snmpVersion as it was.
                    int versionDigitIndex = strVersion.LastIndexOfAny(new char[] { '1', '2', '3' });
                    if (versionDigitIndex >= 0)
                        snmpVersion = Int32.Parse(strVersion[versionDigitIndex].ToString());
                }
                else
                    snmpVersion = (int)param["snmp-discovery:snmp-version"];
            }

            if (param.ContainsKey("snmp-discovery:snmp-v3-usr") &&
                param["snmp-discovery:snmp-v3-usr"] != null)
            {
                snmpv3Login = (String)param["snmp-discovery:snmp-v3-usr"];
            }

            if (param.ContainsKey("snmp-discovery:snmp-v3-pwd") &&
                param["snmp-discovery:snmp-v3-pwd"] != null)
            {
                snmpv3Password = (String)param["snmp-discovery:snmp-v3-pwd"];
            }

            if (param.ContainsKey("snmp-discovery:snmp-v3-level") &&
                param["snmp-discovery:snmp-v3-level"] != null)
            {
                // The level may be the enum itself or a case-insensitive name. Any string other
                // than the two names listed selects AUTH_PRIV. A value of any other type leaves
                // the level unchanged.
                if (param["snmp-discovery:snmp-v3-level"] is SnmpWrapper.SecLevel)
                {
                    snmpv3Level = (SnmpWrapper.SecLevel)param["snmp-discovery:snmp-v3-level"];
                }
                else if (param["snmp-discovery:snmp-v3-level"] is String)
                {
                    string l = (string)param["snmp-discovery:snmp-v3-level"];
                    if (l.Equals("no-auth-no-priv", StringComparison.InvariantCultureIgnoreCase))
                    {
                        snmpv3Level = SnmpWrapper.SecLevel.NO_AUTH_NO_PRIV;
                    }
                    else if (l.Equals("auth-no-priv", StringComparison.InvariantCultureIgnoreCase))
                    {
                        snmpv3Level = SnmpWrapper.SecLevel.AUTH_NO_PRIV;
                    }
                    else
                    {
                        snmpv3Level = SnmpWrapper.SecLevel.AUTH_PRIV;
                    }
                }
            }

            if (param.ContainsKey("snmp-discovery:snmp-v3-hash") &&
                param["snmp-discovery:snmp-v3-hash"] != null)
            {
                // This accepts the enum, an int cast to the enum, or a string. Only "sha1" selects
                // SHA1; every other string selects MD5.
                if (param["snmp-discovery:snmp-v3-hash"] is SnmpWrapper.AuthProtocol)
                {
                    snmpv3Hash = (SnmpWrapper.AuthProtocol)param["snmp-discovery:snmp-v3-hash"];
                }
                else if (param["snmp-discovery:snmp-v3-hash"] is String)
                {
                    string h = (string)param["snmp-discovery:snmp-v3-hash"];
                    if (h.Equals("sha1", StringComparison.InvariantCultureIgnoreCase))
                    {
                        snmpv3Hash = SnmpWrapper.AuthProtocol.SHA1;
                    }
                    else
                    {
                        snmpv3Hash = SnmpWrapper.AuthProtocol.MD5;
                    }
                }
                else if (param["snmp-discovery:snmp-v3-hash"] is int)
                {
                    snmpv3Hash = (SnmpWrapper.AuthProtocol)param["snmp-discovery:snmp-v3-hash"];
                }
            }

            if (param.ContainsKey("snmp-discovery:snmp-v3-encryption") &&
                param["snmp-discovery:snmp-v3-encryption"] != null)
            {
                // This follows the same scheme as the hash: only "aes" selects AES, and any other
                // string selects DES.
                if (param["snmp-discovery:snmp-v3-encryption"] is SnmpWrapper.PrivProtocol)
                {
                    snmpv3Encryption = (SnmpWrapper.PrivProtocol)param["snmp-discovery:snmp-v3-encryption"];
                }
                else if (param["snmp-discovery:snmp-v3-encryption"] is String)
                {
                    string e = (string)param["snmp-discovery:snmp-v3-encryption"];
                    if (e.Equals("aes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        snmpv3Encryption = SnmpWrapper.PrivProtocol.AES;
                    }
                    else
                    {
                        snmpv3Encryption = SnmpWrapper.PrivProtocol.DES;
                    }
                }
                else if (param["snmp-discovery:snmp-v3-encryption"] is int)
                {
                    snmpv3Encryption = (SnmpWrapper.PrivProtocol)param["snmp-discovery:snmp-v3-encryption"];
                }
            }
        }
        /// <summary>
        /// Runs on workerThread. Every exception is logged and swallowed, and Finished is raised
        /// also when one escapes the join loop.
        /// </summary>
        internal override void DoCollection()
        {
            logger.Debug("UnicastCollector.DoCollection(): STARTED");
            String firstip, lastip;
            try
            {
                // An explicit range is used only when both ends were given.
                if (rangeStart != null && rangeEnd != null)
                {
                    firstip = rangeStart;
                    lastip = rangeEnd;
                }
                else
                {
                    logger.Debug("UnicastCollector.DoCollection()" + netaddr);
                    BaseInetAddress inetAddress = BaseInetAddress.Parse(netaddr, netmask);
                    if (!String.IsNullOrEmpty(netmask))
                    {
                        firstip = inetAddress.GetFirstIP();
                        lastip = inetAddress.GetLastIP();
                        if (lastip.Equals("255.255.255.255"))
                            lastip = firstip;
                    }
                    else
                    {
                        // Without a netmask, only netaddr itself is probed.
                        firstip = netaddr;
                        lastip = netaddr;
                    }
                }

                logger.DebugFormat("UnicastCollector.DoCollection(): firstip is {0}; lastip is {1}", firstip, lastip);
                // One queue is shared by every worker, so each address goes to one worker only.
                IPQueue ipqueue = new IPQueue(firstip, lastip);
                UnicastThread[] unicastThreads = new UnicastThread[threadCount];

                // The broadcast list is computed once here and passed to each worker, so workers
                // can skip the broadcast addresses of this machine's own subnets.
                List<IPAddress> broadCastAddresses = ObtainBroadCastAddresses();

                logger.Debug("UnicastCollector.DoCollection(): before for (int i = 0; i < threadCount; i++)");
                for (int i = 0; i < threadCount; i++)
                {
                    unicastThreads[i] = new UnicastThread(ipqueue, "UnicastThread" + i, this);
                    Thread thread = new Thread(new ParameterizedThreadStart(unicastThreads[i].run));
                    thread.Start(broadCastAddresses);
                    // The thread is stored on its worker so that the join loop below can poll and
                    // interrupt it.
                    unicastThreads[i].MyThread = thread;
                }
                logger.Debug("UnicastCollector.DoCollection(): all threads started, waiting all threads to die");
                // Threads are awaited in order, each polled with one-second joins. A Kill is
                // therefore noticed within about a second and turned into an Interrupt of the
                // thread being waited on. Later threads are interrupted when their turn comes.
                for (int i = 0; i < threadCount; i++)
                {
                    try
                    {
                        logger.Debug("UnicastCollector.DoCollection(): for (int i = 0; i < threadCount; i++): i = " + i);
                        while (unicastThreads[i].MyThread.IsAlive)
                        {
                            logger.Debug("UnicastCollector.DoCollection(): inside while before lock (this)");
                            lock (this)
                            {
                                logger.Debug("UnicastCollector.DoCollection(): inside lock (this)");
                                if (killCollector)
                                {
                                    logger.Debug("UnicastCollector.DoCollection(): collector killed. Interrupting");
                                    unicastThreads[i].MyThread.Interrupt();
                                    logger.Debug("UnicastCollector.DoCollection(): after unicastThreads[i].MyThread.Interrupt();");
                                }
                            }
                            logger.Debug("UnicastCollector.DoCollection(): before unicastThreads[i].MyThread.Join(1000);");
                            unicastThreads[i].MyThread.Join(1000);
                            logger.Debug("UnicastCollector.DoCollection(): after unicastThreads[i].MyThread.Join(1000);");
                        }
                    } catch (Exception e)
                    {
                        // Catching per thread keeps one failed wait from skipping the remaining
                        // threads.
                        logger.Debug("UnicastCollector.DoCollection(): exception caught", e);
                    }
                }
                logger.Debug("UnicastCollector: DoCollection(): fireFinished();");
                // Finished is raised on the collector's own background thread, not on the thread
                // that called Start.
                fireFinished();
            } catch (Exception e)
            {
                logger.Debug("UnicastCollector: DoCollection(): Exception: " + e.Message, e);
                fireFinished();
            }
        }

        internal override void Kill()
        {
            // Kill only sets the flag. Workers notice it before each request attempt and before
            // taking another address, and DoCollection also interrupts them.
            lock (this)
                killCollector = true;
        }

        private static IPAddress GetBroadcastAddress(IPAddress address, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = null;
            byte[] subnetMaskBytes = null;
            // Returns null when the interface reports no address or no mask.
            if (address != null && subnetMask != null)
            {
                ipAdressBytes = address.GetAddressBytes();
                subnetMaskBytes = subnetMask.GetAddressBytes();
            } else
                return null;

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
            }
            return new IPAddress(broadcastAddress);
        }

        internal static List<IPAddress> ObtainBroadCastAddresses()
        {
            List<IPAddress> broadcastAddresses = new List<IPAddress>();
            // Only interfaces that are up, with IPv4 addresses on non-loopback adapters,
            // contribute. An interface with several IPv4 addresses contributes one broadcast
            // address per address.
            IEnumerable<NetworkInterface> nics = NetworkInterface.GetAllNetworkInterfaces().Where<NetworkInterface>(nic => nic.OperationalStatus == OperationalStatus.Up);
            foreach (NetworkInterface adapter in nics)
            {
                IPInterfaceProperties adapterProperties = adapter.GetIPProperties();
                foreach (UnicastIPAddressInformation unicastAddress in adapterProperties.UnicastAddresses)
                {
                    if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetwork && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        IPAddress broadcastAddress = GetBroadcastAddress(unicastAddress.Address, unicastAddress.IPv4Mask);
                        if (broadcastAddress != null)
                            broadcastAddresses.Add(broadcastAddress);
                    }
                }
            }
            return broadcastAddresses;
        }


        /// <summary>
        /// This logger is shared by the collector and its nested worker classes.
        /// </summary>
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        internal override void Start()
        {
            // The lock and null check make Start run DoCollection at most once per instance,
            // because workerThread is never reset.
            lock (this)
            {
                if (workerThread == null)
                {
                    workerThread = new Thread(this.DoCollection);
                    workerThread.Start();
                }
            }
        }


        /// <summary>
        /// Each instance is one worker loop. Several instances share an IPQueue and read their
        /// settings straight from the owning collector.
        /// </summary>
        private class UnicastThread
        {
            private readonly UnicastCollector unicollector;
            private IPQueue ipqueue = null;
            /**
             * The thread performing actual operation
             */
            private Thread myThread = null;

            public UnicastThread(IPQueue ipqueue, String threadName, UnicastCollector unicollector)
            {
                this.ipqueue = ipqueue;
                this.unicollector = unicollector;
            }

            /// <summary>
            /// The broadcast list arrives as object because run is started through
            /// ParameterizedThreadStart. An argument that is not a List of IPAddress disables the
            /// broadcast check.
            /// </summary>
            public void run(object broadCastAddresses)
            {
                if (ipqueue == null)
                    return;

                String ip;

                // Each worker fills this table once and reuses it for every host, changing only
                // "address", so workers never share a table.
                Hashtable parameter = new Hashtable();
                parameter.Add("snmp-timeout", unicollector.requestTimeout);
                parameter.Add("snmp-retry", unicollector.requestRetry);
                parameter.Add("snmp-readcomm", unicollector.readCommunity);
                parameter.Add("snmp-writecomm", unicollector.writeCommunity);
                parameter.Add("snmp-version", unicollector.snmpVersion);
                parameter.Add("snmp-v3-level", unicollector.snmpv3Level);
                parameter.Add("snmp-v3-usr", unicollector.snmpv3Login);
                parameter.Add("snmp-v3-pwd", unicollector.snmpv3Password);
                parameter.Add("snmp-v3-hash", unicollector.snmpv3Hash);
                parameter.Add("snmp-v3-encryption", unicollector.snmpv3Encryption);
                List<IPAddress> broadCastAddr = broadCastAddresses as List<IPAddress>;
                AdaptorFactory afinstance = AdaptorFactory.Instance;
                SnmpTarget target = null;
                // Each worker takes its own adaptor from the factory and returns it with
                // FreeAdaptor after the loop. Without an adaptor, the worker ends at once.
                SnmpAdaptor adaptor = (SnmpAdaptor)afinstance.GetAdaptor("Snmp");
                if (adaptor == null)
                    return;

                bool isKillCollector;
                lock (unicollector)
                    isKillCollector = unicollector.killCollector;
                // The loop ends when the queue runs dry or when the kill flag, re-read after each
                // host, is set.
                while ((ip = ipqueue.GetNextIP()) != null && !isKillCollector)
                {
                    IPAddress ipaddr = IPAddress.Parse(ip);
                    if (ip.EndsWith(".0") || (broadCastAddr != null && broadCastAddr.Contains(ipaddr)))
                    {
                        logger.Debug("UnicastThread.run(): IP-address " + ip + " was skiped as bradcast address or ends with 0.");
                        continue;
                    }
                    parameter["address"] = ip;
                    target = null;
                    try
                    {
                        // If building the target fails, the error is logged and the host is
                        // skipped.
                        target = (SnmpTarget)afinstance.GetTarget("Snmp", parameter);
                    }
                    catch (Exception e)
                    {
                        logger.Error("UnicastThread: GetTarget: " + ip + " - " + e.Message, e);
                    }
                    if (target == null)
                    {
                        continue;
                    }
                    // The bound is inclusive, so a requestRetry of 0 makes one attempt and 2 makes
                    // three.
                    for (int i = 0; i <= unicollector.requestRetry; i++)
                    {
                        try
                        {
                            // The flag is checked before each attempt, so a killed collector sends
                            // no further requests.
                            lock (unicollector)
                            {
                                if (unicollector.killCollector)
                                {
                                    logger.DebugFormat("UnicastThread.run(): IP: {0} collector killed", ip);
                                    break;
                                }
                            }
                        }
                        catch (ThreadInterruptedException)
                        {
                            break;
                        }
                        try
                        {
                            System.Diagnostics.Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
                            SnmpData retdata = adaptor.SendGet(target, INITIAL_OID);
                            timer.Stop();
                            logger.Debug("UnicastThread: Get INITIAL_OID for " + ip + " in " + timer.ElapsedMilliseconds + " ms, data: " + (retdata == null ? "<null>" : retdata.OpStatus.ToString()));
                            if (retdata != null && retdata.OpStatus == SnmpWrapper.OperationStatus.SUCCESS)
                            {
                                // Listeners receive a clone whose address is taken from the
                                // response's target rather than from the probed string.
                                // fireCandidateFound runs on this worker thread, so handlers can
                                // be called from several workers at once.
                                SnmpTarget candidate = target.Clone();
                                logger.Debug("UnicastThread: Candidate found: RemoteAddress: " + (retdata.RemoteAddress == null ? "<null>" : retdata.RemoteAddress.ToString()) + ", TargetAddress: " + (retdata.Target == null ? "<null>" : retdata.Target.GetAddress().GetInetAddress().ToString()));
                                candidate.SetAddress(retdata.Target.GetAddress().GetInetAddress());
                                unicollector.fireCandidateFound(new CandidateFoundEventArgs(candidate));
                            }

                            lock (unicollector)
                            {
                                if (unicollector.killCollector)
                                {
                                    logger.DebugFormat("UnicastThread.run(): IP: {0} collector killed", ip);
                                    break;
                                }
                            }
                            // Only a null reply is retried, after a pause of requestInterval. Any
                            // reply, even one with a failed status, ends the attempts for this
                            // host.
                            if (retdata == null)
                                Thread.Sleep(unicollector.requestInterval);
                            if (retdata != null)
                            {
                                logger.DebugFormat("UnicastThread.run(): IP: {0} data != null, breaking", ip);
                                break;
                            }
                        }
                        catch (IOException ioe)
                        {
                            // Any exception ends the attempts for this host, but the worker goes
                            // on to the next address.
                            logger.DebugFormat("UnicastThread.run(): IP: {0} IOException caugnt", ip);
                            logger.Debug("UnicastThread.run(): Exception: ", ioe);
                            break;
                        }
                        catch (Exception e)
                        {
                            logger.DebugFormat("UnicastThread.run(): IP: {0} Exception caugnt", ip);
                            logger.Debug("UnicastThread.run(): Exception: ", e);
                            break;
                        }
                    }
                    logger.Debug("UnicastThread.run(): before isKillCollector = unicollector.killCollector;");
                    isKillCollector = unicollector.killCollector;
                    logger.Debug("UnicastThread.run(): after isKillCollector = unicollector.killCollector;");
                }
                logger.Debug("UnicastThread.run(): before afinstance.FreeAdaptor(adaptor);");
                // This is reached on every exit from the address loop, and returns the adaptor
                // taken above.
                afinstance.FreeAdaptor(adaptor);
                logger.Debug("UnicastThread.run(): after afinstance.FreeAdaptor(adaptor);");
                logger.Debug("UnicastThread.run(): DONE");
            }

            public System.Threading.Thread MyThread
            {
                get { return myThread; }
                set { myThread = value; }
            }
        }
        /**
         * Iterator like ip address multi-host range provider
         */
        private class IPQueue
        {
            private String firstip = null;
            /// <summary>
            /// curip stays null until the first call, which returns firstip.
            /// </summary>
            private String curip = null;
            private String lastip = null;
            /**
             * indicates if end of range has been reached
             */
            private bool done = false;
            /**
             * Constructs object that provides methods for iterating IP-addresses from firstip up to lastip
             * @param firstip first IP address of the range
             * @param lastip last IP address of the range
             */
            public IPQueue(String firstip, String lastip)
            {
                this.firstip = firstip;
                this.lastip = lastip;
            }
            /**
             * Returns next IP address in range. Increments current iterator position.
             * @return next IP address in range or null if no next address available
             */
            public string GetNextIP()
            {
                // The lock makes handing out an address atomic across workers. Any exception,
                // including an interrupt while waiting for the lock, returns null and so ends
                // iteration for the calling worker.
                try
                {
                    lock (this)
                    {
                        // Once done is set, or when either end is null, every call returns null
                        // without asking BaseInetAddress again.
                        if (done || firstip == null || lastip == null)
                            return null;

                        // Later calls ask BaseInetAddress.GetNextIP for the address after curip,
                        // bounded by lastip. A null answer marks the range finished.
                        curip = curip == null ? firstip : BaseInetAddress.GetNextIP(curip, lastip);
                        if (curip == null)
                            done = true;
                        return curip;
                    }
                } catch (ThreadInterruptedException)
                {
                    return null;
                } catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
