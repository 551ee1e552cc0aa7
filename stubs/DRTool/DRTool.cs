// Stand-in for the maker's DRTool library: the logger, discovered device and discovery parameters
// that 049's FirmwareUpgradeService uses; written from its callers.
using System.Collections.Generic;
using log4net;

namespace TELBELIA.DRTool.Common
{
    /// <summary>The library's log: log4net's "fenvevo.log" logger.</summary>
    public static class Logger
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public static ILog Log
        {
            get { return log; }
        }
    }
}

namespace KDC.DRTool.Common
{
    /// <summary>The parameters a device was discovered with: SNMP, timeouts, ports and logins.</summary>
    public class CommunicationParams
    {
        public CommunicationParams()
        {
            ReadCommunity = "public";
            WriteCommunity = "public";
            AuthMode = "MD5";
            Privacy = "DES";
            CommunicationTimeout = 10;
            SnmpRetries = 1;
            TcpIpPort = 9100;
        }

        public string ReadCommunity { get; set; }

        public string WriteCommunity { get; set; }

        /// <summary>SNMPv3 is used when true, else SNMPv1.</summary>
        public bool UserSnmpv3 { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>"MD5" or "SHA"; empty for no authentication.</summary>
        public string AuthMode { get; set; }

        /// <summary>"DES" or "AES"; empty for no privacy.</summary>
        public string Privacy { get; set; }

        /// <summary>Seconds.</summary>
        public int CommunicationTimeout { get; set; }

        public int SnmpRetries { get; set; }

        public int TcpIpPort { get; set; }

        public bool UseSsl { get; set; }

        public string DeviceLogin { get; set; }

        public string DevicePass { get; set; }

        public string CommandCenterPassword { get; set; }
    }
}

namespace KDC.DRTool.Domain.Discovery
{
    using KDC.DRTool.Common;

    /// <summary>A device found by discovery, with the parameters it answered to.</summary>
    public class DiscoveredDeviceModel
    {
        public string ModelName { get; set; }

        public string AbsoluteModelName { get; set; }

        public string IpAddress { get; set; }

        public string HostName { get; set; }

        public string SerialNumber { get; set; }

        public string BrandName { get; set; }

        public CommunicationParams DiscoveryParams { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }
}
