using System;
using System.Globalization;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A NumericUpDown that shows its value through a format string, e.g. "{0:d2}" shows 5 as 05.
    /// </summary>
    public class NumericUpDownExt : NumericUpDown
    {
        private string format;

        public string Format
        {
            get { return format; }
            set
            {
                format = value;
                UpdateEditText();
            }
        }

        protected override void UpdateEditText()
        {
            if (String.IsNullOrEmpty(format) || DecimalPlaces > 0)
                base.UpdateEditText();
            else
            {
                // Marks the text as the control's own, so it is not taken for the user's edit.
                ChangingText = true;
                Text = String.Format(CultureInfo.CurrentCulture, format, (long)Value);
            }
        }
    }
}
