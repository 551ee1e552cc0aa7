/*
 * Checks a mail address by matching the lower-cased text against one anchored regular expression,
 * reporting the localized incorrectMail text on failure.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks one mail address; an empty value passes.
    /// </summary>
    public class MailTextBoxCheker : TextBoxValueChecker
    {
        /// <summary>
        /// Static, so it is built once and shared by every instance.
        /// </summary>
        private static Regex mailRegEx = new Regex(@"^[0-9a-zA-Z]([+\-_\.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][\-_\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9}$");

        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("incorrectMail"); }
        }

        public override bool CheckValue(string s)
        {
            // Empty text passes without the regex; the text is lower-cased first, so upper-case
            // input is matched the same way.
            return s.Length <= 0 || mailRegEx.Match(s.ToLower()).Success;
        }
    }
}
