/*
 * Makes the inherited empty-string check conditional on the given combo box, so the text is
 * checked only once an item is selected.
 */
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.EditDialogs
{
    public class ConditionEmptyChecker : EmptyStringEditBoxChecker
    {
        private ComboBox comboBox;

        public ConditionEmptyChecker(ComboBox comboBox)
            : base(true)
        {
            this.comboBox = comboBox;
        }

        public override bool CheckValue(string s)
        {
            // With no selection (index -1), true is returned without the base check.
            if (comboBox.SelectedIndex < 0) return true;
            else return base.CheckValue(s);
        }
    } 
}
