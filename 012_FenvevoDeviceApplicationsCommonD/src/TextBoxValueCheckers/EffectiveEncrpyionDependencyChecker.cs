/*
 * Validates that when an enabled tls3 checkbox is fully checked, aesgcm or chapoly is also fully
 * checked. Failures are shown at a separate warning control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    public class EffectiveEncrpyionDependencyChecker : TextBoxValueChecker
    {
        private Control controlToShowWarningAt;

        private List<CheckBox> checkBoxes;

        private string alternativeMessage;

        private CheckBox tls3;
        
        private CheckBox aesgcm;
        private CheckBox chapoly;

        public EffectiveEncrpyionDependencyChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, CheckBox tls3, CheckBox aesgcm, CheckBox chapoly)
        {
            this.checkBoxes = checkBoxes;
            this.controlToShowWarningAt = controlToShowWarningAt;
            this.alternativeMessage = alternativeMessage;

            this.tls3 = tls3;
            this.aesgcm = aesgcm;
            this.chapoly = chapoly;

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
        /// Passes whenever tls3 is disabled. Otherwise it fails only when tls3 is fully checked and
        /// neither aesgcm nor chapoly is fully checked. An indeterminate aesgcm or chapoly does not
        /// count, so tls3 checked, aesgcm indeterminate and chapoly unchecked fails.
        /// </summary>
        public override bool CheckValue(string s)
        {
            bool result = true;

            if (tls3.Enabled)
            {
                if (!controlToShowWarningAt.Enabled)
                {
                    result = true;
                }

                if (!tls3.Enabled)
                {
                    result = true;
                }

                // Checked is also true in the indeterminate state, so the CheckState test narrows
                // this to a full check.
                if (tls3.Checked && tls3.CheckState != CheckState.Indeterminate && aesgcm.CheckState != CheckState.Checked && chapoly.CheckState != CheckState.Checked)
                {
                   result = false;
                }
            }

            return result;
        }
    }
}
