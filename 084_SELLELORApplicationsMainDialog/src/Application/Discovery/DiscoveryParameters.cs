/*
 * Holds the settings for one network discovery run: the mode and local-network scope, explicit
 * addresses and ranges to scan, SNMP timing and credentials, a user-account login and two flags. A
 * bare instance starts in LocalNetwork mode with every other value at its type default. The static
 * Default property instead builds a filled instance from the shared WorkspaceSettingsLoader and
 * from a probe of the machine's network interfaces. The two static probes, IsIPv4Supported and
 * IsIPv6Supported, read live interface state on each call, so their answers can change between
 * calls. Callers fill Addresses and Ranges by adding to the lists those properties return.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    /// <summary>
    /// The constructor and Default both start instances in LocalNetwork; other members are only
    /// ever set by callers.
    /// </summary>
    public enum DiscoveryMode
    {
        LocalNetwork,
        ByAddress,
        ByRange,
        Auto
    }

    /// <summary>
    /// Default chooses LocalSegment when IsIPv4Supported finds a usable IPv4 interface and
    /// LinkLocal otherwise; Default never picks Both.
    /// </summary>
    public enum LocalNetworkMode
    {
        LocalSegment,
        LinkLocal,
        Both
    }

    /// <summary>
    /// Default maps a true UseSnmpV3 setting to SnmpV3 and false to SnmpV1V2; SnmpV1V2 is 0, so it
    /// is also what an unset field reads as.
    /// </summary>
    public enum SnmpProtocolVersion
    {
        SnmpV1V2 = 0,
        SnmpV3 = 3,
    }

    /// <summary>
    /// Default picks AES only when the setting text equals "AES" exactly; every other value gives
    /// DES.
    /// </summary>
    public enum EncryptionType
    {
        DES = 2,
        AES = 4
    }

    /// <summary>
    /// Default picks SHA1 only when the setting text equals "SHA-1" exactly; every other value
    /// gives MD5.
    /// </summary>
    public enum AuthenticationType
    {
        MD5 = 2,
        SHA1 = 3
    }

    public class DiscoveryParameters
    {
        /// <summary>
        /// Created once per instance and never replaced; Addresses hands out this same list, so
        /// entries a caller adds stay in these parameters.
        /// </summary>
        private readonly List<string> addresses = new List<string>();
        /// <summary>
        /// Same ownership as addresses: Ranges returns this list itself, holding IPRange entries
        /// with first and last address strings.
        /// </summary>
        private readonly List<IPRange> ranges = new List<IPRange>();
        private bool isExpress;

        /// <summary>
        /// Only Mode is set here; the port, timeout and retries stay 0 and the strings stay null.
        /// </summary>
        public DiscoveryParameters()
        {
            Mode = DiscoveryMode.LocalNetwork;
        }

        /// <summary>
        /// Builds a new instance on every read, so changing one result never affects the next. It
        /// also reads WorkspaceSettingsLoader.Instance each time, so later edits to those settings
        /// show up in later results.
        /// </summary>
        public static DiscoveryParameters Default
        {
            get
            {
                DiscoveryParameters parameters = new DiscoveryParameters();

                parameters.IsExpress = false;
                parameters.mode = DiscoveryMode.LocalNetwork;
                
                // On a machine whose only IPv4 interfaces are loopback or tunnel, the probe
                // returns false and the scope falls back to LinkLocal.
                if (IsIPv4Supported)
                {
                    parameters.localMode = LocalNetworkMode.LocalSegment;
                }
                else
                {
                    parameters.localMode = LocalNetworkMode.LinkLocal;
                }
                                                
                WorkspaceSettingsLoader settings = WorkspaceSettingsLoader.Instance;                                

                // 161 is the standard SNMP agent port; it is fixed here and not taken from the
                // settings.
                parameters.snmpPort = 161;
                // The stored timeout is scaled by 1000, so a setting of 3 gives 3000.
                parameters.snmpTimeout = settings.SnmpTimeout * 1000;
                parameters.snmpRetries = settings.SnmpRetries;
                parameters.readCommunity = settings.ReadCommunity;
                parameters.writeCommunity = settings.WriteCommunity;
                if (settings.UseSnmpV3)
                {
                    parameters.snmpVersion = SnmpProtocolVersion.SnmpV3;
                }
                else
                {
                    parameters.snmpVersion = SnmpProtocolVersion.SnmpV1V2;
                }
                parameters.authenticationEnabled = settings.V3Authentication;
                parameters.encryptionEnabled = settings.V3Privacy;
                // This is an exact, case-sensitive string match: "aes", an empty string or null
                // all fall through to DES.
                if (settings.V3Encryption == "AES")
                {
                    parameters.encryptionMode = EncryptionType.AES;
                }
                else
                {
                    parameters.encryptionMode = EncryptionType.DES;
                }
                // This is an exact, case-sensitive match as well: "SHA1", "sha-1" or null all fall
                // through to MD5.
                if (settings.V3Hash == "SHA-1")
                {
                    parameters.authenticationMethod = AuthenticationType.SHA1;
                }
                else
                {
                    parameters.authenticationMethod = AuthenticationType.MD5;
                }
                parameters.UserName = settings.V3Username;
                parameters.password = settings.V3Password;

                parameters.userListLogin = settings.UserAccountUsername;
                parameters.userListPassword = settings.UserAccountPassword;

                // SSL is switched on and local settings off, whatever the workspace settings hold.
                parameters.IsUseSSL = true;
                parameters.useLocalSettings = false;

                return parameters;
            }
        }

        /// <summary>
        /// Returns true at the first interface that is neither loopback nor tunnel, reports IPv4
        /// support and returns IPv4 properties. No such interface, or any exception while
        /// enumerating, yields false.
        /// </summary>
        public static bool IsIPv4Supported
        {
            get
            {
                try
                {
                    NetworkInterface[] interfaces =
                        NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface netInterface in interfaces)
                    {
                        if (netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                            netInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                            netInterface.Supports(NetworkInterfaceComponent.IPv4))
                        {
                            IPInterfaceProperties ipif = netInterface.GetIPProperties();
                            if (ipif.GetIPv4Properties() != null)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Runs the same scan as IsIPv4Supported, but for IPv6; Default's scope choice depends only
        /// on the IPv4 probe.
        /// </summary>
        public static bool IsIPv6Supported
        {
            get
            {
                try
                {
                    NetworkInterface[] interfaces =
                        NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface netInterface in interfaces)
                    {
                        if (netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                            netInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                            netInterface.Supports(NetworkInterfaceComponent.IPv6))
                        {
                            IPInterfaceProperties ipif = netInterface.GetIPProperties();
                            if (ipif.GetIPv6Properties() != null)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                return false;
            }
        }

        private DiscoveryMode mode;
        public DiscoveryMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private LocalNetworkMode localMode;
        public LocalNetworkMode LocalMode
        {
            get { return localMode; }
            set { localMode = value; }
        }

        /// <summary>
        /// There is no setter: the list object is fixed for the instance's lifetime, so callers add
        /// or clear entries instead of assigning a new list.
        /// </summary>
        public List<string> Addresses
        {
            get { return addresses; }
        }

        public List<IPRange> Ranges
        {
            get { return ranges; }
        }

        private int snmpPort;
        public int SnmpPort
        {
            get { return snmpPort; }
            set { snmpPort = value; }
        }


        /// <summary>
        /// Default fills this with the scaled settings value, while the constructor leaves it at 0.
        /// </summary>
        private int snmpTimeout;
        public int SnmpTimeout
        {
            get { return snmpTimeout; }
            set { snmpTimeout = value; }
        }

        private int snmpRetries;
        public int SnmpRetries
        {
            get { return snmpRetries; }
            set { snmpRetries = value; }
        }

        private SnmpProtocolVersion snmpVersion;
        public SnmpProtocolVersion SnmpVersion
        {
            get { return snmpVersion; }
            set { snmpVersion = value; }
        }

        private string readCommunity;
        public string ReadCommunity
        {
            get { return readCommunity; }
            set { readCommunity = value; }
        }

        private string writeCommunity;
        public string WriteCommunity
        {
            get { return writeCommunity; }
            set { writeCommunity = value; }
        }

        private string userName;
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private bool authenticationEnabled;
        public bool AuthenticationEnabled
        {
            get { return authenticationEnabled; }
            set { authenticationEnabled = value; }
        }

        private AuthenticationType authenticationMethod;
        public AuthenticationType AuthenticationMethod
        {
            get { return authenticationMethod; }
            set { authenticationMethod = value; }
        }

        private bool encryptionEnabled;
        public bool EncryptionEnabled
        {
            get { return encryptionEnabled; }
            set { encryptionEnabled = value; }
        }

        private EncryptionType encryptionMode;
        public EncryptionType EncryptionMode
        {
            get { return encryptionMode; }
            set { encryptionMode = value; }
        }

        private string userListLogin;
        public string UserListLogin
        {
            get { return userListLogin; }
            set { userListLogin = value; }
        }

        private string userListPassword;
        public string UserListPassword
        {
            get { return userListPassword; }
            set { userListPassword = value; }
        }

        private bool useLocalSettings;
        public bool UseLocalSettings
        {
            get { return useLocalSettings; }
            set { useLocalSettings = value; }
        }

        public bool IsExpress
        {
            get { return isExpress; }
            set { isExpress = value; }
        }

        private bool isUseSSL;
        public bool IsUseSSL
        {
            get { return isUseSSL; }
            set { isUseSSL = value; }
        }
    }
}
