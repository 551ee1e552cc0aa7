/*
 * Loads the distribution rules from a settings store into a list and shows them in a list box,
 * then fills the edit fields and two grids from the rule selected. Add, Update and Delete each
 * build or pick a rule, hand it to the store, and reload the whole list. Because of that reload,
 * the list box and the rules list always stay in the same order. FromFields turns the fields back
 * into a rule and refuses incomplete ones with a warning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Applications.DistributionSettings.GUI
{
    /// <summary>
    /// The distribution rules the monitoring service applies (Data\DistributionData.xml through
    /// DistributionSettings): a list of them, and for the one selected its name, options, the
    /// input conditions a file must all meet and the destinations it is copied to.
    /// </summary>
    public class DistributionSettingsDlg : Form
    {
        /// <summary>
        /// Date conditions are shown in this pattern and must be typed in it: a four-digit year,
        /// month and day, then a 24-hour hour and minutes. Parsing uses the invariant culture and
        /// an exact match.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd HH:mm";

        private readonly SELLELOR.Data.EnvironmentData.DistributionSettings settings = new SELLELOR.Data.EnvironmentData.DistributionSettings();
        /// <summary>
        /// Indexed by listRules.SelectedIndex, which works because LoadRules fills both from the
        /// same enumeration.
        /// </summary>
        private List<DistributionSettingsValue> rules = new List<DistributionSettingsValue>();

        private ListBox listRules;
        private TextBox textName;
        private CheckBox checkInfoFile;
        private CheckBox checkDelete;
        private CheckBox checkOverwrite;
        private DataGridView gridConditions;
        private DataGridView gridDestinations;

        public DistributionSettingsDlg()
        {
            InitializeComponent();
            LoadRules();
        }

        private void LoadRules()
        {
            // A null answer from the store counts as no rules. Clearing the items drops the
            // selection, so the edit fields keep their text until another rule is picked.
            rules = settings.GetDistributionSettingsList() ?? new List<DistributionSettingsValue>();
            listRules.Items.Clear();
            foreach (DistributionSettingsValue r in rules)
                listRules.Items.Add(r.DistributionID + ": " + r.DisplayName);
        }

        private void listRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list fires this handler with index -1, and the fields are left as they
            // were.
            if (listRules.SelectedIndex < 0)
                return;
            DistributionSettingsValue r = rules[listRules.SelectedIndex];
            textName.Text = r.DisplayName;
            checkInfoFile.Checked = r.AttachInfoFile;
            checkDelete.Checked = r.DeleteFile;
            checkOverwrite.Checked = r.OverWrite;
            gridConditions.Rows.Clear();
            foreach (DistributionSettingsValue.InputCondition c in r.InputConditionList)
                gridConditions.Rows.Add(c.conditionType.ToString(), c.sValue,
                    c.conditionType == DistributionSettingsValue.ConditionType.Date ? c.startDateTime.ToString(DateFormat) : "",
                    c.conditionType == DistributionSettingsValue.ConditionType.Date ? c.endDateTime.ToString(DateFormat) : "",
                    c.bOnlyTime);
            gridDestinations.Rows.Clear();
            foreach (DistributionSettingsValue.OutputCondition o in r.OutputConditionList)
                gridDestinations.Rows.Add(o.sDestination, o.sUserName, o.sDomainName, o.sPassword);
        }

        /// <summary>The rule in the fields, or null (after saying why) when a field is empty or invalid.</summary>
        private DistributionSettingsValue FromFields(int id)
        {
            DistributionSettingsValue r = new DistributionSettingsValue();
            r.DistributionID = id;
            r.DisplayName = textName.Text.Trim();
            r.AttachInfoFile = checkInfoFile.Checked;
            r.DeleteFile = checkDelete.Checked;
            r.OverWrite = checkOverwrite.Checked;
            if (r.DisplayName.Length == 0)
                return Invalid("Enter a name for the distribution setting.");
            foreach (DataGridViewRow row in gridConditions.Rows)
            {
                // The grid's blank entry row for new input is skipped, here and in the
                // destinations loop.
                if (row.IsNewRow)
                    continue;
                DistributionSettingsValue.InputCondition c = new DistributionSettingsValue.InputCondition();
                // An empty type cell converts to an empty string, which fails TryParse. The combo
                // offers only the enum's names, and those parse.
                if (!Enum.TryParse(Convert.ToString(row.Cells[0].Value), out c.conditionType))
                    return Invalid("Choose the type of each condition.");
                c.sValue = Convert.ToString(row.Cells[1].Value);
                // A check cell that was never ticked holds null, which Convert.ToBoolean turns
                // into false.
                c.bOnlyTime = Convert.ToBoolean(row.Cells[4].Value);
                if (c.conditionType == DistributionSettingsValue.ConditionType.Date)
                {
                    // A Date condition needs both ends to parse, and its value cell may be empty.
                    // Any other type needs a value instead.
                    if (!DateTime.TryParseExact(Convert.ToString(row.Cells[2].Value), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out c.startDateTime)
                        || !DateTime.TryParseExact(Convert.ToString(row.Cells[3].Value), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out c.endDateTime))
                        return Invalid("Enter the start and end of a date condition as " + DateFormat + ".");
                }
                else if (string.IsNullOrEmpty(c.sValue))
                    return Invalid("Enter the value of each condition.");
                r.InputConditionList.Add(c);
            }
            foreach (DataGridViewRow row in gridDestinations.Rows)
            {
                if (row.IsNewRow)
                    continue;
                DistributionSettingsValue.OutputCondition o = new DistributionSettingsValue.OutputCondition();
                o.sDestination = Convert.ToString(row.Cells[0].Value);
                o.sUserName = Convert.ToString(row.Cells[1].Value);
                o.sDomainName = Convert.ToString(row.Cells[2].Value);
                o.sPassword = Convert.ToString(row.Cells[3].Value);
                if (string.IsNullOrEmpty(o.sDestination))
                    return Invalid("Enter the folder of each destination.");
                r.OutputConditionList.Add(o);
            }
            // An empty condition list is accepted, but a rule with no destinations is not. The
            // first bad row stops the build, so nothing half-made is returned.
            if (r.OutputConditionList.Count == 0)
                return Invalid("Enter at least one destination.");
            return r;
        }

        private DistributionSettingsValue Invalid(string message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Returning null lets FromFields write return Invalid(...) and lets callers test for
            // null to skip saving.
            return null;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The new id is one past the largest in use, and at least 1: ids 1 and 4 give 5, and
            // an empty list gives 1. The fields are saved as a new rule even when an existing rule
            // is selected.
            int id = 1;
            foreach (DistributionSettingsValue r in rules)
                id = Math.Max(id, r.DistributionID + 1);
            DistributionSettingsValue value = FromFields(id);
            if (value != null && !settings.AddDistributionSettings(value))
                Invalid("The distribution setting could not be saved.");
            // Reloads whether the save worked, failed or was refused.
            LoadRules();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (listRules.SelectedIndex < 0)
                return;
            // Only the id is carried over from the selected rule; everything else comes from the
            // fields.
            DistributionSettingsValue value = FromFields(rules[listRules.SelectedIndex].DistributionID);
            if (value != null && !settings.UpdateDistributionSettings(value))
                Invalid("The distribution setting could not be saved.");
            LoadRules();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listRules.SelectedIndex < 0)
                return;
            settings.DeleteDistributionSettings(rules[listRules.SelectedIndex]);
            LoadRules();
        }

        /// <summary>
        /// Lays out the controls at fixed positions. The condition type combo lists the enum's
        /// names, which are exactly what FromFields parses back. Close returns OK and also answers
        /// Escape as the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            listRules = new ListBox { Location = new Point(12, 12), Size = new Size(660, 100) };
            listRules.SelectedIndexChanged += listRules_SelectedIndexChanged;
            textName = new TextBox { Location = new Point(120, 122), Width = 552 };
            checkInfoFile = new CheckBox { Text = "Attach the information file", Location = new Point(12, 152), AutoSize = true };
            checkDelete = new CheckBox { Text = "Delete the file after delivery", Location = new Point(240, 152), AutoSize = true };
            checkOverwrite = new CheckBox { Text = "Overwrite", Location = new Point(480, 152), AutoSize = true };
            gridConditions = new DataGridView { Location = new Point(12, 200), Size = new Size(660, 120), AllowUserToAddRows = true };
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { HeaderText = "Condition", Width = 130 };
            type.Items.AddRange(Enum.GetNames(typeof(DistributionSettingsValue.ConditionType)));
            gridConditions.Columns.Add(type);
            gridConditions.Columns.Add("value", "Value");
            gridConditions.Columns.Add("start", "From (" + DateFormat + ")");
            gridConditions.Columns.Add("end", "To (" + DateFormat + ")");
            gridConditions.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Time only", Width = 70 });
            // wide enough for the date format in their headers
            gridConditions.Columns["start"].Width = gridConditions.Columns["end"].Width = 164;
            gridConditions.Columns["value"].Width = 80;
            gridDestinations = new DataGridView { Location = new Point(12, 350), Size = new Size(660, 110), AllowUserToAddRows = true };
            gridDestinations.Columns.Add("destination", "Destination folder");
            gridDestinations.Columns.Add("user", "User name");
            gridDestinations.Columns.Add("domain", "Domain");
            gridDestinations.Columns.Add("password", "Password");
            gridDestinations.Columns[0].Width = 260;
            Button add = new Button { Text = "Add", Location = new Point(12, 472), Size = new Size(100, 26) };
            add.Click += buttonAdd_Click;
            Button update = new Button { Text = "Update", Location = new Point(120, 472), Size = new Size(100, 26) };
            update.Click += buttonUpdate_Click;
            Button delete = new Button { Text = "Delete", Location = new Point(228, 472), Size = new Size(100, 26) };
            delete.Click += buttonDelete_Click;
            Button close = new Button { Text = "Close", Location = new Point(572, 472), Size = new Size(100, 26), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] {
                listRules, new Label { Text = "Name", Location = new Point(12, 125), AutoSize = true }, textName,
                checkInfoFile, checkDelete, checkOverwrite,
                new Label { Text = "Input conditions (all must be met)", Location = new Point(12, 180), AutoSize = true }, gridConditions,
                new Label { Text = "Destinations", Location = new Point(12, 330), AutoSize = true }, gridDestinations,
                add, update, delete, close });
            CancelButton = close;
            ClientSize = new Size(684, 510);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Distribution Settings";
        }
    }
}
