using System;
using Fenvevo.Core.Adaptors.Soap;

using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.SOAP.ApplicationManagement;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;

namespace FunctionManagement.Controller.Soap
{
    /// <summary>
    /// Builds the real web service clients by pointing their default address at the given device.
    /// </summary>
    internal class SoapServiceFactory : AbstractServiceFactory
    {
        /// <summary>
        /// This must match the host part of each generated client's default Url exactly. If it does
        /// not, Replace finds nothing and the client keeps calling this local address.
        /// </summary>
        private const string BaseUrl = "http://127.0.0.1:9090";
        #region Public methods

        /// <summary>
        /// Create service use to obtain, manage device control information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain, manage device control information</returns>
        public override IDeviceControlService CreateDeviceControlService(SoapParams soapParams)
        {
            var result = new DeviceControlService();
            // Only the base part is swapped, so the service path in the default Url is kept after
            // the device Uri.
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            // Uses the per-device timeout instead of the client default. The same two steps are
            // repeated for every service below, and a new service needs both of them.
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage authentication/authorization
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage authentication/authorization</returns>
        public override IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService(SoapParams soapParams)
        {
            var result = new AuthenticationAuthorizationService();
            // Same base swap as the other services; the Uri must not end with a slash, or the
            // joined path gets a doubled separator.
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to obtain device information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain device information</returns>
        public override IDeviceInformationService CreateDeviceInformationService(SoapParams soapParams)
        {
            var result = new DeviceInformationService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage certificate
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage certificate</returns>
        public override ICertificateManagementService CreateCertificateManagementService(SoapParams soapParams)
        {
            var result = new CertificateManagementService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage device setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage device setting</returns>
        public override IDeviceSettingService CreateDeviceSettingService(SoapParams soapParams)
        {
            var result = new DeviceSettingService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage box information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage box information</returns>
        public override IBoxInformationService CreateBoxInformationService(SoapParams soapParams)
        {
            var result = new BoxInformationService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage hypas application
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage hypas application</returns>
        public override IHypasApplicationManagementService CreateHypasApplicationManagementService(SoapParams soapParams)
        {
            var result = new HypasApplicationManagementService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage firmware upgrade
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage firmware upgrade</returns>
        public override IFirmwareUpdateService CreateFirmwareUpdateService(SoapParams soapParams)
        {
            var result = new FirmwareUpdateService();
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;
            return result;
        }

        /// <summary>
        /// Create service use to manage panel setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage panel setting</returns>
        public override IPanelSettingService CreatePanelSettingService(SoapParams soapParams)
        {
            var result = new PanelSettingService();
            // Same base swap and timeout as the other services.
            result.Url = result.Url.Replace(BaseUrl, soapParams.Uri);
            result.Timeout = soapParams.SoapTimeout;

            return result;
        }
        #endregion

    }
}
