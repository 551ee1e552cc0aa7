using System;

namespace Fenvevo.Device.Controllers.UserController.Exceptions
{
	/// <summary>
	/// A user operation the device refused or could not be asked; the message is shown to the user.
	/// </summary>
	public class UserControllerException : Exception
	{
		public UserControllerException(string message) : base(message)
		{
		}

		public UserControllerException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>The arguments of the message's localized text (082's reason text), if it has any.</summary>
		public System.Collections.Generic.List<string> FormatParams { get; set; }
	}

	/// <summary>
	/// An SNMP request of a user operator that failed; source names the operator.
	/// </summary>
	public class UserOperatorException : UserControllerException
	{
		private string source;

		public UserOperatorException(string message) : base(message)
		{
		}

		public UserOperatorException(string message, string source) : base(message)
		{
			this.source = source;
		}

		public string OperatorName
		{
			get { return source; }
		}
	}

	/// <summary>
	/// The device refused the login of a user operation (the message is shown to the user).
	/// </summary>
	public class UserAuthenticationException : UserControllerException
	{
		public UserAuthenticationException(string message) : base(message)
		{
		}
	}
}
