#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet
{
    public enum MultiSetDestinationType
    {
        Account,
        Device
    }

    /// <summary>
    /// Explicit values keep the stored numbers stable if members are reordered; SourceType does the
    /// same.
    /// </summary>
    public enum MultiSetModeType
    {
        Custom = 0,
        Quick = 1
    }

    public enum SourceType
    {
        /// <summary>
        /// Все настройки будут приниматься через PTS.
        /// </summary>
        Device = 0,
        /// <summary>
        /// Настройки будут приниматься из файла.
        /// </summary>
        File = 1,
        /// <summary>
        /// Все настройки будут сохранены в файл экземпляра IMultiSetCopier.
        /// </summary>
        CreateNew = 2
    }
}
