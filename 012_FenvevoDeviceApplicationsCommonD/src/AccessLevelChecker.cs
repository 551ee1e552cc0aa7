using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Checks the access level of a user list's CSV column: "Administrator" (or "Admin", "1") or
	/// "User" (or "0"), as the user-list readers map them to the user's authority.
	/// </summary>
	public class AccessLevelChecker : TextBoxValueChecker
	{
		public override bool CheckValue(String s)
		{
			return s == "Administrator" || s == "Admin" || s == "1" || s == "User" || s == "0";
		}
	}
}
