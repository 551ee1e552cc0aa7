/*
 * Checks a password's length against adjustable inclusive limits, 6 through 16 by default, and
 * describes the rule with an alternative or a localized message.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class DigitalSignPasswordChecker : TextBoxValueChecker
    {
        private int format;

        private string alternativeMessage;

        /// <summary>
        /// Both limits are inclusive and can be changed through the properties after construction.
        /// </summary>
        private int minLength = 6;

        private int maxLength = 16;

        public DigitalSignPasswordChecker(int pFormat) :
            this(pFormat, null)
        {
        }

        public DigitalSignPasswordChecker(int pFormat, string pAlternativeMessage)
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
        /// Only a null alternative falls back to the localized text. An empty string is returned as
        /// the description.
        /// </summary>
        public override string ValueDescription => AlternativeMessage != null ? AlternativeMessage : LocalizeManager.GetLocalized("string_DigitalSignPassCheck");

        public override bool CheckValue(string s)
        {
            bool result = false;
            // Only format 0 applies the length rule. Any other format leaves result false, so
            // every input fails. With the defaults, a 6-character string passes and a 17-character
            // string fails.
            if (Format == 0)
            {
                result = s.Length >= minLength && s.Length <= maxLength;
            }
            return result;
        }

    }
}
