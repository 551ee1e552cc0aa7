/*
 * Builds the connection settings for a discovered device, one block per transport: SNMP, FTP,
 * login, SOAP and TCP, each taken from the device's IP address and discovery parameters.
 * GetAdaptorParams calls the five builders in turn and packs their results into one AdaptorParams.
 * The SOAP builder also queries the device through a controller for its serial number, system ID,
 * NIC firmware and service versions, so building parameters can be slow or throw. The other
 * builders only copy and map stored settings.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using static TELBELIA.DRTool.Common.Logger;
using KDC.DRTool.Common;
using KDC.DRTool.Domain.Discovery;

namespace Fenvevo.Device.Controllers.DeviceController
{
    public class AdaptorParamsHelper
    {
        /// <summary>
        /// Every builder reads device.DiscoveryParams, so a device without discovery parameters
        /// fails here, and any exception the SOAP step lets through ends this call.
        /// </summary>
        public AdaptorParams GetAdaptorParams(DiscoveredDeviceModel device)
        {
            AdaptorParams _Params = new AdaptorParams(device.IpAddress);
            _Params.AdaptorSnmpParams = GetSnmpParams(device);
            _Params.AdaptorFtpParams = GetFtpParams(device.IpAddress, device.DiscoveryParams);
            _Params.AdaptorLoginParams = GetLoginParams(device);
            _Params.AdaptorSoapParams = GetSoapParams(device);
            _Params.AdaptorTcpParams = GetTcpParams(device.IpAddress, device.DiscoveryParams);
            return _Params;            
        }

        public TcpParams GetTcpParams(string ip, CommunicationParams discoveryParams)
        {
            // Timeout and port are copied straight from the discovery settings, with no checks or
            // defaults.
            return new TcpParams(ip) { Timeout = discoveryParams.CommunicationTimeout, Port = discoveryParams.TcpIpPort };
        }

        public FtpParams GetFtpParams(string ip, CommunicationParams discoveryParams)
        {
            // The FTP user is fixed at admin and paired with the command center password, the same
            // pair GetLoginParams sets as its command center login.
            return new FtpParams(ip) { Pass = discoveryParams.CommandCenterPassword, Timeout = discoveryParams.CommunicationTimeout, User = "admin" };
        }

        public SoapParams GetSoapParams(DiscoveredDeviceModel model)
        {
            // The controller gets an AdaptorParams holding only the IP address, so the reads below
            // use that constructor's defaults, not the SNMP or login settings built elsewhere in
            // this class.
            IDeviceController _Controller = DeviceController.GetController(model.AbsoluteModelName, new AdaptorParams(model.IpAddress));
            RequestResult _Result = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_ENGINE_SERIAL_NUMBER);
            // A null result leaves the serial number empty instead of failing, while the two reads
            // after it rely on try blocks and keep their placeholder text when they throw.
            string _serialNumber = string.Empty;
            if(_Result != null)
            {
                _serialNumber = _Result.StringValue;
            }

            string _systemID = "Not support";
            string _nrssVersion = "Unknown";
            try
            {
                _systemID = ((RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_MACHINE_SYSTEM_ID_STRING)).StringValue;
            }
            catch (Exception)
            {
                _systemID = "Not support";
            }

            try
            {
                _nrssVersion = ((RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_NRSS_VERSION)).StringValue;
            }
            catch (Exception)
            { }

            // Generation WC3 is the only case that turns on the custom namespace, and the same
            // check gates isIB5xInstalled below.
            bool _IsUsingCustomNameSpace = DeviceController.GetDeviceGeneration(model.AbsoluteModelName).Equals("WC3") ? true : false;
            // The port is 9091 with SSL and 9090 without, and the timeout argument is 1000*300,
            // which is 300000. Login and password are the user access credentials, not the command
            // center pair.
            SoapParams _SoapParams = new SoapParams(model.IpAddress, _IsUsingCustomNameSpace, model.DiscoveryParams.UseSsl, model.DiscoveryParams.UseSsl ? 9091 : 9090,1000*300,model.DiscoveryParams.DeviceLogin, model.DiscoveryParams.DevicePass, _serialNumber, _systemID, true);

            // If the NIC firmware read throws or returns null, IsIB5xInstalled keeps the value the
            // constructor gave it.
            try
            {
               RequestResult nicFirmwareversion = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_NIC_FIRMWARE_VERSION);
               _SoapParams.IsIB5xInstalled = this.isIB5xInstalled(model.AbsoluteModelName, nicFirmwareversion.StringValue);
            }
            catch (Exception)
            {
            }
            // For model names containing LOCALUSBDEVICE, the serial number becomes the version
            // string read above, which is Unknown when that read failed.
            if (model.AbsoluteModelName != null && model.AbsoluteModelName.Contains("LOCALUSBDEVICE"))
            {
                _SoapParams.SerialNumber = _nrssVersion;
            }

            // Each block reads one property. When the property's vector has at least one element,
            // its first element becomes the request version of the paired feature, and a null or
            // empty vector leaves that feature unchanged. These reads are outside try blocks, so
            // an exception or a null result ends the method.
            if (_SoapParams.IsUseSoap)
            {
                RequestResult _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_LOCAL_ACCESS_SERVICE_SUPPORTED_SERVICES);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.NIC, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_NRSS_COMMANDS);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.LOCAL_ACCESS_SERVICE, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_BROADCAST_SERVICE_SUPPORTED_SERVICES);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.BROADCAST_SERVICE, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_EParts_COMMANDS);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.NRSS_COMMAND_SERVICES, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_ADVANCED_ACCOUNTING_MANAGER_SUPPORTED_SERVICES);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.ADVANCED_ACCOUNTING_MANAGER, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_ADVANCED_ACCOUNTING_MANAGER_SPS_SUPPORTED_SERVICES_VERSION);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.ADVANCED_ACCOUNTING_MANAGER_SPS, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_REMOTE_ADMINISTRATION_SCRIPTING_COMMAND_SERVICE_SUPPORTED_SERVICES);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.REMOTE_ADMINISTRATION_SCRIPTING_COMMAND_SERVICE, (string)_RequestResult.VectorValue[0]);
                }

                _RequestResult = (RequestResult)_Controller.GetProperty((int)PROPERTY_ID.PROPERTY_ADVANCED_DEVICE_MANAGER_SUPPORTED_SERVICES);
                if (_RequestResult.VectorValue != null && _RequestResult.VectorValue.Count > 0)
                {
                    _SoapParams.SetRequestVersion(SoapParams.FeatureList.ADVANCED_DEVICE_MANAGER, (string)_RequestResult.VectorValue[0]);
                }
            }
            return _SoapParams;
        }

        public SnmpParams GetSnmpParams(DiscoveredDeviceModel model)
        {
            SnmpParams _Params = new SnmpParams(model.IpAddress);
            // Any Privacy other than AES, including an empty one, selects DES, and any AuthMode
            // other than MD5 selects SHA_1. For example, AuthMode SHA1 with an empty Privacy gives
            // Hash SHA_1, Encryption DES and Level AUTH_NO_PRIV.
            _Params.Encryption = model.DiscoveryParams.Privacy == "AES" ? SnmpParams.PrivProtocol.AES_128 : SnmpParams.PrivProtocol.DES;
            _Params.Hash = model.DiscoveryParams.AuthMode == "MD5" ? SnmpParams.AuthProtocol.MD5 : SnmpParams.AuthProtocol.SHA_1;
            _Params.Level = GetSecurityLevel(model.DiscoveryParams.AuthMode, model.DiscoveryParams.Privacy);
            // When UserSnmpv3 is false the protocol falls back to SNMP v1, yet the v3 user and
            // password are still copied below.
            if (model.DiscoveryParams.UserSnmpv3)
            {
                _Params.Protocol = SnmpParams.ProtocolVersion.SNMP_V3;
            }
            else
            {
                _Params.Protocol = SnmpParams.ProtocolVersion.SNMP_V1;
            }
            _Params.Password = model.DiscoveryParams.Password;
            _Params.User = model.DiscoveryParams.UserName;
            _Params.ReadCommunity = model.DiscoveryParams.ReadCommunity;
            _Params.WriteCommunity = model.DiscoveryParams.WriteCommunity;
            _Params.Retry = model.DiscoveryParams.SnmpRetries;
            _Params.Timeout = model.DiscoveryParams.CommunicationTimeout;
            return _Params;
        }

        public LoginParams GetLoginParams(DiscoveredDeviceModel model)
        {
            LoginParams _Params = new LoginParams();
            _Params.UserAccessLogin = model.DiscoveryParams.DeviceLogin;
            _Params.UserAccessPassword = model.DiscoveryParams.DevicePass;
            // The command center login is fixed at admin, matching the FTP user.
            _Params.CommandCenterLogin = "admin";
            _Params.CommandCenterPassword = model.DiscoveryParams.CommandCenterPassword;
            _Params.AuthenticationMode = model.DiscoveryParams.AuthMode;
            _Params.IsUseDeviceUserInformation = true;
            return _Params;
        }

        /// <summary>
        /// Auth counts only for exactly MD5 or SHA1, and privacy only for exactly AES or DES.
        /// Privacy without auth falls to NO_AUTH: an empty AuthMode with AES returns NO_AUTH, while
        /// MD5 with AES returns AUTH_PRIV.
        /// </summary>
        private SnmpParams.SecLevel GetSecurityLevel(string authMode, string privacy)
        {
            bool _AndMode = (authMode == "MD5" || authMode == "SHA1") ;
            bool _PrivacyMode = (privacy == "AES" || privacy == "DES");
            if(_AndMode && _PrivacyMode)
            {
                return SnmpParams.SecLevel.AUTH_PRIV;
            }
            else if(_AndMode && !_PrivacyMode)
            {
                return SnmpParams.SecLevel.AUTH_NO_PRIV;
            }
            return SnmpParams.SecLevel.NO_AUTH;
        }

        /// <summary>
        /// Returns true only for generation WC3 with a NIC version containing IB-50 or IB-51. For
        /// example, IB-51 1.2 gives true, while IB-52 or a null version gives false. Any other
        /// generation returns false before the version is read.
        /// </summary>
        private bool isIB5xInstalled(string modelName, string nicVersion)
        {
            if (!DeviceController.GetDeviceGeneration(modelName).Equals("WC3"))
                return false;

            if (!string.IsNullOrEmpty(nicVersion))
            {
                if (nicVersion.Contains("IB-50") || nicVersion.Contains("IB-51")) // WC3 && (IB-50 || IB-51)
                {
                    Log.DebugFormat("isSoapSupported: FALSE : Is WC3 and NicFirmware: {0}", nicVersion);
                    return true;
                }
            }

            return false;
        }
    }
}
