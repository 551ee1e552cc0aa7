/*
 * Exception for a handler used before its XML document is loaded; BaseHandler raises it with a
 * formatted message naming the handler type.
 */
namespace Fenvevo.Device.Controllers.DeviceVMBController.Exceptions
{
	/// <summary>
	/// Thrown by: BaseHandler
	/// </summary>
	public class HandlerNotInitedException : VMBControllerException
	{
        private string message;
		public HandlerNotInitedException()
		{
		}
        public HandlerNotInitedException(string message) : base(message)
        {
            this.message = message;
        }
	}
}
