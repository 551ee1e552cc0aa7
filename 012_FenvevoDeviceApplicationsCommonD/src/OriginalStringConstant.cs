namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Values as the device names them (a LocalizedString's Original) that the sections test for.
    /// </summary>
    public static class OriginalStringConstant
    {
        /// <summary>The weekly timer's retry mode (30005) under which the retry count (30006) applies.</summary>
        public const string LimitedRetriesOnly = "Limited Retries Only";

        /// <summary>The default operation screens (5087) that 053's MngmCommon takes off its list where the device lacks them.</summary>
        public const string DocumentBox = "Document Box";
        public const string RemovableMemory = "Removable memory";
        public const string Fax = "FAX";
        public const string AccessibilityFax = "Accessibility FAX";
        public const string FaxBox = "FAX Box";
        public const string InternetBrowser = "Internet Browser";
    }
}
