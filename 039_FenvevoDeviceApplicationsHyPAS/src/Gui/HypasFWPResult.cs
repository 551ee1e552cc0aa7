/*
 * Stores eight values describing one device entry: its identifiers and network names, an integer
 * result with a reason text, and a package name and version. The constructor sets all eight fields
 * at once, and each property reads or replaces its field directly without checks, so null or empty
 * values are kept as given.
 */
using System.Diagnostics.Eventing.Reader;

namespace Fenvevo.Device.Applications.HyPAS.Gui
{
    public class HypasFWPResult
    {
        string deviceID;
        string displayName;
        string ipAddress;
        string hostName;
        int result;
        string reason;
        string packageName;
        string packageVersion;
        /// <summary>
        /// Several string parameters sit side by side, so swapping two of them at a call site still
        /// compiles.
        /// </summary>
        public HypasFWPResult(string deviceID, string displayName, string ipAddress, string hostName,  int result, string reason,string packageName, string packageVersion)
        {
            this.deviceID = deviceID;
            this.displayName = displayName;
            this.ipAddress = ipAddress;
            this.hostName = hostName;
            this.result = result;
            this.reason = reason;
            this.packageName= packageName;
            this.packageVersion = packageVersion;
        }
        public string DeviceID { get => deviceID; set => deviceID = value; }
        public string DisplayName { get => displayName; set => displayName = value; }
        public string IpAddress { get => ipAddress; set => ipAddress = value; }
        public string HostName { get => hostName; set => hostName = value; }
        /// <summary>
        /// No range check is done here, so any int is accepted and kept.
        /// </summary>
        public int Result { get => result; set => result = value; }
        public string Reason { get => reason; set => reason = value; }
        public string PackageName { get => packageName; set => packageName = value; }
        public string PackageVersion { get => packageVersion; set => packageVersion = value; }
    }
}
