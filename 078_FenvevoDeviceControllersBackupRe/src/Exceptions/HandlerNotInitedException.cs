/*
 * Raised when a model handler is used before its XML document has been loaded; BaseHandler builds
 * its message from a resource string.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController.Exceptions
{
    public class HandlerNotInitedException : BackupRestoreControllerException
    {
        private string message;

        public HandlerNotInitedException()
            : base()
        {
        }

        public HandlerNotInitedException(string message)
            : base(message)
        {
            this.message = message;
        }

    }
}
