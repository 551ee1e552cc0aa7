/*
 * Holds one backup entry for a device: its serial, a status string, the backup types it holds and
 * a password, all kept in mutable fields behind plain get/set properties.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public class BackupListValue
    {


        private List<BackupType> backupList;

        private string serial;
        private string status;
        private string password;

        public BackupListValue()
        {
        }


        /// <summary>
        /// Stores the list reference it is given rather than a copy, so later changes through the
        /// caller's list show up in BackupList.
        /// </summary>
        public BackupListValue(string serial, string status, List<BackupType> backupList,string password)
        {
            this.serial = serial;
            this.status = status;
            this.backupList = backupList;
            this.password = password;
        }


        public string Serial { get => serial; set => serial = value; }
        public string Status { get => status; set => status = value; }
        public List<BackupType> BackupList { get => backupList; set => backupList = value; }
        public string Password { get => password; set => password = value; }

    }
}
