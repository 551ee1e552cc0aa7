/*
 * Contract for a device's backup and restore operations. It covers reinitializing and cancelling,
 * running and cancelling a backup, reading log history and listing entries. Restore entries come
 * back as BACKUP_LIST_ENTRY items, while backups come back as BackupListValue objects.
 */
using System.Collections.Generic;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public interface IBackupRestoreController
    {
        void Reinitialize();
        void Cancel();

        BackupRestoreModel GetBackupRestore();
        string ExecuteBackupData();
        void CancelBackupData();
        BackupRestoreValue GetBackupLogHistory(BACKUP_LOG_TYPE type);
        BackupRestoreValue GetRestoreLogHistory();
        List<BACKUP_LIST_ENTRY> GetRestoreList();
        List<BackupListValue> GetBackupList();
        string RestoreBackUpData(BackupListValue backupListValue);
        

    }
}
