/*
 * Validates one CSV field value against the rules fixed at construction: whether it is mandatory,
 * an optional character pattern, an optional specialized checker, a maximum length and, for
 * optional fields, a default. IsValidFieldValue applies them to one value and may swap an empty
 * optional value for the default through its ref parameter.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    internal class CsvFieldChecker
    {
        /// <summary>
        /// Optional field with a pattern and a default: an empty value is accepted and becomes
        /// defaultValue.
        /// </summary>
        public CsvFieldChecker(CharSets.CharPatterns pattern, TextBoxValueChecker specializedChecker, string defaultValue, int maxLength)
        {
            this.isMandatoryField = false;
            this.isSetPattern = true;
            this.pattern = pattern;
            this.specializedChecker = specializedChecker;
            this.isDefaultValueExist = true;
            this.defaultValue = defaultValue;
            this.maxLength = maxLength;
        }

        /// <summary>
        /// No pattern and no default: an empty optional value passes and stays as it was.
        /// </summary>
        public CsvFieldChecker(bool isMandatoryField, TextBoxValueChecker specializedChecker, int maxLength)
        {
            this.isMandatoryField = isMandatoryField;
            this.isSetPattern = false;
            this.specializedChecker = specializedChecker;
            this.maxLength = maxLength;
        }

        /// <summary>
        /// Pattern but no default, mandatory or not.
        /// </summary>
        public CsvFieldChecker(bool isMandatoryField, CharSets.CharPatterns pattern, TextBoxValueChecker specializedChecker, int maxLength)
        {
            this.isMandatoryField = isMandatoryField;
            this.isSetPattern = true;
            this.pattern = pattern;
            this.specializedChecker = specializedChecker;
            this.maxLength = maxLength;
        }

        private bool isMandatoryField;
        private bool isSetPattern;
        private bool isDefaultValueExist;
        private string defaultValue;

        private string newFieldValue;
        private int maxLength;
        CharSets.CharPatterns pattern;
        TextBoxValueChecker specializedChecker;

        /// <summary>
        /// An empty value fails only when the field is mandatory. Otherwise it passes, and is
        /// replaced by the default when one was given. Non-empty values must pass the pattern, the
        /// specialized checker and the length limit, in that order.
        /// </summary>
        public bool IsValidFieldValue(ref string fieldValue)
        {
            EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker();
            // Only values the empty checker rejects go this way; what counts as empty is decided
            // by EmptyStringEditBoxChecker.
            if (!emptyChecker.CheckValue(fieldValue))
            {
                if (isMandatoryField)
                {
                    return false;                    
                }
                else
                {
                    if (isDefaultValueExist)
                    {
                        // This replaces the caller's value through ref. Note that the default
                        // itself is not checked.
                        fieldValue = defaultValue;
                    }

                    return true;
                }

            }

            // The pattern check is skipped for fields built with the constructor that takes none.
            if (isSetPattern)
            {
                TextBoxValueCharSetChecker patternChecker =
                     new TextBoxValueCharSetChecker(pattern);
                if (!patternChecker.CheckValue(fieldValue))
                {
                    return false;                    
                }
            }

            // A null specialized checker means no extra check.
            if (specializedChecker != null && !specializedChecker.CheckValue(fieldValue))
            {
                return false;
            }

            // Length is checked last, on the value as given: with maxLength 5, "abcdef" fails here
            // even when its characters match the pattern.
            if (fieldValue.Length > maxLength)
            {
                return false;
            }

            return true;
        }
    } 
}
