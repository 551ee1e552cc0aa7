/*
 * Holds the address, identity and credential settings for one networked device and turns them into
 * the per-protocol parameter objects the adaptors consume. An instance is filled either from a
 * discovery hashtable through CreateInfo and Parse or through the property setters.
 * CheckValidation should run afterwards: it fills a zero port, SNMP timeout or retry count from a
 * shared default instance, which is read once from conf\DefaultSettings.xml when the class is
 * first used. GetAdaptorParams gathers the SNMP, FTP, login, SOAP and TCP builders into one
 * object, and the SOAP builder also reads the in-memory device database and may query the device
 * controller. Settings, login and WSDL data live in three nested objects that the constructor
 * creates and Clone copies through their own Clone methods.
 */
using System;
using System.Collections;
using System.Reflection;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using System.Xml;
using log4net;

namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
    /// <summary>
    /// ICloneable is met by Clone below, which gives the copy its own settings, login and WSDL
    /// objects in place of the references MemberwiseClone would share.
    /// </summary>
    public class ConnectionInfo : ICloneable
    {
        /// <summary>
        /// Shared log4net logger, used for the IB-5x debug message and for Parse failures.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Element local names that ReadSettingsFromXml adds to its name table and matches against
        /// the elements of the default-settings XML.
        /// </summary>
        private const string ENABLE_NETWORD = @"EnableNetword";
        private const string HOST_NAME = @"HostName";
        private const string MAC_ADDRESS = @"MacAddress";
        private const string SYS_LOCATION = @"SysLocation";
        private const string NIC_FIRMWARE = @"NicFirmware";
        private const string TCP_IP_PORT = @"TcpIpPort";
        private const string SNMP_TIMEOUT = @"SnmpTimeout";
        private const string SNMP_RETRIES = @"SnmpRetries";
        private const string COMMAND_CENTER_PASSWORD = @"CommandCenterPassword";
        private const string IS_USE_SNMP_V3 = @"IsUseSnmpV3";
        private const string READ_COMMUNITY = @"ReadCommunity";
        private const string WRITE_COMMUNITY = @"WriteCommunity";
        private const string USERNAME = @"Username";
        private const string PASSWORD = @"Password";
        private const string IS_AUTHENTICATION = @"IsAuthentication";
        private const string AUTHENTICATION_METHOD = @"AuthenticationMethod";
        private const string IS_ENCRYPTION = @"IsEncryption";
        private const string ENCRYPTION_TYPE = @"EncryptionType";
        private const string USER_LIST_USERNAME = @"UserListUsername";
        private const string USER_LIST_PASSWORD = @"UserListPassword";
        private const string ACCOUNTING_ADMINISTRATOR_CODE = @"AccountingAdministratorCode";
        private const string USER_INFORMATION = @"UserInformation";
        private const string AUTHENTICATE_MODE = @"AuthenticateMode";
        private const string USER_ACCESS_LOGIN_FOR_ACCOUNTING = @"UserAccessLoginForAccounting";
        private const string USER_ACCESS_PASSWORD_FOR_ACCOUNTING = @"UserAccessPasswordForAccounting";
        private const string WSDL_PORT = @"WsdlPort";
        private const string WSDL_TIMEOUT = @"WsdlTimeout";
        private const string USE_WSDL = @"UseWSDL";
        private const string USE_SSL = @"UseSSL";

        /// <summary>
        /// Built once during type initialization by ReadSettingsFromXml; CheckValidation copies its
        /// port, SNMP timeout and retry values into instances that hold zero. Because this is a
        /// static field initializer, an exception from the file read surfaces as a
        /// TypeInitializationException the first time the class is used.
        /// </summary>
        private static ConnectionInfo defaultInfo = ReadSettingsFromXml(); 

        /// <summary>
        /// Device ID
        /// </summary>
        private String deviceId;

        /// <summary>
        /// Mac Address
        /// </summary>
        private String macAddress;

        /// <summary>
        /// Device Host Name
        /// </summary>
        private String hostName;

        /// <summary>
        /// Sys Location
        /// </summary>
        private String sysLocation;

        /// <summary>
        /// NicFirmware
        /// </summary>
        private String nicFirmware;

        /// <summary>
        /// IP Address
        /// </summary>
        private String ipAddress;

        /// <summary>
        /// Model name
        /// </summary>
        private String modelName;

        /// <summary>
        /// Domain: ModelName and this property should be seriallized
        /// after query in DB, should not store in device_management.xml file
        /// </summary>
        private String domain;

        /// <summary>
        /// IP network mask
        /// </summary>
        private String networkMask;

        /// <summary>
        /// Does the device have connected to network.
        /// </summary>
        private bool enableNetword;

        /// <summary>
        /// This flag is used to indicate that this ConnectionInfo is created or selected as Primary NIC.
        /// </summary>
        private bool firePimaryNicChangedEvanent;

        /// <summary>
        /// Device connection settings
        /// </summary>
        private ConnectionSettingsInfo settings;

        /// <summary>
        /// Authentication setting
        /// </summary>
        private ConnectionLoginInfo login;

        /// <summary>
        /// PrinterWS Connection Information
        /// </summary>
        private ConnectionKMWSDLInfo wsdl;

        /// <summary>
        /// Starts with networking enabled, the primary-NIC flag cleared and fresh nested settings,
        /// login and WSDL objects, so Settings, Login and Wsdl are non-null on a new instance.
        /// </summary>
        public ConnectionInfo()
        {
            enableNetword = true;
            firePimaryNicChangedEvanent = false;

            settings = new ConnectionSettingsInfo();
            login = new ConnectionLoginInfo();
            wsdl = new ConnectionKMWSDLInfo();
        }

        /// <summary>
        /// The reference itself is read-only; callers and Parse change the nested object's members
        /// instead.
        /// </summary>
        public ConnectionSettingsInfo Settings
        {
            get { return settings; }
        }

        /// <summary>
        /// Login can be replaced only from inside this assembly; getLoginParams, getSoapParams and
        /// Clone read through it, so it has to stay non-null for them.
        /// </summary>
        public ConnectionLoginInfo Login
        {
            get { return login; }
            internal set { login = value; }
        }

        /// <summary>
        /// KM Data Provider Connection Information
        /// </summary>
        public ConnectionKMWSDLInfo Wsdl
        {
            // Read-only like Settings; Parse and ReadSettingsFromXml write UseSSL and the other
            // WSDL members through this reference.
            get { return wsdl; }
        }

        public String HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }

        public String MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }

        public String SysLocation
        {
            get { return sysLocation; }
            set { sysLocation = value; }
        }

        public String NicFirmware
        {
            get { return nicFirmware; }
            set { nicFirmware = value; }
        }

        public String IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public String DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public String ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        public String Domain
        {
            get { return domain; }
            set { domain = value; }
        }

        public String NetworkMask
        {
            get { return networkMask; }
            set { networkMask = value; }
        }

        /// <summary>
        /// The public name differs from the field: EnableNetwork reads and writes enableNetword.
        /// </summary>
        public bool EnableNetwork
        {
            get { return enableNetword; }
            set { enableNetword = value; }
        }

        public bool FirePimaryNicChangedEvanent
        {
            get { return firePimaryNicChangedEvanent; }
            set { firePimaryNicChangedEvanent = value; }
        }

        /// <summary>
        /// Inserts a dash after every two characters of the stored address. For "001122334455" the
        /// loop appends "00-", "11-" and so on up to "55-", and the final Remove drops the trailing
        /// dash, giving "00-11-22-33-44-55". A null or empty address is returned unchanged.
        /// </summary>
        public String MacAddressToString
        {
            get
            {
                if (string.IsNullOrEmpty(macAddress))
                    return macAddress;
                string str = string.Empty;
                // With an odd length the last pass appends a single character: "ABC" builds
                // "AB-C-" and is returned as "AB-C".
                for (int i = 0; i < macAddress.Length; i += 2)
                {
                    str += macAddress[i];
                    // Guards the i + 1 index on the last pass over an odd-length string.
                    if (macAddress.Length != (i + 1))
                        str += macAddress[i + 1];
                    str += '-';
                }
                return str.Remove(str.Length - 1);
            }
        }

        /// <summary>
        /// Builds SNMP parameters from the nested settings and the IP address; the v3 user,
        /// password, hash and encryption are copied even when the protocol ends up as V1.
        /// </summary>
        public SnmpParams getSnmpParams()
        {
            SnmpParams result = new SnmpParams(ipAddress);
            result.Encryption = settings.V3EncryptionType;
            result.Hash = settings.V3AuthenticationMethod;

            // The security level follows the two v3 flags: both set gives AuthPriv, authentication
            // alone gives AuthNoPriv, and any other pair, including encryption without
            // authentication, gives NoAuthNoPriv.
            if (settings.V3Authentication && settings.V3Encryption)
                result.Level = SnmpParams.SecLevel.AuthPriv;
            else if (settings.V3Authentication && !settings.V3Encryption)
                result.Level = SnmpParams.SecLevel.AuthNoPriv;
            else
                result.Level = SnmpParams.SecLevel.NoAuthNoPriv;

            // Only V3 or V1 is produced here; IsUseSnmpV3 false always selects V1.
            if (settings.IsUseSnmpV3)
                result.Protocol = SnmpParams.ProtocolVersion.V3;
            else
                result.Protocol = SnmpParams.ProtocolVersion.V1;

            result.Password = settings.V3Password;
            result.User = settings.V3Username;
            result.ReadCommunity = settings.ReadCommunity;
            result.WriteCommunity = settings.WriteCommunity;
            result.Retry = settings.SnmpRetries;
            result.Timeout = settings.SnmpTimeout * 1000; // convert from sec to ms. 
            return result;
        }

        /// <summary>
        /// FTP parameters use the command-center password with the fixed user "admin"; the timeout
        /// is the SnmpTimeout value passed on unchanged, without the factor of 1000 that
        /// getSnmpParams and getTcpParams apply.
        /// </summary>
        public FtpParams getFtpParams()
        {
            FtpParams result = new FtpParams(ipAddress);
            result.Pass = settings.CommandCenterPassword;
            result.Timeout = settings.SnmpTimeout;
            result.User = "admin";
            return result;
        }

        /// <summary>
        /// Combines the device-user and accounting credentials from login with the command-center
        /// password from settings; the command-center login is fixed to "admin", as in
        /// getFtpParams.
        /// </summary>
        public LoginParams getLoginParams()
        {
            LoginParams result = new LoginParams();
            result.UserAccessLogin = login.UserAccessLogin;
            result.UserAccessPassword = login.UserAccessPassword;
            result.CommandCenterLogin = "admin";
            result.CommandCenterPassword = settings.CommandCenterPassword;
            // The mode enum is passed on as its member name string.
            result.AuthenticationMode = login.AuthenticateMode.ToString();
            result.AccountAdministrationCode = login.AccountingAdministratorCode;	
            result.UserAccessLoginForAccounting = login.UserAccessLoginForAccounting;
            result.UserAccessPasswordForAccounting = login.UserAccessPasswordForAccounting;
            // True only when UserInformation is SameDeviceManagement; every other value gives
            // false.
            result.IsUseDeviceUserInformation = login.UserInformation == ConnectionLoginInfo.UserInformationValues.SameDeviceManagement;
            return result;
        }

        /// <summary>
        /// True only when the model's generation is "WC3" and the NIC firmware text contains
        /// "IB-50" or "IB-51"; a null or empty firmware string, or any other generation, gives
        /// false. getSoapParams stores the result on the SoapParams it builds.
        /// </summary>
        private bool isIB5xInstalled(string modelName, string nicVersion)
        {
            // is this device WC3?
            bool isIB5xInstalled = DeviceController.GetDeviceGeneration(modelName).Equals("WC3");
            if (!isIB5xInstalled) return false;
            
            if (!string.IsNullOrEmpty(nicVersion) && (nicVersion.Contains("IB-50") || nicVersion.Contains("IB-51")))
            {
                logger.Debug(string.Format("isSoapSupported: FALSE : Is WC3 and NicFirmware: {0}", nicVersion));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds SOAP parameters for this device. It reads the KMWS version, firmware system
        /// version and serial number from DeviceInfoMemoryDB by deviceId, constructs SoapParams
        /// from them and the login credentials, and then, when the result reports IsUseSoap, asks
        /// the model's device controller for per-feature request versions.
        /// </summary>
        public SoapParams getSoapParams()
        {
            object modelColValue = DeviceInfoMemoryDB.GetProperty(deviceId, "KMWS_VERSION");
            // A database null becomes an empty string, so the later string casts and the
            // IsNullOrEmpty test treat it as no reported version.
            if (modelColValue is DBNull)
                modelColValue = String.Empty;

            // Fallback values kept when the lookups below fail.
            string firmwareSysVersion = "Not support";
            string serialNumber = "Unknown";          

            //get firmware system version
            try
            {
                firmwareSysVersion = (string)DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "FIRMWARE_SYSTEM");
                // Keeps only the last seven characters, so a 12-character value "ABCDE1234567"
                // becomes "1234567". A null value or one shorter than seven characters throws
                // inside the try, and the catch restores "Not support".
                firmwareSysVersion = firmwareSysVersion.Substring(firmwareSysVersion.Length - 7);
            }
            catch
            {
                firmwareSysVersion = "Not support";
            }

            //Get serial number
            try
            {
                // Any failure here, including a non-string value failing the cast, is swallowed
                // and serialNumber stays "Unknown".
                serialNumber = (string)DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SERIAL_NUMBER");
            }
            catch
            {
            }
            
            // The second argument is true for WC3-generation models, and the fourth is 9091 when
            // the connection uses SSL and 9090 otherwise; the credentials come from login, not
            // from settings.
            SoapParams result = new SoapParams(ipAddress, DeviceController.GetDeviceGeneration(modelName).Equals("WC3"), wsdl.UseSSL, wsdl.UseSSL ? 9091 : 9090, 300000, login.UserAccessLogin, login.UserAccessPassword, (string)modelColValue, firmwareSysVersion, true);
            // Uses the NicFirmware property, which reads the same nicFirmware field.
            result.IsIB5xInstalled = isIB5xInstalled(modelName, NicFirmware);
            // The connection's "use WSDL" setting, or the KMWSDL version the device reported: the device
            // is reached through its KMWSDL web services (061's individual address books pick their
            // web-service controller by it).
            if (wsdl.UseWSDL || !string.IsNullOrEmpty((string)modelColValue))
                result.SetRequestVersion(SoapParams.FeatureList.AO_KMWSDL, "1.0");
            // The serial number is attached only for models whose name contains "LOCALUSBDEVICE";
            // a null model name skips it.
            if (modelName != null && modelName.Contains("LOCALUSBDEVICE"))
                result.SerialNumber = serialNumber;
            // Runs only when the result reports IsUseSoap. Each of the eight controller properties
            // below, when its VectorValue is non-null and non-empty, sets the request version of
            // one feature to its first element cast to string; an empty or null vector leaves that
            // feature without a version set here.
            if (result.IsUseSoap)
            {
                // The controller is looked up by model name with a null second argument, not by
                // deviceId.
                IDeviceController controller = DeviceController.GetController(modelName, null);
                Fenvevo.Device.Controllers.DeviceController.RequestResult times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108152);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.Information, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108153);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.CancelPrintJob, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108154);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.PrintJobProcessState, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108155);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.PrintOverageCounterInformation, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108156);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.PrintJobConsumables, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108157);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.PrintJobTray, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108158);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.PrintJobDetails, (string)times.VectorValue[0]);

                times = (Fenvevo.Device.Controllers.DeviceController.RequestResult)controller.GetProperty(2108159);
                if (times.VectorValue != null && times.VectorValue.Count > 0)
                    result.SetRequestVersion(SoapParams.FeatureList.JobCompletionPolling, (string)times.VectorValue[0]);
            }
            return result;
        }

        /// <summary>
        /// TCP parameters carry the IP address, the SNMP timeout and the configured TCP port.
        /// </summary>
        public TcpParams getTcpParams()
        {
            TcpParams result = new TcpParams(ipAddress);
            // The SNMP timeout, from seconds to the milliseconds TcpParams holds (as getSnmpParams does).
            result.Timeout = settings.SnmpTimeout * 1000;
            result.Port = settings.TcpIpPort;
            return result;
        }

        /// <summary>
        /// Collects all five protocol builders into one AdaptorParams for the same IP address.
        /// Because getSoapParams is among them, this call reads the device database and may query
        /// the device controller, and an exception from any builder propagates to the caller.
        /// </summary>
        public Fenvevo.Core.Adaptors.AdaptorParams GetAdaptorParams()
        {
            Fenvevo.Core.Adaptors.AdaptorParams result = new Fenvevo.Core.Adaptors.AdaptorParams(ipAddress);

            result.AdaptorSnmpParams = this.getSnmpParams();
            result.AdaptorFtpParams = this.getFtpParams();
            result.AdaptorLoginParams = this.getLoginParams();
            result.AdaptorSoapParams = this.getSoapParams();
            result.AdaptorTcpParams = this.getTcpParams();
           
            return result;
        }

        /// <summary>
        /// Used to parse from Hashtable object got through WS Discovery  
        /// </summary>
        /// <param name="targetInfo">Got through WS Discovery functions</param>
        public void Parse(Hashtable targetInfo)
        {
            // One try wraps every key: the first failing conversion, such as non-numeric
            // "tcp-port" text or a value of the wrong type for an enum cast, stops parsing, keeps
            // the fields already set and only logs the error. Keys missing from the table leave
            // their fields untouched.
            try
            {
                // A Hashtable returns null for a missing key, so each absent entry is skipped.
                object value = targetInfo["address"];
                if (value != null)
                    ipAddress = (value.ToString());

                value = targetInfo["domain-name"];
                if (value != null)
                    domain = value.ToString();

                value = targetInfo["snmp-readcomm"];
                if (value != null)
                    this.Settings.ReadCommunity = value.ToString();

                value = targetInfo["snmp-writecomm"];
                if (value != null)
                    this.Settings.WriteCommunity = value.ToString();

                value = targetInfo["snmp-retry"];
                // Int32.Parse throws on non-numeric text, which ends parsing through the catch
                // below; the same holds for the timeout and TCP port.
                if (value != null)
                    this.Settings.SnmpRetries = Int32.Parse(value.ToString());

                value = targetInfo["snmp-timeout"];
                if (value != null)
                    this.Settings.SnmpTimeout = Int32.Parse(value.ToString()) / 1000; // convert from ms to sec

                value = targetInfo["snmp-v3-pwd"];
                if (value != null)
                    this.Settings.V3Password = value.ToString();

                value = targetInfo["snmp-v3-usr"];
                if (value != null)
                    this.Settings.V3Username = value.ToString();

                value = targetInfo["snmp-version"];
                if (value != null)
                    this.Settings.IsUseSnmpV3 = ((SnmpParams.ProtocolVersion)value == SnmpParams.ProtocolVersion.V3);

                value = targetInfo["snmp-v3-level"];
                if (value != null)
                {
                    // Maps the level back onto the two flags getSnmpParams reads; a level outside
                    // these three cases leaves both flags as they were.
                    switch ((SnmpParams.SecLevel)value)
                    {
                        case SnmpParams.SecLevel.AuthPriv:
                            this.Settings.V3Encryption = true;
                            this.Settings.V3Authentication = true;
                            break;
                        case SnmpParams.SecLevel.AuthNoPriv:
                            this.Settings.V3Encryption = false;
                            this.Settings.V3Authentication = true;
                            break;
                        case SnmpParams.SecLevel.NoAuthNoPriv:
                            this.Settings.V3Encryption = false;
                            this.Settings.V3Authentication = false;
                            break;
                    }
                }

                value = targetInfo["snmp-v3-hash"];
                if (value != null)
                    this.Settings.V3AuthenticationMethod = (SnmpParams.AuthProtocol)value;

                value = targetInfo["snmp-v3-encryption"];
                if (value != null)
                    this.Settings.V3EncryptionType = (SnmpParams.PrivProtocol)value;

                value = targetInfo["tcp-port"];
                if (value != null)
                    this.Settings.TcpIpPort = Int32.Parse(value.ToString());

                value = targetInfo["command-center-password"];
                if (value != null)
                    this.Settings.CommandCenterPassword = (value.ToString());

                value = targetInfo["device-user-login"];
                if (value != null)
                {
                    // One device-user login fills both the normal and the accounting login; the
                    // password below does the same for both passwords.
                    this.Login.UserAccessLogin = (value.ToString());
                    this.Login.UserAccessLoginForAccounting = (value.ToString());
                }

                value = targetInfo["device-user-password"];
                if (value != null)
                {
                    this.Login.UserAccessPassword = (value.ToString());
                    this.Login.UserAccessPasswordForAccounting = (value.ToString());
                }

                value = targetInfo["auth-mode"];
                if (value != null)
                {
                    // Only the exact, case-sensitive text "DeviceSetting" selects
                    // DeviceSettingMode; any other value selects PrintMode.
                    this.Login.AuthenticateMode = value.ToString().Equals(@"DeviceSetting") ? ConnectionLoginInfo.AuthenticateModeValues.DeviceSettingMode : ConnectionLoginInfo.AuthenticateModeValues.PrintMode;
                }

                value = targetInfo["soap-is-use-ssl"];
                if (value != null)
                {
                    // bool.Parse accepts "true" or "false" in any letter case; other text throws
                    // and ends parsing through the catch below.
                    this.Wsdl.UseSSL = bool.Parse(value.ToString());
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the caller keeps a partly
                // filled instance.
                logger.Error("Cannot parse Connection Info from Hashtable. Reason:" + ex.Message);
            }
        }

        /// <summary>
        /// Call this method to make sure the connection info is valid after received. 
        /// </summary>
        public void CheckValidation()
        {
            // Zero means not set: port, timeout and retries fall back to the values read from
            // DefaultSettings.xml. A Parse of snmp-timeout 500, for example, leaves 0 and so takes
            // the default timeout here.
            if (this.settings.TcpIpPort == 0)
                this.settings.TcpIpPort = defaultInfo.Settings.TcpIpPort;

            if (this.settings.SnmpTimeout == 0)
                this.settings.SnmpTimeout = defaultInfo.Settings.SnmpTimeout;

            if (this.settings.SnmpRetries == 0)
                this.settings.SnmpRetries = defaultInfo.Settings.SnmpRetries;

            // A missing MAC becomes twelve zero digits, which MacAddressToString shows as
            // 00-00-00-00-00-00.
            if (string.IsNullOrEmpty(this.macAddress))
                this.macAddress = "000000000000";

            // Null or empty communities become "public", for read and write alike.
            if (string.IsNullOrEmpty(this.settings.ReadCommunity))
                this.settings.ReadCommunity = "public";

            if (string.IsNullOrEmpty(this.settings.WriteCommunity))
                this.settings.WriteCommunity = "public";
        }

        /// <summary>
        /// Builds a ConnectionInfo from conf\DefaultSettings.xml beside the executing assembly. The
        /// reader walks every node; an element whose local name matches one of the atomized names
        /// has its text read with ReadElementString, and numbers and booleans are applied only when
        /// TryParse succeeds, so malformed text keeps the constructor default. Matches ignore depth
        /// and parent, and a repeated element overwrites the earlier value.
        /// </summary>
        internal static ConnectionInfo ReadSettingsFromXml()
        {
            ConnectionInfo results = new ConnectionInfo();
            XmlReaderSettings xrs = new XmlReaderSettings();
            xrs.IgnoreWhitespace = true;

            // The atoms are strings, so Equals against reader.LocalName compares by value; this
            // table is not handed to the reader settings.
            NameTable nt = new NameTable();
            object enableNetworkElm = nt.Add(ENABLE_NETWORD);
            object hostNameElm = nt.Add(HOST_NAME);
            object macAddressElm = nt.Add(MAC_ADDRESS);
            object sysLocationElm = nt.Add(SYS_LOCATION);
            object nicFirimwareElm = nt.Add(NIC_FIRMWARE);
            object tcpIpPortElm = nt.Add(TCP_IP_PORT);
            object snmpTimeoutElm = nt.Add(SNMP_TIMEOUT);
            object snmpRetriesElm = nt.Add(SNMP_RETRIES);
            object commandCenterPasswordElm = nt.Add(COMMAND_CENTER_PASSWORD);
            object IsUseSNMPV3Elm = nt.Add(IS_USE_SNMP_V3);
            object readCommunityElm = nt.Add(READ_COMMUNITY);
            object writeCommunityElm = nt.Add(WRITE_COMMUNITY);
            object username = nt.Add(USERNAME);
            object password = nt.Add(PASSWORD);
            object isAuthentication = nt.Add(IS_AUTHENTICATION);
            object authenticationMethod = nt.Add(AUTHENTICATION_METHOD);
            object isEncryption = nt.Add(IS_ENCRYPTION);
            object encryptionType = nt.Add(ENCRYPTION_TYPE);
            object userLoginName = nt.Add(USER_LIST_USERNAME);
            object userListPassword = nt.Add(USER_LIST_PASSWORD);
            object accountingAdministratorCode = nt.Add(ACCOUNTING_ADMINISTRATOR_CODE);
            object userInformation = nt.Add(USER_INFORMATION);
            object authenticationMode = nt.Add(AUTHENTICATE_MODE);
            object userAccessLoginForAccounting = nt.Add(USER_ACCESS_LOGIN_FOR_ACCOUNTING);
            object userAccessPasswordForAccounting = nt.Add(USER_ACCESS_PASSWORD_FOR_ACCOUNTING);
            object wsdlPortElm = nt.Add(WSDL_PORT);
            object wsdlTimeoutElm = nt.Add(WSDL_TIMEOUT);
            object useWsdlElm = nt.Add(USE_WSDL);
            object useSSLElm = nt.Add(USE_SSL);

            // Takes the assembly location up to and including its last directory separator, so a
            // location ending in \app\X.dll yields a directory ending in \app\.
            string exeDir = Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            // The path is joined with a backslash literal; XmlReader.Create throws if the file
            // cannot be opened, and that exception leaves this method.
            XmlReader reader = XmlReader.Create(exeDir + @"conf\DefaultSettings.xml", xrs);
            if (reader != null)
            {
                bool b;
                int value;
                // Starts true so the first pass calls Read; the loop ends when Read returns false
                // at the end of the document.
                bool readNext = true;

                // Short-circuit: when readNext is false, the node left by ReadElementString is
                // examined again without a Read, so an element directly after a consumed one is
                // not skipped.
                while (!readNext || reader.Read())
                {
                    // Snapshot of the current node, compared after all checks to tell whether any
                    // of them consumed it.
                    XmlNodeType startType = reader.NodeType;
                    string startName = reader.LocalName;
                    int startDepth = reader.Depth;
                    // Each check retests NodeType and LocalName, so after ReadElementString
                    // advances, a following element whose check comes later in this chain is
                    // handled in the same pass, while one whose check comes earlier waits for the
                    // next pass.
                    if (reader.NodeType == XmlNodeType.Element && enableNetworkElm.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
                            results.EnableNetwork = b;
                    }
                    if (reader.NodeType == XmlNodeType.Element && tcpIpPortElm.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Settings.TcpIpPort = value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && snmpTimeoutElm.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Settings.SnmpTimeout = value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && snmpRetriesElm.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Settings.SnmpRetries = value;
                    }
                    // String elements are taken as read, including empty text.
                    if (reader.NodeType == XmlNodeType.Element && commandCenterPasswordElm.Equals(reader.LocalName))
                        results.Settings.CommandCenterPassword = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && IsUseSNMPV3Elm.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
                            results.Settings.IsUseSnmpV3 = b;
                    }
                    if (reader.NodeType == XmlNodeType.Element && readCommunityElm.Equals(reader.LocalName))
                        results.Settings.ReadCommunity = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && writeCommunityElm.Equals(reader.LocalName))
                        results.Settings.WriteCommunity = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && username.Equals(reader.LocalName))
                        results.Settings.V3Username = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && password.Equals(reader.LocalName))
                        results.Settings.V3Password = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && isAuthentication.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
                            results.Settings.V3Authentication = b;
                    }
                    if (reader.NodeType == XmlNodeType.Element && authenticationMethod.Equals(reader.LocalName))
                    {
                        // Integer codes are cast straight to the enum; TryParse only checks that
                        // the text is numeric, not that it names a defined member.
                        if (int.TryParse(reader.ReadElementString(), out value))
							results.Settings.V3AuthenticationMethod = (SnmpParams.AuthProtocol)value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && isEncryption.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
							results.Settings.V3Encryption = b;
                    }
                    if (reader.NodeType == XmlNodeType.Element && encryptionType.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
							results.Settings.V3EncryptionType = (SnmpParams.PrivProtocol)value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && userLoginName.Equals(reader.LocalName))
                        results.Login.UserAccessLogin = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && userListPassword.Equals(reader.LocalName))
                        results.Login.UserAccessPassword = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && userAccessLoginForAccounting.Equals(reader.LocalName))
                        results.Login.UserAccessLoginForAccounting = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && userAccessPasswordForAccounting.Equals(reader.LocalName))
                        results.Login.UserAccessPasswordForAccounting = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && accountingAdministratorCode.Equals(reader.LocalName))
                        results.Login.AccountingAdministratorCode = reader.ReadElementString();
                    if (reader.NodeType == XmlNodeType.Element && userInformation.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Login.UserInformation = (ConnectionLoginInfo.UserInformationValues)value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && authenticationMode.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Login.AuthenticateMode = (ConnectionLoginInfo.AuthenticateModeValues)value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && wsdlPortElm.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Wsdl.WsdlPort = value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && wsdlTimeoutElm.Equals(reader.LocalName))
                    {
                        if (int.TryParse(reader.ReadElementString(), out value))
                            results.Wsdl.WsdlTimeout = value;
                    }
                    if (reader.NodeType == XmlNodeType.Element && useWsdlElm.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
                            results.Wsdl.UseWSDL = b;
                    }
                    if (reader.NodeType == XmlNodeType.Element && useSSLElm.Equals(reader.LocalName))
                    {
                        if (bool.TryParse(reader.ReadElementString(), out b))
                            results.Wsdl.UseSSL = b;
                    }
                    // ReadElementString already moved to the next node, so only advance when nothing was consumed.
                    readNext = reader.NodeType == startType && reader.LocalName == startName && reader.Depth == startDepth;
                }

            }
            // If the file opens but holds no matching elements, the result keeps the constructor
            // defaults.
            return results;
        }

        /// <summary>
        /// Create ConnectionInfo from Hashtable and return it.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static ConnectionInfo CreateInfo(Hashtable info)
        {
            // Has the same error handling as Parse, so a bad entry yields a partly filled instance
            // rather than an exception; CheckValidation is not called here.
            ConnectionInfo results = new ConnectionInfo();
            results.Parse(info);
            return results;
        }

        /// <summary>
        /// Lists each field on its own line, appends the nested objects' own ToString output or a
        /// null marker for each, and returns the whole text after LogProtector.Protect; any
        /// exception while building returns only its message.
        /// </summary>
        public override String ToString()
        {
            try
            {
                String ret = String.Empty;
                ret += "deviceId = " + deviceId + Environment.NewLine;
                ret += "macAddress = " + macAddress + Environment.NewLine;
                ret += "hostName = " + hostName + Environment.NewLine;
                ret += "sysLocation = " + sysLocation + Environment.NewLine;
                ret += "nicFirmware = " + nicFirmware + Environment.NewLine;
                ret += "ipAddress = " + ipAddress + Environment.NewLine;
                ret += "modelName = " + modelName + Environment.NewLine;
                ret += "domain = " + domain + Environment.NewLine;
                ret += "networkMask = " + networkMask + Environment.NewLine;
                ret += "enableNetword = " + enableNetword.ToString() + Environment.NewLine;
                ret += "firePimaryNicChangedEvanent = " + firePimaryNicChangedEvanent.ToString() + Environment.NewLine;
                if (settings != null)
                    ret += settings.ToString();
                else
                    ret += "settings = null" + Environment.NewLine;
                if (login != null)
                    ret += login.ToString();
                else
                    ret += "login = null" + Environment.NewLine;
                if (wsdl != null)
                    ret += wsdl.ToString();
                else
                    ret += "wsdl = null" + Environment.NewLine;
                // The nested settings, login and WSDL text pass through LogProtector together with
                // the fields above.
                return LogProtector.Protect(ret);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies the strings and flags; each of the three nested references is
            // then replaced by the result of that object's own Clone, in place of the reference
            // MemberwiseClone copied.
            ConnectionInfo result = (ConnectionInfo)this.MemberwiseClone();
            result.settings = (ConnectionSettingsInfo)this.settings.Clone();
            result.login = (ConnectionLoginInfo)this.login.Clone();
            result.wsdl = (ConnectionKMWSDLInfo)this.wsdl.Clone();
            return result;
        }
    }
}
