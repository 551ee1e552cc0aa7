/*
 * Validates that the sha1 checkbox is fully checked whenever tls1 or tls11 is fully checked, but
 * only while sha1 is enabled. Failures are shown at a separate warning control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class SHA1CheckboxDependencyChecker : TextBoxValueChecker
    {
        private Control controlToShowWarningAt;

        private List<CheckBox> checkBoxes;

        private string alternativeMessage;

        private CheckBox tls1;
        private CheckBox tls11;
        private CheckBox sha1;

        public SHA1CheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, CheckBox tls1, CheckBox tls11, CheckBox sha1)
        {
            this.checkBoxes = checkBoxes;
            this.controlToShowWarningAt = controlToShowWarningAt;
            this.alternativeMessage = alternativeMessage;
            
            this.tls1 = tls1;
            this.tls11 = tls11;
            this.sha1 = sha1;

            // Only the warning control is registered with the base class. The named checkboxes are
            // read directly in CheckValue.
            RegisterControl(controlToShowWarningAt, false);
        }

        public override string ValueDescription
        {
            get
            {
                if (string.IsNullOrEmpty(alternativeMessage))
                {
                    return LocalizeManager.GetLocalized("messageSelectOneOrMoreItems");
                }
                return alternativeMessage;
            }
        }

        /// <summary>
        /// A disabled sha1 passes. Each rule can only set the result to false, so tls1 or tls11
        /// alone being fully checked without a fully checked sha1 is enough to fail. For example,
        /// tls11 checked with sha1 indeterminate fails, while tls1 indeterminate passes.
        /// </summary>
        public override bool CheckValue(string s)
        {
            bool result = true;

            if (sha1.Enabled)
            {
                if (!controlToShowWarningAt.Enabled)
                {
                    result = true;
                }

                // Checked alone is true for the indeterminate state too, so the CheckState test
                // limits this to a full check.
                if (tls1.Checked && tls1.CheckState != CheckState.Indeterminate && sha1.CheckState != CheckState.Checked)
                {
                    result = false;
                }

                if (tls11.Checked && tls11.CheckState != CheckState.Indeterminate && sha1.CheckState != CheckState.Checked)
                {
                    result = false;
                }
            }

            return result;
        }
    }
}
