namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Selects whether loading shows no progress, an indeterminate bar, or a bar with a known
    /// maximum.
    /// </summary>
    public enum ProgressLoadingStyle
    {
        NoProgress,
        ProgressUndefined,
        ProgressDefined,
        /// <summary>010's one-touch keys' names: idle (nothing loading), loaded, keys counted in.</summary>
        Waiting = NoProgress,
        Done = NoProgress,
        LoadingItems = ProgressDefined
    }
}
