/*
 * Declares one read-write flag, DeletePreviousSettings, for copiers to carry.
 */
namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    public interface IAddableSettingsCopier
    {
        bool DeletePreviousSettings { get; set; }
    }
}
