using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.SOAP.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;
using Fenvevo.Device.Controllers.SOAP.ApplicationManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;

namespace FunctionManagement.Controller.Soap
{
    /// <summary>
    /// Exposes methods to create services used to communicate with specified device.
    /// </summary>
    public abstract class AbstractServiceFactory
    {
        #region Create Service

        /// <summary>
        /// Create service use to obtain, manage device control information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain, manage device control information</returns>
        public abstract IDeviceControlService CreateDeviceControlService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage authentication/authorization
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage authentication/authorization</returns>
        public abstract IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService(SoapParams soapParams);

        /// <summary>
        /// Create service use to obtain device information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain device information</returns>
        public abstract IDeviceInformationService CreateDeviceInformationService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage certificate
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage certificate</returns>
        public abstract ICertificateManagementService CreateCertificateManagementService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage device setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage device setting</returns>
        public abstract IDeviceSettingService CreateDeviceSettingService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage box information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage box information</returns>
        public abstract IBoxInformationService CreateBoxInformationService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage hypas application
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage hypas application</returns>
        public abstract IHypasApplicationManagementService CreateHypasApplicationManagementService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage firmware upgrade
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage firmware upgrade</returns>
        public abstract IFirmwareUpdateService CreateFirmwareUpdateService(SoapParams soapParams);

        /// <summary>
        /// Create service use to manage panel setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage panel setting</returns>
        public abstract IPanelSettingService CreatePanelSettingService(SoapParams soapParams);

        #endregion

    }
}
