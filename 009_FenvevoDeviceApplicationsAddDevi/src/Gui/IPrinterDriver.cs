/*
 * Declares the lookup for an installed fax printer's name and the scanner and fax driver checks.
 */
namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    public interface IPrinterDriver
    {
        string GetPrinterDriverName(string ip, string baseModelName);

        bool CheckTWAINDriverInstalled();

        bool CheckFAXDriverInstalled();

        bool CheckFaxDriverRunning();
    }
}
