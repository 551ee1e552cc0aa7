/*
 * Shows a device's capability values as labels inside a collapsible panel, laid out in up to three
 * columns. The constructor pairs polling property IDs with their labels in three column tables and
 * hides every label. RefreshPane is reached on the first expansion or through SetProperties. It
 * either reads the owner dialog's data directly when the connection failed, or runs
 * GetPropsByPolling asynchronously through the delegate's BeginInvoke. The callback marshals the
 * result to the dialog's thread with Invoke, where UpdateUI formats, shows and stacks the labels.
 * Owner must be set before any refresh, and each panelRefreshStart is balanced by
 * panelRefreshFinish or panelRefreshFailed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using log4net;

using ICSharpCode.Core;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    internal sealed class CapabilitySection : UserControl, IPropertiesSection
    {
        private SingleDevicePropDlg frmDeviceProp;
        private string sDefTitle;
        private string sId = "Capability";

        /// <summary>
        /// One entry per display column, in column order, matching lstColX. Each key is a polling
        /// property ID, and its value is the label that shows it.
        /// </summary>
        private List<Dictionary<int, Control>> tblCapability;
        /// <summary>
        /// Designer X positions of the three columns. UpdateUI packs the non-empty columns leftward
        /// into these slots.
        /// </summary>
        private List<int> lstColX;

        /// <summary>
        /// Ensures that only the first expansion starts a load.
        /// </summary>
        private bool bInitExpanded = false;

        private DevicePollingDelegate dpPollingDelegate;

        private CollapsiblePanel cpnlSection;
        private Label lblColorMono;
        private Label lblPrintSpeed;
        private Label lblScanner;
        private Label lblMemory;
        private Label lblFax;
        private Label lblDuplexer;
        private Label lblStapler;
        private Label lblPunch;
        private Label lblAddressBook;
        private Label lblDocumentBox;
        private Label lblUserList;
        private Label lblDeviceJob;
        private Label lblBottom;
        private Label lblAuthenticationSettings;
        private Label lblVirtualMailbox;
        private Label lblNetworkGroups;
        private Label lblHardDisk;
        private Panel pnlContent;

        private IContainer components = null;

        public CapabilitySection()
        {
            InitializeComponent();

            // Captured before RefreshPane overwrites the title with loading text, so UpdateUI can
            // restore it.
            sDefTitle = cpnlSection.Text;

            dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);

            tblCapability = new List<Dictionary<int, Control>>();

            Dictionary<int, Control> dic1 = new Dictionary<int, Control>();
            dic1.Add(5006, lblColorMono);
            dic1.Add(5005, lblPrintSpeed);
            dic1.Add(5010, lblMemory);
            tblCapability.Add(dic1);

            Dictionary<int, Control> dic2 = new Dictionary<int, Control>();
            dic2.Add(5011, lblHardDisk);
            dic2.Add(5096, lblScanner);
            dic2.Add(5095, lblFax);
            dic2.Add(5009, lblDuplexer);
            dic2.Add(5007, lblStapler);
            dic2.Add(5008, lblPunch);
            tblCapability.Add(dic2);

            Dictionary<int, Control> dic3 = new Dictionary<int, Control>();
            dic3.Add(2104323, lblAddressBook);
            dic3.Add(2104324, lblDocumentBox);
            dic3.Add(2104325, lblUserList);
            dic3.Add(2104326, lblDeviceJob);
            tblCapability.Add(dic3);

            // Labels stay hidden until a refresh yields a usable value for them.
            for (int i = 0; i < tblCapability.Count; ++i)
            {
                Dictionary<int, Control> dic = tblCapability[i];
                foreach (Control c in dic.Values)
                {
                    c.Hide();
                }
            }

            // Read after InitializeComponent so the resource-applied locations are used. There are
            // three slots, one per table in tblCapability.
            lstColX = new List<int>();
            lstColX.Add(lblColorMono.Location.X);
            lstColX.Add(lblScanner.Location.X);
            lstColX.Add(lblAddressBook.Location.X);
        }

        public object Owner
        {
            get
            {
                return frmDeviceProp;
            }
            set
            {
                // Any value that is not a SingleDevicePropDlg throws InvalidCastException here.
                frmDeviceProp = (SingleDevicePropDlg)value;
            }
        }

        public string SectionId
        {
            get
            {
                return sId;
            }
            // The assigned value is ignored. The ID stays "Capability", which also names the
            // PollingRecord in GetPropsByPolling.
            set
            {
            }
        }

        public Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        /// <summary>
        /// Closes the refresh begun by panelRefreshStart. It is called on the dialog thread after
        /// UpdateUI.
        /// </summary>
        public void Enable()
        {
            frmDeviceProp.panelRefreshFinish();
        }

        public void Disable()
        {
        }

        public bool RefreshPane()
        {
            // Without an owner there is no device to poll, so nothing is refreshed.
            if (frmDeviceProp == null) return false;

            cpnlSection.Text = cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);
            // Collects every key from all three tables, 3 + 6 + 4 = 13 IDs, in table order.
            List<int> lstPollingPropId = new List<int>();
            for (int i = 0; i < tblCapability.Count; ++i)
            {
                Dictionary<int, Control> dic = tblCapability[i];
                foreach (int nKey in dic.Keys)
                {
                    lstPollingPropId.Add(nKey);   // Add
                }
            }

            // On connect failure, the UI is built synchronously from data the dialog already
            // holds. Returning false signals that no asynchronous refresh is pending.
            if (frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE)
            {
                // 권한 사용자 모드면 폴링하지 않고 바로 갱신
                Hashtable ht = frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
                UpdateUI(ht);
                return false;
            }
            else
            {
                try
                {
                    // Must come before BeginInvoke so the callback's finish can never run ahead of
                    // the start.
                    frmDeviceProp.panelRefreshStart();  // BeginInvoke 호출 전에

                    // Device에 속성 요청하여 가져오기
                    IAsyncResult async = dpPollingDelegate.BeginInvoke(lstPollingPropId, new AsyncCallback(GetPropsByPollingCallback), null);
                }
                catch (Exception e)
                {
                    // If BeginInvoke throws, the callback never runs, so the refresh is finished
                    // here to balance the start.
                    if (!frmDeviceProp.IsDisposed) frmDeviceProp.panelRefreshFinish();
                    if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        SingleDevicePropDlg.logger.Debug("DeviceProp.CapabilitySection.RefreshPane()", e);
                }
                // True is returned whenever the asynchronous path was attempted, even if it threw.
                return true;
            }
        }

        public bool Save()
        {
            return true;
        }

        public string GetErrorMessage()
        {
            return null;
        }

        public void SetProperties(IDictionary prop)
        {
            // The prop argument is ignored; the values come from polling. Nothing happens while
            // the dialog is still connecting.
            if (frmDeviceProp == null || frmDeviceProp.Connecting) return;

            RefreshPane();  // 폴링에서 오는 Capability 속성을 갱신
        }

        public IDictionary GetProperties()
        {
            return null;
        }

        private void cpnlSection_PanelCollapsing(object sender, EventArgs e)
        {
        }

        private void cpnlSection_PanelExpanding(object sender, EventArgs e)
        {
            if (frmDeviceProp == null || frmDeviceProp.Connecting) return;

            // Later expansions keep the values already shown. Any further reload comes only
            // through SetProperties.
            if (!bInitExpanded)
            {
                bInitExpanded = true;
                SetProperties(null);
            }
        }

        private void cpnlSection_PanelExpanded(object sender, EventArgs e)
        {
            if (frmDeviceProp == null || frmDeviceProp.Connecting) return;

            if (frmDeviceProp.BasicSettingSection != null)
                frmDeviceProp.BasicSettingSection.ResetPicDevice();
        }

        /// <summary>
        /// Runs on the dialog thread through Invoke from the callback. Ending with Enable closes
        /// the refresh.
        /// </summary>
        private void CapabilitySection_UpdateByPolling(object sender, GlobalEventArgs e)
        {
            UpdateUI(e["DataHashtable"] as Hashtable);

            Enable();
        }

        /// <summary>
        /// Runs on a worker thread. It requests every ID with a null value in a record named by
        /// sId, then reads the results back from the dialog.
        /// </summary>
        private Hashtable GetPropsByPolling(List<int> lstPollingPropId)
        {
            // Element Manager의 Polling Manager에 속성 값 Refresh를 요청한다.
            PollingRecord record = new PollingRecord(this.sId);
            for (int i = 0; i < lstPollingPropId.Count; ++i)
            {
                record.AddProperty(lstPollingPropId[i], null);
            }

            // Polling 요청
            lock (frmDeviceProp.refreshSyncObject)
            {
                // Holding the dialog's refreshSyncObject keeps this Refresh from overlapping other
                // code that locks the same object.
                DevicePolling.Manager.Refresh(frmDeviceProp.DeviceId, record);
            }

            return frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        private void GetPropsByPollingCallback(IAsyncResult async)
        {
            Hashtable ht = null;
            try
            {
                // EndInvoke rethrows any exception raised inside GetPropsByPolling.
                ht = dpPollingDelegate.EndInvoke(async);
            }
            catch (Exception ex)
            {
                // If the poll fails, the refresh is still finished on the UI thread, unless the
                // dialog is already disposed.
                frmDeviceProp.panelRefreshFailed("DeviceProp.CapabilitySection.GetPropsByPollingCallback()", ex);
                return;
            }

            // When the result is null, nothing is marshalled to the UI and only a console line is
            // written.
            if (ht != null)
            {
                // UI data 변경은 Control을 생성한 Thread내에서만 가능하므로
                // Thread간에 작업을 넘기기 위해 Invoke()를 이용한다.
                try
                {
                    // IAsyncResult doesn't have a Data property like some of the similar async classes
                    // as we'll need a way to pass the Hashtable to the code that updates the screen. We 
                    // can use a GlobalEventArgs to pass the object as a parameter.
                    GlobalEventArgs e = new GlobalEventArgs("DevicePropCapability");
                    e["DataHashtable"] = ht;
                    // Invoke blocks this worker until UpdateUI and Enable have run on the dialog
                    // thread. It throws if the dialog can no longer accept invokes.
                    frmDeviceProp.Invoke(new GlobalEventHandler(CapabilitySection_UpdateByPolling), new Object[] { this, e });
                }
                catch (Exception e)
                {
                    // Finishes the refresh on the dialog thread unless the dialog is already
                    // disposed.
                    if (!frmDeviceProp.IsDisposed) frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                    if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        SingleDevicePropDlg.logger.Debug("DeviceProp.CapabilitySection.GetPropsByPollingCallback()", e);
                }
            }
            else
            {
                Console.WriteLine("DevicePropCapability : Hashtable data null");
            }
        }

        private void UpdateUI(Hashtable htData)
        {
            // UI data 변경은 Control을 생성한 Thread내에서만 가능하다.
            cpnlSection.Text = sDefTitle;

            // Each value is read from the dialog by ID; htData only gates the update. A null table
            // leaves the labels as they were, but the title is still reset.
            if (htData == null) return;

            // nX is the current column's X, and nColIndex is the next free slot. A column with no
            // values does not advance the slot. For example, if column 0 is empty, column 1's
            // labels are drawn at lstColX[0].
            int nColIndex = 1;
            int nX = lstColX[0];
            int nY = 10;
            for (int i = 0; i < tblCapability.Count; ++i)
            {
                bool bHasValue = false;
                // Each column starts at Y = 10, and labels stack 20 pixels apart in dictionary
                // order.
                nY = 10;
                Dictionary<int, Control> dic = tblCapability[i];
                foreach (int nKey in dic.Keys)
                {
                    string sValue = frmDeviceProp.GetDataRowDataString(nKey);

                    // Empty values and "no" or "off" in any letter case hide the label.
                    if (sValue == null || sValue.Length <= 0)
                        dic[nKey].Hide();
                    else if (sValue.ToLower().Equals("no"))
                        dic[nKey].Hide();
                    else if (sValue.ToLower().Equals("off"))
                        dic[nKey].Hide();
                    else
                    {
                        bHasValue = true;
                        // Only the first column's texts are rewritten. Labels in other columns
                        // keep their resource text and are only shown or hidden.
                        if (i == 0)
                        {
                            if (nKey == 5005)
                                dic[nKey].Text = sValue + " " + frmDeviceProp.CommonResources.GetString("ppm");
                            else if (nKey == 5010)
                            {
                                double mbyte = (Convert.ToDouble(sValue) / 1024);
                                dic[nKey].Text = mbyte.ToString("N0", Thread.CurrentThread.CurrentUICulture) + " " + frmDeviceProp.CommonResources.GetString("mb");
                            }
                            else if (nKey == 5006)
                            {
                                // The value becomes a resource key: lowercased, with spaces and
                                // ampersands turned into underscores, so "Full Color" looks up
                                // "full_color". The lookup result then has each & doubled so the
                                // Label shows it literally instead of as a mnemonic.
                                sValue = frmDeviceProp.CommonResources.GetString(sValue.ToLower().Replace(' ', '_').Replace('&', '_'));
                                dic[nKey].Text = sValue.Replace("&", "&&");
                            }
                            else
                                dic[nKey].Text = sValue;
                        }
                        // DocumentBox 처리. HardDisk 혹은 Fax가 있는 경우에만 표시
                        if (nKey == 2104324)
                        {
                            // Skipping with continue means the document box takes no vertical slot
                            // when it is hidden.
                            if (!IsSupportDocumentBox(htData))
                            {
                                dic[nKey].Hide();
                                continue;
                            }
                        }

                        dic[nKey].Show();
                        dic[nKey].Location = new Point(nX, nY);
                        nY += 20;
                    }
                }
                // A column counts as used once any value passes the filter, even if that value was
                // the document box hidden later.
                if (bHasValue)
                {
                    // Beyond the third column nX stays at its last position, while nColIndex keeps
                    // counting.
                    if (nColIndex < lstColX.Count)
                        nX = lstColX[nColIndex];
                    nColIndex++;
                }
            }
        }

        private bool IsSupportDocumentBox(Hashtable htData)
        {
            // True when the hard disk value is anything but "no", otherwise when the fax value is
            // anything but "no". Unlike UpdateUI, "off" counts as support here.
            bool bIsSupport = false;
            try
            {
                string sValue = frmDeviceProp.GetDataRowDataString(5011);	// Hard Disk (Option)
                SingleDevicePropDlg.logger.DebugFormat("CapabilitySection.IsSupportDocumentBox HardDisk: {0}", sValue ?? "<null>");
                if (sValue.ToLower() != "no")
                {
                    bIsSupport = true;
                }
                if (!bIsSupport)
                {
                    sValue = frmDeviceProp.GetDataRowDataString(5095);	// Fax Board(Option)
                    SingleDevicePropDlg.logger.DebugFormat("CapabilitySection.IsSupportDocumentBox FaxBoard: {0}", sValue ?? "<null>");
                    if (sValue.ToLower() != "no")
                    {
                        bIsSupport = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null value makes ToLower throw, which lands here and yields false, even when
                // the other option would have passed.
                SingleDevicePropDlg.logger.Debug("CapabilitySection.IsSupportDocumentBox exception", ex);

                bIsSupport = false;
            }
            SingleDevicePropDlg.logger.DebugFormat("CapabilitySection.IsSupportDocumentBox support: {0}", bIsSupport);

            return bIsSupport;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only labels placed in tblCapability are hidden, retexted and moved by the code above.
        /// The other labels created here keep their resource-defined state.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CapabilitySection));
            this.cpnlSection = new CollapsiblePanel();
            this.pnlContent = new Panel();
            this.lblBottom = new Label();
            this.lblDocumentBox = new Label();
            this.lblVirtualMailbox = new Label();
            this.lblScanner = new Label();
            this.lblNetworkGroups = new Label();
            this.lblAddressBook = new Label();
            this.lblAuthenticationSettings = new Label();
            this.lblFax = new Label();
            this.lblHardDisk = new Label();
            this.lblColorMono = new Label();
            this.lblMemory = new Label();
            this.lblDuplexer = new Label();
            this.lblUserList = new Label();
            this.lblPrintSpeed = new Label();
            this.lblPunch = new Label();
            this.lblStapler = new Label();
            this.lblDeviceJob = new Label();
            this.cpnlSection.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.pnlContent);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_PanelExpanding);
            this.cpnlSection.PanelCollapsing += new EventHandler(this.cpnlSection_PanelCollapsing);
            this.cpnlSection.PanelExpanded += new EventHandler(this.cpnlSection_PanelExpanded);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.lblBottom);
            this.pnlContent.Controls.Add(this.lblDocumentBox);
            this.pnlContent.Controls.Add(this.lblVirtualMailbox);
            this.pnlContent.Controls.Add(this.lblScanner);
            this.pnlContent.Controls.Add(this.lblNetworkGroups);
            this.pnlContent.Controls.Add(this.lblAddressBook);
            this.pnlContent.Controls.Add(this.lblAuthenticationSettings);
            this.pnlContent.Controls.Add(this.lblFax);
            this.pnlContent.Controls.Add(this.lblHardDisk);
            this.pnlContent.Controls.Add(this.lblColorMono);
            this.pnlContent.Controls.Add(this.lblMemory);
            this.pnlContent.Controls.Add(this.lblDuplexer);
            this.pnlContent.Controls.Add(this.lblUserList);
            this.pnlContent.Controls.Add(this.lblPrintSpeed);
            this.pnlContent.Controls.Add(this.lblPunch);
            this.pnlContent.Controls.Add(this.lblStapler);
            this.pnlContent.Controls.Add(this.lblDeviceJob);
            this.pnlContent.Name = "pnlContent";
            // 
            // lblBottom
            // 
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // lblDocumentBox
            // 
            resources.ApplyResources(this.lblDocumentBox, "lblDocumentBox");
            this.lblDocumentBox.Name = "lblDocumentBox";
            // 
            // lblVirtualMailbox
            // 
            resources.ApplyResources(this.lblVirtualMailbox, "lblVirtualMailbox");
            this.lblVirtualMailbox.Name = "lblVirtualMailbox";
            // 
            // lblScanner
            // 
            resources.ApplyResources(this.lblScanner, "lblScanner");
            this.lblScanner.Name = "lblScanner";
            // 
            // lblNetworkGroups
            // 
            resources.ApplyResources(this.lblNetworkGroups, "lblNetworkGroups");
            this.lblNetworkGroups.Name = "lblNetworkGroups";
            // 
            // lblAddressBook
            // 
            resources.ApplyResources(this.lblAddressBook, "lblAddressBook");
            this.lblAddressBook.Name = "lblAddressBook";
            // 
            // lblAuthenticationSettings
            // 
            resources.ApplyResources(this.lblAuthenticationSettings, "lblAuthenticationSettings");
            this.lblAuthenticationSettings.Name = "lblAuthenticationSettings";
            // 
            // lblFax
            // 
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            // 
            // lblHardDisk
            // 
            resources.ApplyResources(this.lblHardDisk, "lblHardDisk");
            this.lblHardDisk.Name = "lblHardDisk";
            // 
            // lblColorMono
            // 
            resources.ApplyResources(this.lblColorMono, "lblColorMono");
            this.lblColorMono.Name = "lblColorMono";
            // 
            // lblMemory
            // 
            resources.ApplyResources(this.lblMemory, "lblMemory");
            this.lblMemory.Name = "lblMemory";
            // 
            // lblDuplexer
            // 
            resources.ApplyResources(this.lblDuplexer, "lblDuplexer");
            this.lblDuplexer.Name = "lblDuplexer";
            // 
            // lblUserList
            // 
            resources.ApplyResources(this.lblUserList, "lblUserList");
            this.lblUserList.Name = "lblUserList";
            // 
            // lblPrintSpeed
            // 
            resources.ApplyResources(this.lblPrintSpeed, "lblPrintSpeed");
            this.lblPrintSpeed.Name = "lblPrintSpeed";
            // 
            // lblPunch
            // 
            resources.ApplyResources(this.lblPunch, "lblPunch");
            this.lblPunch.Name = "lblPunch";
            // 
            // lblStapler
            // 
            resources.ApplyResources(this.lblStapler, "lblStapler");
            this.lblStapler.Name = "lblStapler";
            // 
            // lblDeviceJob
            // 
            resources.ApplyResources(this.lblDeviceJob, "lblDeviceJob");
            this.lblDeviceJob.Name = "lblDeviceJob";
            // 
            // CapabilitySection
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "CapabilitySection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
