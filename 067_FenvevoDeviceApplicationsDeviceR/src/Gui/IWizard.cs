/*
 * Lets a step switch the hosting wizard's Next button on or off.
 */
namespace Fenvevo.Device.Applications.DeviceRestart.Gui
{
    public interface IWizard
    {
        #region Methods
        bool NextButtonEnable { set; }
        #endregion
    }
}
