/*
 * Checks group mode for media inputs. When the group checkbox is enabled and checked, at least two
 * input panels must have their own group checkbox ticked. The whole check passes whenever
 * MediaGroupPanel.IsPropAvaliable() returns true. The constructor registers the group checkbox
 * with the base checker.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public class GroupModeChecker : TextBoxValueChecker
    {
        private readonly CheckBox cbxGroup;
     
        private readonly List<MediaInputPanel> mediaInputPanels;

        public GroupModeChecker(CheckBox chb, List<MediaInputPanel> lmip)
        {
            cbxGroup = chb;
            mediaInputPanels = lmip;
            RegisterControl(cbxGroup, false);
        }
       
        
        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("messageInOrederToEnableGroupMode"); }
        }

        /// <summary>
        /// The string argument is ignored. The check fails only when group mode is active and fewer
        /// than two panels are ticked: for example, one ticked panel gives a count of 1 and returns
        /// false.
        /// </summary>
        public override bool CheckValue(string s)
        {
            if (MediaGroupPanel.IsPropAvaliable()) return true;
            if (!cbxGroup.Enabled) return true;
            if (!cbxGroup.Checked) return true;

            int count = 0;
            foreach (MediaInputPanel mediaInputPanel in mediaInputPanels)
            {
                if (mediaInputPanel.groupCheckBox.Checked) count++;
            }

            if (count < 2)
            {
                return false;
            }
            return true;
        }
    }
}
