/*
 * Validates text-box input by rejecting null and empty strings, and with ignoreWhitespace also
 * strings of only whitespace, and gives a localized error text through ValueDescription.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Refuses an empty value; with ignoreWhitespace a value of spaces only is empty too.
    /// </summary>
    public class EmptyStringEditBoxChecker : TextBoxValueChecker
    {
        private bool ignoreWhitespace;

        /// <summary>
        /// The parameterless form passes false, so a value of whitespace only still counts as
        /// filled.
        /// </summary>
        public EmptyStringEditBoxChecker()
            : this(false)
        {
        }

        public EmptyStringEditBoxChecker(bool ignoreWhitespace)
        {
            this.ignoreWhitespace = ignoreWhitespace;
        }

        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("emptyStringError"); }
        }

        public override bool CheckValue(string s)
        {
            if (s == null)
                return false;
            // Trim removes leading and trailing whitespace, so with ignoreWhitespace "  " becomes
            // "" of length 0 and fails, while without it "  " passes with length 2.
            return (ignoreWhitespace ? s.Trim() : s).Length > 0;
        }
    }
}
