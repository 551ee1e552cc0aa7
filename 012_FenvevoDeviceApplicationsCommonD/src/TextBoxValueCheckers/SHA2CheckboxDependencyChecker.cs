/*
 * Validates that the sha2 checkbox is fully checked whenever tls3 is fully checked, as long as
 * sha2 is enabled. The warning is shown on a separate control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class SHA2CheckboxDependencyChecker : TextBoxValueChecker
    {
        private Control controlToShowWarningAt;

        private List<CheckBox> checkBoxes;

        private string alternativeMessage;

        private CheckBox tls3;
        private CheckBox sha2;

        public SHA2CheckboxDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, CheckBox tls3, CheckBox sha2)
        {
            this.checkBoxes = checkBoxes;
            this.controlToShowWarningAt = controlToShowWarningAt;
            this.alternativeMessage = alternativeMessage;
            this.sha2 = sha2;
            this.tls3 = tls3;
            // Only the warning control is registered with the base class. The checkboxes are read
            // directly in CheckValue.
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
        /// A disabled sha2 passes. With sha2 enabled, tls3 checked and sha2 unchecked fails, while
        /// tls3 indeterminate and sha2 unchecked passes.
        /// </summary>
        public override bool CheckValue(string s)
        {
            bool result = true;

            if (sha2.Enabled)
            {
                if (!controlToShowWarningAt.Enabled)
                {
                    result = true;
                }

                if (!tls3.Enabled)
                {
                    result = true;
                }

                // Indeterminate also reports Checked as true, so both tests are needed to require
                // a full check.
                if (tls3.Checked && tls3.CheckState != CheckState.Indeterminate && sha2.CheckState != CheckState.Checked)
                {
                    result = false;
                }
            }

            return result;
        }
    }
}
