/*
 * Declares one read-write boolean, DeletePreviousSettings, that implementing types must expose.
 */
#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    public interface IAddableSettingsCopier
    {
        bool DeletePreviousSettings { set; get; }
    }
}
