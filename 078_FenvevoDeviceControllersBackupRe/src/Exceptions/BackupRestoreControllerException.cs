/*
 * Base exception for the backup and restore controller, so callers can catch every error this
 * namespace raises with one type.
 */
using System;

namespace Fenvevo.Device.Controllers.BackupRestoreController.Exceptions
{
    public class BackupRestoreControllerException : Exception
    {
        public BackupRestoreControllerException()
            : base()
        {
        }

        public BackupRestoreControllerException(string message)
            : base(message)
        {
        }

        public BackupRestoreControllerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

}
