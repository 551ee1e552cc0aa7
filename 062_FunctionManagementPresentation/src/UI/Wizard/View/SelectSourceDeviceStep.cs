/*
 * Shows the devices that can serve as the source in a single-selection list view and reports the
 * user's choice to its presenter. A converter builds one list item per device with display name,
 * IP address, host name and model columns. The same converter maps items back to their devices for
 * selection queries. Presenters set the sorter and sort order through the exposed properties and
 * call SortListViewItems after changing them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.Utility;
using FunctionManagement.Presentation.Utility.Converter;
using System;

namespace FunctionManagement.Presentation.UI.Wizard.View
{
    /// <summary>
    /// Управляющий компонент шага выбора устройства источника.
    /// </summary>
    public partial class SelectSourceDeviceStep : UserControl, IWizardStep
    {
        /// <summary>
        /// Created after InitializeComponent with a fixed column order that must match the list's
        /// four column headers.
        /// </summary>
        private readonly InnerDeviceToListViewItemConverter _converter;

        /// <summary>
        /// Событие, наступающее после смены выбранного устройства в списке.
        /// </summary>
        public event Action SelectedIndexChanged;

        /// <summary>
        /// Событие наступающее при нажатии на заголовок колонки списка.
        /// </summary>
        public event Action<int> ListViewColumnClick;


        /// <summary>
        /// Заголовок шага.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Подзаголовок шага.
        /// </summary>
        public string Subtitle { get; private set; }

        /// <summary>
        /// Passes straight through to the list view, so the presenter's comparer decides item order
        /// on each Sort call.
        /// </summary>
        public IComparer ListViewItemSorter
        {
            get { return listViewDevices.ListViewItemSorter; }
            set { listViewDevices.ListViewItemSorter = value; }
        }

        public SortOrder ListViewSortOrder
        {
            get { return listViewDevices.Sorting; }
            set { listViewDevices.Sorting = value; }
        }

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public SelectSourceDeviceStep()
        {
            InitializeComponent();
            InitializeStep();

            var listViewColumns =
                new List<InnerDevicePropertyName> { 
                    InnerDevicePropertyName.DisplayName, 
                    InnerDevicePropertyName.IpAddress, 
                    InnerDevicePropertyName.HostName,
                    InnerDevicePropertyName.ModelName };
            _converter = new InnerDeviceToListViewItemConverter(listViewColumns);
        }


        private void InitializeStep()
        {
            Title = StringResource.WIZARD_STEP_SELECT_SOURCE_DEVICE_TITLE;
            Subtitle = StringResource.WIZARD_STEP_SELECT_SOURCE_DEVICE_SUBTITLE;
        }

        /// <summary>
        /// Вывод списка устройств.
        /// </summary>
        /// <param name="devices">Список устройств.</param>
        public void ShowDevices(IEnumerable<IInnerDevice> devices)
        {
            // BeginUpdate and EndUpdate avoid a redraw per item while the list is cleared and
            // refilled.
            listViewDevices.BeginUpdate();
            listViewDevices.Items.Clear();
            foreach (var device in devices)
            {
                var item = _converter.GetListViewItem(device);
                // Image index 0 is the only image in the list's image list.
                item.ImageIndex = 0;
                listViewDevices.Items.Add(item);
            }
            listViewDevices.EndUpdate();
        }

        /// <summary>
        /// Выбор устройства в списке.
        /// </summary>
        /// <param name="device">Устройство, которое необходимо выбрать.</param>
        public void SelectDevice(IInnerDevice device)
        {
            // Compares by reference, because == on an interface type is reference equality. Every
            // other item is deselected.
            foreach (ListViewItem listViewItem in listViewDevices.Items)
                listViewItem.Selected = _converter.GetAssociatedObject(listViewItem) == device;
        }

        /// <summary>
        /// Получение выбранных исходных устройств.
        /// </summary>
        /// <returns>Выбранные устройства.</returns>
        public IList<IInnerDevice> GetSelectedSourceDevices()
        {
            // The list is single-select, so the result holds zero or one device.
            return  listViewDevices.SelectedItems.Cast<ListViewItem>()
                                    .Select(item => _converter.GetAssociatedObject(item))
                                    .ToList();
        }

        /// <summary>
        /// Получение выбранного устройства.
        /// </summary>
        /// <returns>Выбранное устройство.</returns>
        public IInnerDevice GetSelectedDevice()
        {
            var devices = GetSelectedSourceDevices();
            // Returns null when nothing is selected rather than throwing.
            if (!devices.Any())
                return null;

            return devices[0];
        }

        public int GetSelectedDeviceCount()
        {
            return listViewDevices.SelectedItems.Count;
        }

        public void SortListViewItems()
        {
            listViewDevices.Sort();
        }

        private void ListViewDevicesSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The events are raised only when something has subscribed.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged();
        }

        private void ListViewDevicesColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (ListViewColumnClick != null)
                ListViewColumnClick(e.Column);
        }
    }
}
