using log4net;
using Fenvevo.Core.Adaptors.Soap;
using System;
using Fenvevo.Device.Controllers.FirmwareController.SoapServices.FirmwareUpdate;
using Fenvevo.Device.Controllers.FirmwareController.Upgraders;

namespace Fenvevo.Device.Controllers.FirmwareController.SoapServices
{
	/// <summary>
	/// This class obtains SOAP connect to target printer and provides firmware update methods.
	///     Operator can request firmware update by send  firmware update command.
	///     Operator can recognize firmware download status by send  download status.
	/// </summary>
	public sealed class SoapFirmwareUpdateCommunicator
	{
		private readonly IFirmwareUpdateService _firmwareUpdateService;
		private readonly SoapAuthenticationAuthorizationCommunicator _authenticationService;

		/// <summary>
		/// This field holds the instance of ILog object to use
		/// in logging the debug and error messages of this class.
		/// </summary>
		private readonly ILog _log = LogManager.GetLogger("fenvevo.log");

		/// <param name="soapParams">target printer address and authentication info.</param>
		public SoapFirmwareUpdateCommunicator(SoapParams soapParams)
		{
			// Prepare soap communicators.
			_authenticationService = new SoapAuthenticationAuthorizationCommunicator(soapParams);
			// Login happens in the constructor, so a failed login throws and no instance is
			// created.
			_authenticationService.LoginSystem();
			
			_firmwareUpdateService = CreateFirmwareUpdateService(soapParams);
			// The token is attached to the proxy, so every later call runs under this login
			// session.
			_firmwareUpdateService.UserToken = _authenticationService.UserToken;
		}

		private static IFirmwareUpdateService CreateFirmwareUpdateService(SoapParams soapParams)
		{
			IFirmwareUpdateService firmwareUpdateService = new FirmwareUpdateService();

			// The generated placeholder base address is replaced with the device URI, in the same
			// way as the authentication proxy.
			firmwareUpdateService.Url = firmwareUpdateService.Url
				.Replace("http://127.0.0.1:9090", soapParams.Uri);

			// In milliseconds
			firmwareUpdateService.Timeout = soapParams.SoapTimeout;

			return firmwareUpdateService;
		}

		/// <summary>
		/// This method handles the Firmware Update-SendUpdateRequest method. By sending this request, 
		/// host can get download information and check the result of updating request and an unique id
		/// to use at preparation confirmation process. The process is one of the firmware signature methods 
		/// and provides a procedure for a remote host to acquire download information.
		/// </summary>
		public FirmwareUpdateResult SendUpdateRequest(SoapFirmwareUpdateParams firmwareUpgradeParams)
		{
			_log.Debug("SoapFirmwareUpdateCommunicator.SendUpgradeRequest called");

			// If the response is null or carries no id, the result keeps its defaults and the
			// caller sees whatever default Result holds.
			var result = new FirmwareUpdateResult();

			// create firmware update request.
			start_firmware_updateRequest startFirmwareUpdateRequest = GetFirmwareUpdateRequest(firmwareUpgradeParams);

			try
			{
				// request to web service.
				start_firmware_updateResponse response = _firmwareUpdateService.start_firmware_update(startFirmwareUpdateRequest);
				
				// get result and parameter to confirm download state.
				if (response != null && response.idSpecified)
				{
					result.Id = response.id;
					result.Result = response.result;
				}
			}
			catch (Exception ex)
			{
				_log.Error("SoapFirmwareUpdateCommunicator.SendUpgradeRequest", ex);
				// Transport errors are turned into INTERNAL_ERROR rather than thrown, so the
				// caller only has to check Result.
				result.Result = RESULT_CODE_TYPE.INTERNAL_ERROR;
			}
			_log.Debug("SoapFirmwareUpdateCommunicator.SendUpgradeRequest finished");

			return result;
		}

		/// <summary>
		/// This method handles the Firmware Update-CheckDownloadStatus method. By sending this request, 
		/// client agent can check NW-I/F board acquiring firmware. This method is one of the firmware 
		/// signature methods and provides a procedure for a host to confirm the status during downloading firmware file.
		/// </summary>
		public DownloadStatusResult CheckDownloadStatus(int id)
		{
			_log.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus called");

			var result = new DownloadStatusResult();

			// create download status request.
			get_download_statusRequest getDownloadStatusRequest = new get_download_statusRequest();
			// This is the id returned by start_firmware_update, which links the status query to
			// that update request.
			getDownloadStatusRequest.id = id;

			try
			{
				// request web server.
				get_download_statusResponse response = _firmwareUpdateService.get_download_status(getDownloadStatusRequest);
				
				// get result and current status.
				if (response != null)
				{
					result.Result = response.result;
					result.Status = response.status;
				}
			}
			catch (Exception ex)
			{
				_log.Error("SoapFirmwareUpdateCommunicator.CheckDownloadStatus", ex);
				// Errors are reported through Result rather than thrown, so the polling loop stops
				// on its next check.
				result.Result = RESULT_CODE_TYPE.INTERNAL_ERROR;
			}
			_log.Debug("SoapFirmwareUpdateCommunicator.CheckDownloadStatus finished");

			return result;
		}

		/// <summary>
		/// create firmware update request.
		/// </summary>
		/// <param name="firmwareUpgradeParams">Upgrade parameter</param>
		private static start_firmware_updateRequest GetFirmwareUpdateRequest(SoapFirmwareUpdateParams firmwareUpgradeParams)
		{
			var startFirmwareUpdateRequest = new start_firmware_updateRequest();
			
			startFirmwareUpdateRequest.host_information = new HOST_INFORMATION_ENTRY();
			
			// Host name and addresses are set only when present. The device uses them, with the
			// port and path, to fetch the file from the local HTTP server.
			if (!String.IsNullOrEmpty(firmwareUpgradeParams.HostName))
			{
				startFirmwareUpdateRequest.host_information.host_name = firmwareUpgradeParams.HostName;
			}
			
			if (!String.IsNullOrEmpty(firmwareUpgradeParams.Ipv4Address))
			{
				startFirmwareUpdateRequest.host_information.ipv4_address = new IPV4_ADDRESS_TYPE();
				startFirmwareUpdateRequest.host_information.ipv4_address.Value = firmwareUpgradeParams.Ipv4Address; 
				
			}
			
			if (!String.IsNullOrEmpty(firmwareUpgradeParams.Ipv6Address))
			{
				startFirmwareUpdateRequest.host_information.ipv6_address = new IPV6_ADDRESS_TYPE();
				startFirmwareUpdateRequest.host_information.ipv6_address.Value = firmwareUpgradeParams.Ipv6Address;
			}

			startFirmwareUpdateRequest.port_number = firmwareUpgradeParams.PortNumber;
			startFirmwareUpdateRequest.path = firmwareUpgradeParams.Path;
			startFirmwareUpdateRequest.master_file_name = firmwareUpgradeParams.MasterFileName;

            return startFirmwareUpdateRequest;
		}

		public void Logout()
		{
			if (_authenticationService != null)
			{
				_authenticationService.LogoutSystem(_authenticationService.UserToken);
			}
		}

	} // End of class
} // End of namespace
