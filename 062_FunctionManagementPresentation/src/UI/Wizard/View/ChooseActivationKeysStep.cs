/*
 * Shows the devices in a five-column details list and passes list and button events on as plain
 * Action events; the control holds no licence logic itself. A converter turns each device into a
 * ListViewItem and maps items back to devices. Selection queries, SelectDevice and UpdateDevice
 * all find devices through that mapping. The three buttons start disabled and are enabled only
 * through the *Enable properties. Sorting uses whatever comparer and order are set from outside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Wizard.View
{
    /// <summary>
    /// The wizard's licence-key step: the devices with the key each is to get; keys are set for the
    /// selected devices, imported from or exported to a CSV file.
    /// </summary>
    public class ChooseActivationKeysStep : UserControl, IWizardStep
    {
        /// <summary>
        /// The converter's property order must match the header order built below, and
        /// LicenseKeyColumnIndex relies on LicenseKey being fifth.
        /// </summary>
        private readonly InnerDeviceToListViewItemConverter _converter;
        private readonly ListView _listViewDevices = new ListView();
        private readonly Label _labelOptionalFunction = new Label();
        private readonly Button _buttonLicenseSettings = new Button();
        private readonly Button _buttonImportKeys = new Button();
        private readonly Button _buttonExportKeys = new Button();
        private readonly OpenFileDialog _openFileDialog = new OpenFileDialog();

        public event Action SelectedIndexChanged;
        public event Action<int> ListViewColumnClick;
        public event Action LicenseSettingsButtonClick;
        public event Action DeviceMouseDoubleClick;
        public event Action ImportKeysButtonClick;
        public event Action ExportKeysButtonClick;

        public string Title { get; private set; }

        public string Subtitle { get; private set; }

        /// <summary>The column of the licence key.</summary>
        public int LicenseKeyColumnIndex
        {
            // 4 is the zero-based index of the fifth column, "License Key"; if either the
            // converter list or the header list is reordered, this index must change too.
            get { return 4; }
        }

        public ChooseActivationKeysStep()
        {
            Title = StringResource.WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_TITLE;
            Subtitle = StringResource.WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_SUBTITLE;
            _converter = new InnerDeviceToListViewItemConverter(new List<InnerDevicePropertyName> {
                InnerDevicePropertyName.DisplayName,
                InnerDevicePropertyName.IpAddress,
                InnerDevicePropertyName.ModelName,
                InnerDevicePropertyName.SerialNumber,
                InnerDevicePropertyName.LicenseKey });

            _labelOptionalFunction.Dock = DockStyle.Top;
            _listViewDevices.Dock = DockStyle.Fill;
            _listViewDevices.View = System.Windows.Forms.View.Details;
            _listViewDevices.FullRowSelect = true;
            // Keeps the selected rows highlighted while focus is on a button, so the user can see
            // which devices a button will act on.
            _listViewDevices.HideSelection = false;
            foreach (var name in new[] { "Name", "IP Address", "Model", "Serial Number", "License Key" })
                _listViewDevices.Columns.Add(name, 110);
            _listViewDevices.SelectedIndexChanged += (s, e) => Raise(SelectedIndexChanged);
            _listViewDevices.MouseDoubleClick += (s, e) => Raise(DeviceMouseDoubleClick);
            // Only the clicked column's index is passed, which leaves the choice of sort key and
            // order to the subscriber.
            _listViewDevices.ColumnClick += (s, e) => { if (ListViewColumnClick != null) ListViewColumnClick(e.Column); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            _buttonLicenseSettings.Text = "License Key...";
            _buttonImportKeys.Text = "Import...";
            _buttonExportKeys.Text = "Export...";
            foreach (var button in new[] { _buttonLicenseSettings, _buttonImportKeys, _buttonExportKeys })
            {
                button.AutoSize = true;
                // Every button starts disabled; nothing in this control enables one, so the
                // presenter must set the *Enable properties.
                button.Enabled = false;
                buttons.Controls.Add(button);
            }
            _buttonLicenseSettings.Click += (s, e) => Raise(LicenseSettingsButtonClick);
            _buttonImportKeys.Click += (s, e) => Raise(ImportKeysButtonClick);
            _buttonExportKeys.Click += (s, e) => Raise(ExportKeysButtonClick);
            _openFileDialog.Filter = StringResource.CSV_FILE_FILTER;

            // The Fill list is added first so that the Bottom panel and Top label, added after it,
            // take their edges before the list fills the remaining space.
            Controls.Add(_listViewDevices);
            Controls.Add(buttons);
            Controls.Add(_labelOptionalFunction);
        }

        /// <summary>
        /// When no handler is attached the event is dropped silently.
        /// </summary>
        private static void Raise(Action action)
        {
            if (action != null)
                action();
        }

        public string OptionalFunctionName
        {
            get { return _labelOptionalFunction.Text; }
            set { _labelOptionalFunction.Text = value; }
        }

        public bool LicenseSettingButtonEnable
        {
            get { return _buttonLicenseSettings.Enabled; }
            set { _buttonLicenseSettings.Enabled = value; }
        }

        public bool ImportLicenseButtonEnable
        {
            get { return _buttonImportKeys.Enabled; }
            set { _buttonImportKeys.Enabled = value; }
        }

        public bool ExportLicenceKeysButtonEnable
        {
            get { return _buttonExportKeys.Enabled; }
            set { _buttonExportKeys.Enabled = value; }
        }

        public OpenFileDialog OpenFileDialog
        {
            get { return _openFileDialog; }
        }

        public IComparer ListViewItemSorter
        {
            get { return _listViewDevices.ListViewItemSorter; }
            set { _listViewDevices.ListViewItemSorter = value; }
        }

        public SortOrder ListViewSortOrder
        {
            get { return _listViewDevices.Sorting; }
            set { _listViewDevices.Sorting = value; }
        }

        public void ShowDevices(IEnumerable<IInnerDevice> devices)
        {
            // BeginUpdate and EndUpdate suppress repainting during the rebuild. Clear empties the
            // list first, so repeated calls replace the items instead of appending to them.
            _listViewDevices.BeginUpdate();
            _listViewDevices.Items.Clear();
            foreach (var device in devices)
                _listViewDevices.Items.Add(_converter.GetListViewItem(device));
            _listViewDevices.EndUpdate();
        }

        public void SelectDevice(IInnerDevice device)
        {
            // Writes every item's Selected flag, so the rest become deselected; matching is by
            // reference, and a device not in the list leaves nothing selected.
            foreach (ListViewItem item in _listViewDevices.Items)
                item.Selected = _converter.GetAssociatedObject(item) == device;
        }

        public void UpdateDevice(IInnerDevice device)
        {
            // Compares by reference and refreshes only the first match; a device not in the list
            // is ignored.
            var item = _listViewDevices.Items.Cast<ListViewItem>().FirstOrDefault(x => _converter.GetAssociatedObject(x) == device);
            if (item != null)
                _converter.RefreshListViewItem(item, device);
        }

        public IList<IInnerDevice> GetSelectedSourceDevices()
        {
            // Returns one device per selected item, in the order of SelectedItems; with no
            // selection the list is empty.
            return _listViewDevices.SelectedItems.Cast<ListViewItem>().Select(item => _converter.GetAssociatedObject(item)).ToList();
        }

        public int GetSelectedDeviceCount()
        {
            return _listViewDevices.SelectedItems.Count;
        }

        /// <summary>The display names of the selected devices, in selection order.</summary>
        public IList<string> GetModelName()
        {
            // Yields DisplayName, not the model column, in the same order as
            // GetSelectedSourceDevices.
            return GetSelectedSourceDevices().Select(device => device.DisplayName).ToList();
        }

        public void AutoResizeListViewColumn(int columnIndex, ColumnHeaderAutoResizeStyle style)
        {
            _listViewDevices.AutoResizeColumn(columnIndex, style);
        }

        public void SortListViewItems()
        {
            // Reorders the items using ListViewItemSorter when one is set.
            _listViewDevices.Sort();
        }
    }
}
