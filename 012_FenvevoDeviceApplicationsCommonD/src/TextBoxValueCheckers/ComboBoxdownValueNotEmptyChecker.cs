/*
 * Validates that a combo box has a selection and reports the failure at a separate warning
 * control.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
    /// <summary>
    /// Fails when the combo box has no selected item, unless the optional guard control is disabled. The text argument is ignored, so typed text
    /// with no selection still fails.
    /// </summary>
    public class ComboBoxdownValueNotEmptyChecker : TextBoxValueChecker
    {
        private Control controlToShowWarningAt;

        private string alternativeMessage;

        /// <summary>
        /// When set and disabled, the check is skipped and passes.
        /// </summary>
        private Control controlToCheckIfEnable;

        private ComboBox comboBox;

        public ComboBoxdownValueNotEmptyChecker(ComboBox comboBox, Control controlToShowWarningAt, string alternativeMessage) :
            this(comboBox, controlToShowWarningAt, alternativeMessage, null)
        {
        }

        public ComboBoxdownValueNotEmptyChecker(ComboBox comboBox, Control controlToShowWarningAt, string alternativeMessage, Control controlToCheckIfEnable)
        {
            this.comboBox = comboBox;
            this.controlToShowWarningAt = controlToShowWarningAt;
            this.alternativeMessage = alternativeMessage;
            this.controlToCheckIfEnable = controlToCheckIfEnable;
            // Only the warning control is registered with the base class. The combo box is read
            // directly in CheckValue.
            RegisterControl(controlToShowWarningAt, false);
        }

        public override string ValueDescription
        {
            get
            {
                // Falls back to a localized default when the alternative message is null or empty.
                if (string.IsNullOrEmpty(alternativeMessage))
                {
                    return LocalizeManager.GetLocalized("StringCannotBeEmpty");
                }
                return alternativeMessage; 
            }
        }

        public override bool CheckValue(string s)
        {
            if (controlToCheckIfEnable != null && !controlToCheckIfEnable.Enabled)
            {
                return true;
            }
            // -1 is the WinForms value for no selected item.
            if (comboBox.SelectedIndex == -1)
            {
                return false;
            }
            return true;
        }
    }
}
