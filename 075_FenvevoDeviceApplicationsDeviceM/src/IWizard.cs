/*
 * Lets wizard steps read and toggle whether the Next button is enabled.
 */
namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    public interface IWizard
    {
         bool NextButtonEnable
        {
            get;
            set;
        }
    }
}
