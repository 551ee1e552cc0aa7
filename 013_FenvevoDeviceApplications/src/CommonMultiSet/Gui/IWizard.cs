/*
 * Exposes a write-only NextButtonEnable flag, so callers can set it but never read it back.
 */
#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    public interface IWizard
    {
        bool NextButtonEnable { set; }
    }
}
