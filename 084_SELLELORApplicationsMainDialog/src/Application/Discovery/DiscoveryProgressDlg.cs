/*
 * Shows a marquee progress dialog while network device discovery runs, and closes itself once
 * discovery finishes or is cancelled. Showing the form starts the prepare worker. Depending on
 * parameters.Mode, that worker either starts a DiscoveryWorker for each local IPv4 address, IPv6
 * multicast group or given address, or it probes each address of a range over SNMP itself and
 * fires a new-device event for each responder. After the prepare worker ends, the pulse timer
 * polls the registered workers. When none is active, or when the user cancels or closes the form,
 * Cancel runs once: it stops every worker on the cancel worker and then hides and closes the
 * dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using log4net;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Dns;

using SELLELOR.Applications.MainDialog.GUI;
using SELLELOR.Applications.MainDialog.Controller;

using Fenvevo.Core.Services.Messaging;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	public partial class DiscoveryProgressDlg : Form
	{
		/// <summary>
		/// Must be assigned before the form is shown, because the prepare worker reads Mode and the
		/// other settings from it as soon as Shown fires; every DiscoveryWorker it starts receives
		/// this same object.
		/// </summary>
		public DiscoveryParameters parameters;
		/// <summary>
		/// Set once by Cancel under lock(this); it makes Cancel run only once, ends the range scan
		/// before its next address and keeps the prepare completion from starting the timer.
		/// </summary>
		bool isCancelled = false;
		bool isCancelButtonClicked = false;
		/// <summary>
		/// Set by FormClosed, so that when the user closes the form the cancel completion neither
		/// hides nor closes it again.
		/// </summary>
		bool isClosed = false;
		internal static ILog logger = LogManager.GetLogger("SELLELOR.log");

		private readonly ArrayList reqidList = ArrayList.Synchronized(new ArrayList());
		private readonly List<Hashtable> discoveries = new List<Hashtable>();
		/// <summary>
		/// Every DiscoveryWorker started by the prepare worker; it is filled on the prepare thread,
		/// read by the UI timer and stopped on the cancel thread, so every access locks the list
		/// itself.
		/// </summary>
		private readonly List<DiscoveryWorker> discoveriesInProgress = new List<DiscoveryWorker>();
		private readonly List<string> submittedAddresses = new List<string>();

		int foundDeviceCount = 0;
		/// <summary>
		/// Win32 flag telling RemoveMenu that its position argument is a zero-based item position
		/// rather than a command ID.
		/// </summary>
		const int MF_BYPOSITION = 0x400;

		[DllImport("User32")]
		private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
		[DllImport("User32")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[DllImport("User32")]
		private static extern int GetMenuItemCount(IntPtr hWnd);

		public DiscoveryProgressDlg()
		{
			InitializeComponent();

			IntPtr hMenu;
			int n;
			// Removes the last item of the window's system menu; GetMenuItemCount gives the count,
			// so with 7 items n - 1 selects position 6. Reading Handle here makes the window
			// handle exist before the menu is fetched.
			hMenu = GetSystemMenu(this.Handle, false);
			n = GetMenuItemCount(hMenu);
			RemoveMenu(hMenu, n - 1, MF_BYPOSITION);

			LoadStrings();
		}

		void DiscoveryProgress_Shown(object sender, System.EventArgs e)
		{
			// Shown fires after the dialog is first displayed, so discovery starts with the
			// progress bar already visible; DoWork takes its settings from parameters, not from
			// this handle argument.
			this.backgroundWorkerPrepare.RunWorkerAsync(this.Handle);
		}

		void DiscoveryProgressDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Only the first close gets past this check; it counts closing as a click. Cancel
			// returns at once if discovery was already cancelled, as it is when the cancel
			// completion itself closes the form.
			lock (this)
			{
				if (isClosed == true)
					return;
				isCancelButtonClicked = true;
				isClosed = true;
			}
			Cancel();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Cancel checks isCancelled itself, so repeated clicks start the cancel worker only
			// once; Cancel also disables this button.
			Cancel();
			isCancelButtonClicked = true;
		}

		private void backgroundWorkerCancel_DoWork(object sender, DoWorkEventArgs e)
		{
			// Holding the list lock keeps the prepare worker from adding a worker while this loop
			// enumerates the list.
			lock (discoveriesInProgress)
			{
				foreach (DiscoveryWorker D in discoveriesInProgress)
				{
					D.StopDiscovery();
				}

			}

			// Must wait until all the threads completes their jobs
			while (this.backgroundWorkerPrepare.IsBusy == true)
			{
				// Polls every 100 ms on this background thread, so the UI stays responsive while
				// the prepare worker finishes; the range scan checks isCancelled before each
				// address.
				System.Threading.Thread.Sleep(100);
			}
		}
		/// <summary>
		/// Runs on the UI thread once the workers were told to stop and the prepare worker is done.
		/// If the dialog ended by its timer or button it hides and closes here; a user close has
		/// already set isClosed and skips both. Closing here raises FormClosed, whose Cancel call
		/// then returns early.
		/// </summary>
		private void backgroundWorkerCancel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			lock (this)
			{
				if (isClosed == false)
					Hide();
			}

			lock (this)
			{
				if (isCancelButtonClicked == false)
					foundDeviceCount.ToString();
			}

			lock (this)
			{
				if (isClosed == false)
					Close();
			}

		}

		private void backgroundWorkerPrepare_DoWork(object sender, DoWorkEventArgs e)
		{
			// Mode holds a single value, so at most one of the four blocks below runs.
			if (parameters.Mode == DiscoveryMode.Auto)
			{
				AdaptorFactory adaptorFactory = AdaptorFactory.Instance;
				SnmpAdaptor snmpAdaptor = (SnmpAdaptor)adaptorFactory.GetAdaptor("Snmp");

				// In Auto mode LocalMode is set here rather than taken from the caller. With IPv4
				// available the IPv4 section runs; with IPv6 available, LinkLocal is set after
				// that section, so the IPv6 section runs too. Without IPv4 or IPv6, the incoming
				// LocalMode decides.
				if (DiscoveryHelper.isIPv4Available)
				{
					//1st Criteria: Local Network (Unicast or Multicast) 
					parameters.LocalMode = LocalNetworkMode.LocalSegment;
				}
				//** Broadcast IPv4 **
				if (parameters.LocalMode.Equals(LocalNetworkMode.LocalSegment))
				{
					//Section for Local Discovery Broadcast
					NetworkInterface[] IInterface = NetworkInterface.GetAllNetworkInterfaces();
					foreach (NetworkInterface IFace in IInterface)
					{
						UnicastIPAddressInformationCollection Ips = IFace.GetIPProperties().UnicastAddresses;

						foreach (UnicastIPAddressInformation uniIp in Ips)
						{
							if (uniIp.Address.AddressFamily.Equals(AddressFamily.InterNetwork) && uniIp.IPv4Mask != null)
							{
								string sAddr = uniIp.Address.ToString();
								string sMask = uniIp.IPv4Mask.ToString();
								DiscoveryWorker worker = new DiscoveryWorker(sAddr, sMask);
								// In Auto mode workers are marked non-unicast; the LocalNetwork
								// branch leaves this flag at the worker's default.
								worker.UnicastFlag = false;
								worker.StartNetworkDiscovery(this.parameters);
								lock (discoveriesInProgress)
								{
									discoveriesInProgress.Add(worker);
								}

							}

						}

					}

				}//End Section
				//** IPv6
				if (DiscoveryHelper.isIPv6Available)
				{
					parameters.LocalMode = LocalNetworkMode.LinkLocal;
				}
				if (parameters.LocalMode.Equals(LocalNetworkMode.LinkLocal))
				{
					//Section for IPv6 Discovery
					ArrayList arr = new ArrayList();

					// The IPv6 all-nodes multicast groups at interface-local (ff01), link-local
					// (ff02), site-local (ff05) and organization-local (ff08) scope, first without
					// a zone index.
					Hashtable hash = new Hashtable();
					hash.Add("address", "ff01::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff02::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff05::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff08::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);

					NetworkInterface[] IInterface = NetworkInterface.GetAllNetworkInterfaces();
					foreach (NetworkInterface IFace in IInterface)
					{
						try
						{
							// Only Ethernet interfaces get zoned copies. GetIPv6Properties throws
							// on an interface without IPv6; the catch logs that and moves on to
							// the remaining interfaces.
							if (IFace.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
								continue;
							int scopeID = IFace.GetIPProperties().GetIPv6Properties().Index;
							hash = new Hashtable();
							// Appending %index ties the group to one interface, e.g. ff02::1%11
							// for interface index 11, adding four entries for each Ethernet
							// interface.
							hash.Add("address", "ff01::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff02::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff05::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff08::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
						}
						catch (Exception ex)
						{
							logger.Debug("Local Discovery: IPv6 error : " + ex.ToString());
						}
					}
					foreach (Hashtable h in arr)
					{
						string sAddr = (string)h["address"];
						string sMask = (string)h["mask"];
						DiscoveryWorker worker = new DiscoveryWorker(sAddr, sMask);
						worker.UnicastFlag = false;
						worker.StartNetworkDiscovery(this.parameters);
						lock (discoveriesInProgress)
						{
							discoveriesInProgress.Add(worker);
						}
					}
				}//End Section

				adaptorFactory.FreeAdaptor(snmpAdaptor);
			}

			if (parameters.Mode == DiscoveryMode.LocalNetwork)
			{
				AdaptorFactory adaptorFactory = AdaptorFactory.Instance;
				SnmpAdaptor snmpAdaptor = (SnmpAdaptor)adaptorFactory.GetAdaptor("Snmp");

				// In LocalNetwork mode LocalMode comes from the caller, and Both runs the IPv4
				// section and then the IPv6 section.
				if (parameters.LocalMode.Equals(LocalNetworkMode.LocalSegment) || parameters.LocalMode.Equals(LocalNetworkMode.Both))
				{
					//Section for Local Discovery Broadcast
					NetworkInterface[] IInterface = NetworkInterface.GetAllNetworkInterfaces();
					foreach (NetworkInterface IFace in IInterface)
					{
						UnicastIPAddressInformationCollection Ips = IFace.GetIPProperties().UnicastAddresses;

						foreach (UnicastIPAddressInformation uniIp in Ips)
						{
							if (uniIp.Address.AddressFamily.Equals(AddressFamily.InterNetwork) && uniIp.IPv4Mask != null)
							{
								string sAddr = uniIp.Address.ToString();
								string sMask = uniIp.IPv4Mask.ToString();
								DiscoveryWorker worker = new DiscoveryWorker(sAddr, sMask);
								worker.StartNetworkDiscovery(this.parameters);
								lock (discoveriesInProgress)
								{
									discoveriesInProgress.Add(worker);
								}

							}

						}

					}

				}//End Section

				if (parameters.LocalMode.Equals(LocalNetworkMode.LinkLocal) || parameters.LocalMode.Equals(LocalNetworkMode.Both))
				{
					//Section for IPv6 Discovery
					ArrayList arr = new ArrayList();

					Hashtable hash = new Hashtable();
					hash.Add("address", "ff01::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff02::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff05::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);
					hash = new Hashtable();
					hash.Add("address", "ff08::1");
					hash.Add("mask", "0.0.0.0");
					arr.Add(hash);

					NetworkInterface[] IInterface = NetworkInterface.GetAllNetworkInterfaces();
					foreach (NetworkInterface IFace in IInterface)
					{
						try
						{
							if (IFace.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
								continue;
							int scopeID = IFace.GetIPProperties().GetIPv6Properties().Index;
							hash = new Hashtable();
							hash.Add("address", "ff01::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff02::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff05::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
							hash = new Hashtable();
							hash.Add("address", "ff08::1%" + scopeID);
							hash.Add("mask", "0.0.0.0");
							arr.Add(hash);
						}
						catch (Exception ex)
						{
							logger.Debug("Local Discovery: IPv6 error : " + ex.ToString());
						}
					}
					foreach (Hashtable h in arr)
					{
						string sAddr = (string)h["address"];
						string sMask = (string)h["mask"];
						logger.Debug("sAddr =" + sAddr + "\nsMask =" + sMask);
						DiscoveryWorker worker = new DiscoveryWorker(sAddr, sMask);
						worker.StartNetworkDiscovery(this.parameters);
						lock (discoveriesInProgress)
						{
							discoveriesInProgress.Add(worker);
						}
					}
				}//End Section

				adaptorFactory.FreeAdaptor(snmpAdaptor);
			}
			if (parameters.Mode == DiscoveryMode.ByAddress)
			{
				foreach (string s in this.parameters.Addresses)
				{
					ArrayList targets = new ArrayList();
					IPAddress address;
					// Literal IPv4 or IPv6 text is normalized through IPAddress; anything else is
					// resolved as a host name, and every address returned becomes a target.
					if (IPAddress.TryParse(s, out address))
					{
						targets.Add(address.ToString());
					}
					else
					{
						List<string> list = null;

						if (list == null || list.Count <= 0)
						{
							list = new List<string>(Fenvevo.Core.Adaptors.Dns.Dns.Resolve(s));
						}

						foreach (string ss in list)
						{
							targets.Add(ss);
						}

					}
					foreach (string ss in targets)
					{
						DiscoveryWorker worker = new DiscoveryWorker(ss, IPAddress.Broadcast.ToString());
						worker.StartNetworkDiscovery(this.parameters);

						lock (discoveriesInProgress)
						{
							discoveriesInProgress.Add(worker);
						}
					}
				}
			}
			// Range mode uses no DiscoveryWorker: it queries each address synchronously on this
			// thread and registers nothing in discoveriesInProgress. So after it ends, the first
			// timer tick finds no active worker and finishes the dialog.
			if (parameters.Mode == DiscoveryMode.ByRange)
			{
				logger.Debug("Range");

				AdaptorFactory adaptorFactory = AdaptorFactory.Instance;
				SnmpAdaptor snmpAdaptor = (SnmpAdaptor)adaptorFactory.GetAdaptor("Snmp");


				foreach (IPRange ipRange in this.parameters.Ranges)
				{
					IPQueue queue = new IPQueue(ipRange.FirstIP, ipRange.LastIP);

					string currentIP;
					while ((currentIP = queue.GetNextIP()) != null)
					{
						// Checked before each address, so a cancel takes effect after the current
						// query; each remaining range is still entered but breaks on its first
						// address.
						if (this.isCancelled == true)
							break;

						Hashtable attributes = new Hashtable();
						attributes.Add("snmp-timeout", parameters.SnmpTimeout);
						attributes.Add("snmp-retry", parameters.SnmpRetries);
						attributes.Add("snmp-readcomm", parameters.ReadCommunity);
						attributes.Add("snmp-writecomm", parameters.WriteCommunity);
						attributes.Add("snmp-version", (int)parameters.SnmpVersion);

						// SNMPv3 level: Encryption only when both flags are set, Authentication
						// when only authentication is, otherwise None; encryption enabled without
						// authentication therefore gives None.
						if (parameters.EncryptionEnabled == true && parameters.AuthenticationEnabled == true)
						{
							attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.Encryption);
						}
						else if (parameters.AuthenticationEnabled == true)
						{
							attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.Authentication);
						}
						else
						{
							attributes.Add("snmp-v3-level", SnmpWrapper.SecLevel.None);
						}

						attributes.Add("snmp-v3-usr", parameters.UserName);
						attributes.Add("snmp-v3-pwd", parameters.Password);
						attributes.Add("snmp-v3-hash", parameters.AuthenticationMethod);
						attributes.Add("snmp-v3-encryption", parameters.EncryptionMode);

						SnmpTarget target = null;
						ISnmpAdaptor iSnmpAdaptor = snmpAdaptor;
						// A null adaptor returns from DoWork at once, leaving all remaining
						// addresses and ranges unscanned.
						if (iSnmpAdaptor == null)
							return;

						logger.Debug("Next IP: " + currentIP);

						logger.Debug("Next IP:" + currentIP);

						// The attribute table is built fresh for every address and then given that
						// address.
						attributes["address"] = currentIP;

						// The try covers target creation and all three queries; any exception
						// drops this address silently and the scan continues with the next one.
						try
						{
							target = (SnmpTarget)adaptorFactory.GetTarget("Snmp", attributes);
							DeviceController snmpDevice = new DeviceController(iSnmpAdaptor, target);
							// An empty reply counts as no device; a non-empty one leads to two
							// more queries for the model names, which are sent with the address in
							// a new-device event.
							string sString = snmpDevice.SnmpGetGeneralReset();

							if (sString != "")
							{
								String sModelName = snmpDevice.SnmpGetModelname();
								String sBaseModelName = snmpDevice.SnmpGetBaseModelname();
								GlobalEventArgs evt = new GlobalEventArgs(MainList.DISCOVERY_NEW_DEVICE_EVENT);
								evt.GetProperties()["ipaddress"] = currentIP;
								evt.GetProperties()["modelname"] = sModelName;
								evt.GetProperties()["basemodelname"] = sBaseModelName;

								EventManagerFactory.GetEventManager().FireEvent(MainList.DISCOVERY_NEW_DEVICE_EVENT, this, evt);

							}

						}
						catch (Exception)
						{

						}

					}

				}

				adaptorFactory.FreeAdaptor(snmpAdaptor);
			}
		}

		private void backgroundWorkerPrepare_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// After a cancel the timer stays off, since Cancel has already started the cancel
			// worker that ends the dialog.
			if (this.isCancelled)
				return;
			logger.Debug("Timer Started\n");
			// From here the timer ticks every 500 ms to check whether the registered workers have
			// finished.
			this.timerPulse.Enabled = true;
			// Everything done, wait for the response
		}

		private void LoadStrings()
		{
			// Caption and button text are looked up by key in the shared resource manager,
			// replacing the values applied from the form resources.
			this.Text = MainList.resmgr.GetString("IDS_DISCOVER_DISCOVERING_DEVICES");
			this.buttonCancel.Text = MainList.resmgr.GetString("IDS_COMMON_CANCEL");
		}

		internal class SnmpListen : ISnmpListener
		{
			public DiscoveryParameters parameters;

			/// <summary>
			/// Each response with SNMP error status 0 fires a new-device event that is tagged
			/// LocalNetwork and carries this listener's parameters and an empty model name; other
			/// responses are only logged.
			/// </summary>
			public void onSNMPResponse(SnmpData data)
			{

				logger.Debug("Found :" + data.Target.InetAddress.ToString() + "\n");
				logger.Debug("ip :" + data.Target.InetAddress.ToString() + "\n");
				string ip = data.Target.InetAddress.ToString();
				logger.Debug("Found ip :" + ip + "\n");

				if (data.ErrorStatus == 0)
				{
					GlobalEventArgs evt = new GlobalEventArgs(MainList.DISCOVERY_NEW_DEVICE_EVENT);
					evt.GetProperties().Add("parameters", parameters);
					evt.GetProperties().Add("mode", DiscoveryMode.LocalNetwork);
					evt.GetProperties().Add("ipaddress", ip);
					evt.GetProperties().Add("modelname", "");
					EventManagerFactory.GetEventManager().FireEvent(MainList.DISCOVERY_NEW_DEVICE_EVENT, this, evt);

				}
			}
			public void onClose(int reqid)
			{
				logger.Debug("Close ReqID " + reqid + "\n");
			}
		}


		private void HandleNewDeviceEvent(object sender, GlobalEventArgs e)
		{
			if (e != null)
			{
				IDictionary data = e.GetProperties();
			}
		}

		/// <summary>
		/// bAllDone turns true when any worker still reports discovery active, so true means keep
		/// waiting. Only when every worker is inactive, or none was registered, is the list cleared
		/// and Cancel called.
		/// </summary>
		private void timerPulse_Tick(object sender, EventArgs e)
		{
			bool bAllDone = false;
			lock (discoveriesInProgress)
			{
				foreach (DiscoveryWorker D in discoveriesInProgress)
				{
					if (D.IsDiscoveryActive() == true)
						bAllDone = true;
				}
			}

			if (bAllDone == true)
				logger.Debug( "Waiting for discover to finish..." );

			if (bAllDone == false)
			{
				lock (discoveriesInProgress)
				{
					// Clearing first leaves the cancel worker no workers to stop.
					discoveriesInProgress.Clear();
					logger.Debug("should have 0 in discoveriesInProgress = " + discoveriesInProgress.Count);
				}
				Cancel();
			}
		}

		/// <summary>
		/// Called on the UI thread from the button, the form close or the timer. The isCancelled
		/// check under lock lets the rest run once, so RunWorkerAsync is never called again while
		/// the cancel worker is still busy.
		/// </summary>
		private void Cancel()
		{
			lock (this)
			{
				if (isCancelled == true)
					return;
				isCancelled = true;
			}
			logger.Debug("Timer should be stopper\n");

			this.timerPulse.Enabled = false;

			this.buttonCancel.Enabled = false;
			string text = MainList.resmgr.GetString("IDS_DISCOVER_FINISHING");
			this.Text = text;
			// Update repaints the dialog right away, so the changed state shows before this
			// handler returns.
			this.Update();

			this.backgroundWorkerCancel.RunWorkerAsync();
		}
	}
}
