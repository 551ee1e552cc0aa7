/*
 * Probes every address of a configured range over UDP port 9072 and reports each reply as a
 * candidate. SetParam stores the range or network, the thread count and the timeout. Start
 * launches a single worker running DoCollection, which lists the addresses and then starts one
 * probe thread per address, keeping no more than the thread count alive at once. Each probe sends
 * one request, turns every ';'-separated piece of the reply into a candidate event, and marks its
 * state finished. The worker polls those states and then raises the finished event; Kill sets a
 * flag under the object lock that stops new probes and ends the wait.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using log4net;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Dns;

namespace Fenvevo.Device.Services.SnmpDiscovery {
  /// <summary>
  /// Collects devices using unicast UDP requests
  /// 
  /// <para>
  /// The UsbUnicastCollector class queries every IP address of the configured
  /// range over UDP and replays the contact information of each responding device
  /// back to all registered CandidateCollectorListeners. 
  /// </para>
  /// </summary>
  internal class UsbUnicastCollector : DiscoveryCollector {
    internal static ILog log = LogManager.GetLogger("fenvevo.log");

    private Thread workerThread = null;
    private int requestTimeout = 5000;
    private string netAddress = null;
    private string netMask = null;
    private string rangeStart = null;
    private string rangeEnd = null;
    /// <summary>
    /// Upper bound on live probe threads; WaitForFreeSlot blocks until the pool is below it.
    /// </summary>
    private int threadCount = 5;
    private bool isKilled = false;
    private int activeThreads = 0;
    /// <summary>
    /// Probe threads that have started and not yet been pruned; guarded by lock(this) together with
    /// isKilled.
    /// </summary>
    private readonly List<Thread> pool = new List<Thread>();

    internal override void SetParam(Hashtable param) {
      if (param == null)
        return;
      threadCount = BasicUtil.IntValue(param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.COLLECTOR + ":" + XMLDefine.UNICAST + ":" + XMLDefine.THREAD_COUNT], threadCount);
      // The configured value is in seconds; it is scaled to milliseconds here, so 5 becomes 5000
      // ms. An absent key keeps the current value.
      requestTimeout = BasicUtil.IntValue(param[XMLDefine.SNMP_DISCOVERY + ":" + "snmp-timeout"], requestTimeout / 1000) * 1000;
      // The range bounds are overwritten even when absent and then become null, whereas the
      // network address and mask below keep their previous values when missing.
      rangeStart = (string)param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.RANGE_START];
      rangeEnd = (string)param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.RANGE_END];
      string netAddr = (string)param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.NETWORK_ADDRESS];
      if (netAddr != null) netAddress = netAddr;
      netAddr = (string)param[XMLDefine.SNMP_DISCOVERY + ":" + XMLDefine.NET_MASK];
      if (netAddr != null) netMask = netAddr;
    }
    /// <summary>
    /// Main method of the collector. Sends a UDP request to every address
    /// of the range, using a limited pool of threads, and waits until
    /// all of them are finished. 
    /// </summary>
    internal override void DoCollection() {
      try {
        List<IPEndPoint> endPoints = new List<IPEndPoint>();

        log.Debug("UsbUnicastCollector: DoCollection(): SARTED");

        string beginIP; string endIP;
        // An explicit range is used only when both ends are non-empty; otherwise the network
        // address, with or without a mask, decides the range.
        if (!string.IsNullOrEmpty(rangeStart) && !string.IsNullOrEmpty(rangeEnd)) {
          beginIP = rangeStart;
          endIP = rangeEnd;
        }
        else {
          log.Debug("UsbUnicastCollector.DoCollection()" + netAddress);
          BaseInetAddress baseInetAddress = BaseInetAddress.Parse(netAddress, netMask);

          if (!string.IsNullOrEmpty(netMask)) {
            beginIP = baseInetAddress.GetFirstIP();
            endIP = baseInetAddress.GetLastIP();
            if (endIP.Equals("255.255.255.255"))
              endIP = beginIP;
          }
          else {
            beginIP = netAddress;
            endIP = netAddress;
          }
        }

        string ipEnd = null;
        // The first pass takes beginIP and later passes step toward endIP until null comes back;
        // every address is listed before any probe is sent, and entries that fail to parse are
        // skipped.
        while ((ipEnd = ipEnd == null ? beginIP : BaseInetAddress.GetNextIP(ipEnd, endIP)) != null) {
          IPAddress addr;
          if (!IPAddress.TryParse(ipEnd, out addr))
            continue;
          endPoints.Add(new IPEndPoint(addr, 9072));
        }
        List<DiscoverThreadState> states = new List<DiscoverThreadState>();
        foreach (IPEndPoint endPoint in endPoints) {
          // Waits outside the lock; the kill check and the pool update then happen together under
          // it.
          WaitForFreeSlot();
          lock (this) {
            if (isKilled)
              break;
            DiscoverThreadState state = new DiscoverThreadState(endPoint);
            states.Add(state);
            Thread thread = new Thread(new ParameterizedThreadStart(TryEndPoint));
            thread.Start(state);
            pool.Add(thread);
          }
        }
        // wait until all threads are done
        Thread.Sleep(500);
        // Polls every 300 ms until every probe state is finished or Kill was called, and both ways
        // reach fireFinished; an exception anywhere above skips fireFinished and is only logged.
        while (true) {
          bool toBreak = true;
          foreach (DiscoverThreadState state in states) {
            toBreak &= state.IsFinished;
          }
          if (toBreak) {
            break;
          }
          lock (this) {
            if (isKilled)
              break;
          }
          Thread.Sleep(300);
        }

        log.Debug("UsbUnicastCollector: DoCollection(): fireFinished();");
        fireFinished();
      }
      catch (Exception e) {
        log.Debug("UsbUnicastCollector: DoCollection(): Exception e.Message; " + e.Message);
        log.Debug("UsbUnicastCollector: DoCollection(): Exception e.StackTrace; " + e.StackTrace);
      }
    }
    /// <summary>
    /// Removes dead threads from the pool and returns once fewer than threadCount remain, retrying
    /// every 500 ms; the lock is released during the sleep so that Kill and the probe threads are
    /// not blocked.
    /// </summary>
    private void WaitForFreeSlot() {
      while (true) {
        lock (this) {
          List<Thread> copy = new List<Thread>();
          foreach (Thread thread in pool) {
            if (!thread.IsAlive)
              copy.Add(thread);
          }
          foreach (Thread thread in copy) {
            pool.Remove(thread);
          }
          if (pool.Count < threadCount)
            break;
        }
        Thread.Sleep(500);
      }
    }

    /// <summary>
    /// Only sets the flag: running probes go on until their receive returns or times out, but no
    /// new probe starts and DoCollection stops waiting.
    /// </summary>
    internal override void Kill() {
      lock (this) {
        isKilled = true;
      }
    }

    internal void TryEndPoint(Object state) {
      DiscoverThreadState endPointState = state as DiscoverThreadState;
      if (endPointState == null)
        return;
      // A probe that sees the flag returns without marking its state finished; the waiting loop
      // exits on the same flag instead.
      lock (this) {
        if (isKilled)
          return;
      }
      log.Debug("UsbUnicastCollector: DoCollection(): Trying endpoint: " + endPointState.EndPoint);

      UdpClient udpClient;
      try {
        // The socket family follows the endpoint, so both IPv4 and IPv6 targets work; if creation
        // fails, the state is still marked finished so the wait loop can end.
        udpClient = new UdpClient(endPointState.EndPoint.AddressFamily);
      }
      catch (Exception e) {
        log.Error("UsbUnicastCollector: DoCollection(): Exception: ", e);
        lock (endPointState) {
          endPointState.IsFinished = true;
        }
        return;
      }
      int timeout = requestTimeout;
      udpClient.Client.SendTimeout = timeout;
      udpClient.Client.ReceiveTimeout = timeout;

      string command = "LDA?";
      byte[] encodedCommand = Encoding.ASCII.GetBytes(command);
      try {
        udpClient.Send(encodedCommand, encodedCommand.Length, endPointState.EndPoint);
        byte[] resp;

        IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
        // Takes the first datagram from any sender; remoteEndPoint then holds the responder, and
        // its address, not the probed one, becomes the target.
        resp = udpClient.Receive(ref remoteEndPoint);
        string respString = Encoding.ASCII.GetString(resp);
        // Each ';'-separated piece gives its own candidate, with that piece as the serial number,
        // all for the same address; e.g. "A;B" fires two events, and a trailing ';' adds one with
        // an empty serial.
        string[] lines = respString.Split(';');
        foreach (string line in lines) {
          SnmpTarget snmpTarget = new SnmpTarget(new UdpAddress(remoteEndPoint.Address, 9072));
          snmpTarget.Timeout = requestTimeout;


          CandidateFoundEventArgs args = new CandidateFoundEventArgs(snmpTarget, line);
          fireCandidateFound(args);
        }
      }
      catch (SocketException ste) {
        // Only timeouts are logged; other socket errors end the probe quietly, and in both cases
        // the client is closed and the state marked finished.
        if(ste.SocketErrorCode == SocketError.TimedOut)
        log.Debug("UsbUnicastCollector: DoCollection(): udpClient.Receive() timed out;");
      }
      udpClient.Close();
      lock (endPointState) {
        endPointState.IsFinished = true;
      }
    }

    internal override void Start() {
      log.Debug("UsbUnicastCollector: Start(): STARTED");
      lock (this) {
        // Only the first call creates the worker; workerThread is never reset, so an instance
        // collects only once.
        if (workerThread == null) {
          workerThread = new Thread(new ThreadStart(DoCollection));
          workerThread.Start();
          log.Debug("UsbUnicastCollector: Start(): workerThread started");
        }
      }
      log.Debug("UsbUnicastCollector: Start(): FINISHED");
    }
  } //UsbUnicastCollector
}//namespace
