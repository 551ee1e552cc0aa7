/*
 * Builds the per-protocol connection settings (TCP, FTP, SOAP, SNMP and login) for a
 * FirmwareUpgradeModel from its discovery parameters; the model's AdaptorParams getter calls each
 * builder once and caches the combined result. Most builders only copy fields and apply fixed
 * values. GetSoapParams is the exception: it opens a device controller and reads several device
 * properties over the network, so building SOAP settings costs device round trips and can throw.
 * Security level, encryption and hash for SNMP are chosen from the AuthMode and Privacy strings.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Controllers.DeviceController;
using KDC.DRTool.Common;
using KDC.DRTool.Domain.Discovery;
using System;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models
{
    using Logger = TELBELIA.DRTool.Common.Logger;

    internal class FirmwareUpgradeModelHelper
    {
        public TcpParams GetTcpParams(string ip, CommunicationParams discoveryParams)
        {
            var tcpParams = new TcpParams(ip);
            // The timeout is copied unscaled, while GetSnmpParams multiplies the same
            // CommunicationTimeout by 1000.
            tcpParams.Timeout = discoveryParams.CommunicationTimeout;
            tcpParams.Port = discoveryParams.TcpIpPort;
            return tcpParams;
        }

        public FtpParams GetFtpParams(string ip, CommunicationParams discoveryParams)
        {
            var ftpParams = new FtpParams(ip);
            ftpParams.Pass = discoveryParams.CommandCenterPassword;
            ftpParams.Timeout = discoveryParams.CommunicationTimeout;
            // The fixed "admin" user pairs with the command center password, the same pairing
            // GetLoginParams uses.
            ftpParams.User = "admin";
            return ftpParams;
        }

        public SoapParams GetSoapParams(FirmwareUpgradeModel model)
        {
            // A fresh AdaptorParams holding only the IP is used because reading
            // model.AdaptorParams here would re-enter this method: the getter stores its result
            // only after every builder returns.
            IDeviceController controller = DeviceController.GetController(model.AbsoluteModelName, new AdaptorParams(model.IpAddress));
            RequestResult result = (RequestResult)controller.GetProperty(10998);
            string uuid = string.Empty;
            // A null result leaves uuid as the empty string.
            if (result != null)
            {
                uuid = result.StringValue;
            }
            String signal = "Not support";
            String nickName = "Unknown";

            // If property 5014 returns null, reading StringValue throws, and the catch restores
            // "Not support"; 5012 likewise keeps "Unknown".
            try
            {
                result = (RequestResult)controller.GetProperty(5014);
                signal = result.StringValue;
            }
            catch (Exception)
            {
                signal = "Not support";
            }
            try
            {
                result = (RequestResult)controller.GetProperty(5012);
                nickName = result.StringValue;
            }
            catch (Exception)
            {
            }

            var BRISBANE = DeviceController.GetDeviceGeneration(model.AbsoluteModelName);
            // Only the generation string "WC3" sets the flag passed to the SoapParams constructor.
            var isIB5x = BRISBANE.Equals("WC3");
            // The port is 9091 with SSL and 9090 without; the timeout argument is 300 * 1000 =
            // 300000.
            var soapParams = new SoapParams(model.IpAddress, isIB5x, model.DiscoveryParams.UseSsl,
                model.DiscoveryParams.UseSsl ? 9091 : 9090, 300 * 1000, model.DiscoveryParams.DeviceLogin,
                model.DiscoveryParams.DevicePass, uuid, signal, true);
            // Unlike 5014 and 5012, this read is not wrapped in try, so its exceptions propagate;
            // a null result passes a null NIC version.
            var nicVersion = (RequestResult)controller.GetProperty(5019);
            soapParams.IsIB5xInstalled = isIB5xInstalled(model.AbsoluteModelName, nicVersion != null ? nicVersion.StringValue : null);
            // Model names containing "LOCALUSBDEVICE" get the nickname read from 5012 (or
            // "Unknown") as their serial number.
            if (model.AbsoluteModelName != null && model.AbsoluteModelName.Contains("LOCALUSBDEVICE"))
            {
                soapParams.SerialNumber = nickName;
            }

            // Properties 2108152 to 2108159 each map to one feature; only the first vector element
            // is used, and a null or empty result leaves that feature's version unset.
            if (soapParams.IsUseSoap)
            {
                result = (RequestResult)controller.GetProperty(2108152);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_SCAN, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108153);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_EMAIL, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108154);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_FAX, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108155);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_SMB, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108156);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_ADDRESS, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108157);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_FTP, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108158);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_FILTERING, (string)result.VectorValue[0]);
                }

                result = (RequestResult)controller.GetProperty(2108159);
                if (result != null && result.VectorValue != null && result.VectorValue.Count > 0)
                {
                    soapParams.SetRequestVersion(SoapParams.FeatureList.FEATURE_PROXY, (string)result.VectorValue[0]);
                }
            }

            return soapParams;
        }

        public SnmpParams GetSnmpParams(FirmwareUpgradeModel model)
        {
            var snmpParams = new SnmpParams(model.IpAddress);
            // Any Privacy other than "AES", including null or empty, selects DES.
            snmpParams.Encryption = (model.DiscoveryParams.Privacy == "AES")
                ? SnmpParams.PrivProtocol.PRIV_AES
                : SnmpParams.PrivProtocol.PRIV_DES;
            // Any AuthMode other than "MD5" selects SHA, even when the security level ends up
            // without authentication.
            snmpParams.Hash = (model.DiscoveryParams.AuthMode == "MD5")
                ? SnmpParams.AuthProtocol.AUTH_MD5
                : SnmpParams.AuthProtocol.AUTH_SHA;
            snmpParams.Level = GetSecurityLevel(model.DiscoveryParams.AuthMode, model.DiscoveryParams.Privacy);
            // SNMPv3 is chosen when UserSnmpv3 is set; otherwise version 1, never version 2.
            snmpParams.Protocol = (model.DiscoveryParams.UserSnmpv3)
                ? SnmpParams.ProtocolVersion.Snmp3
                : SnmpParams.ProtocolVersion.Snmp1;
            snmpParams.Password = model.DiscoveryParams.Password;
            snmpParams.User = model.DiscoveryParams.UserName;
            snmpParams.ReadCommunity = model.DiscoveryParams.ReadCommunity;
            snmpParams.WriteCommunity = model.DiscoveryParams.WriteCommunity;
            snmpParams.Retry = model.DiscoveryParams.SnmpRetries;
            // A timeout of 5 becomes 5000 here.
            snmpParams.Timeout = model.DiscoveryParams.CommunicationTimeout * 1000;
            return snmpParams;
        }

        public LoginParams GetLoginParams(FirmwareUpgradeModel model)
        {
            var loginParams = new LoginParams();
            loginParams.UserAccessLogin = model.DiscoveryParams.DeviceLogin;
            loginParams.UserAccessPassword = model.DiscoveryParams.DevicePass;
            loginParams.CommandCenterLogin = "admin";
            loginParams.CommandCenterPassword = model.DiscoveryParams.CommandCenterPassword;
            loginParams.AuthenticationMode = model.DiscoveryParams.AuthMode;
            // The command center login is fixed to "admin", and device user information is always
            // flagged for use.
            loginParams.IsUseDeviceUserInformation = true;
            return loginParams;
        }

        /// <summary>
        /// Authentication counts only for "MD5" or "SHA1", privacy only for "AES" or "DES". For
        /// example, ("SHA1", "AES") gives SEC_AUTHPRIV, ("MD5", "") gives SEC_AUTHNOPRIV, and ("",
        /// "DES") gives SEC_NOAUTHNOPRIV, since privacy without authentication is ignored.
        /// </summary>
        private SnmpParams.SecLevel GetSecurityLevel(string authMode, string privacy)
        {
            var auth = (authMode == "MD5" || authMode == "SHA1");
            var priv = (privacy == "AES" || privacy == "DES");
            if (auth)
            {
                if (priv) { return SnmpParams.SecLevel.SEC_AUTHPRIV; }
            }
            if (auth && !priv) { return SnmpParams.SecLevel.SEC_AUTHNOPRIV; }
            return SnmpParams.SecLevel.SEC_NOAUTHNOPRIV;
        }

        /// <summary>
        /// Returns true only for a WC3 generation whose NIC version contains "IB-50" or "IB-51",
        /// such as "IB-51 x.y"; a null or empty version returns false.
        /// </summary>
        private bool isIB5xInstalled(String modelName, String nicVersion)
        {
            bool isWC3 = DeviceController.GetDeviceGeneration(modelName).Equals("WC3");

            if (!isWC3)
            {
                return false;
            }
            if (!String.IsNullOrEmpty(nicVersion))
            {
                if (nicVersion.Contains("IB-50") || nicVersion.Contains("IB-51"))
                {
                    Logger.Log.DebugFormat("isSoapSupported: FALSE : Is WC3 and NicFirmware: {0}", nicVersion);
                    return true;
                }
            }
            return false;
        }
    }
}
