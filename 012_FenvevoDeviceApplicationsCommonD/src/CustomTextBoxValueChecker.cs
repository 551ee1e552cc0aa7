/*
 * Holds a localized description for a text box check and refreshes or clears the error marks on
 * every control that the base class tracks in ctrlsState. A refresh first clears each control's
 * mark and then re-checks only controls that are both visible and enabled, so hidden or disabled
 * controls are left with no error shown. The description can be replaced later, and the marks are
 * redrawn right after the change.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// This class defines some methodologies to check a text box through ErrorProvider.
    /// </summary>
    public class CustomTextBoxValueChecker: TextBoxValueChecker
    {
        /// <summary>
        /// Stays empty with the parameterless constructor until SetErrorProvider(string) supplies a
        /// description.
        /// </summary>
        private string valueDescription = string.Empty;
        public CustomTextBoxValueChecker()
        {
        }
        public CustomTextBoxValueChecker(string valueDescription)
        {
            this.valueDescription = LocalizeManager.GetLocalized(valueDescription);
        }
        
        public override string ValueDescription
        {
            get { return valueDescription; }
        }


        /// <summary>
        /// SetErrorProvider based on current info
        /// </summary>
        public void SetErrorProvider()
        {
            // Loops over a copied list of keys rather than over ctrlsState itself while the
            // per-control calls run.
            List<Control> ctrs = new List<Control>(ctrlsState.Keys);
            foreach (Control ctl in ctrs)
            {
                  ClearErrorProvider(ctl);
                  if (ctl.Visible && ctl.Enabled)
                  {
                      SetErrorProvider(ctl, false);
                  }
            }
        }

        /// <summary>
        /// SetErrorProvider after updated info
        /// </summary>
        public void SetErrorProvider(string valueDescription)
        {
            // Localized before the refresh so that ValueDescription already returns the new text
            // when the controls are checked.
            this.valueDescription = LocalizeManager.GetLocalized(valueDescription);
            SetErrorProvider();
        }

        /// <summary>
        /// ClearErrorProvider 
        /// </summary>
        public void ClearErrorProvider()
        {
            List<Control> ctrs = new List<Control>(ctrlsState.Keys);
            foreach (Control ctl in ctrs)
            {
                ClearErrorProvider(ctl);
            }
        }

    }
}
