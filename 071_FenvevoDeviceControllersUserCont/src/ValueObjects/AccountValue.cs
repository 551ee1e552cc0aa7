namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>One account (department) code of the device and its name.</summary>
	public class AccountValue
	{
		private string code;
		private string name;

		public AccountValue()
		{
		}

		public AccountValue(string code, string name)
		{
			this.code = code;
			this.name = name;
		}

		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
