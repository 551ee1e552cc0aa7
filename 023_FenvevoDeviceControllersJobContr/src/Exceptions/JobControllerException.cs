/*
 * Defines an Exception subclass whose constructors pass either nothing or a message to the base.
 */
using System;

namespace Fenvevo.Device.Controllers.JobController.Exceptions
{
	public class JobControllerException : Exception
	{
		public JobControllerException() : base()
		{ }

		public JobControllerException(string message)
			: base(message) { }
	}
}
