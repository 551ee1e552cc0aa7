namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
	/// <summary>
	/// Defines the kinds of destination a one touch key can point to.
	/// </summary>
	public enum OneTouchAddressType
	{
		/// <summary>
		/// The numbering starts at 1, so a zero value matches no named member; persisted or
		/// transmitted values rely on these exact numbers.
		/// </summary>
		SMB = 1,
		FTP = 2,
		EMAIL = 3,
		FAX = 4,
		IFAX = 5,
		/// <summary>
		/// A group is a destination kind alongside the transport types, so one key can point to a
		/// whole group.
		/// </summary>
		GROUP = 6,
		// The names 010's one-touch keys give the same kinds.
		Email = EMAIL,
		Fax = FAX,
		InterFax = IFAX,
		Group = GROUP,
		EMail = EMAIL,
		Mail = EMAIL,
		Ftp = FTP,
		Smb = SMB,
		InternetFax = IFAX,
		/// <summary>010's key window shows these bold, as 082's shows its group keys.</summary>
		MulticastSpecial = GROUP
	}
}
