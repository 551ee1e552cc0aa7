namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>
	/// The device's user-login mode (kmUserAuthenEnable: 1 off, 2 local, 3 NTLM, 4 Kerberos), the
	/// network server of the network modes and whether jobs of unknown users are permitted.
	/// </summary>
	public class SecurityValue
	{
		public enum ServerTypes
		{
			NoLogon = 1,
			Local = 2,
			Net_NTLM = 3,
			Net_Kerberos = 4,
			/// <summary>A Windows domain: NTLM.</summary>
			Domain = Net_NTLM,
			/// <summary>A Windows server: Kerberos.</summary>
			Windows = Net_Kerberos
		}

		private ServerTypes serverType = ServerTypes.NoLogon;
		private string domainName = string.Empty;
		private string serverName = string.Empty;
		private bool permitUnknownJob;

		public ServerTypes ServerType { get { return serverType; } set { serverType = value; } }
		public string DomainName { get { return domainName; } set { domainName = value; } }
		public string ServerName { get { return serverName; } set { serverName = value; } }
		public bool PermitUnknownJob { get { return permitUnknownJob; } set { permitUnknownJob = value; } }
	}
}
