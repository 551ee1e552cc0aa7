/*
 * Provides the wizard step where the user builds a list of discovery targets, IP addresses or host
 * names, held in a list box. Targets come from typed input checked according to the selected radio
 * button, from a CSV or text file opened through the wizard's custom Import button, or from pasted
 * clipboard text, and each path skips entries that are already listed. The list is copied into the
 * shared parameters object on both Next and Back and read back from it when the control loads, so
 * moving between steps keeps the targets. Next is refused on an empty list and, in address mode
 * with no domain name, shows a notice when any target is not an IP address.
 */
namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.IO;
    using System.Windows.Forms;
    using log4net;

    using Fenvevo.Core.Common.Util;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.AddDeviceWizard.Resources;

    /// <summary>
    /// Wizard step for entering discovery targets by address or host name.
    /// </summary>
    class AddressDiscoveryControl : BaseDiscoveryControl {

        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.Panel panelCenterLeft;
        private System.Windows.Forms.RadioButton radioButtonIP;
        private System.Windows.Forms.TextBox textBoxHostname;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.RadioButton radioButtonHostname;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Panel panelCenterRight;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.ListBox listBoxTargets;
        private System.Windows.Forms.Label labelTargets;
        /// <summary>
        /// Owns the designer-created components, such as the context menu, so that Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Header texts accepted for the IP column of an imported CSV, in several languages.
        /// ImportAddresses compares each header cell to every entry ignoring case, so entries that
        /// differ only in case or repeat have no extra effect.
        /// </summary>
        private readonly string[] IP_ADDRESS_COLUMNS = { "IP address", "IP-Adresse", "Dirección IP", "Adresse IP", "Indirizzo IP", "IP アドレス", "Endereço IP", "عنوان IP",
                                                 "IP Address", "IP 位址", "IP adresa", "IP-adresse", "IP-Adresse", "Διεύθυνση IP", "IP-osoite", "Adresse IP", "כתובת IP",
                                                 "IP-cím", "Indirizzo IP", "IPアドレス", "IP 주소", "IP-adres", "Adres IP", "Endereço IP", "Adresă IP", "IP-aдрес",
                                                 "IP-adress", "IP Adresi", "IP 地址", "Dirección IP" };

        /// <summary>
        /// Header texts accepted for the host name column of an imported CSV, matched the same way
        /// as IP_ADDRESS_COLUMNS.
        /// </summary>
        private readonly string[] HOST_NAME_COLUMNS = { "Host name", "Host-Name", "Hostname", "Nombre De Host", "Nom d´hôte", "Nome host", "ホスト名",
                                                "Nome do host", "اسم المضيف", "主機名", "Název hostitele", "Host-navn", "Όνομα κεντρ. υπολογιστή",
                                                "Isäntänimi", "Nom d'hôte", "שם מארח", "Állomásnév", "Nome host", "ホスト名", "호스트 이름", "Hostnaam", "Vertsnavn",
                                                "Nazwa hosta", "Nome do host", "Nume gazdă", "Имя хоста", "Värdnamn", "Ana Makine Adı", "主机名", "Nombre del host",
                                                "Nome do anfitrião"};

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private Label lblPrompt;

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, applies their localized layout from resources, and wires
        /// every event handler used below. radioButtonIP starts checked, so IP entry is the default
        /// mode, and the list allows extended multi-selection, which Remove and Ctrl+A both rely
        /// on.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressDiscoveryControl));
            this.labelPrompt = new System.Windows.Forms.Label();
            this.panelCenterLeft = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxHostname = new System.Windows.Forms.TextBox();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.radioButtonHostname = new System.Windows.Forms.RadioButton();
            this.radioButtonIP = new System.Windows.Forms.RadioButton();
            this.panelCenterRight = new System.Windows.Forms.Panel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.listBoxTargets = new System.Windows.Forms.ListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTargets = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            this.panelCenterLeft.SuspendLayout();
            this.panelCenterRight.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.lblPrompt);
            this.panelCenter.Controls.Add(this.panelCenterRight);
            this.panelCenter.Controls.Add(this.panelCenterLeft);
            this.panelCenter.Controls.Add(this.labelPrompt);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // labelPrompt
            // 
            resources.ApplyResources(this.labelPrompt, "labelPrompt");
            this.labelPrompt.Name = "labelPrompt";
            // 
            // panelCenterLeft
            // 
            this.panelCenterLeft.Controls.Add(this.buttonAdd);
            this.panelCenterLeft.Controls.Add(this.textBoxHostname);
            this.panelCenterLeft.Controls.Add(this.textBoxIP);
            this.panelCenterLeft.Controls.Add(this.radioButtonHostname);
            this.panelCenterLeft.Controls.Add(this.radioButtonIP);
            resources.ApplyResources(this.panelCenterLeft, "panelCenterLeft");
            this.panelCenterLeft.Name = "panelCenterLeft";
            this.panelCenterLeft.SizeChanged += new System.EventHandler(this.PanelCenterLeftSizeChanged);
            this.panelCenterLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelCenterLeftPaint);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // textBoxHostname
            // 
            this.textBoxHostname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxHostname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxHostname, "textBoxHostname");
            this.textBoxHostname.Name = "textBoxHostname";
            this.textBoxHostname.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // textBoxIP
            // 
            this.textBoxIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.textBoxIP, "textBoxIP");
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            // 
            // radioButtonHostname
            // 
            resources.ApplyResources(this.radioButtonHostname, "radioButtonHostname");
            this.radioButtonHostname.Name = "radioButtonHostname";
            this.radioButtonHostname.UseVisualStyleBackColor = true;
            this.radioButtonHostname.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonIP
            // 
            resources.ApplyResources(this.radioButtonIP, "radioButtonIP");
            this.radioButtonIP.Checked = true;
            this.radioButtonIP.Name = "radioButtonIP";
            this.radioButtonIP.TabStop = true;
            this.radioButtonIP.UseVisualStyleBackColor = true;
            this.radioButtonIP.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // panelCenterRight
            // 
            this.panelCenterRight.Controls.Add(this.buttonRemove);
            this.panelCenterRight.Controls.Add(this.listBoxTargets);
            this.panelCenterRight.Controls.Add(this.labelTargets);
            resources.ApplyResources(this.panelCenterRight, "panelCenterRight");
            this.panelCenterRight.Name = "panelCenterRight";
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // listBoxTargets
            // 
            resources.ApplyResources(this.listBoxTargets, "listBoxTargets");
            this.listBoxTargets.ContextMenuStrip = this.contextMenuStrip;
            this.listBoxTargets.FormattingEnabled = true;
            this.listBoxTargets.Name = "listBoxTargets";
            this.listBoxTargets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTargets.SelectedValueChanged += new System.EventHandler(this.ListBoxTargetsSelectedValueChanged);
            this.listBoxTargets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxTargets_KeyPress);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripOpening);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItemClick);
            // 
            // labelTargets
            // 
            resources.ApplyResources(this.labelTargets, "labelTargets");
            this.labelTargets.Name = "labelTargets";
            // 
            // lblPrompt
            // 
            resources.ApplyResources(this.lblPrompt, "lblPrompt");
            this.lblPrompt.Name = "lblPrompt";
            // 
            // AddressDiscoveryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "AddressDiscoveryControl";
            this.Load += new System.EventHandler(this.AddressDiscoveryDlgShown);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenterLeft.ResumeLayout(false);
            this.panelCenterLeft.PerformLayout();
            this.panelCenterRight.ResumeLayout(false);
            this.panelCenterRight.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Next always leads to the communication settings step, whichever way the targets were
        /// entered.
        /// </summary>
        public override System.Type NextStepType {
            get { return typeof(CommunicationSettingsControl); }
        }

        /// <summary>
        /// Back returns to the schedule step in scheduler mode and to the discovery mode selection
        /// otherwise.
        /// </summary>
        public override System.Type PreviousStepType {
            get {
                // Reads the shared parameters object, so it must be set before the wizard asks for
                // the previous step.
                if(parameters.IsSchedulerMode)
                {
                    return typeof(ScheduleDiscoveryControl);
                }
                else
                    return typeof(SelectDiscoveryModeControl);
            }
        }

        /// <summary>
        /// Shows the wizard's custom button on this step; the constructor wires it to the file
        /// import.
        /// </summary>
        public override bool CustomButtonVisible {
            get { return true; }
        }

        public override string CustomButtonText {
            get { return StringResource.IMPORT_BUTTON_TEXT; }
        }

        /// <summary>
        /// InitializeComponent must run first so the text boxes exist. The stored IPs and hosts are
        /// then loaded and assigned as autocomplete suggestions, and the wizard's Import, Back and
        /// Next events are attached.
        /// </summary>
        public AddressDiscoveryControl() {
            InitializeComponent();
            LoadPreviousIPs();
            LoadPreviousHosts();
            textBoxIP.AutoCompleteCustomSource = previousIPs;
            textBoxHostname.AutoCompleteCustomSource = previousHosts;
            this.CustomButtonClick += new System.EventHandler<System.EventArgs>(this.AddressDiscoveryDlgCustomButtonClick);
            this.BackClick += new System.EventHandler<System.EventArgs>(this.AddressDiscoveryDlgBackClick);
            this.NextClick += new System.EventHandler<NextClickEventArgs>(this.AddressDiscoveryDlgNextClick);
        }

        /// <summary>
        /// Rebuilds parameters.Addresses from scratch out of the list box, copying string items
        /// only. Clearing first means removed targets disappear from the parameters too. Nothing
        /// happens when parameters is null.
        /// </summary>
        private void FillParameters() {
            if(parameters != null) {
                parameters.Addresses.Clear();
                foreach(object item in listBoxTargets.Items) {
                    if(item is string) {
                        log.Debug("IP:" + item);
                        parameters.Addresses.Add((item as string));
                    }
                }
            }
        }

        /// <summary>
        /// Sets AllowProceed only from the list count, so an empty list blocks the move and shows a
        /// warning. In right-to-left UI cultures the message box is shown right-aligned with RTL
        /// reading order, the same pattern used for every message in this control.
        /// </summary>
        private void AddressDiscoveryDlgNextClick(object sender, NextClickEventArgs e) {
            log.Debug("AddressDiscoveryDlg_NextClick.");
            e.AllowProceed = listBoxTargets.Items.Count > 0;
            log.Debug("listBoxTargets.Items.Count: " + listBoxTargets.Items.Count);
            if(!e.AllowProceed) {
                if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(
                        this,
                        StringResource.NO_DISCOVERY_TARGETS_SELECTED,
                        this.Parent.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(
                        this,
                        StringResource.NO_DISCOVERY_TARGETS_SELECTED,
                        this.Parent.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
            else {
                // Copies the list into the parameters before any check that reads
                // parameters.Addresses.
                FillParameters();

                if(parameters.Mode == DiscoveryMode.ByAddress && (parameters.DomainName == null || parameters.DomainName.Trim().Length == 0)) {
                    bool needDomain = false;
                    foreach(string address in parameters.Addresses) {
                        if(!NetUtil.ValidateIpAddress(address)) {
                            needDomain = true;
                            break;
                        }
                    }
                    // Shows an informational notice with the grandparent's caption. AllowProceed
                    // was already set to true above and is not changed here.
                    if(needDomain) {
                        if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(
                                this,
                                StringResource.DOMAIN_NAME_EMPTY,
                                this.Parent.Parent.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(
                                this,
                                StringResource.DOMAIN_NAME_EMPTY,
                                this.Parent.Parent.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current list into the parameters when going back, so the targets are restored
        /// when this step loads again.
        /// </summary>
        private void AddressDiscoveryDlgBackClick(object sender, System.EventArgs e) {
            this.FillParameters();
        }

        /// <summary>
        /// Lets the user pick a file and chooses the importer by file extension, ignoring case:
        /// .csv goes to the column-based importer and .txt is read whole as UTF-8 and scanned like
        /// pasted text.
        /// </summary>
        private void AddressDiscoveryDlgCustomButtonClick(object sender, System.EventArgs e) {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = StringResource.CSV_FILE_FILTER;
            fileDialog.RestoreDirectory = true;
            if(fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    // Any exception from opening, reading or importing ends in the catch below.
                    // The specific messages thrown by ImportAddresses, such as an empty file or
                    // missing columns, are therefore replaced by the generic read error.
                    Stream stream = fileDialog.OpenFile();
                    if(stream != null) {
                        try {
                            if (fileDialog.FileName.EndsWith(".csv", StringComparison.InvariantCultureIgnoreCase))
                            {
                                ImportAddresses(stream);
                            }
                            else if (fileDialog.FileName.EndsWith(".txt", StringComparison.InvariantCultureIgnoreCase))
                            {
                                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                                ImportFromText(sr.ReadToEnd());
                                sr.Close();
                            }
                            else
                            {
                                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                    MessageBox.Show(
                                        this,
                                        LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                        StringResource.ADD_DEVICE_WIZARD_TOOL,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                else
                                    MessageBox.Show(this, LocalizeManager.GetLocalized("fileHasWrongFormate"), StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Any other extension shows a format error and returns early,
                                // skipping the button update at the end. The finally block still
                                // disposes the stream.
                                return;
                            }
                        }
                        finally {
                            if (stream!=null)
                                stream.Dispose();
                        }
                    }
                }
                catch(Exception) {
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(
                            this,
                            StringResource.ERROR_READ_FILE,
                            StringResource.ADD_DEVICE_WIZARD_TOOL,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, StringResource.ERROR_READ_FILE, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs after a successful import, a failed read, or a cancelled dialog, so the Next
            // and Back state always matches the list.
            EnableNextBackButton(listBoxTargets.Items.Count > 0);
        }

        /// <summary>
        /// Imports targets from a CSV whose first line holds headers. It finds the IP and host name
        /// columns by matching localized header names, then reads each following row, unquotes the
        /// field, filters it and adds at most one target per row.
        /// </summary>
        private void ImportAddresses(Stream myStream) {
            // Read once at the start, so the radio button chosen before the import decides which
            // value is used for rows that have both.
            bool importIp = radioButtonIP.Checked;

            StreamReader sr = new StreamReader(myStream, Encoding.UTF8);
            string headersLine = sr.ReadLine();
            // A file with no lines at all throws, which the caller reports as a read error.
            if (headersLine == null) {
                throw new Exception(StringResource.ERROR_FILE_IS_EMPTY);
            }
            // Headers are split on plain commas and are not trimmed or unquoted, so a cell such as
            // " Host name" or a quoted "IP address" does not match.
            string[] columns = headersLine.Split(',');
            int ipIndex = -1;
            int hostIndex = -1;
            bool addressColumnFound = false;
            bool hostColumnFound = false;
            // For each header cell, checks both name lists until each kind has been found. The
            // first matching column wins, for example "Name,IP Address,Host name" gives ipIndex 1
            // and hostIndex 2, and the loop stops once both are known.
            for (int i = 0; i < columns.Length; i++) {
                if (!addressColumnFound) {
                foreach (string str in IP_ADDRESS_COLUMNS) {
                        if (columns[i].Equals(str, StringComparison.InvariantCultureIgnoreCase)) {
                            addressColumnFound = true;
                            ipIndex = i;
                            break;
                        }
                    }
                }

                if (!hostColumnFound) {
                foreach (string str in HOST_NAME_COLUMNS) {
                        if (columns[i].Equals(str, StringComparison.InvariantCultureIgnoreCase)) {
                            hostColumnFound = true;
                            hostIndex = i;
                            break;
                        }
                    }
                }
                if (addressColumnFound && hostColumnFound) {
                    break;
                }
            }
            // At least one of the two columns is required; otherwise the import aborts before any
            // row is read.
            if (ipIndex < 0 && hostIndex < 0) {
                throw new Exception(StringResource.ERROR_REQUIRED_COLUMNS_NOT_FOUND);
            }

            // The variable is reused here to hold each data row in turn.
            headersLine = sr.ReadLine();
            while (headersLine != null) {
                columns = headersLine.Split(',');
                string ipAddress = null;
                // A row with fewer fields than ipIndex or hostIndex throws
                // IndexOutOfRangeException, which stops the import at that row; rows already added
                // stay in the list.
                if (!(ipIndex < 0)) {
                    ipAddress = columns[ipIndex];
                    if (ipAddress.StartsWith("\"") || ipAddress.StartsWith("'")) {
                        ipAddress = ipAddress.Substring(1);
                    }
                    if (ipAddress.EndsWith("\"") || ipAddress.EndsWith("'")) {
                        ipAddress = ipAddress.Substring(0, ipAddress.Length - 1);
                    }
                    if (!listBoxTargets.Items.Contains(ipAddress)) {
                        IPAddress addr;
                        if (IPAddress.TryParse(ipAddress, out addr) && IsIPSupported(addr)) {
                            if (!ipAddress.Equals(addr.ToString())) ipAddress = null;
                        }
                        else
                        {
                            ipAddress = null;
                        }
                    }
                    else
                    {
                        ipAddress = null;
                    }
                }
                string hostName = null;
                if (!(hostIndex<0)) {
                    hostName = columns[hostIndex];
                    if (hostName.StartsWith("\"") || hostName.StartsWith("'")) {
                        hostName = hostName.Substring(1);
                    }
                    if (hostName.EndsWith("\"") || hostName.EndsWith("'")) {
                        hostName = hostName.Substring(0, hostName.Length - 1);
                    }
                    // Host names are dropped if already listed, blank after trimming, or rejected
                    // by NetUtil.ValidateHostName. The kept value itself is not trimmed.
                    if (listBoxTargets.Items.Contains(hostName) || hostName.Trim().Equals("") || !NetUtil.ValidateHostName(hostName)) {
                        hostName = null;
                    }
                }
                // When both values are usable the radio button picks one, otherwise whichever
                // survived is added. A row with neither adds nothing.
                if (hostName != null && ipAddress != null) {
                    if (importIp) {
                        listBoxTargets.Items.Add(ipAddress);
                    }
                    else {
                        listBoxTargets.Items.Add(hostName);
                    }
                }
                else if (hostName != null) {
                    listBoxTargets.Items.Add(hostName);
                }
                else if (ipAddress != null) {
                    listBoxTargets.Items.Add(ipAddress);
                }
                headersLine = sr.ReadLine();
            }
            // Enables Next and Back only when the list has at least one target.
            EnableNextBackButton(listBoxTargets.Items.Count > 0);           
        }

        /// <summary>
        /// Draws a two-pixel vertical separator at the panel's right edge, dark gray one pixel
        /// inside and white at the last column. It stops 10 pixels above the bottom, and each pen
        /// is disposed even if drawing throws.
        /// </summary>
        private void PanelCenterLeftPaint(object sender, PaintEventArgs e) {
            Pen pen = new Pen(Color.DarkGray);
            try {
                e.Graphics.DrawLine(pen, panelCenterLeft.Width - 2, 0, panelCenterLeft.Width - 2, panelCenterLeft.Height - 10);
            } 
            finally {
                if(pen!=null) pen.Dispose();
            }
            pen = new Pen(Color.White);
            try {
                e.Graphics.DrawLine(pen, panelCenterLeft.Width - 1, 0, panelCenterLeft.Width - 1, panelCenterLeft.Height - 10);
            }
            finally {
                if(pen!=null) pen.Dispose();
            }
        }

        /// <summary>
        /// A resize moves the separator, so the area near the new right edge is invalidated to
        /// repaint the lines at their new place.
        /// </summary>
        private void PanelCenterLeftSizeChanged(object sender, System.EventArgs e) {
            panelCenterLeft.Invalidate(new Rectangle(panelCenterLeft.Width - 2, 0, panelCenterLeft.Width - 1, panelCenterLeft.Height));
        }

        /// <summary>
        /// Enables only the text box for the checked mode, then enables Add when that box holds any
        /// text.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, System.EventArgs e) {
            textBoxIP.Enabled = radioButtonIP.Checked;
            textBoxHostname.Enabled = !radioButtonIP.Checked;
            buttonAdd.Enabled = (textBoxIP.Enabled && textBoxIP.Text.Length > 0) ||
                (textBoxHostname.Enabled && textBoxHostname.Text.Length > 0);
        }

        /// <summary>
        /// Shared by both text boxes. Add is enabled only when the box that changed has text other
        /// than whitespace.
        /// </summary>
        private void TextBoxTextChanged(object sender, System.EventArgs e) {
            TextBox textBox = sender as TextBox;
            if(textBox != null) {
                buttonAdd.Enabled = textBox.Text.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Adds one target from whichever box is enabled, after validating it for that mode. Each
        /// rejection shows a message and returns without changing the list.
        /// </summary>
        private void ButtonAddClick(object sender, System.EventArgs e) {
            // Starts with the trimmed host name. The IP branch replaces it with the parsed
            // address's canonical text, so duplicates are compared in that form.
            string item = textBoxHostname.Text.Trim();
            if(textBoxIP.Enabled) {
                bool isIP = IPAddressValidator.CheckIsIP(textBoxIP.Text);
                if(!isIP) {
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(
                            this,
                            StringResource.ERROR_STRING_IS_NOT_IP_ADDRESS,
                            StringResource.ADD_DEVICE_WIZARD_TOOL,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, StringResource.ERROR_STRING_IS_NOT_IP_ADDRESS, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                IPAddress address;
                IPAddress.TryParse(textBoxIP.Text, out address);
                // An address that passes the IP syntax check can still be refused by
                // IsIPSupported.
                if (!IsIPSupported(address)) {
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(
                            this,
                            StringResource.ADDRESS_NOT_SUPPORTED,
                            StringResource.ADD_DEVICE_WIZARD_TOOL,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, StringResource.ADDRESS_NOT_SUPPORTED, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
				}
                item = address.ToString();
                // New valid entries are added to the remembered IPs or hosts and saved, even if
                // the target turns out to be a duplicate in the list below.
                if (!previousIPs.Contains(item)) {
                    previousIPs.Add(item);
                    SavePreviousIPs();
                }
            }
            else {
                if(!NetUtil.ValidateHostName(item)) {
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(
                            this,
                            StringResource.ERROR_INVALID_HOSTNAME,
                            StringResource.ADD_DEVICE_WIZARD_TOOL,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, StringResource.ERROR_INVALID_HOSTNAME, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!previousHosts.Contains(item)) {
                    previousHosts.Add(item);
                    SavePreviousHosts();
                }
            }
            // Duplicates are reported as an error rather than ignored silently, unlike the import
            // paths.
            if (!listBoxTargets.Items.Contains(item)) {
                listBoxTargets.Items.Add(item);
            }
            else {
                if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(
                        this,
                        StringResource.ERROR_TARGET_ALREADY_SELECTED,
                        StringResource.ADD_DEVICE_WIZARD_TOOL,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(this, StringResource.ERROR_TARGET_ALREADY_SELECTED, StringResource.ADD_DEVICE_WIZARD_TOOL, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnableNextBackButton(listBoxTargets.Items.Count > 0);
        }

        /// <summary>
        /// Remove is enabled only while at least one item is selected.
        /// </summary>
        private void ListBoxTargetsSelectedValueChanged(object sender, System.EventArgs e) {
            buttonRemove.Enabled = listBoxTargets.SelectedItems.Count > 0;
            EnableNextBackButton(listBoxTargets.Items.Count > 0);
        }

        /// <summary>
        /// Removes SelectedItems[0] until nothing is selected, because every removal changes the
        /// selected collection, so enumerating it directly would not work.
        /// </summary>
        private void ButtonRemoveClick(object sender, System.EventArgs e) {
            while(listBoxTargets.SelectedItems.Count > 0) {
                listBoxTargets.Items.Remove(listBoxTargets.SelectedItems[0]);
            }
            EnableNextBackButton(listBoxTargets.Items.Count > 0);
        }

        /// <summary>
        /// Runs on Load and refills the list from the parameters. It clears the list first so
        /// entering this step again does not duplicate targets. Nothing happens when parameters is
        /// null.
        /// </summary>
        private void AddressDiscoveryDlgShown(object sender, System.EventArgs e) {
            if(this.parameters != null) {
                listBoxTargets.Items.Clear();
                foreach(string address in parameters.Addresses) {
                    listBoxTargets.Items.Add(address);
                }
                EnableNextBackButton(listBoxTargets.Items.Count > 0);
			}
        }

        /// <summary>
        /// Imports from the clipboard only when it holds text; otherwise the click does nothing.
        /// </summary>
        private void PasteToolStripMenuItemClick(object sender, EventArgs e) {
            if(Clipboard.ContainsText()) {
                ImportFromText(Clipboard.GetText());
            }
        }

        /// <summary>
        /// Imports targets from text.
        /// </summary>
        /// <param name="text">
        /// The data source.
        /// </param>
        private void ImportFromText(string text) {
            // Every match of every pattern in NetUtil.ipPatterns is added as an IP target if not
            // already listed. These matches are not passed through IsIPSupported.
            Regex r;
            MatchCollection matches;
            string ip;
            foreach (string p in NetUtil.ipPatterns) {
                r = new Regex(p);
                matches = r.Matches(text);

                foreach (System.Text.RegularExpressions.Match match in matches) {
                    ip = match.ToString();
                    if (!listBoxTargets.Items.Contains(ip)) {
                        listBoxTargets.Items.Add(ip);
                    }
                }
            }
            // Then each non-empty line, trimmed, is added as a host name if
            // NetUtil.ValidateHostName accepts it and it is not listed. Lines are split only on
            // Environment.NewLine, so text using another line break is checked as one single line.
            string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            string lineTrim;
            foreach (string line in lines) {
                if (line != null) {
                    lineTrim = line.Trim();
                    if (NetUtil.ValidateHostName(lineTrim)) {
                        if (!listBoxTargets.Items.Contains(lineTrim)) {
                            listBoxTargets.Items.Add(lineTrim);
                        }
                    }
                }
            }
            EnableNextBackButton(listBoxTargets.Items.Count > 0);
        }

        /// <summary>
        /// Enables Paste only if the clipboard text would add at least one new target, using the
        /// same IP patterns and host name rule as ImportFromText. It stops searching at the first
        /// new match.
        /// </summary>
        private void ContextMenuStripOpening(object sender, System.ComponentModel.CancelEventArgs e) {
            bool enabled = false;
            if (Clipboard.ContainsText()) {
                string text = Clipboard.GetText();

                Regex r;
                MatchCollection matches;
                string ip;
                foreach (string p in NetUtil.ipPatterns) {
                    r = new Regex(p);
                    matches = r.Matches(text);

                    foreach (System.Text.RegularExpressions.Match match in matches) {
                        ip = match.ToString();
                        if (!listBoxTargets.Items.Contains(ip)) {
                            enabled = true;
                            break;
                        }
                    }
                    // Ends the pattern loop once one new IP has been found. The host name scan
                    // below still runs, but it can only set the same flag to true.
                    if (enabled) {
                        break;
                    }
                }

                string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                string lineTrim;
                foreach (string line in lines) {
                    if (line != null) {
                        lineTrim = line.Trim();
                        if (NetUtil.ValidateHostName(lineTrim)) {
                            if (!listBoxTargets.Items.Contains(lineTrim)) {
                                enabled = true;
                                break;
                            }
                        }
                    }
                }
            }
            pasteToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Ctrl held with a key that produces character code 1, which is Ctrl+A under Windows
        /// keyboard translation, selects every item in the list.
        /// </summary>
        private void listBoxTargets_KeyPress(object sender, KeyPressEventArgs e) {
            if (Control.ModifierKeys == Keys.Control && e.KeyChar == (char)1) {
                for (int i = 0; i < listBoxTargets.Items.Count; i++) listBoxTargets.SetSelected(i, true);
            }
        }
    }
}
