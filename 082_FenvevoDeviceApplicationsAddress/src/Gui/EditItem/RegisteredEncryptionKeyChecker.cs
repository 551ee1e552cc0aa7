/*
 * Checks that a text box entry names one of a given list of encryption key numbers, reading only
 * the first three characters of the text; empty input, a null list, unparsable text and caught
 * exceptions all pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
	public class RegisteredEncryptionKeyChecker : TextBoxValueChecker
	{
		private List<int> availableEncryptionKeys;

		public RegisteredEncryptionKeyChecker(List<int> availableEncryptionKeys)
		{
			this.availableEncryptionKeys = availableEncryptionKeys;
		}

		public override string ValueDescription
		{
			get { return LocalizeManager.GetLocalized("message_UnregisteredEncryptionKey"); }
		}

		public override bool CheckValue(string s)
		{
			try
			{
				if (string.IsNullOrEmpty(s))
				{
					return true;
				}

				if (availableEncryptionKeys == null)
				{
					return true;
				}

				// Padding with three spaces keeps Substring(0, 3) in range; for example "12"
				// becomes "12 ", which int.TryParse reads as 12 since trailing spaces are allowed,
				// while "1234" is read as 123.
				s = s + "   ";
				int encryptionKey = 0;
				if (int.TryParse(s.Substring(0, 3), out encryptionKey))
				{
					return availableEncryptionKeys.Contains(encryptionKey);
				}
			}
			catch (Exception ex)
			{
                AddressBookIndividualForm.log.Debug("RegisteredEncryptionKeyChecker->CheckValue (s = " + s + ") exception catch:", ex); 
			}

			return true;
		}
	}
}
