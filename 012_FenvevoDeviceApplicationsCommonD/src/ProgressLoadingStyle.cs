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
        ProgressDefined
    }
}
