/*
 * Exception type deriving from PACControllerException that also keeps its message in a private
 * field when given one.
 */
namespace Fenvevo.Device.Controllers.DevicePACController.Exceptions
{
    public class HandlerNotInitedException : PACControllerException
    {
        string message;

        public HandlerNotInitedException()
        {
        }

        public HandlerNotInitedException(string message)
            : base(message)
        {
            this.message = message;
        }
    }
}
