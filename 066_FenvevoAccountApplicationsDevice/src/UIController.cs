/*
 * Wraps the account controller's static calls for the accounts window. Each call opens the
 * device's primary connection by id, then reads the accounts with their counters, adds an account
 * or deletes accounts. The devices list supplies the display name, address and host name placed on
 * the returned device. When accountIds is not null, it filters which accounts are returned.
 */
using System.Collections.Generic;
using Fenvevo.Account.Applications.AccountInfo.AddRemove;
using Fenvevo.Account.Data.AccountInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using AccountControl = Fenvevo.Account.Controllers.AccountController.AccountController;

namespace Fenvevo.Account.Applications.DeviceAccounts
{
    using Account = Fenvevo.Account.Data.AccountInfoData.Account;

    /// <summary>
    /// Between the accounts window and the account controller (004) of the window's devices: the
    /// device's accounts with their counters (002's AccountingDevice), an account added, accounts
    /// deleted. accountIds, when given, limits the list to those accounts.
    /// </summary>
    public class UIController
    {
        /// <summary>
        /// Null means no filter; an empty list lets no account through.
        /// </summary>
        private readonly List<string> accountIds;
        private readonly List<DeviceContent> devices;

        public UIController(List<string> accountIds, List<DeviceContent> devices)
        {
            this.accountIds = accountIds;
            this.devices = devices;
        }

        public List<DeviceContent> Devices
        {
            get { return devices; }
        }

        /// <summary>
        /// Requested again on every call, so each operation uses whatever primary connection
        /// DeviceConnection returns for the id at that moment.
        /// </summary>
        private static ConnectionInfo Connection(string deviceId)
        {
            return DeviceConnection.Instance.GetPrimaryConnection(deviceId);
        }

        public AccountingDevice GetDeviceAccounts(string deviceId)
        {
            // When no listed device has this id, the result carries only DeviceID, and the name
            // and address fields stay unset.
            DeviceContent content = devices.Find(d => d.DeviceId == deviceId);
            AccountingDevice device = new AccountingDevice { DeviceID = deviceId };
            if (content != null)
            {
                device.DisplayName = content.DisplayName;
                device.IPAddress = content.IpAddress;
                device.HostName = content.HostName;
            }
            // All accounts are read from the device and filtered here. For example, with
            // accountIds holding 1001, a device with accounts 1001 and 1002 yields only 1001.
            foreach (Account account in AccountControl.GetAccounts(Connection(deviceId), deviceId))
                if (accountIds == null || accountIds.Contains(account.AccountID))
                    device.AccountsCounters.Add(account);
            return device;
        }

        public void AddAccount(string deviceId, string accountId, string accountName)
        {
            // The new account carries the device id plus the given id and name, and nothing is
            // checked here.
            AccountControl.AddAccount(Connection(deviceId), new Account { DeviceID = deviceId, AccountID = accountId, AccountName = accountName });
        }

        public void DeleteAccounts(string deviceId, IList<string> ids)
        {
            AccountControl.DeleteAccounts(Connection(deviceId), ids);
        }
    }
}
