/*
 * Shows one device's accounts with their job counters and lets the user add or delete accounts on
 * that device. The buttons and the form's Load event all go through UIController with the stored
 * deviceId. After every add or delete attempt, whether it worked or not, the list is read again
 * from the device. AddAccountDlg collects and checks the new id and name before DeviceAccounts
 * sends them. A failure in any device call is logged with the device id and shown in a single
 * error box by Failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenvevo.Account.Applications.DeviceAccounts.Resources;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Account.Applications.DeviceAccounts.Gui
{
    using Account = Fenvevo.Account.Data.AccountInfoData.Account;

    /// <summary>
    /// The accounts of one device with their counters, read from the device through the
    /// UIController; Add puts a new account on the device, Delete removes the selected ones.
    /// </summary>
    public class DeviceAccounts : Form
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private readonly UIController controller;
        private readonly string deviceId;
        /// <summary>
        /// Each row's Tag holds the account id, and DeleteSelected reads the ids from there instead
        /// of from the shown text.
        /// </summary>
        internal readonly ListView lvAccounts = new ListView();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public DeviceAccounts(UIController controller, string deviceId, string modelName)
        {
            this.controller = controller;
            this.deviceId = deviceId;
            string address = controller.Devices.Count > 0 ? controller.Devices[0].IpAddress : deviceId;
            Text = string.Format("{0} - {1} ({2})", StringResource.device_accounts, modelName, address);
            Width = 760;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            lvAccounts.Dock = DockStyle.Fill;
            lvAccounts.View = View.Details;
            lvAccounts.FullRowSelect = true;
            // Both account columns are 150 pixels wide and the four counter columns 100 each.
            foreach (string column in new[] { "Account ID", "Account Name", "Print", "Copy", "Scan", "Fax" })
                lvAccounts.Columns.Add(column, column.StartsWith("Account") ? 150 : 100);
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            // With right-to-left flow the first button added sits at the right edge, so Close ends
            // up rightmost and Add leftmost.
            buttons.FlowDirection = FlowDirection.RightToLeft;
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            AddButton("Close", delegate { DialogResult = DialogResult.OK; });
            AddButton("Refresh", delegate { RefreshAccounts(); });
            AddButton("Delete", delegate { DeleteSelected(); });
            AddButton("Add", delegate { AddAccount(); });
            // The filled list is added before the bottom-docked panel. WinForms docks controls in
            // reverse order of adding, so the panel takes the bottom strip first and the list
            // fills what is left above it.
            Controls.Add(lvAccounts);
            Controls.Add(buttons);
            // The first read runs on Load, so the error box of a failure has the shown form as its
            // owner.
            Load += delegate { RefreshAccounts(); };
        }

        private void AddButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 90 };
            button.Click += click;
            buttons.Controls.Add(button);
        }

        /// <summary>Lists the device's accounts again; false when the device could not be read.</summary>
        public bool RefreshAccounts()
        {
            try
            {
                // The device is read before the rows are cleared, so when the read throws, the
                // previous rows stay on screen.
                AccountingDevice device = controller.GetDeviceAccounts(deviceId);
                lvAccounts.Items.Clear();
                foreach (Account account in device.AccountsCounters)
                {
                    ListViewItem item = new ListViewItem(new[] { account.AccountID, account.AccountName,
                        Counter(account.PrintTotal), Counter(account.CopyTotal), Counter(account.ScanTotal), Counter(account.FaxTransmissionPages) });
                    item.Tag = account.AccountID;
                    lvAccounts.Items.Add(item);
                }
                // The buttons and the Load handler ignore this result; it tells other callers
                // whether the read worked.
                return true;
            }
            catch (Exception ex)
            {
                Failed(ex);
                return false;
            }
        }

        /// <summary>
        /// A missing counter shows as a dash. A present one is formatted with the current culture's
        /// group separators, e.g. 1234567 becomes 1,234,567 under an English culture.
        /// </summary>
        private static string Counter(long? value)
        {
            return value.HasValue ? value.Value.ToString("N0") : "-";
        }

        /// <summary>
        /// Shared by every device call: the exception goes to the log with the device id, and the
        /// user sees one fixed message captioned with the window title.
        /// </summary>
        private void Failed(Exception ex)
        {
            log.Error("DeviceAccounts: the accounts of " + deviceId + " failed", ex);
            MessageBox.Show(this, StringResource.accounts_failed, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void AddAccount()
        {
            // The dialog is disposed when the block ends. Cancelling returns before any device
            // call or refresh.
            using (AddAccountDlg dialog = new AddAccountDlg())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    controller.AddAccount(deviceId, dialog.AccountId, dialog.AccountName);
                }
                catch (Exception ex)
                {
                    Failed(ex);
                }
            }
            // Also runs after a failed add, so the list shows what the device holds at that point.
            RefreshAccounts();
        }

        private void DeleteSelected()
        {
            List<string> ids = new List<string>();
            foreach (ListViewItem item in lvAccounts.SelectedItems)
                ids.Add((string)item.Tag);
            // With nothing selected the method returns without asking. Otherwise nothing is
            // deleted unless the user answers Yes.
            if (ids.Count == 0 || MessageBox.Show(this, StringResource.delete_accounts_confirm, Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // All selected ids go to the device in one call, and a failure is reported before
                // the refresh below.
                controller.DeleteAccounts(deviceId, ids);
            }
            catch (Exception ex)
            {
                Failed(ex);
            }
            RefreshAccounts();
        }
    }

    /// <summary>
    /// A new account's id (digits, checked by 012's character-set checker) and name; OK with an id
    /// the checker refuses says the checker's description ("Use digits only.") and keeps the dialog open.
    /// </summary>
    public class AddAccountDlg : Form
    {
        /// <summary>
        /// The id box takes at most 8 characters and the name box 32. The name gets no further
        /// check.
        /// </summary>
        internal readonly TextBox tbxAccountId = new TextBox { Left = 130, Top = 16, Width = 200, MaxLength = 8 };
        internal readonly TextBox tbxAccountName = new TextBox { Left = 130, Top = 48, Width = 200, MaxLength = 32 };
        /// <summary>
        /// The checker is built once with the N1 pattern and reused on every OK click.
        /// </summary>
        private readonly TextBoxValueCharSetChecker idChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);

        public AddAccountDlg()
        {
            Text = StringResource.add_account;
            Width = 380;
            Height = 170;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Account ID", Left = 12, Top = 19, Width = 110 });
            Controls.Add(new Label { Text = "Account Name", Left = 12, Top = 51, Width = 110 });
            Controls.Add(tbxAccountId);
            Controls.Add(tbxAccountName);
            Button ok = new Button { Text = "OK", Left = 150, Top = 88, Width = 85 };
            // Only Cancel carries a DialogResult. OK closes the dialog through its click handler,
            // and only when CheckValues passes.
            Button cancel = new Button { Text = "Cancel", Left = 245, Top = 88, Width = 85, DialogResult = DialogResult.Cancel };
            ok.Click += delegate { if (CheckValues()) DialogResult = DialogResult.OK; };
            Controls.Add(ok);
            Controls.Add(cancel);
            // Pressing Enter clicks OK and so runs the same check; pressing Escape clicks Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The caller reads these after ShowDialog returns OK, and the texts are passed on
        /// unchanged.
        /// </summary>
        public string AccountId { get { return tbxAccountId.Text; } }
        public string AccountName { get { return tbxAccountName.Text; } }

        /// <summary>False, with the checker's message, when the id is empty or not digits only.</summary>
        internal bool CheckValues()
        {
            // An empty id fails before the checker is asked, so an empty box also shows the
            // checker's description.
            if (tbxAccountId.Text.Length > 0 && idChecker.CheckValue(tbxAccountId.Text))
                return true;
            MessageBox.Show(this, idChecker.ValueDescription, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
