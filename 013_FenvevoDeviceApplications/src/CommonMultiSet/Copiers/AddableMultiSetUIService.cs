namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// Base of the copiers whose settings are added to those on the destination (users, address
    /// books): the wizard asks whether the destination's own entries are deleted first.
    /// </summary>
    public abstract class AddableMultiSetUIService : MultiSetCopier, IAddableSettingsCopier
    {
    }
}
