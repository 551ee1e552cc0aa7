using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
    /// <summary>
    /// Handles a set of emails delimited with a char.
    /// </summary>
    public class MultiMailTextBoxCheker : MailTextBoxCheker
    {
        // The value is Too many emails.
        private bool isMax = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="separator">We need this separator parameter.</param>
        public MultiMailTextBoxCheker(char separator)
        {
            Separator = separator;
        }

        // The Separator
        private char separator = ' ';
        /// <summary>
        /// Gets and sets separator.
        /// </summary>
        public char Separator
        {
            get { return separator; }
            set { separator = value; }
        }

        /// <summary>
        /// Overrides the mathod.
        /// </summary>
        public override string ValueDescription
        {
            get
            {
                // isMax comes from the last CheckValue call, so the "too many" text shows only
                // after more than three items were found.
                return isMax ? LocalizeManager.GetLocalized("maxEmails") : base.ValueDescription;
            }
        }


        /// <summary>
        /// Overrides the Method.
        /// </summary>
        /// <param name="s">We need this parameter.</param>
        /// <returns>We need this value.</returns>
        public override bool CheckValue(string s)
        {
            // If the s is null or empty.
            if (string.IsNullOrEmpty(s)) return (isMax = false);
            
            // The array with the seprated items.
            string[] sa = s.Trim().Split(new char[] { separator });
            //limit to 3 addresses
            isMax = sa.Length > 3;
            // If the result is Too many emails.
            if (isMax)
                return false;

            // For each item.
            foreach (string s1 in sa)
            {

                // If the text in TextBox is empty or not an email, return false.
                if (string.IsNullOrEmpty(s1.Trim()) || !base.CheckValue(s1.Trim()))
                {
                    return false;
                }
            }

            // Else return true.
            return true;
        }
    }
}
