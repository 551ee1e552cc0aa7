/*
 * Finds SNMP agents on one subnet by sending a GET for INITIAL_OID to the subnet's broadcast
 * address and reporting each error-free reply as a candidate. Start runs DoCollection on its own
 * thread, which reads the fields set by SetParam, so settings apply only if given before then.
 * DoCollection sends broadcastRetry + 1 times, requestInterval ms apart, while a
 * ProcessResponseThread drains responseList and a TimerMonitorThread counts down target.Timeout
 * for the latest send. The adaptor gets this object as listener: onSNMPResponse queues replies and
 * onClose retires ids from reqidList. When the timer expires or a session closes, timerFlag is set
 * and the response thread calls Kill; DoCollection then stops the open sessions, waits for
 * reqidList to empty, frees the adaptor and calls fireFinished.
 */
using System;
using System.Collections;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
	class BroadcastCollector : DiscoveryCollector, ISnmpListener
	{
	    /// <summary>
	    /// Shared by all instances and by the nested thread classes, which log through it directly.
	    /// </summary>
	    internal static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Passed unchanged to the target as receive-buffer-size.
		/// </summary>
		private Int32 receiveBufferSize = 512000;
		/// <summary>
		/// Extra sends beyond the first: DoCollection loops from 0 to broadcastRetry inclusive, so
		/// the default 1 gives two broadcasts.
		/// </summary>
		private Int32 broadcastRetry = 1;
		/// <summary>
		/// Milliseconds, handed to the target as snmp-timeout; the countdown itself uses the
		/// target's Timeout.
		/// </summary>
		private Int32 requestTimeout = 5000;
		/// <summary>
		/// Milliseconds DoCollection waits after each send before the next, unless Kill pulses it
		/// sooner.
		/// </summary>
		private Int32 requestInterval = 2000;
		/// <summary>
		/// Combined with netMask by GetBroadcastAddress; a null result or an exception there ends
		/// the collection before anything is sent.
		/// </summary>
		private String netAddress = null;
		private String netMask = null;
		
		private string readCommunity = "public";
		private string writeCommunity = "public";
		/// <summary>
		/// Stays 0 unless SetParam finds a version; from text it becomes 1, 2 or 3, or any int
		/// given directly.
		/// </summary>
		private Int32 snmpVersion = 0;
		
		/// <summary>
		/// The v3 fields go to the target whatever snmpVersion is.
		/// </summary>
		private String snmpv3Login = String.Empty;
		private String snmpv3Password = String.Empty;
		private SnmpWrapper.SecLevel snmpv3Level;
		private SnmpWrapper.AuthProtocol snmpv3Hash;
		private SnmpWrapper.PrivProtocol snmpv3Encryption;

		/// <summary>
		/// Ids of outstanding async requests, added after each nonzero SendGet and removed in
		/// onClose; DoCollection cannot finish until this is empty.
		/// </summary>
		private readonly ArrayList reqidList = ArrayList.Synchronized(new ArrayList());
		/// <summary>
		/// Queue of error-free replies, filled by onSNMPResponse and drained by
		/// ProcessResponseThread; its monitor also wakes that thread.
		/// </summary>
		private readonly ArrayList responseList = ArrayList.Synchronized(new ArrayList());
		/// <summary>
		/// Set by Kill and never cleared, and Start launches at most one worker, so an instance
		/// runs a single collection.
		/// </summary>
		private bool killCollector = false;
		/// <summary>
		/// Set by TimerMonitorThread when its wait ends or when onClose kills it; it is never
		/// reset, so from then on the response thread calls Kill on every pass.
		/// </summary>
		private bool timerFlag = false;
		private Thread workerThread = null;
		private Thread timerThread;
		private TimerMonitorThread timerMonitor;

		/// <summary>
		/// A null table or a missing key keeps the current value, so calls only override what they
		/// contain; values read with a (String) cast must be strings or the cast throws.
		/// </summary>
		internal override void SetParam(Hashtable param)
		{
			if (param == null)
				return;

			this.receiveBufferSize = BasicUtil.IntValue (param["snmp-discovery:collector:broadcast:receive-buffer-size"], receiveBufferSize);
			
			this.broadcastRetry = BasicUtil.IntValue (param["snmp-discovery:snmp-retry"], broadcastRetry);
			// The configured timeout is in seconds and is stored in milliseconds, so a setting of
			// 5 becomes 5000. An absent key keeps the current value.
			this.requestTimeout = BasicUtil.IntValue (param["snmp-discovery:snmp-timeout"], requestTimeout / 1000) * 1000;
			this.requestInterval = BasicUtil.IntValue (param["snmp-discovery:collector:broadcast:request-interval"], requestInterval);

			String s = (String) param["snmp-discovery:network-address"];
			if (s != null)
				this.netAddress = s;

			s = (String) param["snmp-discovery:netmask"];
			if (s != null)
				this.netMask = s;
			
			s = (String) param["snmp-discovery:snmp-readcomm"];
			if (s != null)
				this.readCommunity = s;

			s = (String) param["snmp-discovery:snmp-writecomm"];
			if (s != null)
				this.writeCommunity = s;

			string	CI_VERSION = "snmp-discovery:snmp-version";
			// A non-string version must be a boxed int, as the cast throws for other types.
			if (param.ContainsKey (CI_VERSION) && null!=param [CI_VERSION])
			{
				string	sVersion = param [CI_VERSION] as string;
				if (null != sVersion)
				{
					// Takes the last digit 1, 2 or 3 in the text, so "v2c" gives 2, "SNMPv3"
					// gives 3 and a plain "2" gives 2.
					int	ind = sVersion.LastIndexOfAny (new char [] {'1', '2', '3'});
					// Text with none of these digits leaves the version unchanged.
					if (0 <= ind)
						this.snmpVersion = int.Parse (sVersion [ind].ToString ());
				}
				else
					this.snmpVersion = (int) param [CI_VERSION];
			}

			string	CI_USER = "snmp-discovery:snmp-v3-usr";
			if (param.ContainsKey (CI_USER) && null!=param [CI_USER])
				snmpv3Login = (string) param [CI_USER];

			string	CI_PASS = "snmp-discovery:snmp-v3-pwd";
			if (param.ContainsKey (CI_PASS) && null!=param [CI_PASS])
				snmpv3Password = (string) param [CI_PASS];

			string	CI_LEVEL = "snmp-discovery:snmp-v3-level";
			if (param.ContainsKey (CI_LEVEL) && null!=param [CI_LEVEL])
			{
				// Unlike hash and encryption, the level accepts no int; values of other types are
				// ignored.
				if (param [CI_LEVEL] is SnmpWrapper.SecLevel)
					snmpv3Level = (SnmpWrapper.SecLevel) param [CI_LEVEL];
				else if (param [CI_LEVEL] is string)
				{
					string	sLevel = (string) param [CI_LEVEL];

					// Any other text, such as a misspelled level, falls through to authPriv.
					if (sLevel.Equals ("no-auth-no-priv", StringComparison.InvariantCultureIgnoreCase))
						snmpv3Level = SnmpWrapper.SecLevel.noAuthNoPriv;
					else if (sLevel.Equals ("auth-no-priv", StringComparison.InvariantCultureIgnoreCase))
						snmpv3Level = SnmpWrapper.SecLevel.authNoPriv;
					else
						snmpv3Level = SnmpWrapper.SecLevel.authPriv;
				}
			}

			string	CI_HASH = "snmp-discovery:snmp-v3-hash";
			if (param.ContainsKey (CI_HASH) && null!=param [CI_HASH])
			{
				if (param [CI_HASH] is SnmpWrapper.AuthProtocol)
					snmpv3Hash = (SnmpWrapper.AuthProtocol) param [CI_HASH];
				else if (param [CI_HASH] is string)
				{
					string	sHash = (string) param [CI_HASH];

					// Only "sha1" picks SHA-1; every other string gives MD5.
					if (sHash.Equals ("sha1", StringComparison.InvariantCultureIgnoreCase))
						snmpv3Hash = SnmpWrapper.AuthProtocol.sha1;
					else
						snmpv3Hash = SnmpWrapper.AuthProtocol.md5;
				}
				else if (param [CI_HASH] is int)
					snmpv3Hash = (SnmpWrapper.AuthProtocol) param [CI_HASH];
			}

			string	CI_ENC = "snmp-discovery:snmp-v3-encryption";
			if (param.ContainsKey (CI_ENC) && null!=param [CI_ENC])
			{
				if (param [CI_ENC] is SnmpWrapper.PrivProtocol)
					snmpv3Encryption = (SnmpWrapper.PrivProtocol) param [CI_ENC];
				else if (param [CI_ENC] is string)
				{
					string	sEnc = (string) param [CI_ENC];

					// Only "aes" picks AES; every other string gives DES.
					if (sEnc.Equals ("aes", StringComparison.InvariantCultureIgnoreCase))
						snmpv3Encryption = SnmpWrapper.PrivProtocol.privAES;
					else
						snmpv3Encryption = SnmpWrapper.PrivProtocol.privDES;
				}
				else if (param [CI_ENC] is int)
					snmpv3Encryption = (SnmpWrapper.PrivProtocol) param [CI_ENC];
			}
		}


		/// <summary>
		/// Each early exit calls fireFinished before it returns or throws.
		/// </summary>
		internal override void DoCollection ()
		{
			log.Debug ("BroadcastCollector: DoCollection(): SARTED"); 
			String broadcastAddress;
			try {
					// A null result, like an exception, ends the collection at once without using
					// the adaptor.
					broadcastAddress = BaseInetAddress.GetBroadcastAddress (netAddress, netMask);
					log.Debug ("BroadcastCollector: DoCollection(): broadcastAddress = " + broadcastAddress ?? "<null>"); 
					if (broadcastAddress == null) {
						log.Debug ("BroadcastCollector: DoCollection(): before fireFinished();"); 
						fireFinished ();
						return;
					}
				} catch (Exception e) {
					log.Debug ("BroadcastCollector: DoCollection(): Exception caught", e); 
					log.Debug ("BroadcastCollector: DoCollection(): before fireFinished();"); 
					fireFinished ();
					return;
				}

				// Every setting, the v3 ones included, is passed whatever the version.
				Hashtable	hashSnpVer = new Hashtable ();
				hashSnpVer.Add ("address", broadcastAddress);
				hashSnpVer.Add ("snmp-timeout", requestTimeout);
				hashSnpVer.Add ("snmp-retry", broadcastRetry);
				hashSnpVer.Add ("receive-buffer-size", receiveBufferSize);
				hashSnpVer.Add ("snmp-readcomm", readCommunity);
				hashSnpVer.Add ("snmp-writecomm", writeCommunity);
				hashSnpVer.Add ("snmp-version", snmpVersion);
				hashSnpVer.Add ("snmp-v3-level", snmpv3Level);
				hashSnpVer.Add ("snmp-v3-usr", snmpv3Login);
				hashSnpVer.Add ("snmp-v3-pwd", snmpv3Password);
				hashSnpVer.Add ("snmp-v3-hash", snmpv3Hash);
				hashSnpVer.Add ("snmp-v3-encryption", snmpv3Encryption);
				
				AdaptorFactory	afinstance = AdaptorFactory.Instance;
				SnmpAdaptor	adaptor = (SnmpAdaptor) afinstance.GetAdaptor ("Snmp");
				log.Debug ("BroadcastCollector: DoCollection(): SnmpAdaptor adaptor = " + adaptor ?? "<null>"); 
				// Nothing has been acquired yet, so there is nothing to free.
				if (adaptor == null)
				{
					log.Debug ("BroadcastCollector: DoCollection(): before fireFinished();"); 
					fireFinished ();

					log.Error ("BroadcastCollector.doCollection(): Unable to get SNMP adaptor instance");
					return;
				}

				SnmpTarget	target = null;
				try {
					target = (SnmpTarget) afinstance.GetTarget ("Snmp", hashSnpVer);
				}catch(Exception exc){
					log.Debug ("BroadcastCollector: DoCollection(): Exception caught while getting target", exc); 
				}
				log.Debug ("BroadcastCollector: DoCollection(): target = " + target ?? "<null>"); 
				if (target == null) {
					log.Debug ("BroadcastCollector: DoCollection(): before fireFinished();"); 
					fireFinished ();

					throw new DiscoveryException ("BroadcastCollector.doCollection(): Unable to contruct SNMP target");
				}

				log.Debug ("BroadcastCollector: DoCollection(): Before starting ProcessResponseThread"); 
				// Started before the first send, so replies are reported while later sends are
				// still pending.
				ProcessResponseThread prThread = new ProcessResponseThread (this);
				prThread.Start ();
				log.Debug ("BroadcastCollector: DoCollection(): After starting ProcessResponseThread"); 

				// With broadcastRetry = 1 this sends at i = 0 and i = 1, about requestInterval ms
				// apart.
				for (int i = 0; i <= broadcastRetry; i++) {
					log.Debug ("BroadcastCollector: DoCollection(): INSIDE for (int i = 0; i <= broadcastRetry; i++); i = " + i); 
					try {
						int	intfNum = adaptor.SendGet (target, INITIAL_OID, this);
						log.Debug ("BroadcastCollector: DoCollection(): After sending request. requid = " + intfNum); 
						// A zero id is not recorded, so the cleanup loop below never waits for its
						// close.
						if (intfNum != 0)
							reqidList.Add (intfNum);

						log.Debug ("BroadcastCollector: DoCollection(): Before starting TimerMonitorThread"); 

						// A fresh timer per send replaces the field, so onClose can only cut short
						// the latest one.
						timerMonitor = new TimerMonitorThread (target.Timeout, this);
						timerThread = new Thread (new ThreadStart (timerMonitor.run));
						timerThread.Start ();
						// Assigned right after Start; TimerMonitorThread.Kill aborts through this
						// reference.
						timerMonitor.MyThread = timerThread;
						log.Debug ("BroadcastCollector: DoCollection(): After starting TimerMonitorThread"); 
						lock (this) {
							log.Debug ("BroadcastCollector: DoCollection(): Inside lock (this). killCollector = " + killCollector); 
							// Checked under the monitor that Kill pulses, so a kill that has
							// already happened ends the loop instead of waiting.
							if (killCollector) {
								break;
							}
							log.Debug ("BroadcastCollector: DoCollection(): Before Monitor.Wait(this, requestInterval);"); 
							// Returns early when Kill pulses this object.
							Monitor.Wait (this, requestInterval);
							log.Debug ("BroadcastCollector: DoCollection(): After Monitor.Wait(this, requestInterval);"); 
						}
					} catch (Exception e) {
						log.Debug ("BroadcastCollector: DoCollection(): Exception caught inside for (int i = 0; i <= broadcastRetry; i++)", e); 
						break;
					}
				}
				log.Debug ("BroadcastCollector: DoCollection(): Before prThread.Kill();"); 
				// Sets terminateThread; the response thread exits once both lists are empty, or at
				// once if the collector was killed.
				prThread.Kill ();
				log.Debug ("BroadcastCollector: DoCollection(): After prThread.Kill(); responseList.Count = " + responseList.Count); 
				// Replies still queued here are dropped without being reported.
				if (responseList.Count != 0) {
					responseList.Clear ();
				}
				log.Debug ("BroadcastCollector: DoCollection(): Before while (reqidList.Count != 0). reqidList.Count = " + reqidList.Count); 
				// Only zero entries are removed here, so this ends only when onClose has removed
				// every id; StopAsyncSession is reissued for each remaining id every 100 ms.
				while (reqidList.Count != 0) {
					try {
						log.Debug ("BroadcastCollector: DoCollection(): Inside while (reqidList.Count != 0). reqidList.Count = " + reqidList.Count); 
						lock (reqidList) {
							log.Debug ("BroadcastCollector: DoCollection(): Inside lock (reqidList)"); 
							for (int j = 0; j < reqidList.Count; j++) {
								log.Debug ("BroadcastCollector: DoCollection(): Inside for (int j = 0; j < reqidList.Count; j++). j = " + j + ", (int) reqidList[j] = " + (int) reqidList[j]); 
								if ((int) reqidList[j] == 0)
									reqidList.RemoveAt (j);
								else
									adaptor.StopAsyncSession ((int) reqidList[j]);
							}
						}

						log.Debug ("BroadcastCollector: DoCollection(): Before Monitor.Wait(this, 100);");
						// A pulse from Kill only shortens this pause.
						lock (this)
							Monitor.Wait (this, 100);
						log.Debug ("BroadcastCollector: DoCollection(): After Monitor.Wait(this, 100);");
					} catch (Exception e) {
						log.Debug ("BroadcastCollector: DoCollection(): Exception caught inside while (reqidList.Count != 0)", e); 
					}
				}

				log.Debug ("BroadcastCollector: DoCollection(): Before afinstance.FreeAdaptor(adaptor);"); 
				// Returned to the factory only after every session has closed.
				afinstance.FreeAdaptor (adaptor);
			log.Debug ("BroadcastCollector: DoCollection(): fireFinished();"); 
			fireFinished ();
		}

		/// <summary>
		/// The flag ends both DoCollection's send loop and the response thread's loop, and the
		/// pulses wake each from its wait; a second call returns at once, and clearing responseList
		/// drops unreported replies.
		/// </summary>
		internal override void Kill ()
		{
			log.Debug ("BroadcastCollector: Kill(): STARTED.");
			if (killCollector)
				return;
			killCollector = true;

			lock (this) {
				Monitor.PulseAll (this);
			}

			if (responseList == null)
				return;

			lock (responseList) {
				responseList.Clear ();
				Monitor.PulseAll (responseList);
			}
			log.Debug ("BroadcastCollector: Kill(): FINISHED.");
		}

		/// <summary>
		/// The lock and null check make later calls do nothing, so only one DoCollection thread is
		/// ever started.
		/// </summary>
		internal override void Start ()
		{
			log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): STARTED");
			lock (this) {
				if (workerThread == null) {
					workerThread = new Thread (new ThreadStart (DoCollection));
					workerThread.Start ();
					log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): workerThread started");
				}
			}
			log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): FINISHED");
		}

		#region ISNMPListener Members

		/// <summary>
		/// Called by the adaptor for each reply; replies with a nonzero ErrorStatus are dropped,
		/// the rest are queued and the response thread is woken.
		/// </summary>
		public void onSNMPResponse (SnmpData data)
		{
			log.Debug ("BroadcastCollector: onSNMPResponse(): STARTED. data.ErrorStatus = " + data.ErrorStatus + "(" + data.ErrorText + ")"); 
			if (data.ErrorStatus == 0)
			{
				log.Debug ("BroadcastCollector: onSNMPResponse(): before lock (responseList)"); 
				lock (responseList)
				{
					log.Debug ("BroadcastCollector: onSNMPResponse(): inside lock (responseList)"); 
					responseList.Add (data);
					Monitor.PulseAll (responseList);
				}
			}
			log.Debug ("BroadcastCollector: onSNMPResponse(): FINISHED."); 
		}

		/// <summary>
		/// Removing the id and pulsing lets the response thread exit once it is terminating and no
		/// ids remain. If the timer has not fired, killing it sets timerFlag, so the response
		/// thread next calls Kill and the send loop stops early.
		/// </summary>
		public void onClose(int reqid)
		{
			log.Debug ("BroadcastCollector: onClose(): STARTED. reqid = " + reqid); 
			reqidList.Remove (reqid);

			log.Debug ("BroadcastCollector: onClose(): responseList = " + responseList ?? "<null>"); 
			if (responseList != null) {
				log.Debug ("BroadcastCollector: onClose(): Before lock (responseList)"); 
				lock (responseList) {
					log.Debug ("BroadcastCollector: onClose(): Inside lock (responseList)"); 
					Monitor.PulseAll (responseList);
				}
			}

			log.Debug ("BroadcastCollector: onClose(): timerFlag = " + timerFlag + "; timerMonitor = " + timerMonitor ?? "null"); 
			if (!timerFlag && timerMonitor != null)
				timerMonitor.Kill ();

			log.Debug ("BroadcastCollector: onClose(): FINISHED."); 
		}

		#endregion
		
		/// <summary>
		/// Counts down one send's timeout on its own thread and sets the collector's timerFlag when
		/// the wait ends.
		/// </summary>
		public class TimerMonitorThread
		{
			private readonly Int32 timeout;
			private readonly BroadcastCollector broadCollector;
			private Thread myThread = null;

			public TimerMonitorThread (Int32 timeout, BroadcastCollector broadCollector)
			{
				this.timeout = timeout;
				this.broadCollector = broadCollector;
			}

			/// <summary>
			/// Nothing here pulses this object, so the wait normally runs the full timeout; an
			/// abort from Kill lands in the catch and skips the assignment, which Kill has already
			/// made.
			/// </summary>
			public void run ()
			{
				log.Debug ("BroadcastCollector: TimerMonitorThread: run(): STARTED."); 
				lock (this) {
					log.Debug ("BroadcastCollector: TimerMonitorThread: run(): inside lock(this)"); 

					try {
						log.Debug ("BroadcastCollector: TimerMonitorThread: run(): before Monitor.Wait(this, timeout);"); 
						// Timeout wait
						Monitor.Wait (this, timeout);
						log.Debug ("BroadcastCollector: TimerMonitorThread: run(): after Monitor.Wait(this, timeout);"); 
						broadCollector.timerFlag = true;
					} catch (Exception e) {
						log.Debug ("BroadcastCollector: TimerMonitorThread: run(): Exception caught ", e); 
						return;
					}
				}
				log.Debug ("BroadcastCollector: TimerMonitorThread: run(): FINISHED."); 
			}

			/// <summary>
			/// Sets the flag itself because the aborted run never reaches its own assignment;
			/// MyThread must be assigned before this is called.
			/// </summary>
			public void Kill ()
			{
				log.Debug ("BroadcastCollector: TimerMonitorThread: Kill(): STARTED."); 
				broadCollector.timerFlag = true;
				myThread.Abort ();
				log.Debug ("BroadcastCollector: TimerMonitorThread: Kill(): FINISHED."); 
			}

			public Thread MyThread {
				get { return myThread; }
				set { myThread = value; }
			}
		}

		/// <summary>
		/// Consumer that turns queued replies into CandidateFound events and checks timerFlag after
		/// each pass.
		/// </summary>
		public class ProcessResponseThread
		{
			private readonly BroadcastCollector broadCollector;
			private bool terminateThread = false;
			private Thread worker = null;

			public ProcessResponseThread (BroadcastCollector broadCollector)
			{
				this.broadCollector = broadCollector;
			}

			public void Start()
			{
				log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): STARTED.");
				lock (this)
				{
					log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): inside lock (this)");
					if (worker == null)
					{
						log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): starting worker");
						worker = new Thread (new ThreadStart (run));
						worker.Start ();
					}
				}
				log.Debug ("BroadcastCollector: ProcessResponseThread: Start(): FINISHED.");
			}
			
			/// <summary>
			/// Each pass takes one reply, waits up to 1000 ms for a pulse, or decides to stop; the
			/// event fires outside the lock so handlers do not hold up onSNMPResponse.
			/// </summary>
			public void run ()
			{
				log.Debug ("BroadcastCollector: ProcessResponseThread: run(): STARTED."); 

				bool hasData = true;
				SnmpData responseData;
				while (hasData && !broadCollector.killCollector)
				{
					log.Debug ("BroadcastCollector: ProcessResponseThread: run(): Inside while (hasData && !broadCollector.killCollector)"); 
					responseData = null;
					lock (broadCollector.responseList)
					{
						log.Debug ("BroadcastCollector: ProcessResponseThread: run(): Inside lock (broadCollector.responseList). broadCollector.responseList.Count = " + broadCollector.responseList.Count); 
						if (broadCollector.responseList.Count == 0)
						{
							log.Debug ("BroadcastCollector: ProcessResponseThread: run(): Inside if (broadCollector.responseList.Count == 0)"); 
							try
							{
								log.Debug ("BroadcastCollector: ProcessResponseThread: run(): terminateThread = " + terminateThread + "broadCollector.reqidList.Count = " + broadCollector.reqidList.Count); 
								// Leaving needs both Kill from DoCollection and every request
								// closed; otherwise the thread keeps polling.
								if (terminateThread && broadCollector.reqidList.Count == 0)
									hasData = false;
								else
								{
									log.Debug ("BroadcastCollector: ProcessResponseThread: run(): before Monitor.Wait(broadCollector.responseList, 1000);"); 
									Monitor.Wait (broadCollector.responseList, 1000);
									log.Debug ("BroadcastCollector: ProcessResponseThread: run(): after Monitor.Wait(broadCollector.responseList, 1000);"); 
								}
								log.Debug ("BroadcastCollector: ProcessResponseThread: run(): end of try");
							}
							catch (Exception e)
							{
								log.Debug ("BroadcastCollector: ProcessResponseThread: run(): caught exception", e);
								return;
							}
						}
						else
						{
							// Oldest reply first, one per pass.
							responseData = (SnmpData) broadCollector.responseList[0];
							log.Debug ("BroadcastCollector: ProcessResponseThread: run(): Inside else responseData.ErrorStatus = " + responseData.ErrorStatus); 
							broadCollector.responseList.RemoveAt (0);
						}
					}
					
					log.Debug ("BroadcastCollector: ProcessResponseThread: run(): before if (responseData != null). responseData = " + responseData ?? "<null>"); 
					if (responseData != null)
						broadCollector.fireCandidateFound (new CandidateFoundEventArgs (responseData.Target));

					log.Debug ("BroadcastCollector: ProcessResponseThread: run(): before if if (broadCollector.timerFlag). broadCollector.timerFlag = " + broadCollector.timerFlag);
					// After the timer fires, every later pass calls Kill, but only the first does
					// anything; the flag Kill sets also ends this loop.
					if (broadCollector.timerFlag)
						broadCollector.Kill ();
					log.Debug ("BroadcastCollector: ProcessResponseThread: run(): FINISHED");
				}
			}
			
			/// <summary>
			/// Wakes run so it rechecks terminateThread instead of sleeping out its 1000 ms wait.
			/// </summary>
			public void Kill()
			{
				log.Debug ("BroadcastCollector: ProcessResponseThread: Kill(): STARTED");
				lock (this)
				{
					log.Debug ("BroadcastCollector: ProcessResponseThread: Kill(): inside lock(this)");
					terminateThread = true;
					lock (broadCollector.responseList)
					{
						log.Debug ("BroadcastCollector: ProcessResponseThread: Kill(): inside lock (broadCollector.responseList)");
						// Notify all listeners about withdawal
						Monitor.PulseAll (broadCollector.responseList);
					}
				}
				log.Debug ("BroadcastCollector: ProcessResponseThread: Kill(): FINISHED");
			}
		}
	}
}
