namespace Fenvevo.Device.Controllers.JobController.Exceptions
{
	/// <summary>
	/// An operator could not read or change a job list on the device; the message says which.
	/// </summary>
	public class JobOperatorException : JobControllerException
	{
		public JobOperatorException(string message)
			: base(message) { }
	}

	/// <summary>
	/// The job is no longer in the device's list (for example, it finished after the list was read).
	/// </summary>
	public class JobNotFoundException : JobControllerException
	{
		public JobNotFoundException(string message)
			: base(message) { }
	}
}
