/*
 * Defines the method shape that handles a license export event.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public delegate void ExportButtonHandler(object sender, LicenseExportEventArgs e);
}
