using System;
using System.Text.RegularExpressions;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    /// <summary>
    /// Checks a TextBox content if this is a Int32
    /// </summary>
    public class MonthChecker : TextBoxValueChecker
    {
        /// <summary>
        /// Gets a description for the value like "Not a valid number".
        /// </summary>
        public override string ValueDescription
        {
            get
            {
                // CheckValue accepts only a plain digit string whose value is below 29, so 0 to
                // 28. Null or empty text fails.
                return LocalizeManager.GetLocalized("incorrectValue");
            }
        }

        // The pattern for checking.
        private Regex patternMonth = new Regex("^[0-9]*$");

        /// <summary>
        /// Checks a string if this is a valid Int32 value
        /// </summary>
        /// <param name="s">The value to check.</param>
        /// <returns>If the value is valid.</returns>
        public override bool CheckValue(string s)
        {
            // If the value is null or empty.
            if (string.IsNullOrEmpty(s)) return false;

            // Else if the value is a Int32 value.
            int value;
            return patternMonth.Match(s).Success && int.TryParse(s, out value) && value < 29;
        }
    }
}
