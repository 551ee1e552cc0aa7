/*
 * Validates text box input by rejecting a value whose first non-space character is a hyphen, while
 * letting every intermediate value through during typing.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
    public class StartWithHyphenChecker : TextBoxValueChecker
    {
        public StartWithHyphenChecker() { }

        public override string ValueDescription
        {
            get 
            {
                return LocalizeManager.GetLocalized("validMessage");
            }
        }

        public override bool CheckValue(string s)
        {
            // Only spaces are trimmed, so " -5" fails but a tab followed by "-5" passes.
            return !s.TrimStart(' ').StartsWith("-", StringComparison.OrdinalIgnoreCase);
        }

        public override bool CheckIntermediateValue(string s)
        {
            return true;
        }
    }
}
