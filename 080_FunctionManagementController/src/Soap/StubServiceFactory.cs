using System;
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
    /// Every factory method throws, so this type can only stand in where no service is ever
    /// created.
    /// </summary>
    internal sealed class StubServiceFactory : AbstractServiceFactory
    {
        #region Public methods

        /// <summary>
        /// Create service use to obtain, manage device control information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain, manage device control information</returns>
        public override IDeviceControlService CreateDeviceControlService(SoapParams soapParams)
        {
            // Throws for any input, including a null soapParams, before the parameter is read.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage authentication/authorization
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage authentication/authorization</returns>
        public override IAuthenticationAuthorizationService CreateAuthenticationAuthorizationService(SoapParams soapParams)
        {
            // Throws like every other method here, so a caller that needs this service must use a
            // different factory.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to obtain device information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to obtain device information</returns>
        public override IDeviceInformationService CreateDeviceInformationService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage certificate
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage certificate</returns>
        public override ICertificateManagementService CreateCertificateManagementService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage device setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage device setting</returns>
        public override IDeviceSettingService CreateDeviceSettingService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage box information
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage box information</returns>
        public override IBoxInformationService CreateBoxInformationService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage hypas application
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage hypas application</returns>
        public override IHypasApplicationManagementService CreateHypasApplicationManagementService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage firmware upgrade
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage firmware upgrade</returns>
        public override IFirmwareUpdateService CreateFirmwareUpdateService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Create service use to manage panel setting
        /// </summary>
        /// <param name="soapParams">specified device</param>
        /// <returns>service use to manage panel setting</returns>
        public override IPanelSettingService CreatePanelSettingService(SoapParams soapParams)
        {
            // Throws like every other method here.
            throw new NotImplementedException();
        }

        #endregion
    }
}
