/*
 * Checks login user name edit boxes with the inherited empty-string rules, lets callers replace
 * the failure description, and can check every registered control in one pass, reporting whether
 * all visible ones passed.
 */
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    public class EmptyLoginUserNameChecker: EmptyStringEditBoxChecker
    {
        public EmptyLoginUserNameChecker()
            : this(false)
        { }
        private string alternativeDescription = null;

        public EmptyLoginUserNameChecker(bool trimBeforeCheck) : base(trimBeforeCheck) { }
        public override string ValueDescription
        {
            get
            {
                // Any non-null AlternativeDescription wins; setting it back to null restores the
                // base text.
                if (alternativeDescription != null) return alternativeDescription;
                else return base.ValueDescription;
            }
        }

        public string AlternativeDescription
        {
            get { return alternativeDescription; }
            set { alternativeDescription = value; }
        }

        public bool CheckAllAndAlarm(bool clearErrorOnChange)
        {
            bool ret = true;
            // Loops over a copy of the keys, so ctrlsState itself is not enumerated while the base
            // methods run.
            List<Control> cs = new List<Control>(ctrlsState.Keys);
            foreach (Control control in cs)
            {
                ClearErrorProvider(control);
                // Hidden controls are cleared but never flagged. An empty ctrlsState returns true.
                if (control.Visible)
                    if (!this.CheckValue(control))
                    {
                        SetErrorProvider(control, clearErrorOnChange);
                        ret = false;
                    }
            }
            return ret;
        }
    }
}
