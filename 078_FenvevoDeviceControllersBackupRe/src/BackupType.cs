/*
 * Pairs a backup type string with a flag saying whether that type is specified; BackupListValue
 * keeps a list of these.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    public class BackupType
    {

        private string backupTypeValue;
        /// <summary>
        /// Defaults to false when the parameterless constructor is used.
        /// </summary>
        private bool backupTypeSpecified ;
        public BackupType()
        {
        }


        public BackupType(string backupTypeValue, bool backupTypeSpecified)
        {
            this.backupTypeValue = backupTypeValue;
            this.backupTypeSpecified = backupTypeSpecified;
        }


        public string BackupTypeValue { get => backupTypeValue; set => backupTypeValue = value; }
        public bool BackupTypeSpecified { get => backupTypeSpecified; set => backupTypeSpecified = value; }

    }
}
