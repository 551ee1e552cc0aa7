/*
 * Accepts only digits while the user types, through CheckIntermediateValue; CheckValue then also
 * parses the text and requires it to lie within the inclusive bounds.
 */
using System;
using System.Globalization;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Accepts digits only, and a whole number from minimum to maximum.
    /// </summary>
    public class IntegerBoundTextBoxChecker : TextBoxValueChecker
    {
        private decimal minimum;
        private decimal maximum;

        public IntegerBoundTextBoxChecker(decimal minimum, decimal maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public override string ValueDescription
        {
            get { return String.Format(LocalizeManager.GetLocalized("valueOutOfRange"), minimum, maximum); }
        }

        public override bool CheckIntermediateValue(string s)
        {
            // Empty text passes here because it has no non-digit, but it fails CheckValue because
            // parsing it fails.
            foreach (char c in s)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }

        public override bool CheckValue(string s)
        {
            decimal value;
            // NumberStyles.None allows digits only: no sign, spaces or separators. With bounds 1
            // and 99, "50" passes while "0" and "100" fail.
            return CheckIntermediateValue(s)
                && Decimal.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out value)
                && value >= minimum && value <= maximum;
        }
    }
}
