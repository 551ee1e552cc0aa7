using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Validator for checking IPX address in TextBox-es
    /// </summary>
    public class IPXAddressValidator : TextBoxValueChecker
    {
        /// <summary>
        /// Eight hex digits, a colon, then twelve hex digits, 21 characters in all, e.g.
        /// "0000000a:00000000000b". Input is lowercased before matching, so uppercase hex also
        /// passes.
        /// </summary>
        private static string address = @"^([a-f0-9]{8}[\x3A][a-f0-9]{12})$";
        private static string not_validletters = "([g-z])";
        private static Regex addressRegEx = new Regex(address);
        private static Regex validRegEx = new Regex(not_validletters);

        public override string ValueDescription
        {
            get
            {
                // ctrl_text is the last non-empty value given to CheckValue. With no colon the
                // format hint is shown. With a colon, full 21-character length and a letter from g
                // to z, the letters hint is shown. Anything else gets the generic text.
                if (ctrl_text.Length > 0)
                {
                    Match match = validRegEx.Match(ctrl_text.ToLower());

                    if (!ctrl_text.Contains(":"))
                        return LocalizeManager.GetLocalized("ipxaddress_correctformat");
                    else
                        if (match.Success && ctrl_text.Length == 21)
                            return LocalizeManager.GetLocalized("ipxaddress_validletters");
                }
                return LocalizeManager.GetLocalized("incorrectValue");
            }
        }
        private string ctrl_text = String.Empty;
        
        /// <summary>
        /// Checks whether s is a valid IPX address
        /// </summary>
        /// <param name="s">string representation of some value</param>
        /// <returns>true if s is correct since empty string is valid otherwise false</returns>
        public override bool CheckValue(string s)
        {   
            // Empty text counts as valid so the field can stay blank, and it leaves ctrl_text
            // unchanged.
            if (s.Length > 0)
            {
                ctrl_text = s;
                return addressRegEx.Match(s.ToLower()).Success;
            }
            else
                return true;
        }
    }
}
