using System;
using System.Collections.Generic;

namespace Fenvevo.Core.Adaptors.Soap
{
    /// <summary>
    /// The device web services' settings: address, HTTP (9090) or HTTPS (9091), timeout
    /// (milliseconds), the device user, and the service versions the device reported per feature.
    /// </summary>
    public class SoapParams : BaseParams
    {
        public enum FeatureList
        {
            TypeUnknown, NIC, LOCAL_ACCESS_SERVICE, BROADCAST_SERVICE, NRSS_COMMAND_SERVICES,
            ADVANCED_ACCOUNTING_MANAGER, ADVANCED_ACCOUNTING_MANAGER_SPS, REMOTE_ADMINISTRATION_SCRIPTING_COMMAND_SERVICE,
            ADVANCED_DEVICE_MANAGER, AO_KMWSDL, AuthenticationAuthorization, CancelPrintJob, DocumentBox,
            FEATURE_ADDRESS, FEATURE_EMAIL, FEATURE_FAX, FEATURE_FILTERING, FEATURE_FTP, FEATURE_PROXY, FEATURE_SCAN, FEATURE_SMB,
            GetAddressBookList, Information, JOBS, JobCompletionPolling, KMWSDL_REMOTESHUTDOWN, Machine, OID_EWsd,
            PrintJobConsumables, PrintJobDetails, PrintJobProcessState, PrintJobTray, PrintOverageCounterInformation,
            RESTART, RemoteRestart, ShutdownDeviceTORLELIN, StatusMonitor,
        }

        public enum AuthenticationModeValues { Actual, External }

        public const int HTTP_PORT = 9090;
        public const int HTTPS_PORT = 9091;

        private readonly Dictionary<FeatureList, string> versions = new Dictionary<FeatureList, string>();

        public SoapParams(string address)
            : this(address, true, false, HTTP_PORT, 300000, null, null, null, null) { }

        public SoapParams(string address, bool isUseSoap, bool isUseSsl, int port, int timeout, string user, string password, string version, string versionSystem)
            : base(address)
        {
            IsUseSoap = isUseSoap;
            IsUseSSL = isUseSsl;
            SoapPort = port;
            SoapTimeout = timeout;
            User = user;
            Password = password;
            Version = version;
            VersionSystem = versionSystem;
        }

        /// <summary>With the serial number and system version the device reported.</summary>
        public SoapParams(string address, bool isUsingCustomNamespace, bool isUseSsl, int port, int timeout, string user, string password, string serialNumber, string systemVersion, bool isUseSoap)
            : this(address, isUseSoap, isUseSsl, port, timeout, user, password, null, systemVersion)
        {
            IsUsingCustomNamespace = isUsingCustomNamespace;
            SerialNumber = serialNumber;
        }

        public bool IsUseSoap { get; set; }
        public bool IsUseSSL { get; set; }
        public bool IsUsingCustomNamespace { get; set; }
        public bool IsIB5xInstalled { get; set; }
        public int SoapPort { get; set; }
        public int SoapTimeout
        {
            get { return Timeout; }
            set { Timeout = value; }
        }
        public string User { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }
        public string VersionSystem { get; set; }
        public string SerialNumber { get; set; }
        public AuthenticationModeValues AuthenticationMode { get; set; }
        /// <summary>Whether the controllers may keep the settings read and the login token.</summary>
        public bool UseCache { get; set; }

        /// <summary>The service version reported per feature.</summary>
        public Dictionary<FeatureList, string> RequestVersion { get { return versions; } }

        /// <summary>The services' base address, e.g. "https://192.0.2.1:9091".</summary>
        public string Uri
        {
            get
            {
                string host = Address != null && Address.Contains(":") && !Address.StartsWith("[") ? "[" + Address + "]" : Address;
                return (IsUseSSL ? "https" : "http") + "://" + host + ":" + SoapPort;
            }
        }

        public void SetRequestVersion(FeatureList feature, string version)
        {
            versions[feature] = version;
        }

        public string GetRequestVersion(FeatureList feature)
        {
            string v;
            return versions.TryGetValue(feature, out v) ? v : null;
        }

        /// <summary>
        /// The system version from which a device serves the device-control features that no
        /// model table gives a version for (restart, shutdown, the status monitor). The numbers are
        /// the stand-in device's ("2V4_S000.001.100" reports 001.100), not a real device's.
        /// </summary>
        private static readonly Dictionary<FeatureList, string> systemVersions = new Dictionary<FeatureList, string>
        {
            { FeatureList.StatusMonitor, "001.000" }, { FeatureList.KMWSDL_REMOTESHUTDOWN, "001.000" },
            { FeatureList.RESTART, "001.000" }, { FeatureList.ShutdownDeviceTORLELIN, "001.000" },
        };

        /// <summary>True when the device reported a version of the feature's service, or its
        /// system version (VersionSystem) is at least the one the feature needs.</summary>
        public bool CheckSystemVersion(FeatureList feature)
        {
            string minimum;
            return !string.IsNullOrEmpty(GetRequestVersion(feature))
                || (systemVersions.TryGetValue(feature, out minimum) && CheckSystemVersion(minimum));
        }

        /// <summary>True when the device's system version (VersionSystem) is at least the given
        /// dotted version, compared number by number ("2.10" is above "2.9").</summary>
        public bool CheckSystemVersion(string minimum)
        {
            if (string.IsNullOrEmpty(minimum) || string.IsNullOrEmpty(VersionSystem))
                return false;
            string[] have = VersionSystem.Split('.'), want = minimum.Split('.');
            for (int i = 0; i < Math.Max(have.Length, want.Length); i++)
            {
                long h, w;
                long.TryParse(i < have.Length ? have[i] : "0", out h);
                long.TryParse(i < want.Length ? want[i] : "0", out w);
                if (h != w)
                    return h > w;
            }
            return true;
        }
    }

    /// <summary>A SOAP fault from the device: its text and the device's error code (-1 if none).</summary>
    public class SoapClientException : Exception
    {
        public SoapClientException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public SoapClientException(string message, Exception inner) : base(message, inner)
        {
            ErrorCode = -1;
        }

        public int ErrorCode { get; private set; }

        public string FaulString { get { return Message; } }
    }

    /// <summary>The HTTPS connection to the device failed (TLS handshake or certificate).</summary>
    public class HTTPSSoapClientException : SoapClientException
    {
        public HTTPSSoapClientException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The device's answer was not the expected SOAP response; Xml holds what came.</summary>
    public class KmwsdlDeserializationException : SoapClientException
    {
        public KmwsdlDeserializationException(string message, string xml, Exception inner) : base(message, inner)
        {
            Xml = xml;
        }

        public string Xml { get; private set; }
    }
}
