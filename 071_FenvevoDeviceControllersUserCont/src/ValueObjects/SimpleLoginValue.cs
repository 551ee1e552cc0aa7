namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>How a simple login signs in: a user of the device or of the network domain.</summary>
	public enum AuthenticationTypes
	{
		Local,
		Network,
		MachineAccount = Local,
		DomainAccount = Network
	}

	/// <summary>One simple-login key of the device panel (id 1..MaxSipleLogins).</summary>
	public class SimpleLoginValue : System.ICloneable
	{
		private int id;
		private int iconID = 1;
		private AuthenticationTypes authenticationMode = AuthenticationTypes.MachineAccount;
		private string name = string.Empty;
		private string loginUserName = string.Empty;
		private string loginPassword = string.Empty;
		private bool passwordLogin;
		private int loginUserNameId = -1;

		public int ID { get { return id; } set { id = value; } }
		public int IconID { get { return iconID; } set { iconID = value; } }
		public AuthenticationTypes AuthenticationMode { get { return authenticationMode; } set { authenticationMode = value; } }
		public string Name { get { return name; } set { name = value; } }
		public string LoginUserName { get { return loginUserName; } set { loginUserName = value; } }
		public string LoginPassword { get { return loginPassword; } set { loginPassword = value; } }
		/// <summary>The key asks for the password.</summary>
		public bool PasswordLogin { get { return passwordLogin; } set { passwordLogin = value; } }
		/// <summary>The device user's id of a Local key; -1 for a Network key.</summary>
		public int LoginUserNameId { get { return loginUserNameId; } set { loginUserNameId = value; } }
		/// <summary>The key of the device's own default administrator, which a copy leaves out.</summary>
		public bool IsLocalDefaultAdmin { get; set; }

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
