using System.Collections.Generic;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Data.DeviceInfoData;

namespace Fenvevo.Account.Applications.AccountInfo
{
    /// <summary>
    /// The account application's view of the workbench: the devices selected in the active
    /// manager view (the account commands act on them) and their workspace properties.
    /// </summary>
    public partial class AccountInfo
    {
        private static readonly AccountInfo instance = new AccountInfo();

        public static AccountInfo Instance
        {
            get { return instance; }
        }

        /// <summary>The ids of the devices selected in the active manager view.</summary>
        public List<string> SelectedIds
        {
            get
            {
                IManagerView view = WorkbenchForm.Instance.ActiveManagerView;
                return view == null ? new List<string>() : new List<string>(view.SelectedItemIds);
            }
        }

        /// <summary>A device's property by its column (DISPLAY_NAME, IP_ADDRESS, ...), as text.</summary>
        public string GetPropertyById(string deviceId, string columnName)
        {
            object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, columnName);
            return value == null || value is System.DBNull ? null : value.ToString();
        }
    }
}

namespace Fenvevo.Account.Applications.AccountInfo.AddRemove
{
    /// <summary>A device of an account list: checked or not, its id, name and addresses.</summary>
    public class DeviceContent
    {
        public DeviceContent(bool isChecked, string deviceId, string displayName, string ipAddress, string hostName)
        {
            IsChecked = isChecked;
            DeviceId = deviceId;
            DisplayName = displayName;
            IpAddress = ipAddress;
            HostName = hostName;
        }

        public bool IsChecked { get; set; }
        public string DeviceId { get; private set; }
        public string DisplayName { get; private set; }
        public string IpAddress { get; private set; }
        public string HostName { get; private set; }
    }
}
