/*
 * Builds and refreshes five-column ListView rows for a device, with the device kept in Tag. The
 * columns are display name, IP address, host name, localized operation result and localized
 * reason. The result text comes from the shared OperationResultToStringConverter in
 * ConverterHelper, and the reason from ClassUtility.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FunctionManagement.Presentation.UI.Wizard.Model;

namespace FunctionManagement.Presentation.Utility.Converter
{
    public sealed class InnerDeviceToListViewItemConverterWithResult
    {
        /// <summary>
        /// These indices must match the element order of the array in GetListViewItem, because
        /// RefreshListViewItem writes by them.
        /// </summary>
        public const int DISPLAY_NAME_INDEX = 0;
        public const int INET_ADDRESS_INDEX = 1;
        public const int HOST_NAME_INDEX = 2;
        public const int RESULT_INDEX = 3;
        public const int REASON_INDEX = 4;

        public ListViewItem GetListViewItem(IInnerDevice innerDevice)
        {
            return new ListViewItem(new[] {
                innerDevice.DisplayName,
                innerDevice.IpAddress,
                innerDevice.HostName,
                ConverterHelper.OperationResultToStringConverter.GetString(innerDevice.OperationResult),
                ClassUtility.GetLocalizedStringReasonByCode(innerDevice.Reason, innerDevice.DeviceStatus)
            }) { Tag = innerDevice };
        }
        public IInnerDevice GetAssociatedObject(ListViewItem item)
        {
            return item.Tag as IInnerDevice;
        }
        /// <summary>
        /// Expects an item built by GetListViewItem, with five subitems; an item with fewer makes
        /// the subitem indexer throw.
        /// </summary>
        public void RefreshListViewItem(ListViewItem item, IInnerDevice innerDevice)
        {
            item.SubItems[DISPLAY_NAME_INDEX].Text = innerDevice.DisplayName;
            item.SubItems[INET_ADDRESS_INDEX].Text = innerDevice.IpAddress;
            item.SubItems[HOST_NAME_INDEX].Text = innerDevice.HostName;
            item.SubItems[RESULT_INDEX].Text = ConverterHelper.OperationResultToStringConverter.GetString(innerDevice.OperationResult);
            item.SubItems[REASON_INDEX].Text = ClassUtility.GetLocalizedStringReasonByCode(innerDevice.Reason, innerDevice.DeviceStatus);
            item.Tag = innerDevice;
        }

    }
}
