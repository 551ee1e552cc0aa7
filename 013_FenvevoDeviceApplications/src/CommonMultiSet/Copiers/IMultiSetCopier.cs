using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// A copier of one kind of settings, registered at /Fenvevo/DeviceMultiSet/Copiers: it reads
    /// the settings from a source device or file and writes them to destination devices or a
    /// file. The older interface of part 042 is its base; this one adds what the wizard of this
    /// version asks of a copier.
    /// </summary>
    public interface IMultiSetCopier : Fenvevo.Device.Applications.MultiSet.Copiers.IMultiSetCopier
    {
        string DestinationFileFilter { get; }

        bool IsServiceInitialized { get; }

        bool IsRestartDevice { get; set; }

        RebootOptionEnum IsRestartNeedForAcceptSettings();

        bool CreateEmptyServiceIfNotExist();

        void PreCopy();
    }
}
