namespace Fenvevo.Device.Services.MultiSetService
{
    /// <summary>
    /// Base of the services whose settings are added to those on the destination (users, address
    /// books, document boxes): the wizard asks whether the destination's own entries go first.
    /// </summary>
    public abstract class AddableSettingsServiceBase : MultiSetServiceBase, IAddableSettingsService
    {
    }
}
