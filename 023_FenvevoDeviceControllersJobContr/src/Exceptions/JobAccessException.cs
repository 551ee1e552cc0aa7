/*
 * Declares a JobControllerException subtype that can only be built without arguments.
 */
namespace Fenvevo.Device.Controllers.JobController.Exceptions
{
	public class JobAccessException : JobControllerException
	{
		public JobAccessException()
		{
		}
	}
}
