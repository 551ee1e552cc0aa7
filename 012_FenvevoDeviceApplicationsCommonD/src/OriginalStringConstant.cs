namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Values as the device names them (a LocalizedString's Original) that the sections test for.
    /// </summary>
    public static class OriginalStringConstant
    {
        /// <summary>The weekly timer's retry mode (30005) under which the retry count (30006) applies.</summary>
        public const string LimitedRetriesOnly = "Limited Retries Only";
    }
}
