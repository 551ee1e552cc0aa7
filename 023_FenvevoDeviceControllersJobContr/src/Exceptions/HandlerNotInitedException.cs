/*
 * Exception derived from JobControllerException; the message constructor also copies its text into
 * a private field.
 */
namespace Fenvevo.Device.Controllers.JobController.Exceptions
{
	public class HandlerNotInitedException : JobControllerException
	{
		private string message;

		public HandlerNotInitedException() : base()
		{}

		public HandlerNotInitedException(string message) : base(message)
		{
			this.message = message;
		}
	}
}
