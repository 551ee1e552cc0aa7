/*
 * Loads the monitored folder entries from a settings store and lists them, then copies the
 * selected entry into the edit fields. FromFields rebuilds an entry from those fields, turning the
 * comma-separated extension and user texts back into lists. Add, Update and Delete each pass an
 * entry to the store and then reload the list, which keeps folders and the list box in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Applications.MonitoringFolder.GUI
{
    /// <summary>
    /// The folders the monitoring service watches (Data\MonitoringFolderSettings.xml through
    /// MonitoringFolderSettings): a list of them, and the fields of the one selected to add,
    /// update or delete.
    /// </summary>
    public class MonitoringFolderDlg : Form
    {
        private readonly MonitoringFolderSettings settings = new MonitoringFolderSettings();
        /// <summary>
        /// Indexed by listFolders.SelectedIndex. LoadFolders fills both from one enumeration, so
        /// their positions match.
        /// </summary>
        private List<MonitoringFolderValue> folders = new List<MonitoringFolderValue>();

        private ListBox listFolders;
        private TextBox textPath;
        private TextBox textShare;
        private NumericUpDown numericInterval;
        private CheckBox checkFilter;
        private TextBox textExtensions;
        private TextBox textUsers;
        private CheckBox checkPopup;
        private CheckBox checkHidden;
        private Button buttonAdd;
        private Button buttonUpdate;
        private Button buttonDelete;
        private Button buttonClose;

        public MonitoringFolderDlg()
        {
            InitializeComponent();
            LoadFolders();
        }

        private void LoadFolders()
        {
            // A null from the store counts as no folders. Clearing the items also clears the
            // selection.
            folders = settings.GetMonitoringFolderList() ?? new List<MonitoringFolderValue>();
            listFolders.Items.Clear();
            foreach (MonitoringFolderValue f in folders)
                listFolders.Items.Add(f.FolderID + ": " + f.FolderPath);
        }

        private void listFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listFolders.SelectedIndex < 0)
                return;
            MonitoringFolderValue f = folders[listFolders.SelectedIndex];
            textPath.Text = f.FolderPath;
            textShare.Text = f.ShareName;
            // The value is clamped to 0..Maximum (86400) because setting Value outside the box's
            // range throws. A stored 90000 shows as 86400, and -5 shows as 0.
            numericInterval.Value = Math.Min(numericInterval.Maximum, Math.Max(0, f.IntervalValue));
            // The box is ticked only for IndividualSetting. FromFields writes Permit whenever it
            // is unticked, so any other stored filter type comes back as Permit after an update.
            checkFilter.Checked = f.FilterInfo != null && f.FilterInfo.filterType == MonitoringFolderValue.FilterType.IndividualSetting;
            textExtensions.Text = f.FilterInfo != null && f.FilterInfo.sFilterList != null ? string.Join(",", f.FilterInfo.sFilterList) : "";
            List<string> users = new List<string>();
            if (f.UserName != null)
                foreach (MonitoringFolderValue.UserNameParam u in f.UserName)
                    users.Add(string.IsNullOrEmpty(u.sDomainName) ? u.sUserName : u.sDomainName + "\\" + u.sUserName);
            textUsers.Text = string.Join(",", users);
            checkPopup.Checked = f.DisplayPopup;
            checkHidden.Checked = f.HidenFolder;
        }

        /// <summary>The value in the fields, or null (after saying why) when the folder is empty.</summary>
        private MonitoringFolderValue FromFields(int id)
        {
            // Only an empty folder path is refused; every other field may be left empty.
            if (textPath.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Enter the folder to monitor.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textPath.Focus();
                return null;
            }
            MonitoringFolderValue f = new MonitoringFolderValue();
            f.FolderID = id;
            f.FolderPath = textPath.Text.Trim();
            f.ShareName = textShare.Text.Trim();
            // Mono does not take the typed text into Value before a button's click (its first edit of the
            // box is not counted as one): the text is taken here, kept in range as the box keeps it
            decimal typed;
            if (decimal.TryParse(numericInterval.Text, out typed))
                numericInterval.Value = Math.Max(numericInterval.Minimum, Math.Min(numericInterval.Maximum, typed));
            // Casting to int drops any fraction.
            f.IntervalValue = (int)numericInterval.Value;
            f.FilterInfo = new MonitoringFolderValue.FilterParam();
            f.FilterInfo.filterType = checkFilter.Checked ? MonitoringFolderValue.FilterType.IndividualSetting : MonitoringFolderValue.FilterType.Permit;
            // An empty extensions box gives an empty list, not null.
            f.FilterInfo.sFilterList = Split(textExtensions.Text);
            f.UserName = new List<MonitoringFolderValue.UserNameParam>();
            foreach (string user in Split(textUsers.Text))
            {
                MonitoringFolderValue.UserNameParam u = new MonitoringFolderValue.UserNameParam();
                int slash = user.IndexOf('\\');
                u.sDomainName = slash < 0 ? "" : user.Substring(0, slash);
                u.sUserName = user.Substring(slash + 1);
                f.UserName.Add(u);
            }
            f.DisplayPopup = checkPopup.Checked;
            f.HidenFolder = checkHidden.Checked;
            return f;
        }

        /// <summary>
        /// Splits at commas, trims each piece and drops the empty ones: " a, ,b" gives a and b, and
        /// an empty text gives an empty list.
        /// </summary>
        private static List<string> Split(string text)
        {
            List<string> items = new List<string>();
            foreach (string s in text.Split(','))
                if (s.Trim().Length > 0)
                    items.Add(s.Trim());
            return items;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The new id is one past the largest in use, and at least 1: ids 2 and 7 give 8, and
            // no folders gives 1.
            int id = 1;
            foreach (MonitoringFolderValue f in folders)
                id = Math.Max(id, f.FolderID + 1);
            MonitoringFolderValue value = FromFields(id);
            if (value != null && !settings.AddMonitoringFolder(value))
                MessageBox.Show(this, "The folder could not be saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloads whether or not anything was saved, which also clears the selection.
            LoadFolders();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (listFolders.SelectedIndex < 0)
                return;
            // Only the selected entry's id is kept; all other values come from the fields.
            MonitoringFolderValue value = FromFields(folders[listFolders.SelectedIndex].FolderID);
            if (value != null && !settings.UpdateMonitoringFolder(value))
                MessageBox.Show(this, "The folder could not be saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadFolders();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listFolders.SelectedIndex < 0)
                return;
            settings.DeleteMonitoringFolder(folders[listFolders.SelectedIndex]);
            LoadFolders();
        }

        /// <summary>
        /// Places the fields in rows 30 pixels apart starting at y 144. After the eight rows, the
        /// buttons sit at 392 and the client area is 430 high. Controls that are not check boxes
        /// are widened to end at x 572, the list's right edge.
        /// </summary>
        private void InitializeComponent()
        {
            listFolders = new ListBox { Location = new Point(12, 12), Size = new Size(560, 120) };
            listFolders.SelectedIndexChanged += listFolders_SelectedIndexChanged;
            textPath = new TextBox();
            textShare = new TextBox();
            numericInterval = new NumericUpDown { Maximum = 86400 };
            checkFilter = new CheckBox { Text = "Only these extensions", AutoSize = true };
            textExtensions = new TextBox();
            textUsers = new TextBox();
            checkPopup = new CheckBox { Text = "Show a notice for each delivered file", AutoSize = true };
            checkHidden = new CheckBox { Text = "Hidden folder", AutoSize = true };
            Controls.Add(listFolders);
            int y = 144;
            foreach (KeyValuePair<string, Control> row in new[]
            {
                new KeyValuePair<string, Control>("Folder", textPath),
                new KeyValuePair<string, Control>("Share name", textShare),
                new KeyValuePair<string, Control>("Interval (s, 0 = events)", numericInterval),
                new KeyValuePair<string, Control>("", checkFilter),
                new KeyValuePair<string, Control>("Extensions (a,b)", textExtensions),
                new KeyValuePair<string, Control>("Users (domain\\user,...)", textUsers),
                new KeyValuePair<string, Control>("", checkPopup),
                new KeyValuePair<string, Control>("", checkHidden),
            })
            {
                Controls.Add(new Label { Text = row.Key, Location = new Point(12, y + 3), Size = new Size(170, 20) });
                row.Value.Location = new Point(190, y);
                if (!(row.Value is CheckBox))
                    row.Value.Width = 382;
                Controls.Add(row.Value);
                y += 30;
            }
            buttonAdd = new Button { Text = "Add", Location = new Point(12, y + 8), Size = new Size(100, 26) };
            buttonAdd.Click += buttonAdd_Click;
            buttonUpdate = new Button { Text = "Update", Location = new Point(120, y + 8), Size = new Size(100, 26) };
            buttonUpdate.Click += buttonUpdate_Click;
            buttonDelete = new Button { Text = "Delete", Location = new Point(228, y + 8), Size = new Size(100, 26) };
            buttonDelete.Click += buttonDelete_Click;
            buttonClose = new Button { Text = "Close", Location = new Point(472, y + 8), Size = new Size(100, 26), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { buttonAdd, buttonUpdate, buttonDelete, buttonClose });
            CancelButton = buttonClose;
            ClientSize = new Size(584, y + 46);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Monitoring Folders";
        }
    }
}
