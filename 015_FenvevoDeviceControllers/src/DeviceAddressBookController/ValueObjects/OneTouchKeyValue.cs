namespace Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects
{
    /// <summary>
    /// A one-touch key of the device's shared address book, as the one-touch-key views are handed
    /// it (010's IOneToucKeysView). The one-touch-key windows that read it are not in the build.
    /// </summary>
    public class OneTouchKeyValue
    {
    }
}
