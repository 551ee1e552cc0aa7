/*
 * Drives firmware updates through a SOAP service. The constructor logs in through an
 * authentication communicator and builds the service proxy with the configured address and
 * timeout. It then attaches the login token to the proxy. SendUpdateRequest2 starts an update
 * described by host information and a file location, CheckDownloadStatus queries the download by
 * id, and Logout ends the session. Service errors in these calls are logged and returned as FAIL
 * results, while a failing login in the constructor is not caught there.
 */
using System;
using Fenvevo.Core.Adaptors.Soap;
using log4net;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    public sealed class SoapFirmwareUpdateCommunicator2
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        private readonly IFirmwareUpdateService _firmwareUpdateService;
        /// <summary>
        /// The same communicator that logged in is kept so Logout can end its session.
        /// </summary>
        private readonly SoapAuthenticationAuthorizationCommunicator _authenticationService;

        public SoapFirmwareUpdateCommunicator2(SoapParams soapParams)
        {
        	_authenticationService = new SoapAuthenticationAuthorizationCommunicator(soapParams);
            // Login has to come first because the token is read from the communicator right after
            // the proxy is built.
            _authenticationService.LoginSystem();

            _firmwareUpdateService = CreateFirmwareUpdateService(soapParams);
            _firmwareUpdateService.UserToken = _authenticationService.UserToken;
        }

        private static IFirmwareUpdateService CreateFirmwareUpdateService(SoapParams soapParams)
        {
            var firmwareUpdateService = new FirmwareUpdateService();
            
            firmwareUpdateService.Url = firmwareUpdateService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            firmwareUpdateService.Timeout = soapParams.SoapTimeout;
            
            return firmwareUpdateService;
        }

        public FirmwareUpdateResult2 SendUpdateRequest2(SoapFirmwareUpdateParams2 firmwareUpgradeParams)
        {
            Log.Debug("SoapFirmwareUpdateCommunicator.SendUpgradeRequest(): Started"); 
            
            FirmwareUpdateResult2 result = new FirmwareUpdateResult2();
            
            var request = GetFirmwareUpdateRequest(firmwareUpgradeParams);
            try
            {
                var response = _firmwareUpdateService.start_firmware_update(request);
                // The id and result are copied only when the reply marks its id as present. A null
                // reply, or one without an id, leaves the freshly created result as it was.
                if (response != null && response.idSpecified)
                {
                    result.Id = response.id;
                    result.Result2 = response.result;
                }
            }
            catch (Exception excep)
            {
                Log.Error("SoapFirmwareUpdateCommunicator.SendUpgradeRequest(): Exception caught:", excep);
                
                // Only Result2 is set on failure; Id is left as created.
                result.Result2 = RESULT_CODE_TYPE.FAIL;
            }

            Log.Debug("SoapFirmwareUpdateCommunicator.SendUpgradeRequest(): Finished"); 
            
            return result;
        }

        public DownloadStatusResult CheckDownloadStatus(int id)
        {
            Log.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Started"); 
            
            DownloadStatusResult result = new DownloadStatusResult();

            // The given id is sent unchanged; it is not checked here.
            var request = new get_download_statusRequest()
            {
                id = id
            };

            try
            {
                var response = _firmwareUpdateService.get_download_status(request);
                // A null reply leaves both Result and Status as created.
                if (response != null)
                {
                    result.Result = response.result;
                    result.Status = response.status;
                }
            }
            catch (Exception excep)
            {
                Log.Error("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Exception caught:", excep);
                
                result.Result = RESULT_CODE_TYPE.FAIL;
            }

            Log.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus(): Finished"); 
            
            return result;
        }

        private static start_firmware_updateRequest GetFirmwareUpdateRequest(SoapFirmwareUpdateParams2 firmwareUpgradeParams)
        {
            var request = new start_firmware_updateRequest();
            
            request.host_information = new HOST_INFORMATION_ENTRY();
            if (!String.IsNullOrEmpty(firmwareUpgradeParams.HostName))
            {
                request.host_information.host_name = firmwareUpgradeParams.HostName;
            }

            if (!String.IsNullOrEmpty(firmwareUpgradeParams.Ipv4Address))
            {
                request.host_information.ipv4_address = new IPV4_ADDRESS_TYPE()
                {
                    Value = firmwareUpgradeParams.Ipv4Address
                };
            }

            if (!String.IsNullOrEmpty(firmwareUpgradeParams.Ipv6Address))
            {
                request.host_information.ipv6_address = new IPV6_ADDRESS_TYPE
                {
                    Value = firmwareUpgradeParams.Ipv6Address
                };
            }

            request.port_number = firmwareUpgradeParams.PortNumber;
            request.path = firmwareUpgradeParams.Path;
            request.master_file_name = firmwareUpgradeParams.MasterFileName;

            return request;
        }

        /// <summary>
        /// The stored token is passed through, and any error is left to LogoutSystem's own
        /// handling.
        /// </summary>
        public void Logout()
        {
            if (_authenticationService != null)
            {
                _authenticationService.LogoutSystem(_authenticationService.UserToken);
            }
        }
    }
}
