/*
 * Accepts a text-box value only if it passes the base hex character-set check and is exactly 16
 * characters long.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
	class EncryptionKeyChecker : TextBoxValueCharSetChecker
	{
		public EncryptionKeyChecker() : base(CharSets.CharPatterns.Hex)
		{
		}

		public override string ValueDescription {
			get {
				string mess = LocalizeManager.GetLocalized("KeyCheckerMessage");
				mess = string.Format(mess, base.ValueDescription);
				return mess;
			}
		}
		
		public override bool CheckValue(string s)
		{
			// The base check runs first, so a valid 15-character hex string still fails the length
			// test.
			return base.CheckValue(s) && s.Length == 16;
		}
	}
}
