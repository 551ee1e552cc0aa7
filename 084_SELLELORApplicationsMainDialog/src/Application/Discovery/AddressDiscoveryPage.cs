/*
 * A wizard page that builds the list of target devices for discovery, either as IP addresses or as
 * host names. Entries reach listBoxTargets in three ways: from the Add button, one at a time with
 * validation; from a CSV file with a recognized header; or from a plain-text file scanned for
 * addresses and host names. The list is the page's only working state, and every change calls
 * EnableNext so that Next is enabled only while the list has entries. When the page becomes
 * visible the list is reloaded from Parameters.Addresses, and on Next or Cancel FillParameters
 * writes it back, so Parameters carries the targets between visits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net;
using SELLELOR.Applications.MainDialog.GUI;
using SELLELOR.Applications.MainDialog.Resources;
using System.Collections;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    public partial class AddressDiscoveryPage : WizardPage
    {
        private const string ipHistoryFileName = "ip.history";
        private const string hostHistoryFileName = "host.history";

        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// Header captions recognized in several languages for the address and host columns of an
        /// imported CSV. A header cell must equal one of them apart from case; quotes or spaces
        /// around a header cell are not stripped, so a quoted header is not matched.
        /// </summary>
        private readonly string[] IP_ADDRESS_COLUMNS = new[] { "IP address", "IP-Adresse", "Dirección IP", "Adresse IP", "Indirizzo IP", "IP アドレス", "Endereço IP" };
        private readonly string[] HOST_NAME_COLUMNS = new[] { "Host name", "Host-Name", "Hostname", "Nombre De Host", "Nom d´hôte", "Nome host", "ホスト名", "Nome do host" };

        /// <summary>
        /// The histories are loaded before they are bound as AutoCompleteCustomSource. Because the
        /// same collection objects are bound, entries that buttonAdd_Click adds later appear as
        /// suggestions without rebinding.
        /// </summary>
        public AddressDiscoveryPage()
        {
            InitializeComponent();
            listBoxTargets.Items.Clear();
            LoadPreviousIPs();
            LoadPreviousHosts();
            textBoxIP.AutoCompleteCustomSource = previousIPs;
            textBoxHostname.AutoCompleteCustomSource = previousHosts;
            LoadLanguage();
        }

        private void LoadLanguage()
        {
            labelTopCaption.Text = MainList.resmgr.GetString("IDS_DISCOVER_ADDRESS_TITLE");
            labelTopDescription.Text = "";
            labelDetail.Text = MainList.resmgr.GetString("IDS_DISCOVER_SELECT_ADDRESS_HOST");
            rdoIpAddress.Text = MainList.resmgr.GetString("IDS_IP_ADDRESS");
            rdoHostname.Text = MainList.resmgr.GetString("IDS_HOST_NAME");
            btnImport.Text = MainList.resmgr.GetString("IDS_IMPORT");
            btnAdd.Text = MainList.resmgr.GetString("IDS_ADD");
            btnRemove.Text = MainList.resmgr.GetString("IDS_REMOVE");
        }

        /// <summary>
        /// Shared by both radio buttons, so only the text box of the checked mode is editable. Add
        /// is enabled only when that box has text; this handler tests the untrimmed length, while
        /// textBox_TextChanged tests the trimmed text.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            textBoxIP.Enabled = rdoIpAddress.Checked;
            textBoxHostname.Enabled = !rdoIpAddress.Checked;
            btnAdd.Enabled = (textBoxIP.Enabled && textBoxIP.Text.Length > 0) || (textBoxHostname.Enabled && textBoxHostname.Text.Length > 0);
        }

        /// <summary>
        /// Shared by both text boxes: the box that raised the event decides the Add state, so text
        /// made only of spaces leaves Add disabled.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (sender as TextBox);
            if (textBox != null)
            {
                btnAdd.Enabled = textBox.Text.Trim().Length > 0;
            }
        }

        /// <summary>
        /// The IP history is saved and the list is copied into Parameters before the wizard moves
        /// on. Host history needs no save here because it is saved as each host is added.
        /// </summary>
        private int AddressDiscoveryPage_WizardNext(object sender, WizardPageEventArgs e)
        {
            SavePreviousIPs();
            FillParameters();
            return 0;
        }

        private int AddressDiscoveryPage_SetActive(object sender, WizardPageEventArgs e)
        {
            EnableNext();
            return 0;
        }

        /// <summary>
        /// The one place that ties the wizard's Next button to the list: it is enabled for one or
        /// more targets and disabled for none.
        /// </summary>
        private void EnableNext()
        {
            if (listBoxTargets.Items.Count > 0)
                GetWizard().btnNext.Enabled = true;
            else
                GetWizard().btnNext.Enabled = false;
        }

        private void tbIppsUrl_TextChanged(object sender, EventArgs e)
        {
            EnableNext();
        }

        private void tbFilePath_TextChanged(object sender, EventArgs e)
        {
            EnableNext();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The trimmed host text is the default target; in IP mode it is replaced by the parsed
            // address.
            string targetAddress = textBoxHostname.Text.Trim();
            if (textBoxIP.Enabled)
            {
                IPAddress targetAddressIP;

                if (!IPAddress.TryParse(textBoxIP.Text, out targetAddressIP))
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() : textBoxIP = " + textBoxIP.Text);
                    MessageBox.Show(this, MainList.resmgr.GetString("IDS_DISCOVER_NOT_VALID_IP"), MainList.resmgr.GetString("IDS_DISCOVER_ADD_DEVICES"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (targetAddressIP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && textBoxIP.Text.Split('.').Length < 4)
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() = IPV4 = textBoxIP = " + textBoxIP.Text);
                    MessageBox.Show(this, MainList.resmgr.GetString("IDS_DISCOVER_NOT_VALID_IP"), MainList.resmgr.GetString("IDS_DISCOVER_ADD_DEVICES"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!DiscoveryHelper.IsIPSupported(targetAddressIP))
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() = isIPSupported = False : textBoxIP = " + targetAddressIP.ToString());
                    MessageBox.Show(this, MainList.resmgr.GetString("IDS_DISCOVER_IP_NOT_SUPPORTED"), MainList.resmgr.GetString("IDS_DISCOVER_ADD_DEVICES"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The ToString form is used for both the history and the duplicate check below, so
                // two spellings of one address compare equal.
                targetAddress = targetAddressIP.ToString();
                // A new address is added to the history and saved at once, even if the target
                // later turns out to be in the list already.
                if (!previousIPs.Contains(targetAddress))
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() = previousIP =" + targetAddress);
                    previousIPs.Add(targetAddress);
                    SavePreviousIPs();
                }
            }
            else
            {
                // In host mode the trimmed text must pass DiscoveryHelper.IsHostNameValid. A new
                // valid host is then added to the host history and saved right away.
                if (!DiscoveryHelper.IsHostNameValid(targetAddress))
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() = IsHostNameValid = False : textBoxIP = " + targetAddress);
                    MessageBox.Show(this, MainList.resmgr.GetString("IDS_DISCOVER_NOT_VALID_HOST"), MainList.resmgr.GetString("IDS_DISCOVER_ADD_DEVICES"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!previousHosts.Contains(targetAddress))
                {
                    logger.Debug("AddressDiscoveryPage : buttonAdd_Click() = IsHostNameValid = False : textBoxIP = " + targetAddress);
                    previousHosts.Add(targetAddress);
                    SavePreviousHosts();
                }

            }
            // A duplicate target is reported in an information box and is not added. The check is
            // exact string equality, so host names that differ only in case are both accepted.
            if (!listBoxTargets.Items.Contains(targetAddress))
            {
                listBoxTargets.Items.Add(targetAddress);
            }
            else
            {
                MessageBox.Show(this, MainList.resmgr.GetString("IDS_DISCOVER_TARGET_ALREADY_SELECTED"), MainList.resmgr.GetString("IDS_DISCOVER_ADD_DEVICES"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            EnableNext();
        }


        private bool isIPV6(string address)
        {
            if (Fenvevo.Core.Adaptors.Dns.Dns.IsValidIPv4(address) || Fenvevo.Core.Adaptors.Dns.Dns.ResolveIPv4(address).Length > 0)
            {
                logger.Debug("AddressDiscoveryPage : isIPV6() = False : IP = " + address);
                return false;
            }
            logger.Debug("AddressDiscoveryPage : isIPV6() = True : IP = " + address);
            return true;
        }

        private void listBoxTargets_SelectedValueChanged(object sender, EventArgs e)
        {
            this.btnRemove.Enabled = (this.listBoxTargets.SelectedItems.Count > 0);
            EnableNext();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The first selected item is removed again and again because each removal shrinks
            // SelectedItems. Enumerating the selection while removing from it would change the
            // collection being enumerated.
            while (listBoxTargets.SelectedItems.Count > 0)
            {
                listBoxTargets.Items.Remove(listBoxTargets.SelectedItems[0]);
            }
            EnableNext();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = StringResources.CSV_FILE_FILTER;

            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream myStream;
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            // A file ending in .csv (any case) goes to the header-based parser.
                            // Any other file is read whole as UTF-8 and scanned by ImportFromText.
                            if (openFileDialog.FileName.EndsWith(".csv", StringComparison.InvariantCultureIgnoreCase))
                            {
                                ImportAddresses(myStream);
                            }
                            else
                            {
                                StreamReader sr = new StreamReader(myStream, System.Text.Encoding.UTF8);

                                ImportFromText(sr.ReadToEnd());
                                sr.Close();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception ends in this one warning, including the ones ImportAddresses
                    // throws for an empty file or a missing header. Targets added before the
                    // failure stay in the list.
                    MessageBox.Show(MainList.resmgr.GetString("IDS_DISCOVER_FILE_READ_ERROR"), Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            EnableNext();
        }

        /// <summary>
        /// Parses comma-separated text whose first line is the header. For each caption list, the
        /// last matching header cell fixes that column's index, and at least one of the two columns
        /// must be found. Fields are split at every comma, and only one leading and one trailing
        /// quote or apostrophe is trimmed. A row with fewer fields than a found column index throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected void ImportAddresses(Stream myStream)
        {
            // The radio mode is read once. It only decides which value wins when a row yields both
            // an address and a host.
            bool isIP = rdoIpAddress.Checked;
            StreamReader sr = new StreamReader(myStream, System.Text.Encoding.UTF8);

            string line;
            line = sr.ReadLine();

            if (line == null)
            {
                throw new Exception("File is empty");
            }

            string[] columns = line.Split(',');
            int ipAddressColumn = -1;
            int hostNameColumn = -1;
            for (int i = 0; i < columns.Length; i++)
            {
                foreach (string col in IP_ADDRESS_COLUMNS)
                {
                    if (columns[i].Equals(col, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ipAddressColumn = i;
                    }
                }
                foreach (string col in HOST_NAME_COLUMNS)
                {
                    if (columns[i].Equals(col, StringComparison.InvariantCultureIgnoreCase))
                    {
                        hostNameColumn = i;
                    }
                }
            }
            if (ipAddressColumn < 0 && hostNameColumn < 0)
            {
                throw new Exception("Required column not found");
            }

            line = sr.ReadLine();

            while (line != null)
            {
                string[] values = line.Split(',');
                string ipAddress = null;
                if (ipAddressColumn >= 0)
                {
                    ipAddress = values[ipAddressColumn];
                    if (ipAddress.StartsWith("\"") || ipAddress.StartsWith("'"))
                    {
                        ipAddress = ipAddress.Substring(1);
                    }
                    if (ipAddress.EndsWith("\"") || ipAddress.EndsWith("'"))
                    {
                        ipAddress = ipAddress.Substring(0, ipAddress.Length - 1);
                    }
                    // An address already in the list is dropped before parsing. A new one must
                    // parse and pass IsIPSupported; it is then added as written in the file, not
                    // in IPAddress form.
                    if (listBoxTargets.Items.Contains(ipAddress) == false)
                    {
                        if (IPAddress.TryParse(ipAddress, out IPAddress targetIP) == false || DiscoveryHelper.IsIPSupported(targetIP) == false)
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
                if (hostNameColumn >= 0)
                {
                    hostName = values[hostNameColumn];
                    if (hostName.StartsWith("\"") || hostName.StartsWith("'"))
                    {
                        hostName = hostName.Substring(1);
                    }
                    if (hostName.EndsWith("\"") || hostName.EndsWith("'"))
                    {
                        hostName = hostName.Substring(0, hostName.Length - 1);
                    }
                    // Host names are checked only for duplicates and blank text, not with
                    // IsHostNameValid.
                    if (listBoxTargets.Items.Contains(hostName) || hostName.Trim().Equals(""))
                    {
                        hostName = null;
                    }
                }

                if (hostName != null && ipAddress != null)
                {
                    if (isIP)
                    {
                        listBoxTargets.Items.Add(ipAddress);
                    }
                    else
                    {
                        listBoxTargets.Items.Add(hostName);
                    }
                }
                else if (hostName != null)
                {
                    listBoxTargets.Items.Add(hostName);
                }
                else if (ipAddress != null)
                {
                    listBoxTargets.Items.Add(ipAddress);
                }
                line = sr.ReadLine();
            }
            EnableNext();
        }

        /// <summary>
        /// Makes two passes over the text. The first adds the addresses found by
        /// DiscoveryHelper.GetIPAddressFromText; its elements must be strings for the foreach cast.
        /// The second adds each line that trims to a valid host name. Lines are split on
        /// Environment.NewLine, and both passes skip entries already in the list.
        /// </summary>
        protected void ImportFromText(string text)
        {
            ArrayList addresses = DiscoveryHelper.GetIPAddressFromText(text);
            foreach (string ip in addresses)
            {
                string address = ip.ToString();
                if (!listBoxTargets.Items.Contains(address))
                {
                    listBoxTargets.Items.Add(address);
                }
            }

            {
                string[] lines = text.Split(new string[] { Environment.NewLine },
                    StringSplitOptions.RemoveEmptyEntries);
                foreach (string line in lines)
                {
                    if (line != null)
                    {
                        string target = line.Trim();

                        if (DiscoveryHelper.IsHostNameValid(target) && !listBoxTargets.Items.Contains(target))
                        {
                            listBoxTargets.Items.Add(target);
                        }
                    }
                }
            }
            EnableNext();

        }

        private void AddressDiscoveryPage_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the page replaces the list with Parameters.Addresses; FillParameters writes
            // the list back on Next or Cancel.
            if (Visible && this.Parameters != null)
            {
                listBoxTargets.Items.Clear();
                foreach (string address in Parameters.Addresses)
                {
                    listBoxTargets.Items.Add(address);
                }
                EnableNext();
            }
        }

        private int AddressDiscoveryPage_QueryCancel(object sender, WizardPageEventArgs e)
        {
            // Cancel stores the list the same way Next does, so the entered targets stay in
            // Parameters.
            SavePreviousIPs();
            FillParameters();
            return 0;
        }

        private void FillParameters()
        {
            // Replaces Parameters.Addresses with the list's string items; when Parameters is null,
            // nothing is written.
            if (this.Parameters != null)
            {
                this.Parameters.Addresses.Clear();
                foreach (object item in listBoxTargets.Items)
                {
                    if (item is string)
                    {
                        this.Parameters.Addresses.Add(item as string);
                    }
                }
            }
        }
    }
}
