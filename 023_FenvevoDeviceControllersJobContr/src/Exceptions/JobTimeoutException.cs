/*
 * JobControllerException subtype that LockOp throws when waking the device times out; the message
 * is optional.
 */
using System;

namespace Fenvevo.Device.Controllers.JobController.Exceptions
{
	public class JobTimeoutException : JobControllerException
	{
		public JobTimeoutException(String message) : base(message)
		{
		}

		public JobTimeoutException() : base()
		{
		}
	}
}
