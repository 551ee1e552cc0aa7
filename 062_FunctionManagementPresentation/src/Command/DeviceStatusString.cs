namespace FunctionManagement.Presentation.Command
{
    public sealed class DeviceStatusString
    {
        internal const string StatusNotConnected = "NOT CONNECTED";
        internal const string StatusUpgrading    = "UPGRADING";
        internal const string StatusConfiguring  = "CONFIGURING";

        /// <summary>
        /// Returns true when device is in a busy/transient state that cannot execute commands.
        /// </summary>
        public static bool IsDeviceNotReady(string status)
        {
            // Comparison is exact and case-sensitive, so callers must upper-case the status first,
            // and a null status throws.
            return status.Equals(StatusNotConnected)
                || status.Equals(StatusUpgrading)
                || status.Equals(StatusConfiguring);
        }
    }
}
