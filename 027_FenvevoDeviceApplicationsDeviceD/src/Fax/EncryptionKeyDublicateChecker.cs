/*
 * Fails a value already in a caller-set list, ignoring spaces around the value; if no list is set,
 * every value passes.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
	class EncryptionKeyDublicateChecker : TextBoxValueChecker
	{
        public List<string> list;
        public EncryptionKeyDublicateChecker() : base()
        {
		}

		public override string ValueDescription {
			get {
				return LocalizeManager.GetLocalized("dublicate_value");
			}
		}

		public override bool CheckValue(string s)
		{
            bool res = true;

            if (list != null)
            {
                foreach (string item in list)
                {
                    // Only the candidate is trimmed: ' AB ' matches the entry 'AB', but an entry
                    // 'AB ' never matches.
                    if (item.Equals(s.Trim(' ')))
                    {
                        res = false;
                        break;
                    }
                }
            }

			return res;
		}
	}
}
