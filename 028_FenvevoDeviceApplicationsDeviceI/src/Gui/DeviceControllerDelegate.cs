/*
 * A delegate type that looks up the Device3DData for a device id string.
 */
namespace Fenvevo.Device.Applications.DeviceInfo.Gui {
    public delegate Fenvevo.Device.Applications.QuaroRen.Device3DData DeviceControllerDelegate( string sDeviceId);
}
