/*
 * Checks that a password has a valid length and holds only letters and digits. The limits are 8
 * through 63, and under format 0 callers can change them through MinLength and MaxLength.
 */
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class WifiDirectPasswordLengthChecker : TextBoxValueChecker
    {
        private int format;

        private string alternativeMessage;

        private int minLength = 8;

        private int maxLength = 63;

        public WifiDirectPasswordLengthChecker(int pFormat) :
            this(pFormat, null)
        {
        }

        public WifiDirectPasswordLengthChecker(int pFormat, string pAlternativeMessage)
        {
            format = pFormat;
            alternativeMessage = pAlternativeMessage;
        }

        public int MinLength
        {
            get
            {
                return minLength;
            }
            set
            {
                minLength = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return maxLength;
            }
            set
            {
                maxLength = value;
            }
        }

        public int Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }

        public string AlternativeMessage
        {
            get
            {
                return alternativeMessage;
            }
            set
            {
                alternativeMessage = value;
            }
        }

        /// <summary>
        /// Only null falls back to the localized description. An empty alternative is returned as
        /// it is.
        /// </summary>
        public override string ValueDescription => AlternativeMessage != null ? AlternativeMessage : LocalizeManager.GetLocalized("string_WifiDirectPassword");

        public override bool CheckValue(string s)
        {
            // The pattern allows only ASCII letters and digits and needs at least one character,
            // so an empty string fails whatever the limits.
            Regex rgx = new Regex(@"^[a-zA-Z0-9]+$");

            bool result;

            // Format 0 uses the adjustable limits. Any other format uses fixed limits of 8 and 63,
            // whatever MinLength and MaxLength hold.
            if (Format == 0)
            {               
                result = s.Length >= minLength && s.Length <= maxLength;
            }
            else
            {
                result = s.Length >= 8 && s.Length <= 63;
            }
            

            // The character rule runs after the length rule and can only turn a pass into a fail.
            // For example, abc12345 passes, while abc-1234 has the right length but fails here.
            if (!rgx.IsMatch(s))
            {
                result = false;
            }
            return result;
        }

    }
}
