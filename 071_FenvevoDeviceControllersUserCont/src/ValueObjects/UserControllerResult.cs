using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>Receives each result of a user controller operation as it comes.</summary>
	public delegate void UserControllerResultDelegate(object sender, UserControllerResult result);

	/// <summary>
	/// One step of a user controller operation: a user or simple login read, or the failure of the
	/// operation (Result false, Reason a resource key formatted with FormatParams). It travels as
	/// the USER_CONTROLLER_RESULT event's property of the same name, or to a result delegate.
	/// </summary>
	public class UserControllerResult
	{
		public const string EVENT_NAME = "USER_CONTROLLER_RESULT";

		private bool result = true;
		private string reason;
		private List<string> formatParams = new List<string>();
		private int count;
		private string deviceID = string.Empty;
		private UserValue user;
		private SimpleLoginValue simpleLogin;

		public bool Result { get { return result; } set { result = value; } }
		public string Reason { get { return reason; } set { reason = value; } }
		public List<string> FormatParams { get { return formatParams; } set { formatParams = value; } }
		/// <summary>Entries this step adds to the progress; -1 when not known.</summary>
		public int Count { get { return count; } set { count = value; } }
		public string DeviceID { get { return deviceID; } set { deviceID = value ?? string.Empty; } }
		public UserValue User { get { return user; } set { user = value; } }
		public SimpleLoginValue SimpleLogin { get { return simpleLogin; } set { simpleLogin = value; } }
	}
}
