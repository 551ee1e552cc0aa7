/*
 * Shows a progress dialog while SNMP discovery jobs run, and counts the distinct devices reported
 * during them. When the dialog is shown, a background worker turns the Parameters object into one
 * property table per target: local IPv4 subnets, IPv6 multicast groups, single hosts or address
 * ranges. That worker's completion subscribes to new-device events and starts one discovery job
 * per table. A 500 ms timer polls the jobs and calls Cancel once none is active; the Cancel button
 * and closing the form also call it. Cancel does its work only once: it stops every job on a
 * second worker, whose completion may report that nothing was found and then closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using log4net;

using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.SnmpDiscovery;
using Fenvevo.Core.Adaptors.Dns;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Core.Services.Configuration;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    public partial class DiscoveryProgressDlg : Form
    {
        /// <summary>
        /// Static registry shared by every instance of this dialog. An instance adds itself when it
        /// is shown and removes itself when its form closes, and the toolbar is refreshed after
        /// each change.
        /// </summary>
        private static readonly List<DiscoveryProgressDlg> visibleInstances = new List<DiscoveryProgressDlg>();
        ILog log = LogManager.GetLogger("fenvevo.log");
        // the discovery module object
        SnmpDiscovery discovery = null;

        // discovery discovery parameters
        DiscoveryParameters parameters = null;

        /// <summary>
        /// Set once by Cancel under the instance lock. Later calls to Cancel return early, and
        /// prepare completion checks this flag so no job starts after a cancel.
        /// </summary>
        private bool isCancelled = false;
        /// <summary>
        /// Suppresses the devices-not-found message. The Cancel button and closing the form set it,
        /// so the message appears only when the jobs ended on their own with a count of zero.
        /// </summary>
        private bool isCancelButtonClicked = false;
        /// <summary>
        /// Marks that FormClosed has run, so its steps run once and the cancel completion neither
        /// hides nor closes a form that is already closed.
        /// </summary>
        private bool isClosed = false;

        #region Public Properties
        /// <summary>
        /// Must be set before the dialog is shown or startDiscover is called, because the prepare
        /// worker reads its fields to build every job.
        /// </summary>
        public DiscoveryParameters Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        /// <summary>
        /// The lock covers only reading the reference; code in this class locks the list again
        /// around each Add and Remove.
        /// </summary>
        public static List<DiscoveryProgressDlg> VisibleInstances
        {
            get
            {
                lock (visibleInstances)
                {
                    return visibleInstances;
                }
            }
        }
        #endregion

        // parameters of discovery processes
        private readonly List<Hashtable> discoveries = new List<Hashtable>();
        // ids of started discovery processes (to cancel)
        private readonly List<String> discoveriesInProgress = new List<string>();
        // serial numbers of devices submitted in success event
        private readonly List<string> submittedAddresses = new List<string>();
        // number of found device
        private int foundDeviceCount = 0;

        public DiscoveryProgressDlg()
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);
        }

        public int FoundDeviceCount
        {
            get
            {
                // Read under the same lock that HandleNewDeviceEvent takes when it increments the
                // count.
                lock (this) return foundDeviceCount;
            }
        }



        public void startDiscover()
        {
            // Runs the Shown steps; the prepare worker's completion starts the jobs once the
            // targets are built.
            DiscoveryProgress_Shown(this, new EventArgs());
        }

        private void DiscoveryProgress_Shown(object sender, EventArgs e)
        {
            // Registers this dialog in the shared list before any work starts; FormClosed undoes
            // this.
            lock (VisibleInstances)
            {
                VisibleInstances.Add(this);
            }

            Text = StringResource.PLEASE_WAIT_UNTIL_DISCOVERY_DONE;

            // Building targets can enumerate adapters and resolve host names, so it runs on the
            // prepare worker; the jobs themselves are started in that worker's completion.
            backgroundWorkerPrepare.RunWorkerAsync();
            // Refreshes the active view's toolbar now that the set of visible dialogs has changed.
            UpdateToolBar();
        }

        private void DiscoveryProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Sets both flags in one locked step, so a second close event returns at once and the
            // cancel completion later skips the not-found message, Hide and Close.
            lock (this)
            {
                if (isClosed)
                    return;

                isCancelButtonClicked = true;
                isClosed = true;
            }

            // Stops any running jobs; if Cancel already ran, this call returns immediately.
            Cancel();

            lock (VisibleInstances)
            {
                VisibleInstances.Remove(this);
            }

            UpdateToolBar();
        }

        private void UpdateToolBar()
        {
            // just to be sure that graphical user interface was initialized
            WorkbenchForm wb = WorkbenchForm.Instance;
            if (wb != null)
            {
                IManagerView managerView = wb.ActiveManagerView;
                if (managerView != null)
                    managerView.UpdateToolbar();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cancel();
            // Set after Cancel returns but before the cancel worker's completion, which is posted
            // back to the UI thread, can read it.
            isCancelButtonClicked = true;
        }

        private void Cancel()
        {
            lock (this)
            {
                // Makes Cancel idempotent; without this the cancel worker would be started again
                // while it may still be busy.
                if (isCancelled)
                    return;

                // don't catch new events
                EventManagerFactory.GetEventManager().RemoveHandler(
                    "NEW_DEVICE_DEVENT", new GlobalEventHandler(HandleNewDeviceEvent));

                // Unsubscribing inside the lock pairs with the locked check in prepare completion,
                // so the handler is never added after it was removed.
                isCancelled = true;
            }

            // Stops further ticks from calling Cancel again or rewriting the label.
            timerPulse.Enabled = false;

            buttonCancel.Enabled = false;
            Text = StringResource.FINISHING_DISCOVERY_JOBS;
            // Repaints the disabled button and the new title right away, before the stop requests
            // run.
            Update();

            backgroundWorkerCancel.RunWorkerAsync();
        }

        private void backgroundWorkerCancel_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread. If Cancel came before the jobs started, this list is empty
            // and the discovery object is never touched.
            foreach (String address in discoveriesInProgress)
            {
                discovery.StopNetworkDiscovery(address);
            }
        }

        private void backgroundWorkerCancel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // In command-line mode the dialog is neither hidden nor used to show a message, but it
            // is still closed below.
            if(!Configuration.CommandLine)
            {
            lock (this)
            {
                if (!isClosed)
                    Hide();
            }

            lock (this)
            {
                // The not-found message appears only when no device was counted and neither the
                // button nor closing the form caused the cancel.
                if (!isCancelButtonClicked)
                    if (foundDeviceCount == 0)
                    {
                        // Right-to-left UI cultures get right-aligned, RTL-reading message boxes.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(WorkbenchForm.Instance, StringResource.DEVICES_NOT_FOUND,
                                StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(WorkbenchForm.Instance, StringResource.DEVICES_NOT_FOUND,
                                StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk); 
                    }
            }
            }

            // Closing here runs FormClosed, which returns early on its own second pass and removes
            // the dialog from the shared list.
            lock (this)
            {
                if (!isClosed)
                    Close();
            }
        }

        private void backgroundWorkerPrepare_DoWork(object sender, DoWorkEventArgs e)
        {
            // common parameters
            var baseProperties = new Hashtable();

            // Every target table is a shallow clone of this base table plus its own address keys.
            baseProperties.Add("snmp-discovery:domain-name", parameters.DomainName);
            baseProperties.Add("snmp-discovery:command-center-password", parameters.CommandCenterPassword);
            baseProperties.Add("snmp-discovery:device-user-login", parameters.UserListLogin);
            baseProperties.Add("snmp-discovery:device-user-password", parameters.UserListPassword);
            baseProperties.Add("snmp-discovery:tcp-port", parameters.TcpPort);
            baseProperties.Add("snmp-discovery:auth-mode", parameters.AuthMode.ToString());
            baseProperties.Add("snmp-discovery:soap-is-use-ssl", parameters.IsUseSSL.ToString());
            baseProperties.Add("snmp-discovery:snmp-version", (int)(parameters.SnmpVersion));
            // The timeout is divided by 1000 before it is stored, so 5000 becomes 5.
            baseProperties.Add("snmp-discovery:snmp-timeout", parameters.SnmpTimeout / 1000);
            baseProperties.Add("snmp-discovery:snmp-retry", parameters.SnmpRetries);
            baseProperties.Add("snmp-discovery:snmp-readcomm", parameters.ReadCommunity);
            baseProperties.Add("snmp-discovery:snmp-writecomm", parameters.WriteCommunity);
            baseProperties.Add("snmp-discovery:snmp-v3-usr", parameters.UserName);
            baseProperties.Add("snmp-discovery:snmp-v3-pwd", parameters.Password);
            // Encryption counts only together with authentication; encryption without
            // authentication still gives NoAuthNoPriv.
            if (parameters.EncryptionEnabled && parameters.AuthenticationEnabled)
                baseProperties.Add("snmp-discovery:snmp-v3-level", SnmpWrapper.SecLevel.AuthPriv);
            else if (parameters.AuthenticationEnabled)
                baseProperties.Add("snmp-discovery:snmp-v3-level", SnmpWrapper.SecLevel.AuthNoPriv);
            else
                baseProperties.Add("snmp-discovery:snmp-v3-level", SnmpWrapper.SecLevel.NoAuthNoPriv);
            baseProperties.Add("snmp-discovery:snmp-v3-encryption", (int)(parameters.EncryptionMode));
            baseProperties.Add("snmp-discovery:snmp-v3-hash", (int)(parameters.AuthenticationMethod));

            // The broadcast key is added only when addresses were obtained.
            var broadcastAddress = SnmpDiscovery.ObtainBroadCastAddresses();
            if (broadcastAddress != null)
                baseProperties.Add("broadcast-addresses:", broadcastAddress);

            // Clearing keeps a repeated prepare run from duplicating earlier targets.
            discoveries.Clear();

            // build specific parameter for local network
            switch (parameters.Mode)
            {
                case DiscoveryMode.LocalNetwork:
                    // Adds one target per IPv4 unicast address that has a mask, on every adapter.
                    if (parameters.LocalMode.Equals(LocalNetworkMode.LocalSegment) ||
                        parameters.LocalMode.Equals(LocalNetworkMode.Both))
                    {
                        foreach (var adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                        {
                            var adap = adapter;
                            var addresses = adap.GetIPProperties().UnicastAddresses;
                            foreach (var info in addresses)
                            {
                                // No IPv4 address - done
                                if ((!info.Address.AddressFamily.Equals(System.Net.Sockets.AddressFamily.InterNetwork)) || (info.IPv4Mask == null))
                                    continue;
                                // Do not search in loopback network
                                if ((adap.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback) && info.IPv4Mask.Equals(System.Net.IPAddress.Parse("255.0.0.0")))
                                    continue;

                                // Clones so each target owns its address and netmask keys while
                                // sharing the common settings.
                                var properties = (Hashtable)baseProperties.Clone();

                                properties.Add("snmp-discovery:network-address", info.Address.ToString());
                                properties.Add("snmp-discovery:netmask", info.IPv4Mask.ToString());

                                discoveries.Add(properties);
                            }
                        }
                    }
                    // Adds four unscoped IPv6 multicast targets, then the same four again for each
                    // Ethernet adapter, tagged with that adapter's IPv6 interface index.
                    if (parameters.LocalMode.Equals(LocalNetworkMode.LinkLocal) ||
                            parameters.LocalMode.Equals(LocalNetworkMode.Both))
                    {
                        // Generic IPv6 Multicast addresses to search with scope "local segment", "link-local", "global", "site-local"
                        var properties = (Hashtable)baseProperties.Clone();
                        properties.Add("snmp-discovery:network-address", "ff01::1");
                        properties.Add("snmp-discovery:netmask", "0.0.0.0");
                        discoveries.Add(properties);
                        properties = (Hashtable)baseProperties.Clone();
                        properties.Add("snmp-discovery:network-address", "ff02::1");
                        properties.Add("snmp-discovery:netmask", "0.0.0.0");
                        discoveries.Add(properties);
                        properties = (Hashtable)baseProperties.Clone();
                        properties.Add("snmp-discovery:network-address", "ff05::1");
                        properties.Add("snmp-discovery:netmask", "0.0.0.0");
                        discoveries.Add(properties);
                        properties = (Hashtable)baseProperties.Clone();
                        properties.Add("snmp-discovery:network-address", "ff08::1");
                        properties.Add("snmp-discovery:netmask", "0.0.0.0");
                        discoveries.Add(properties);
                        // Get IDs of local IPv6 interfaces
                        foreach (var adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                        {
                            var adap = adapter;
                            try
                            {
                                // Limit to Ethernet ports
                                if (adap.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Ethernet)
                                    continue;
                                // With index 12 the second target below becomes ff02::1%12.
                                var id = adap.GetIPProperties().GetIPv6Properties().Index;
                                properties = (Hashtable)baseProperties.Clone();
                                properties.Add("snmp-discovery:network-address", "ff01::1%" + id);
                                properties.Add("snmp-discovery:netmask", "0.0.0.0");
                                discoveries.Add(properties);
                                properties = (Hashtable)baseProperties.Clone();
                                properties.Add("snmp-discovery:network-address", "ff02::1%" + id);
                                properties.Add("snmp-discovery:netmask", "0.0.0.0");
                                discoveries.Add(properties);
                                properties = (Hashtable)baseProperties.Clone();
                                properties.Add("snmp-discovery:network-address", "ff05::1%" + id);
                                properties.Add("snmp-discovery:netmask", "0.0.0.0");
                                discoveries.Add(properties);
                                properties = (Hashtable)baseProperties.Clone();
                                properties.Add("snmp-discovery:network-address", "ff08::1%" + id);
                                properties.Add("snmp-discovery:netmask", "0.0.0.0");
                                discoveries.Add(properties);
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    break;
                case DiscoveryMode.ByAddress:
                    foreach (var discover in parameters.Addresses)
                    {

                        System.Net.IPAddress ip;
                        // A literal IP address becomes one single-host target with mask
                        // 255.255.255.255.
                        if (System.Net.IPAddress.TryParse(discover, out ip))
                        {
                            log.Debug("Address is IP: " + discover);
                            var properties = (Hashtable)baseProperties.Clone();

                            properties.Add("snmp-discovery:network-address", discover);
                            properties.Add("snmp-discovery:netmask", "255.255.255.255");

                            discoveries.Add(properties);
                        }
                        else
                        {
                            log.Debug("Address is HostName: " + discover);
                            List<string> resolvedAddresses = null;
                            // With domain lab, the name printer1 is first resolved as
                            // printer1.lab; only if that gives nothing is the bare name resolved.
                            if (parameters.DomainName != null && parameters.DomainName.Length > 0)
                                resolvedAddresses = new List<string>(Dns.Resolve(discover + "." + parameters.DomainName));
                            if (resolvedAddresses == null || resolvedAddresses.Count <= 0)
                                resolvedAddresses = new List<string>(Dns.Resolve(discover));

                            log.Debug("Resolving Addresses");
                            // Each resolved address becomes a single-host target; a name that
                            // resolves to nothing adds no target.
                            foreach (var resolvedAddress in resolvedAddresses)
                            {
                                log.Debug("resolvedAddress: " + resolvedAddress);
                                var properties = (Hashtable)baseProperties.Clone();

                                properties.Add("snmp-discovery:network-address", resolvedAddress);
                                properties.Add("snmp-discovery:netmask", "255.255.255.255");

                                discoveries.Add(properties);
                            }
                        }
                    }
                    break;
                case DiscoveryMode.ByRange:
                    foreach (var range in parameters.Ranges)
                    {
                        var properties = (Hashtable)baseProperties.Clone();
                        var network = "NET_" + range.FirstIP + "-" + range.LastIP;

                        properties.Add("snmp-discovery:network-id", network);
                        properties.Add("snmp-discovery:range-start", range.FirstIP);
                        properties.Add("snmp-discovery:range-end", range.LastIP);

                        discoveries.Add(properties);
                    }
                    break;
            }
        }

        private void backgroundWorkerPrepare_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Text = StringResource.PLEASE_WAIT_UNTIL_DISCOVERY_DONE;
            lock (this)
            {
                // A cancel during preparation stops here, so no handler is added and no job is
                // started.
                if (isCancelled)
                    return;

                // The handler is subscribed before any job starts, so devices reported by the
                // first jobs are counted.
                EventManagerFactory.GetEventManager().AddHandler("NEW_DEVICE_DEVENT", new GlobalEventHandler(HandleNewDeviceEvent));
            }

            discovery = new SnmpDiscovery();

            // Each start call returns an id; the timer polls these ids and the cancel worker stops
            // them.
            foreach (var discover in discoveries)
                discoveriesInProgress.Add(discovery.StartNetworkDiscovery(discover));

            // The timer is enabled only after the jobs exist. With no targets, its first tick
            // finds nothing active and cancels at once.
            timerPulse.Enabled = true;
        }

        #region Event Handlers

        private void HandleNewDeviceEvent(object sender, GlobalEventArgs e)
        {
            // Events without properties, without a target-info table or without a string address
            // are ignored and not counted.
            if ((e == null) || (e.GetProperties() == null))
                return;

            var info = e.GetProperties()["target-info"] as Hashtable;
            var serialNum = e.GetProperties()["serial-number"] as string;

            if (info == null)
                return;

            var targetAddress = info["address"] as string;
            if (targetAddress == null)
                return;

            // do not allow same device to be submitted twice
            lock (this)
            {
                // Devices are deduplicated by serial number. A null serial is counted the first
                // time and ignored after that.
                if (submittedAddresses.Contains(serialNum))
                    return;

                submittedAddresses.Add(serialNum);
                ++foundDeviceCount;
            }
        }

        private void timerPulse_Tick(object sender, System.EventArgs e)
        {
            // The flag is set when at least one job still reports itself active; Cancel is called
            // only when none does.
            var allFinished = false;
            foreach (String address in discoveriesInProgress)
                if (discovery.IsDiscoveryActive(address))
                    allFinished = true;

            // all discovery processes finished -> close the dialog
            if (!allFinished)
                Cancel();

            // discovery has finished, wait for device adding
            if (!backgroundWorkerCancel.IsBusy)
            {
                // Reached only while the cancel worker is idle, normally on ticks where a job is
                // still active; the label shows the count once at least one device has been
                // counted.
                Text = StringResource.PLEASE_WAIT_UNTIL_DISCOVERY_DONE;

                lock (this)
                    if (foundDeviceCount > 0)
                        labelTop.Text = string.Format(StringResource.FOUND_COUNT_DEVICES, foundDeviceCount);
            }
        }

        #endregion

        void DiscoveryProgressDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens a fixed topic from the workbench help file, passing a new Form as the parent
            // window.
            Help.ShowHelp(new Form(), WorkbenchForm.Instance.HelpFilePath,
                HelpNavigator.Topic, "66170.html");
        }
    }
}
