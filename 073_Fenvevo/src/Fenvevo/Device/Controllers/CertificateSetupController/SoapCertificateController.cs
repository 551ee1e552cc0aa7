/*
 * Manages certificates on a device through SOAP proxies: it imports, deletes, views and renews
 * device and root certificates, assigns device certificates to protocols, creates CSRs, starts
 * enrollment, and reads or writes SCEP settings. Most public operations follow one path. WsdlLogin
 * gets a token from the login controller and stores it on the certificate proxy.
 * IsSecuredProtocolEnabled and CheckIfUserIsAdminKmwsdl then gate the request, the proxy is
 * called, and the device's RESULT_CODE_TYPE is turned into an OperationResult. Failures travel as
 * CertificateControllerException carrying an OperationResult, which some methods turn back into a
 * return value and others rethrow. The token on the certificate proxy is state shared with the
 * other proxies, and GetImportedCertificates sets static capability flags on
 * X509CertificateWrapper that later certificate listings read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Controllers.CertificateSetupController.Helpers;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement.RESULT_CODE_TYPE;
    using AuthResultCode = Fenvevo.Core.Services.Soap.AuthenticationAuthorization.UserInformation.RESULT_CODE_TYPE;
    using SettingsResultCode = Fenvevo.Core.Services.Soap.DeviceSettingManagement.DeviceSettings.RESULT_CODE_TYPE;
    using InfoResultCode = Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation.RESULT_CODE_TYPE;

    /// <summary>
    /// Implements ICertificateController on top of BaseCertificateSetupController for devices
    /// reached through SOAP. One instance owns one set of proxies and one login controller.
    /// Consecutive operations on the same instance reuse those proxies and overwrite the token on
    /// _service each time they log in, so operations on one instance depend on the order in which
    /// they run.
    /// </summary>
    class SoapCertificateController : BaseCertificateSetupController, ICertificateController
    {
        /// <summary>
        /// Every message is prefixed with the class and method name, so one operation can be
        /// followed through the log from its Started line to its Finished line.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Certificate management proxy and holder of the class-wide session token. WsdlLogin
        /// results are stored in its UserToken, CheckIfUserIsAdminKmwsdl receives that token, other
        /// proxies copy it before their own calls, and WsdlLogout hands it back to the login
        /// controller.
        /// </summary>
        private readonly ICertificateManagementService _service;
        /// <summary>
        /// Used only inside CheckIfUserIsAdminKmwsdl, to ask get_user_information for the access
        /// level of the token's user when the device reports that it supports that call.
        /// </summary>
        private readonly IAuthenticationAuthorizationService _loginService;
        /// <summary>
        /// Network-settings proxy. Its token is either copied as a string from _service (capability
        /// checks and the admin fallback) or replaced by a fresh login (the SCEP methods).
        /// DeviceServiceWsdlLogout releases whatever token it holds at that moment.
        /// </summary>
        private readonly IDeviceSettingService _deviceSettingsService;
        /// <summary>
        /// Device identification proxy, used only by isWifiSupported, which hands it the same token
        /// object that _service holds.
        /// </summary>
        private readonly IDeviceInformationService _deviceInfoService;
        /// <summary>
        /// Performs the network restart requested through RestartNetwork; looked up once in the
        /// constructor from the model name and adaptor parameters.
        /// </summary>
        private readonly RestartDeviceController.IRestartDeviceController _restartDeviceController;
        /// <summary>
        /// SOAP connection settings from which every proxy URL and timeout is built; the
        /// constructor may override its SSL flag and port.
        /// </summary>
        private readonly SoapParams _soapParams;
        /// <summary>
        /// Passed to DeviceController.GetController for the capability checks in
        /// GetImportedCertificates.
        /// </summary>
        private readonly AdaptorParams _adaptorParams;
        /// <summary>
        /// Issues tokens for WsdlLogin and takes them back in the two logout helpers; built from
        /// the adaptor parameters and the base model name, with an empty string as its third
        /// argument.
        /// </summary>
        private Device.Controllers.LoginController.ILoginController _loginController;
        
        /// <summary>
        /// Builds the four SOAP proxies and points them at the configured device. The order
        /// matters: _soapParams is filled and, for HTTPS, adjusted before the proxy URLs are
        /// rewritten from it, and the restart controller is obtained last.
        /// </summary>
        public SoapCertificateController(CommunicationSettings communicationSettings)
            : base(communicationSettings)
        {
            _service = new CertificateManagementService();
            _loginService = new AuthenticationAuthorizationService();
            _deviceSettingsService = new DeviceSettingService();
            _deviceInfoService = new DeviceInformationService();
            // A new SoapParams is built from the adaptor's SOAP values, so the HTTPS override
            // below changes this controller's own object and not the adaptor's settings.
            _soapParams = new SoapParams(communicationSettings.AdaptorParams.AdaptorSoapParams.Address,
                communicationSettings.AdaptorParams.AdaptorSoapParams.IsUseSoap,
                communicationSettings.AdaptorParams.AdaptorSoapParams.IsUseSSL,
                communicationSettings.AdaptorParams.AdaptorSoapParams.SoapPort,
                communicationSettings.AdaptorParams.AdaptorSoapParams.SoapTimeout,
                communicationSettings.AdaptorParams.AdaptorSoapParams.User,
                communicationSettings.AdaptorParams.AdaptorSoapParams.Password,
                communicationSettings.AdaptorParams.AdaptorSoapParams.Version,
                communicationSettings.AdaptorParams.AdaptorSoapParams.VersionSystem);
            _adaptorParams = communicationSettings.AdaptorParams;
            // With UseHttps set, SSL is forced on and the SOAP port becomes 9091, whatever the
            // adaptor settings say. Without it, the adaptor's own SSL flag and port are used
            // unchanged.
            if (communicationSettings.UseHttps)
            {
                _soapParams.IsUseSSL = true;
                _soapParams.SoapPort = 9091;
            }
            // The login controller is given _adaptorParams as received, so the HTTPS override
            // applied to _soapParams above does not pass through this call.
            _loginController = Device.Controllers.LoginController.LoginController.GetLoginController(_adaptorParams, communicationSettings.BasedModelName, string.Empty);
            _service.Url = _service.Url.Replace(@"http://localhost", _soapParams.Uri);
            _service.Timeout = _soapParams.SoapTimeout;
            _loginService.Url = _loginService.Url.Replace(@"http://127.0.0.1:9090", _soapParams.Uri);
            _loginService.Timeout = _soapParams.SoapTimeout;
            _deviceSettingsService.Url = _deviceSettingsService.Url.Replace(@"http://127.0.0.1:9090", _soapParams.Uri);
            _deviceSettingsService.Timeout = _soapParams.SoapTimeout;
            _deviceInfoService.Url = _deviceInfoService.Url.Replace(@"http://127.0.0.1:9090", _soapParams.Uri);
            _deviceInfoService.Timeout = _soapParams.SoapTimeout;
            _restartDeviceController = RestartDeviceController.RestartDeviceController.GetRestartDeviceController(CommunicationSettings.BasedModelName, communicationSettings.AdaptorParams);
            Log.InfoFormat("SoapCertificateController.SoapCertificateController(): Created soap service wity Url = {0}", _service.Url);
        }

        /// <summary>
        /// Imports a CA-issued device certificate from a file into the installation area the caller
        /// names. It logs in, requires the secured protocols and admin rights, sends the file bytes
        /// and the password in one import_ca_issued_certificate call, and maps the device's answer.
        /// Every exception ends up in the returned OperationResult, so callers branch on Result
        /// rather than catching.
        /// </summary>
        public OperationResult ImportDeviceCertificate(string filePath, string password, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): Started");
            // The password is passed through PasswordProtector.Protect before it reaches the log;
            // the file path is logged as given.
            Log.InfoFormat("SoapCertificateController.ImportDeviceCertificate(): filePath = {0}, password = {1}", filePath, 
                new PasswordProtector().Protect(password));

            // Starting result: any device code not handled below, for example NOT_EXISTED or
            // FAILURE, leaves the method returning Failed with UnknownError.
            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                // The token goes onto _service before any check, because both the admin check and
                // the import call below use the token held there. WsdlLogin reports its failures
                // as CertificateControllerException, which the outer handler turns into the
                // returned result.
                _service.UserToken = WsdlLogin();
                // The secured-protocol check runs after login and before the admin check. When it
                // fails, nothing certificate-related is sent and the result is
                // EnhancedWSDoverSSLError. A connection problem while the device properties are
                // read arrives as ProtocolViolationException and ends as ConnectionError.
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }
                
                Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): CheckLoginDevice completed");
                // The inner handler only logs and uses throw; to rethrow the same exception, so
                // the outer handlers decide the result and the original stack is kept.
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): prepare import_ca_issued_certificateRequest");
                        import_ca_issued_certificateRequest import_ca_issued_certificateRequest = new import_ca_issued_certificateRequest();
                        import_ca_issued_certificateRequest.installation_area = installationArea;
                        import_ca_issued_certificateRequest.data = new BINARY_DATA_TYPE();
                        string error = null;
                        // ReadFromFile does not throw; if the file cannot be read it returns null
                        // and puts the message into error.
                        byte[] raw = ReadFromFile(filePath, out error);
                        import_ca_issued_certificateRequest.data.Value =  raw;
                        // The password is placed in the request exactly as the caller passed it;
                        // only the log line above sees the protected form.
                        import_ca_issued_certificateRequest.password = password;
                        Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): Sending import_ca_issued_certificateRequest");
                        import_ca_issued_certificateResponse import_ca_issued_certificateResponse = _service.import_ca_issued_certificate(import_ca_issued_certificateRequest);

                        Log.DebugFormat("SoapCertificateController.ImportDeviceCertificate(): import_ca_issued_certificateResponse received: {0}", import_ca_issued_certificateResponse.result);

                        // Separate if statements map the code. Because a response carries one
                        // code, at most one of them matches. SUCCESS becomes Success,
                        // ALREADY_EXISTED becomes CertificateExistsError,
                        // INVALID_BINARY_DATA_TYPE_FILE_MISMATCH is reported as InvalidPassword,
                        // and INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE as InvalidCertificate.
                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if(import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                        }

                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                        }
                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                        }
                    }
                    else
                    {
                        // A user who logs in but fails the admin check gets AuthenticationError;
                        // the import is not sent.
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                // A ProtocolViolationException, whether it comes from the device property reads or
                // from the SOAP call itself, is reported as ConnectionError.
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): CertificateControllerException caught:", cce);
                // The result is replaced by the one the exception carries. Examples are
                // AuthenticationError from a failed login and EnhancedWSDoverSSLError from the
                // secured-protocol check.
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): Exception (2) caught:", ex);
                // Anything else, such as a SOAP fault raised by the import call, ends as Failed
                // with UnknownError.
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.ImportDeviceCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

		/// <summary>
		/// Imports a CA-issued device certificate into the first free device area instead of one
		/// the caller picks, and reports the area it used through installationArea. Free areas come
		/// from get_device_certificate_status. The first entry whose status is NOT_EXISTED, in the
		/// order the device lists them, becomes the target.
		/// </summary>
		public OperationResult ImportDeviceCertificate(string filePath, string password, out DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
		{
            // An out parameter must be assigned on every path, so it starts as device_1. After a
            // failure it can therefore still read device_1 although nothing was installed there.
            installationArea = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_1;
            Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): Started");
            Log.InfoFormat("SoapCertificateController.ImportDeviceCertificate(): filePath = {0}, password = {1}", filePath,
                new PasswordProtector().Protect(password));

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }

                Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {

                        // Fallback value. It is replaced by the loop below, which meets a
                        // NOT_EXISTED entry whenever the Any check has passed.
                        var installationAreaFinal = DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_1;
                        get_device_certificate_statusRequest get_device_certificate_statusRequest = new get_device_certificate_statusRequest();
                        // The status request carries no fields; the reply lists device
                        // installation areas with their statuses and categories.
                        get_device_certificate_statusResponse get_device_certificate_statusResponse = _service.get_device_certificate_status(get_device_certificate_statusRequest);
                        if (get_device_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            var information = get_device_certificate_statusResponse.information;

                            // firstAvailableCert is a bool that is true when at least one area is
                            // NOT_EXISTED. With no free area the import is refused up front with
                            // ReachedMaxCertificates, before the file is read.
                            var firstAvailableCert = information.Any(e => e.status == CERTIFICATE_STATUS_TYPE.NOT_EXISTED);
                            if (!firstAvailableCert)
                            {
                                throw new CertificateControllerException(Reason.ReachedMaxCertificates);
                            }

                            // Example: the statuses [device_1 ACTIVE, device_2 NOT_EXISTED,
                            // device_3 NOT_EXISTED] select device_2, because the loop breaks at
                            // the first free entry.
                            foreach (var information2 in information)
                            {
                                if (information2.status == CERTIFICATE_STATUS_TYPE.NOT_EXISTED)
                                {
                                    installationAreaFinal = information2.installation_area;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            // A status reply other than SUCCESS stops the import before any file
                            // is read, as UnknownError.
                            throw new CertificateControllerException(Reason.UnknownError);
                        }

                        Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): prepare import_ca_issued_certificateRequest");
                        import_ca_issued_certificateRequest import_ca_issued_certificateRequest = new import_ca_issued_certificateRequest();
                        import_ca_issued_certificateRequest.installation_area = installationAreaFinal;
                        // The chosen area is published before the import is sent, so a failed
                        // import still reports the area that was attempted.
                        installationArea = installationAreaFinal;
                        import_ca_issued_certificateRequest.data = new BINARY_DATA_TYPE();
                        string error = null;
                        byte[] raw = ReadFromFile(filePath, out error);
                        import_ca_issued_certificateRequest.data.Value = raw;
                        import_ca_issued_certificateRequest.password = password;
                        Log.Debug(@"SoapCertificateController.ImportDeviceCertificate(): Sending import_ca_issued_certificateRequest");
                        import_ca_issued_certificateResponse import_ca_issued_certificateResponse = _service.import_ca_issued_certificate(import_ca_issued_certificateRequest);

                        // The result mapping that follows is the same as in the overload above,
                        // with the chosen area in place of the caller's one.
                        Log.InfoFormat("SoapCertificateController.ImportDeviceCertificate(): import_ca_issued_certificateResponse received: {0}", import_ca_issued_certificateResponse.result);

                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                        }

                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                        }
                        if (import_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ImportDeviceCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.ImportDeviceCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
		}

        /// <summary>
        /// Imports into the first free device area through the out overload. Only if that import
        /// succeeded and protocols holds at least one entry, it then assigns the new certificate to
        /// those protocols. In that case the returned result is the assignment's result, so Success
        /// means both steps succeeded. With null or empty protocols, the import result is returned
        /// alone.
        /// </summary>
        public OperationResult ImportDeviceCertificate(string filePath, string password, List<ASSIGNMENT_PROTOCOL_TYPE> protocols)
        {
            DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea;
			OperationResult importDeviceCertificate = ImportDeviceCertificate(filePath, password, out installationArea);
            // The protocols null check comes before Count, so a null list skips the assignment
            // instead of throwing.
            if (importDeviceCertificate.Result == Result.Success && protocols != null && protocols.Count > 0)
            {
                var entry = new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY();
                entry.certificate = installationArea;
                // A single combination entry covers every requested protocol for the area just
                // used. AssignCertificateToProtocols logs in again and may strip THIN_PRINT from
                // this copied array before sending it.
                entry.protocol = protocols.ToArray();
                var protocolEntries = new[] { entry };
				return AssignCertificateToProtocols(protocolEntries);
			}
			return importDeviceCertificate;
        }

        /// <summary>
        /// Imports a root certificate file into the root area the caller names, behind the same
        /// login, secured-protocol and admin gate as the device import. No password is sent.
        /// INVALID_BINARY_DATA_TYPE_FILE_MISMATCH has no mapping here, so that code leaves Failed
        /// with UnknownError.
        /// </summary>
        public OperationResult ImportRootCertificate(string filePath, ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug(@"SoapCertificateController.ImportRootCertificate(): Started");
            // Only the path is logged, since root imports take no password.
            Log.InfoFormat("SoapCertificateController.ImportRootCertificate(): filePath = {0}", filePath);

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }

                Log.Debug(@"SoapCertificateController.ImportRootCertificate(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.ImportRootCertificate(): prepare import_ca_issued_certificateRequest");
                        import_root_certificateRequest import_root_certificateRequest = new import_root_certificateRequest();
                        import_root_certificateRequest.installation_area = installationArea;
                        import_root_certificateRequest.data = new BINARY_DATA_TYPE();

                        string error = null;
                        byte[] raw = ReadFromFile(filePath, out error);
                        import_root_certificateRequest.data.Value = raw;
                        Log.Debug(@"SoapCertificateController.ImportRootCertificate(): Sending import_root_certificateRequest");
                        import_root_certificateResponse import_root_certificateResponse = _service.import_root_certificate(import_root_certificateRequest);

                        Log.InfoFormat("SoapCertificateController.ImportRootCertificate(): import_root_certificateResponse received: {0}", import_root_certificateResponse.result);

                        // SUCCESS, ALREADY_EXISTED and
                        // INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE are mapped. Any other code
                        // keeps the starting Failed/UnknownError.
                        if (import_root_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (import_root_certificateResponse.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                        }

                        if (import_root_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.ImportRootCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.ImportRootCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Imports a root certificate into the first root area whose status is NOT_EXISTED. Unlike
        /// the area overload, it goes from the secured-protocol check straight to the status query,
        /// without calling CheckIfUserIsAdminKmwsdl. It also has no inner log-and-rethrow layer, so
        /// errors go directly to the handlers at the end.
        /// </summary>
        public OperationResult ImportRootCertificate(string filePath)
        {
            Log.Debug(@"SoapCertificateController.ImportRootCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }

                // The root status reply lists the root installation areas. The first free one is
                // chosen below, in the order the device returns them.
                get_root_certificate_statusRequest get_root_certificate_statusRequest = new get_root_certificate_statusRequest();
                get_root_certificate_statusResponse get_root_certificate_statusResponse = _service.get_root_certificate_status(get_root_certificate_statusRequest);

                if (get_root_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    var information = get_root_certificate_statusResponse.information;
                    // No free root area means ReachedMaxCertificates before the file is read.
                    var firstAvailableCert = information.Any(e => e.status == CERTIFICATE_STATUS_TYPE.NOT_EXISTED);
                    if (!firstAvailableCert)
                    {
                        throw new CertificateControllerException(Reason.ReachedMaxCertificates);
                    }

                    // Because Any succeeded, the loop meets a NOT_EXISTED entry, imports into it
                    // and breaks, so one import request is sent. Example: if the second listed
                    // area is the first free one, the certificate goes there and later free areas
                    // are not touched.
                    foreach (var information2 in information)
                    {
                        if (information2.status == CERTIFICATE_STATUS_TYPE.NOT_EXISTED)
                        {
                            var installationArea = information2.installation_area;

                            import_root_certificateRequest import_root_certificateRequest = new import_root_certificateRequest();
                            import_root_certificateRequest.installation_area = installationArea;
                            import_root_certificateRequest.data = new BINARY_DATA_TYPE();

                            string error = null;
                            // The file is read inside the loop, only after the target area is
                            // known.
                            byte[] raw = ReadFromFile(filePath, out error);
                            import_root_certificateRequest.data.Value = raw;
                            Log.Debug(@"SoapCertificateController.ImportRootCertificate(): Sending import_root_certificateRequest");
                            import_root_certificateResponse import_root_certificateResponse = _service.import_root_certificate(import_root_certificateRequest);

                            Log.InfoFormat("SoapCertificateController.ImportRootCertificate(): import_root_certificateResponse received: {0}", import_root_certificateResponse.result);

                            if (import_root_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                            {
                                operationResult.Result = Result.Success;
                                operationResult.Reason = Reason.None;
                            }

                            if (import_root_certificateResponse.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                            {
                                operationResult.Result = Result.Failed;
                                operationResult.Reason = Reason.CertificateExistsError;
                            }

                            if (import_root_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                            {
                                operationResult.Result = Result.Failed;
                                operationResult.Reason = Reason.InvalidCertificate;
                            }

                            // The break ends the search after the first import, whatever the
                            // device answered. A failed import is therefore not retried in the
                            // next free area.
                            break;
                        }
                    }

                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ImportRootCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.ImportRootCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Deletes the device certificate in one area. The SOAP call depends on the certificate's
        /// category: delete_self_certificate for a device-issued certificate,
        /// delete_ca_issued_certificate otherwise. The category comes from a fresh status query, so
        /// the area must appear in that reply; an area missing from it ends as UnknownError.
        /// </summary>
        public OperationResult DeleteDeviceCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug(@"SoapCertificateController.DeleteDeviceCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }

                if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                {
                    Log.Debug(@"SoapCertificateController.DeleteDeviceCertificate(): Deleting device certificate... ");
                    get_device_certificate_statusRequest get_device_certificate_statusRequest = new get_device_certificate_statusRequest();
                    // The status query runs after the admin check, so a non-admin user is refused
                    // before the device is asked about its certificates.
                    get_device_certificate_statusResponse get_device_certificate_statusResponse = _service.get_device_certificate_status(get_device_certificate_statusRequest);
                    if (get_device_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        // FirstOrDefault takes the status entry for this area; null means the
                        // device did not list it.
                        var information = get_device_certificate_statusResponse.information.FirstOrDefault(info => info.installation_area == installationArea);
                        if(information == null)
                        {
                            throw new CertificateControllerException(Reason.UnknownError);
                        }
                        RESULT_CODE_TYPE deleteCertificateResult;
                        // The category counts only when categorySpecified is true. An entry
                        // without a category is treated as CA-issued and goes to
                        // delete_ca_issued_certificate.
                        if (information.categorySpecified && information.category == DEVICE_CERTIFICATE_CATEGORY_TYPE.DEVICE_ISSUED)
                        {
                            delete_self_certificateRequest delete_self_certificateRequest = new delete_self_certificateRequest();
                            delete_self_certificateRequest.installation_area = installationArea;
                            Log.Debug(@"SoapCertificateController.DeleteDeviceCertificate(): Sending  delete_self_certificate");
                            delete_self_certificateResponse delete_self_certificateResponse = _service.delete_self_certificate(delete_self_certificateRequest);
                            Log.InfoFormat("SoapCertificateController.DeleteDeviceCertificate(): delete_self_certificate received {0}", delete_self_certificateResponse.result);
                            deleteCertificateResult = delete_self_certificateResponse.result;
                        }
                        else
                        {
                            delete_ca_issued_certificateRequest delete_ca_issued_certificateRequest = new delete_ca_issued_certificateRequest();
                            delete_ca_issued_certificateRequest.installation_area = installationArea;
                            Log.Debug(@"SoapCertificateController.DeleteDeviceCertificate(): Sending  delete_ca_issued_certificateRequest");
                            delete_ca_issued_certificateResponse delete_ca_issued_certificateResponse = _service.delete_ca_issued_certificate(delete_ca_issued_certificateRequest);
                            Log.InfoFormat("SoapCertificateController.DeleteDeviceCertificate(): delete_ca_issued_certificateResponse received {0}", delete_ca_issued_certificateResponse.result);
                            deleteCertificateResult = delete_ca_issued_certificateResponse.result;
                        }

                        // Only SUCCESS and NOT_EXISTED are mapped. NOT_EXISTED becomes
                        // CertificateNotFound; any other code stays Failed/UnknownError.
                        if (deleteCertificateResult == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (deleteCertificateResult == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                        }

                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.UnknownError);
                    }
                }
                else
                {
                    throw new CertificateControllerException(Reason.AuthenticationError);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteDeviceCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Deletes the root certificate in one area with delete_root_certificate, after the usual
        /// login, secured-protocol and admin gates. No status lookup is needed because root
        /// deletion takes only the area.
        /// </summary>
        public OperationResult DeleteRootCertificate(ROOT_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug(@"SoapCertificateController.DeleteRootCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }
                if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                {
                    Log.Debug(@"SoapCertificateController.DeleteRootCertificate(): Deleting root certificate... ");
                    // The request carries only the area. Whether anything is installed there is
                    // left to the device, which answers NOT_EXISTED for an empty area.
                    delete_root_certificateRequest delete_root_certificateRequest = new delete_root_certificateRequest();
                    delete_root_certificateRequest.installation_area = installationArea;
                    Log.Debug(@"SoapCertificateController.DeleteRootCertificate(): Sending  delete_ca_issued_certificateRequest");
                    delete_root_certificateResponse delete_root_certificateResponse = _service.delete_root_certificate(delete_root_certificateRequest);
                    Log.InfoFormat("SoapCertificateController.DeleteRootCertificate(): delete_root_certificate received {0}", delete_root_certificateResponse.result);

                    if (delete_root_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        operationResult.Result = Result.Success;
                        operationResult.Reason = Reason.None;
                    }

                    // NOT_EXISTED becomes CertificateNotFound. Codes other than this and SUCCESS
                    // keep the starting Failed/UnknownError.
                    if (delete_root_certificateResponse.result == RESULT_CODE_TYPE.NOT_EXISTED)
                    {
                        operationResult.Result = Result.Failed;
                        operationResult.Reason = Reason.CertificateNotFound;
                    }

                }
                else
                {
                    throw new CertificateControllerException(Reason.AuthenticationError);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteRootCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Deletes every active root certificate whose subject matches. It collects the active
        /// roots, filters them with CompareSubjects or X509SubjComparer.Compare, and calls the area
        /// overload for each match. That overload logs in again and does its own admin check. The
        /// returned result comes from the last deletion, so earlier failures appear only in the
        /// log.
        /// </summary>
        public OperationResult DeleteRootCertificate(string subject)
        {
            Log.Debug(@"SoapCertificateController.DeleteRootCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }
                // Only roots whose status is ACTIVE and whose view data could be read enter this
                // list, so inactive areas can never match a subject.
                List<X509CertificateWrapper> allCertificates = new List<X509CertificateWrapper>();
                get_root_certificate_statusRequest get_root_certificate_statusRequest = new get_root_certificate_statusRequest();
                get_root_certificate_statusResponse get_root_certificate_statusResponse = _service.get_root_certificate_status(get_root_certificate_statusRequest);
                if (get_root_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    foreach (ROOT_CERTIFICATE_STATUS_ENTRY rootCertificateStatusEntry in get_root_certificate_statusResponse.information)
                    {
                        // A root whose view call fails is skipped silently, so it cannot be found
                        // or deleted by subject.
                        if (rootCertificateStatusEntry.status == CERTIFICATE_STATUS_TYPE.ACTIVE)
                        {
                            get_root_certificate_view_dataRequest get_root_certificate_view_dataRequest = new get_root_certificate_view_dataRequest();
                            get_root_certificate_view_dataRequest.installation_area = rootCertificateStatusEntry.installation_area;
                            get_root_certificate_view_dataResponse get_root_certificate_view_dataResponse = _service.get_root_certificate_view_data(get_root_certificate_view_dataRequest);
                            if (get_root_certificate_view_dataResponse.result == RESULT_CODE_TYPE.SUCCESS)
                            {
                                X509CertificateWrapper x509CertificateWrapper = new X509CertificateWrapper(CertificateType.ROOT_CERTIFICATE, rootCertificateStatusEntry.status, rootCertificateStatusEntry.installation_area);
                                CERTIFICATE_STATUS_TYPE status = rootCertificateStatusEntry.status;
                                // This inner status test repeats the outer ACTIVE condition, so
                                // inside this loop it holds and the certificate fields are filled
                                // for every collected root.
                                if (status.Equals(CERTIFICATE_STATUS_TYPE.ACTIVE))
                                {
                                    // The helper is built from the raw view bytes and supplies
                                    // both the parsed certificate and the Content text stored on
                                    // the wrapper.
                                    X509CertificateHelper x509CertificateHelper = new X509CertificateHelper(get_root_certificate_view_dataResponse.data.Value);
                                    x509CertificateWrapper.Certificate = x509CertificateHelper.GetX509Certificate();
                                    x509CertificateWrapper.Content = x509CertificateHelper.X64EncodedString;
                                    x509CertificateWrapper.Expiration = rootCertificateStatusEntry.expiration;
                                }

                                allCertificates.Add(x509CertificateWrapper);
                            }
                        }
                    }
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }

                // The subject must match at least one collected root, or CertificateNotFound is
                // returned at once. A root matches when CompareSubjects finds the same attributes
                // in any order, or when X509SubjComparer.Compare accepts it. For example,
                // 'CN=Root, O=Org' matches a stored 'o=org,cn=root'.
                if (!allCertificates.Any(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject)))
                {
                    Log.ErrorFormat(@"SoapCertificateController.DeleteRootCertificate(): Certificate with subject '{0}' not found", subject);
                    // This early return leaves through the try block, so the Finished log line at
                    // the end of the method is not written for it.
                    return new OperationResult(Result.Failed, Reason.CertificateNotFound);
                }

                IEnumerable<X509CertificateWrapper> certificates = allCertificates.Where(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject));
                // The Where query is evaluated lazily, once, in this loop. operationResult is
                // overwritten on each pass, so with two matches where the first deletion fails and
                // the second succeeds, the method returns Success.
                foreach (X509CertificateWrapper certificate in certificates)
                {
                    operationResult = DeleteRootCertificate(certificate.RootInstallationArea);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteRootCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteRootCertificate(string subject) Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Deletes the device certificates whose subject matches, except one in device_1, which is
        /// refused with DeleteDevIssuedCertificateError. Candidates come from
        /// GetInstalledDeviceCertificates with onlyActive set. Each accepted match is deleted
        /// through the area overload, which repeats the login and the admin check; this method
        /// itself makes no admin check.
        /// </summary>
        public OperationResult DeleteDevicCertificate(string subject)
        {
            Log.Debug(@"SoapCertificateController.DeleteDeviceCertificate(): Started");
            Log.InfoFormat(@"SoapCertificateController.DeleteDeviceCertificate(): subject = '{0}'", subject);

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }
                List<X509CertificateWrapper> allCertificates = new List<X509CertificateWrapper>();
                get_device_certificate_statusRequest get_device_certificate_statusRequest = new get_device_certificate_statusRequest();
                // The status query runs without an admin check; only the per-area deletions below
                // check admin rights.
                get_device_certificate_statusResponse deviceStatusResponse = _service.get_device_certificate_status(get_device_certificate_statusRequest);

                if (deviceStatusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    // With onlyActive set to true, every area that is not ACTIVE is left out, so
                    // only installed certificates can match. An ACTIVE area whose certificate data
                    // could not be read is still listed, but without certificate data.
                    allCertificates = GetInstalledDeviceCertificates(_service, deviceStatusResponse, true);
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }

                // The same match rule as the root variant: identical attributes in any order, or
                // acceptance by X509SubjComparer.Compare.
                if (!allCertificates.Any(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject)))
                {
                    Log.ErrorFormat(@"SoapCertificateController.DeleteDeviceCertificate(): Certificate with subject '{0}' not found", subject);
                    return new OperationResult(Result.Failed, Reason.CertificateNotFound);
                }

                IEnumerable<X509CertificateWrapper> certificates = allCertificates.Where(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject));
                foreach (X509CertificateWrapper certificate in certificates)
                {
                    // device_1 is never deleted by subject. As in the root variant, the last match
                    // decides the result. A device_1 match followed by a successful deletion in
                    // another area returns Success, and the reverse order returns
                    // DeleteDevIssuedCertificateError.
                    if (certificate.Type == CertificateType.DEVICE_CERTIFICATE && certificate.DeviceInstallationArea == DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_1)
                    {
                        operationResult.Result = Result.Failed;
                        operationResult.Reason = Reason.DeleteDevIssuedCertificateError;
                    }
                    else
                    {
                        operationResult = DeleteDeviceCertificate(certificate.DeviceInstallationArea);
                    }
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): ProtocolViolationException caught", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteDeviceCertificate(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteDeviceCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// For one device area, sends an assignment whose protocol array has a single element left
        /// at the enum's default value. It makes no login of its own and uses the token already on
        /// _service, so it may only run after a caller has logged in. On SUCCESS it waits three
        /// seconds before returning, and its result comes from converAssignResult.
        /// </summary>
        private OperationResult UnassignCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE instalationArea)
        {
            Log.Debug(@"SoapCertificateController.UnassignCertificate(): Started");
            Log.InfoFormat("SoapCertificateController.UnassignCertificate(): instalationArea = {0}", instalationArea);

            CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY = new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY();
            cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY.certificate = instalationArea;
            // new ASSIGNMENT_PROTOCOL_TYPE[1] gives a one-element array whose element holds the
            // enum's default value; nothing is written into it.
            cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY.protocol = new ASSIGNMENT_PROTOCOL_TYPE[1];

            var entries = new[] { cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY };
            assign_device_certificate_to_protocolResponse deviceCertToProtocolResponse = _service.assign_device_certificate_to_protocol(entries);
            if(deviceCertToProtocolResponse.result == RESULT_CODE_TYPE.SUCCESS)
            {
				// The three-second pause happens only after a successful call and blocks the
				// calling thread. AssignCertificateToProtocols sends its real assignment after
				// this returns.
				Thread.Sleep(TimeSpan.FromSeconds(3));
            }
            // Its caller does not use this value.
            return converAssignResult(deviceCertToProtocolResponse);
        }

        /// <summary>
        /// Maps an assignment response to an OperationResult. NOT_EXISTED, ALREADY_EXISTED,
        /// INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE and SUCCESS have cases. Any other code,
        /// such as FAILURE, falls through the switch and returns the starting Failed/UnknownError.
        /// </summary>
        private OperationResult converAssignResult(assign_device_certificate_to_protocolResponse response)
        {
            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            // The switch has no default case; the starting value covers every unlisted code.
            switch (response.result)
            {
                case RESULT_CODE_TYPE.NOT_EXISTED:
                    operationResult.Result = Result.Failed;
                    operationResult.Reason = Reason.CertificateNotFound;
                    break;
                case RESULT_CODE_TYPE.ALREADY_EXISTED:
                    operationResult.Result = Result.Failed;
                    operationResult.Reason = Reason.CertificateExistsError;
                    break;
                case RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE:
                    operationResult.Result = Result.Failed;
                    operationResult.Reason = Reason.InvalidCertificate;
                    break;
                case RESULT_CODE_TYPE.SUCCESS:
                    operationResult.Result = Result.Success;
                    operationResult.Reason = Reason.None;
                    break;
            }

            return operationResult;
        }

        /// <summary>
        /// Assigns device certificates to protocols in one assign_device_certificate_to_protocol
        /// call, after the login, secured-protocol and admin gates. Before that call it strips
        /// THIN_PRINT where ThinPrint is not activated. It also sends a separate unassignment for
        /// each entry that asks for anything other than NONE alone.
        /// </summary>
        public OperationResult AssignCertificateToProtocols(CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] certificateAndProtocolEntry)
        {
            Log.Debug(@"SoapCertificateController.AssignCertificateToProtocols(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }

                // VerifyProtocolsTypes edits the protocol arrays of the caller's entries in place
                // and runs before the admin check, so even a refused call can leave them changed.
                // It also queries the device whenever any entry contains THIN_PRINT.
                VerifyProtocolsTypes(certificateAndProtocolEntry);

                // The admin check happens here, once for the whole batch, not per entry.
                if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                {
                    foreach (var entry in certificateAndProtocolEntry)
                    {
                        // An entry is unassigned first unless its array is exactly [NONE].
                        // Example: [ESCL, THIN_PRINT] with ThinPrint inactive becomes [ESCL]
                        // above, is unassigned, waits three seconds, then is assigned.
                        // [THIN_PRINT] alone becomes [NONE] and is sent without an unassignment.
                        if(entry.protocol.Count() != 1 || entry.protocol[0] != ASSIGNMENT_PROTOCOL_TYPE.NONE)
                        {
                            UnassignCertificate(entry.certificate);
                        }
                    }
                    var entries = certificateAndProtocolEntry;
					Log.Debug(@"SoapCertificateController.AssignCertificateToProtocols(): Sending assign_device_certificate_to_protocol");
                    // Every entry, including those reduced to [NONE], goes to the device in one
                    // request, and that request's code alone decides the returned result.
                    assign_device_certificate_to_protocolResponse assignDeviceCertificateToProtocolResponse = _service.assign_device_certificate_to_protocol(entries);

                    Log.InfoFormat("SoapCertificateController.AssignCertificateToProtocols(): assign_device_certificate_to_protocolResponse received {0}", assignDeviceCertificateToProtocolResponse.result);

                    // converAssignResult builds a new object, so the starting result is discarded
                    // here rather than updated.
                    operationResult = converAssignResult(assignDeviceCertificateToProtocolResponse);
                }
                else
                {
                    throw new CertificateControllerException(Reason.AuthenticationError);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): Exception caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.AssignCertificateToProtocols(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Assigns the given protocols to every active device certificate whose subject matches. It
        /// builds one combination entry per matching area and passes the array to the entry
        /// overload. That overload logs in again and applies the admin check, the THIN_PRINT
        /// filtering and the unassignment step.
        /// </summary>
        public OperationResult AssignCertificateToProtocols(string subject, List<ASSIGNMENT_PROTOCOL_TYPE> protocols)
        {
            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                // This login and the secured-protocol check cover only the status lookup below;
                // the entry overload repeats both before anything is changed.
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }


                List<X509CertificateWrapper> allCertificates = new List<X509CertificateWrapper>();
                get_device_certificate_statusRequest get_device_certificate_statusRequest = new get_device_certificate_statusRequest();
                // Like the deletion by subject, the candidates are the ACTIVE device certificates
                // only.
                get_device_certificate_statusResponse deviceStatusResponse = _service.get_device_certificate_status(get_device_certificate_statusRequest);
                if (deviceStatusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    allCertificates = GetInstalledDeviceCertificates(_service, deviceStatusResponse, true);
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }

                // No match returns CertificateNotFound at once, without touching any assignment.
                if (!allCertificates.Any(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject)))
                {
                    Log.ErrorFormat(@"SoapCertificateController.AssignDeviceCertificate(): certificate with subject ""{0}"" not found", subject);
                    return new OperationResult(Result.Failed, Reason.CertificateNotFound);
                }
                List<CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY> list = new List<CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY>();
                foreach (X509CertificateWrapper certificate2 in allCertificates.Where(r => CompareSubjects(r.fSubject, subject) || X509SubjComparer.Compare(r, subject)))
                {
                    CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY = new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY();
                    cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY.certificate = certificate2.DeviceInstallationArea;
                    // Each entry gets its own copy of protocols through ToArray, so the later
                    // in-place THIN_PRINT filtering edits these copies and not the caller's list.
                    // A null protocols list throws here and ends as UnknownError.
                    cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY.protocol = protocols.ToArray();
                    list.Add(cERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY);
                }

                // If the list were empty, the starting Failed/UnknownError would be returned;
                // after the Any check above, it holds the same matches.
                if (list.Count > 0)
                {
                    operationResult = AssignCertificateToProtocols(list.ToArray());
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): ProtocolViolationException caught", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): CertificateControllerException caught", cce);
                operationResult = cce.OperationResult;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.AssignCertificateToProtocols(): Exception caught", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
            }
            Log.DebugFormat(@"SoapCertificateController.AssignCertificateToProtocols(): Finished. Returning = {0}", operationResult);

            return operationResult;
        }


        /// <summary>
        /// Tests whether the configured credentials log in with admin rights, without touching any
        /// certificate. It returns Success when both hold, and AuthenticationError when login works
        /// but the admin check fails. No secured-protocol check is made here.
        /// </summary>
        public OperationResult LoginToDevice()
        {
            Log.Debug(@"SoapCertificateController.LoginToDevice(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                // A login failure arrives as CertificateControllerException with the reason
                // WsdlLogin chose, and the first handler returns that reason.
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.LoginToDevice(): CheckLoginDevice completed");
                return CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName)
                    ? new OperationResult(Result.Success, Reason.None)
                    : new OperationResult(Result.Failed, Reason.AuthenticationError);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.LoginToDevice(): CertificateControllerException caught", cce);
                // A new OperationResult is built from the exception's values, so the caller does
                // not receive the exception's own object.
                return new OperationResult(cce.OperationResult.Result, cce.OperationResult.Reason);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.LoginToDevice(): Exception caught", ex);
                // Any other failure returns the starting Failed/UnknownError object.
                return operationResult;
            }
            finally
            {
                // The finally block logs out on every path, including the successful one, so the
                // token from this test is released before the method returns.
                WsdlLogout();
            }
        }

        /// <summary>
        /// Lists every device and root certificate area: parsed certificate data for active ones,
        /// NOT_EXISTED placeholders for the rest. It first refreshes the static capability flags on
        /// X509CertificateWrapper. The flags come first because GetInstalledDeviceCertificates
        /// reads them to filter assigned protocols. Unlike most operations here, failure is
        /// signalled by throwing CertificateControllerException, and the finally block logs out
        /// whatever happens.
        /// </summary>
        public List<X509CertificateWrapper> GetImportedCertificates()
        {
            Log.Debug(@"SoapCertificateController.GetImportedCertificates(): Started");

            List<X509CertificateWrapper> allCertificates = new List<X509CertificateWrapper>();

            try
            {
                _service.UserToken = WsdlLogin();
                if (!IsSecuredProtocolEnabled())
                {
                    throw new CertificateControllerException(Reason.EnhancedWSDoverSSLError);
                }
                Log.Debug(@"SoapCertificateController.GetImportedCertificates(): Check if UG-33 is activated");
                // IsThinPrintActivated is not wrapped in its own try. A failure of its call
                // therefore ends the whole listing as UnknownError, unlike the property checks
                // below.
                X509CertificateWrapper.IsUG_33_Activated = IsThinPrintActivated();

                // Each capability check below follows one rule. The flag becomes true only when
                // the property read returns a non-null, non-error result whose StringValue is
                // present and is not "NotSupported". If the read throws, the catch only logs, and
                // the static flag keeps whatever value it had before.
                try
                {
                    // isSupported starts false, so a property that reads as an error, as null, or
                    // as "NotSupported" leaves DSMScanSupported false.
                    bool isSupported = false;
                    var dsmRequestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(1058889);
                    if (dsmRequestResult != null && !dsmRequestResult.isError() && dsmRequestResult.StringValue != null && !dsmRequestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.DSMScanSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check XML_KMWS_DSM_ATTRIB. Exception caught:", ex);
                }

                try
                {
                    bool isSupport = false;
                    // A fresh controller lookup is made for each check. The blocks are
                    // independent, so one failing check does not stop the others.
                    var controller = DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams);
                    var requestResult = (RequestResult)controller.GetProperty(1108612);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupport = true;
                    }
                    X509CertificateWrapper.RestOverSslSupported = isSupport;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check KMWS_REST_OVER_SSL_ATTRIB. Exception caught:", ex);
                }

                try
                {
                    bool isSupported = false;
                    var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(1059045);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.VncOverSslSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check XML_VNC_RFB_OVER_SSL_ATTRIB. Exception caught:", ex);
                }

                try
                {
                    bool isSupported = false;
                    var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(1108586);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.EnhancedVncOverSslSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check XML_KMWS_ENHANCED_VNC_RFB_OVER_SSL_ATTRIB. Exception caught:", ex);
                }

                try
                {
                    bool isSupported = false;
                    var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(1108794);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.SyslogSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check KMWS_SYSLOG_SETTING_ATTRIB. Exception caught:", ex);
                }

                try
                {
                    bool isSupported = false;
                    var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(60268);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.SmimeSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check KMWS_S_MIME. Exception caught:", ex);
                }

                try
                {
                    bool isSupported = false;
                    var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(60300);
                    if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
                    {
                        isSupported = true;
                    }
                    X509CertificateWrapper.PDFDigitalSignSupported = isSupported;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check KMWS_DIGITAL_SIGNATURE_CERT. Exception caught:", ex);
                }

				try
				{
					bool isSupported = false;
					var requestResult = (RequestResult)DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, _adaptorParams).GetProperty(60613);
					if (requestResult != null && !requestResult.isError() && requestResult.StringValue != null && !requestResult.StringValue.Equals("NotSupported"))
					{
						isSupported = true;
					}
					// Same rule as the checks above; this block sets XJMFSupported.
					X509CertificateWrapper.XJMFSupported = isSupported;
				}
				catch (Exception ex)
				{
					Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check KMWS_DIGITAL_SIGNATURE_CERT. Exception caught:", ex);
				}


				// CheckEsclAvailable and isWifiSupported run after the property checks and before
				// the device list, because GetInstalledDeviceCertificates filters ESCL and
				// WIFI_DIRECT by the flags they set. isWifiSupported guards only the parsing of
				// its reply, so a failed identification call ends the listing as UnknownError.
				CheckEsclAvailable();
                isWifiSupported();
                
                get_device_certificate_statusRequest get_device_certificate_statusRequest = new get_device_certificate_statusRequest();
                get_device_certificate_statusResponse device_certificate_statusResponse = _service.get_device_certificate_status(get_device_certificate_statusRequest);
                if (device_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    // onlyActive keeps its default of false here, so every listed device area
                    // appears, with non-active ones as NOT_EXISTED entries.
                    allCertificates = GetInstalledDeviceCertificates(_service, device_certificate_statusResponse);
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }
                
                // Root areas come next. An ACTIVE area whose view data arrives becomes a full
                // wrapper and moves to the next entry. Every other area, including an ACTIVE one
                // whose view call failed, falls through to a NOT_EXISTED placeholder. The list
                // therefore holds the device entries first, then the root entries.
                get_root_certificate_statusRequest get_root_certificate_statusRequest = new get_root_certificate_statusRequest();
                get_root_certificate_statusResponse get_root_certificate_statusResponse = _service.get_root_certificate_status(get_root_certificate_statusRequest);
                if (get_root_certificate_statusResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    foreach (ROOT_CERTIFICATE_STATUS_ENTRY rootCertificateStatusEntry in get_root_certificate_statusResponse.information)
                    {
                        if (rootCertificateStatusEntry.status == CERTIFICATE_STATUS_TYPE.ACTIVE)
                        {
                            get_root_certificate_view_dataRequest get_root_certificate_view_dataRequest = 
                                new get_root_certificate_view_dataRequest();
                            get_root_certificate_view_dataRequest.installation_area = 
                                rootCertificateStatusEntry.installation_area;
                            get_root_certificate_view_dataResponse get_root_certificate_view_dataResponse = _service.get_root_certificate_view_data(get_root_certificate_view_dataRequest);
                            if (get_root_certificate_view_dataResponse.result == RESULT_CODE_TYPE.SUCCESS)
                            {
                                X509CertificateWrapper x509CertificateWrapper = new X509CertificateWrapper(CertificateType.ROOT_CERTIFICATE, rootCertificateStatusEntry.status, rootCertificateStatusEntry.installation_area);
                                X509CertificateHelper x509CertificateHelper = new X509CertificateHelper(get_root_certificate_view_dataResponse.data.Value);
                                x509CertificateWrapper.Certificate = x509CertificateHelper.GetX509Certificate();
                                x509CertificateWrapper.Content = x509CertificateHelper.X64EncodedString;
                                x509CertificateWrapper.Expiration = rootCertificateStatusEntry.expiration;
                                allCertificates.Add(x509CertificateWrapper);
                                // continue skips the placeholder below; without it, each active
                                // root would be listed twice.
                                continue;
                            }
                        }
                        // Non-active roots are reported as NOT_EXISTED whatever status the device
                        // gave.
                        X509CertificateWrapper item = new X509CertificateWrapper(CertificateType.ROOT_CERTIFICATE, CERTIFICATE_STATUS_TYPE.NOT_EXISTED, rootCertificateStatusEntry.installation_area);
                        allCertificates.Add(item);
                    }
                }
                else
                {
                    throw new CertificateControllerException(Reason.UnknownError);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.GetImportedCertificates(): ProtocolViolationException caught:", pex);
                // Errors leave this method as CertificateControllerException: ConnectionError for
                // a protocol violation, the caught exception itself for controller errors, and
                // UnknownError for anything else.
                throw new CertificateControllerException(Reason.ConnectionError);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.GetImportedCertificates(): CertificateControllerException caught", cce);
                throw cce;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.GetImportedCertificates(): Exception caught", ex);
                throw new CertificateControllerException(Reason.UnknownError);
            }
            finally
            {
                // The logout runs on both paths, so the returned list is built with a token that
                // has already been released.
                WsdlLogout();
            }
            return allCertificates;
        }

        /// <summary>
        /// Sets EsclOverSslSupported to true only when the ESCL network-setting query succeeds and
        /// the reply carries an escl section. Any exception, including one from copying the token,
        /// sets the flag to false.
        /// </summary>
        private void CheckEsclAvailable()
        {
            try
            {
                Log.Debug(@"SoapCertificateController.isESCLSupported() started. Check if device supports ESCL");
                get_network_settingRequest request = new get_network_settingRequest();
                request.type = NETWORK_SETTING_ENTRY_TYPE.ESCL;
                // Only the token string is copied into the settings proxy's existing UserToken. If
                // that proxy holds no UserToken object, this line throws and the catch sets the
                // flag to false.
                _deviceSettingsService.UserToken.token = _service.UserToken.token;
                get_network_settingResponse networkSettingResponse = _deviceSettingsService.get_network_setting(request);
                // A SUCCESS reply without an escl section counts as unsupported.
                X509CertificateWrapper.EsclOverSslSupported = networkSettingResponse.result == SettingsResultCode.SUCCESS && networkSettingResponse.information.escl != null;
                Log.DebugFormat(@"SoapCertificateController.isDevicePrinter() finished. Is ESCL supported:", X509CertificateWrapper.EsclOverSslSupported);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.GetImportedCertificates(): Cannot check ESCL_OVER_SSL capability. Exception caught:", ex);
                X509CertificateWrapper.EsclOverSslSupported = false;
            }
        }

        /// <summary>
        /// Logs in and asks the restart controller to restart the device network, returning true
        /// when that completes. A DeviceControllerException passes through unchanged. Any other
        /// failure, a login failure included, is replaced by a DeviceControllerException with the
        /// message UNEXPECTED_RESPONSE.
        /// </summary>
        protected override bool RestartNetwork(string url)
        {
            Log.Debug(@"SoapCertificateController.RestartNetwork(): Started");
            try
            {
                // The login comes first, so bad credentials stop the method before a restart is
                // requested.
                WsdlLogin();
                _restartDeviceController.RestartNetwork();
                Log.Debug(@"SoapCertificateController.RestartNetwork(): Finished");
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.RestartNetwork(): Exceprion caught:", ex);
                // Only DeviceControllerException keeps its own message; the two public restart
                // wrappers catch every exception from here in any case.
                if (ex is DeviceControllerException)
                {
                    throw ex;
                }
                else
                {
                    throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                }

            }
            return true;
        }

        /// <summary>
        /// Turns a device-certificate status reply into wrappers, one per listed area unless
        /// onlyActive drops the non-active ones. For an ACTIVE area it fetches the certificate
        /// bytes with the call that matches its category, then parses them and copies the
        /// expiration and the filtered protocols. If that fetch fails, the area still appears as a
        /// bare ACTIVE wrapper. Callers pass only replies whose result was SUCCESS.
        /// </summary>
        private List<X509CertificateWrapper> GetInstalledDeviceCertificates(ICertificateManagementService _service,
            get_device_certificate_statusResponse deviceStatusResponse, bool onlyActive = false)
        {
            Log.Debug(@"SoapCertificateController.GetExistingDeviceCertificates(): Started");
            Log.Info(@"SoapCertificateController.GetExistingDeviceCertificates(): sertStatus.result = RESULT_CODE_TYPE.SUCCESS");

            // Inside this method _service is the parameter, which hides the field of the same
            // name; every caller in this class passes the field itself. A null information array
            // would throw in the loop below.
            DEVICE_CERTIFICATE_STATUS_ENTRY[] information = deviceStatusResponse.information;
            List<X509CertificateWrapper> allCertificates = new List<X509CertificateWrapper>();
            foreach (DEVICE_CERTIFICATE_STATUS_ENTRY deviceStatusEntry in information)
            {
                // Only ACTIVE entries cost extra SOAP calls; every other status is handled without
                // contacting the device again.
                if (deviceStatusEntry.status == CERTIFICATE_STATUS_TYPE.ACTIVE)
                {
                    Log.Info(@"SoapCertificateController.GetExistingDeviceCertificates(): entry.status = CERTIFICATE_STATUS_TYPE.ACTIVE");
                    RESULT_CODE_TYPE certificateDataRequestResult;
                    byte[] data = null;

                    // A device-issued certificate is exported with export_self_certificate. One
                    // with no specified category, or with another category, is read with
                    // get_ca_issued_certificate_view_data.
                    if (deviceStatusEntry.categorySpecified &&
                        deviceStatusEntry.category == DEVICE_CERTIFICATE_CATEGORY_TYPE.DEVICE_ISSUED)
                    {
                        Log.Info(@"SoapCertificateController.GetExistingDeviceCertificates(): entry.category = DEVICE_CERTIFICATE_CATEGORY_TYPE.DEVICE_ISSUED");
                        export_self_certificateRequest getSelfCertDataRequest = new export_self_certificateRequest();
                        getSelfCertDataRequest.installation_area = deviceStatusEntry.installation_area;
                        export_self_certificateResponse getselfcertdatarequest =
                            _service.export_self_certificate(getSelfCertDataRequest);
                        certificateDataRequestResult = getselfcertdatarequest.result;
                        if (certificateDataRequestResult == RESULT_CODE_TYPE.SUCCESS)
                        {
                            data = getselfcertdatarequest.data.Value;
                        }
                    }
                    else
                    {
                        get_ca_issued_certificate_view_dataRequest get_ca_issued_certificate_view_dataRequest = new get_ca_issued_certificate_view_dataRequest();
                        get_ca_issued_certificate_view_dataRequest.installation_area = deviceStatusEntry.installation_area;
                        get_ca_issued_certificate_view_dataResponse ViewCaIssuedCertificateResponse =
                            _service.get_ca_issued_certificate_view_data(get_ca_issued_certificate_view_dataRequest);
                        certificateDataRequestResult = ViewCaIssuedCertificateResponse.result;
                        if (certificateDataRequestResult == RESULT_CODE_TYPE.SUCCESS)
                        {
                            data = ViewCaIssuedCertificateResponse.data.Value;
                        }
                    }

                    // The bytes are parsed only after a successful fetch; data stays null
                    // otherwise and is not used.
                    if (certificateDataRequestResult == RESULT_CODE_TYPE.SUCCESS)
                    {
                        Log.Info(
                            @"SoapCertificateController.GetExistingDeviceCertificates(): certificateDataRequestResult.result = RESULT_CODE_TYPE.SUCCESS");
                        // The wrapper keeps the device's status, which is ACTIVE here, and the
                        // area. The parsed certificate, its content text and the entry's
                        // expiration are filled in below.
                        X509CertificateWrapper cert = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE,
                            deviceStatusEntry.status, deviceStatusEntry.installation_area);
                        X509CertificateHelper x509CertHelper = new X509CertificateHelper(data);
                        cert.Certificate = x509CertHelper.GetX509Certificate();
                        cert.Content = x509CertHelper.X64EncodedString;
                        cert.Expiration = deviceStatusEntry.expiration;
                        // Protocols are filtered by the static capability flags that
                        // GetImportedCertificates sets. List.Remove drops only the first
                        // occurrence, so a protocol listed twice keeps one copy. Example: [ESCL,
                        // DSM, THIN_PRINT] with ESCL unsupported, ThinPrint inactive and DSM scan
                        // supported leaves [DSM]. A null assignment_protocol leaves
                        // AssignedProtocols as the wrapper set it.
                        if (deviceStatusEntry.assignment_protocol != null)
                        {
                            Log.Info(@"SoapCertificateController.GetExistingDeviceCertificates(): entry.assignment_protocol != null");
                            List<ASSIGNMENT_PROTOCOL_TYPE> assignedProtocols = deviceStatusEntry.assignment_protocol.ToList();
                            if (!X509CertificateWrapper.EsclOverSslSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.ESCL);
                            }

                            if (!X509CertificateWrapper.IsUG_33_Activated)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.THIN_PRINT);
                            }

                            if (!X509CertificateWrapper.WifiSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.WIFI_DIRECT);
                            }

                            if (!X509CertificateWrapper.DSMScanSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.DSM);
                            }
                            
                            cert.AssignedProtocols = assignedProtocols;
                        }

                        allCertificates.Add(cert);
                    }
                    else
                    {
                        // A failed data fetch still yields an ACTIVE entry without certificate
                        // data, so the area is not shown as free.
                        X509CertificateWrapper activeItem = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE,
                            CERTIFICATE_STATUS_TYPE.ACTIVE, deviceStatusEntry.installation_area);
                        allCertificates.Add(activeItem);
                    }
                }
                else if (!onlyActive)
                {
                    // Any status other than ACTIVE is reported as NOT_EXISTED, whatever the device
                    // said.
                    X509CertificateWrapper item = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE, 
                        CERTIFICATE_STATUS_TYPE.NOT_EXISTED, deviceStatusEntry.installation_area);
                    allCertificates.Add(item);
                }
            }
            return allCertificates;
        }

        /// <summary>
        /// Restarts the network only when isRestartNetworkRequired is true, logging out first. If
        /// no restart is needed, or the restart fails, the given result (or a new
        /// Failed/UnknownError result when none was given) is returned unchanged.
        /// </summary>
        public OperationResult TryToRestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult)
        {
            // The given object is used by reference, so on success the caller's own
            // defaultOperationResult is changed to Success as well.
            var OperationResult = defaultOperationResult ?? new OperationResult(Result.Failed, Reason.UnknownError);
            if (isRestartNetworkRequired)
            {
                try
                {
                    Log.Debug(@"SoapCertificateController.TryToRestartNetwork(): Started");
                    // The logout releases the token on _service before RestartNetwork logs in
                    // again with its own token.
                    WsdlLogout();
                    RestartNetwork(BaseURL);
                    // Only reached when RestartNetwork returned without throwing; its failures are
                    // logged by the catch and the result is left as it was.
                    OperationResult.Result = Result.Success;
                    OperationResult.Reason = Reason.None;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.TryToRestartNetwork(): Restart Network Failed. Exception caught:", ex);
                }
            }
            return OperationResult;
        }

        /// <summary>
        /// Same as TryToRestartNetwork, but without the logout before the restart. The result
        /// object is handled the same way, including the change to the caller's object on success.
        /// </summary>
        public OperationResult RestartNetwork(bool isRestartNetworkRequired, OperationResult defaultOperationResult)
        {
            var OperationResult = defaultOperationResult ?? new OperationResult(Result.Failed, Reason.UnknownError);
            if (isRestartNetworkRequired)
            {
                try
                {
                    Log.Debug(@"SoapCertificateController.TryToRestartNetwork(): Started");
                    RestartNetwork(BaseURL);
                    OperationResult.Result = Result.Success;
                    OperationResult.Reason = Reason.None;
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.TryToRestartNetwork(): Restart Network Failed. Exception caught:", ex);
                }
            }
            return OperationResult;
        }

        /// <summary>
        /// Logs in through the login controller and returns its token. Every failure becomes a
        /// CertificateControllerException: an HTTPS client error maps to FailedToSendDataWithHTTPS,
        /// a protocol violation to ConnectionError, and anything else to AuthenticationError.
        /// </summary>
        /// <summary>The file's bytes, or null with the reason in error.</summary>
        private static byte[] ReadFromFile(string filePath, out string error)
        {
            // File.ReadAllBytes loads the whole file at once. Any exception it throws, for a
            // missing file, a null path or denied access, is caught here, so callers never see an
            // exception from the read.
            error = null;
            try
            {
                return System.IO.File.ReadAllBytes(filePath);
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
        }

        /// <summary>
        /// The exceptions thrown inside the switch are raised within the try, so they also pass
        /// through the catches below. The UnknownError from the default case is caught by the
        /// general handler and leaves as AuthenticationError.
        /// </summary>
        private USERTOKEN_ENTRY WsdlLogin()
        {
            try
            {
                USERTOKEN_ENTRY userToken = new USERTOKEN_ENTRY();
                // Login(true) is called on every invocation; WsdlLogin never reuses the token
                // already on _service.
                Device.Controllers.LoginController.LoginResult result = _loginController.Login(true);
                switch (result.ResultCode)
                {
                    case Device.Controllers.LoginController.LoginResult.LoginResultCodeType.Success:
                        userToken = result.UserToken;
                        break;
                    case Device.Controllers.LoginController.LoginResult.LoginResultCodeType.AuthenticationFailure:
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    default:
                        throw new CertificateControllerException(Reason.UnknownError);
                }

                return userToken;
            }
            catch (HTTPSSoapClientException httpEx)
            {
                Log.Error("SoapCertificateController.WsdlLogin(): HTTPSSoapClientException caught:", httpEx);
                throw new CertificateControllerException(Reason.FailedToSendDataWithHTTPS);
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error("SoapCertificateController.WsdlLogin(): Unable to connect to the remote server. ProtocolViolationException caught:", pex);
                throw new CertificateControllerException(Reason.ConnectionError);
            }
            catch (Exception ex)
            {
                Log.Error("SoapCertificateController.WsdlLogin(): AuthenticationError. Exception caught:", ex);
                throw new CertificateControllerException(Reason.AuthenticationError);
            }
        }

        /// <summary>
        /// Hands the token currently on _service back to the login controller. A failure is only
        /// logged, so a logout called from a finally block never replaces the exception or result
        /// of the operation that called it.
        /// </summary>
        private void WsdlLogout()
        {
            try
            {
                _loginController.Logout(_service.UserToken);
            }
            catch (Exception ex)
            {
                Log.Error("SoapCertificateController.WsdlLogout(): Exception caught:", ex);
            }
        }
        
        /// <summary>
        /// The counterpart of WsdlLogout for the token on _deviceSettingsService, which the SCEP
        /// methods log in with directly.
        /// </summary>
        private void DeviceServiceWsdlLogout()
        {
            try
            {
                _loginController.Logout(_deviceSettingsService.UserToken);
            }
            catch (Exception ex)
            {
                Log.Error("SoapCertificateController.WsdlLogout(): Exception caught:", ex);
            }
        }
        
        /// <summary>
        /// Decides whether the token's user counts as an admin. If the device reports support for
        /// get_user_information, any access level other than USER passes. Otherwise a FAX_G3
        /// network-setting read is tried and passes unless it throws. A null token or any exception
        /// gives false, so callers report AuthenticationError rather than a connection error for
        /// problems here.
        /// </summary>
        private bool CheckIfUserIsAdminKmwsdl(USERTOKEN_ENTRY userToken, string modelName)
        {
            if (userToken == null)
            {
                Log.Error(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): userToken is NULL");
                return false;
            }
            try
            {
                bool supportGetUserInformation = false;
                try
                {
                    // The support property is read through a controller obtained with null adaptor
                    // parameters, unlike the other property reads in this class. The first vector
                    // element must read exactly "Yes". An empty vector throws here, is logged, and
                    // leaves the fallback branch in use.
                    var requestResult = (RequestResult) DeviceController.DeviceController.GetController(modelName, null).GetProperty(2108252);
                    if (requestResult != null && !requestResult.isError() && requestResult.VectorValue != null)
                    {
                        supportGetUserInformation = requestResult.VectorValue[0].ToString() == "Yes";
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): cannot check XML_KMWS_IS_SUPPORT_GET_USER_INFORMATION_PARAM. Exception caught:", ex);
                }

                // Only this branch looks at the user's role; the fallback branch accepts any token
                // that the settings call does not reject with an exception.
                if (supportGetUserInformation)
                {
                    Log.Debug(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): supportGetUserInformation");
                    get_user_informationRequest get_user_informationRequest = new get_user_informationRequest();
                    get_user_informationRequest.usertoken = userToken;
                    get_user_informationResponse get_user_informationResponse = _loginService.get_user_information(get_user_informationRequest);
                    if (get_user_informationResponse.result != AuthResultCode.SUCCESS)
                    {
                        Log.InfoFormat(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): statusResponse.result = {0}", get_user_informationResponse.result);
                        return false;
                    }

                    // USER is the only access level that is rejected; every other level passes the
                    // check.
                    if (get_user_informationResponse.user_information.access_level == ACCESS_LEVEL_TYPE.USER)
                    {
                        Log.InfoFormat(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): user_information.access_level = {0}", get_user_informationResponse.result);
                        return false;
                    }
                }
                else
                {
                    Log.Debug(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): Check whether the user is admin using get_network_setting method");
                    get_network_settingRequest get_network_settingRequest = new get_network_settingRequest();
                    get_network_settingRequest.type = NETWORK_SETTING_ENTRY_TYPE.FAX_G3;
                    // Only the token string is copied into the settings proxy's existing
                    // UserToken. The response is discarded, so the check passes whenever the call
                    // returns without an exception, whatever result code the device gives.
                    _deviceSettingsService.UserToken.token = userToken.token;
                    _deviceSettingsService.get_network_setting(get_network_settingRequest);
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.checkIfUserIsAdminKMWSDL(): Exception caught:", ex);
            }
            return false;
        }

        private static IEnumerable<string> SubjectToList(string subject)
        {
            return subject.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(attr => attr.Trim().ToUpper())
                .Select(attr =>
                {
                    // The test runs after uppercasing, so a lowercase e= is also rewritten.
                    // Replace changes every E= in the attribute, not only the leading one.
                    if (attr.StartsWith("E="))
                    {
                        attr = attr.Replace("E=", @"emailAddress=".ToUpper());
                    }
                    return attr;
                })
                .OrderBy(attr => attr)
                .ToList();
        }

        /// <summary>
        /// Exact equality is checked before the normalised comparison. Otherwise both sides go
        /// through SubjectToList and must hold the same attributes, so 'O=Org, CN=Box' equals
        /// 'cn=box,o=org'. A null subject1 throws NullReferenceException at Equals, and a null
        /// subject2 throws inside SubjectToList.
        /// </summary>
        private bool CompareSubjects(string subject1, string subject2)
        {
            if (subject1.Equals(subject2))
            {
                return true;
            }

            // SequenceEqual compares the sorted lists element by element, so duplicated attributes
            // count: "CN=A, CN=A" does not equal "CN=A".
            return SubjectToList(subject1).SequenceEqual(SubjectToList(subject2));
        }

        /// <summary>
        /// Returns true only when two device properties both read ON; the log names them the SSL
        /// setting and enhanced WSD over TLS. The second property is read only when the first is
        /// ON. Failures are not turned into false: they leave as exceptions, sorted by the catch
        /// below.
        /// </summary>
        private bool IsSecuredProtocolEnabled()
        {
            bool isEnabled;
            try
            {
                IDeviceController controller = DeviceController.DeviceController.GetController(CommunicationSettings.BasedModelName, CommunicationSettings.AdaptorParams);
                RequestResult requestResult = (RequestResult)controller.GetProperty(10200);
                // The value is converted with ToString and uppercased, so "On" and "on" also pass.
                // A null value throws NullReferenceException, which the catch below rethrows
                // unchanged.
                isEnabled = !requestResult.isError() && requestResult.getValue().ToString().ToUpper().Equals("ON");
                Log.InfoFormat(@"SoapCertificateController.IsSecuredProtocolEnabled(): Is SSL enabled {0}", isEnabled);
                if (isEnabled)
                {
                    // The same controller object is reused for the second read.
                    requestResult = (RequestResult)controller.GetProperty(10234);
                    isEnabled = !requestResult.isError() && requestResult.getValue().ToString().ToUpper().Equals("ON");
                    Log.InfoFormat(@"SoapCertificateController.IsSecuredProtocolEnabled(): Is enhanced WSD over TLS enabled {0}", isEnabled);
                }
            }
            catch (Exception ex)
            {
                // Because && binds tighter than ||, this is true for a DeviceControllerException
                // whose message is "Connection error", and for any exception whose message is
                // "UNEXPECTED_RESPONSE". Those become ProtocolViolationException, which callers
                // report as ConnectionError; anything else is rethrown.
                if (ex is DeviceControllerException && ex.Message == "Connection error" || ex.Message == "UNEXPECTED_RESPONSE")
                {
                    throw new ProtocolViolationException();
                }
                else
                {
                    throw ex;
                }
            }

            return isEnabled;
        }

        /// <summary>
        /// Treats ThinPrint as activated exactly when the THINPRINT network-setting query returns
        /// SUCCESS; the content of the reply is not read. Exceptions, including one from a missing
        /// UserToken object on the settings proxy, reach the caller.
        /// </summary>
        private bool IsThinPrintActivated()
        {
            Log.Debug(@"SoapCertificateController.IsThinPrintActivated(): Started. Check if UG-33 is activated");
            get_network_settingRequest request = new get_network_settingRequest();
            request.type = NETWORK_SETTING_ENTRY_TYPE.THINPRINT;
            _deviceSettingsService.UserToken.token = _service.UserToken.token;
            get_network_settingResponse networkSettingResponse = _deviceSettingsService.get_network_setting(request);
            // Any code other than SUCCESS, including a communication error reported as a code,
            // counts as not activated.
            bool result = networkSettingResponse.result == SettingsResultCode.SUCCESS;
            Log.DebugFormat(@"SoapCertificateController.IsThinPrintActivated(): Finished. Is UG-33 activated: {0}", result);
            return result; 
        }

        /// <summary>
        /// Sets WifiSupported from the identification reply: true when the call succeeds and the
        /// reply contains wireless LAN information. Only the walk through the reply is inside the
        /// try, where a null link in the chain gives false. An exception from the call itself
        /// reaches the caller.
        /// </summary>
        private void isWifiSupported()
        {
            Log.Debug(@"SoapCertificateController.isWifiSupported(): Started. Check if Wifi is supported");
            get_device_identification_informationRequest request = new get_device_identification_informationRequest();
            // The whole token object is shared with _service here, not only its token string.
            _deviceInfoService.UserToken = _service.UserToken;
            get_device_identification_informationResponse response = _deviceInfoService.get_device_identification_information(request);
            try
            {
                X509CertificateWrapper.WifiSupported = response.result == InfoResultCode.SUCCESS && response.information.unique_information.network_setting_information.wireless_lan_information != null;
            }
            catch (Exception exception)
            {
                Log.Error("SoapCertificateController.isWifiSuported(): Exception when checking response.information.unique_information.network_setting_information.wireless_lan_information", exception);
                X509CertificateWrapper.WifiSupported = false;
            }
            Log.DebugFormat(@"SoapCertificateController.isWifiSupported(): Finished. Is Wifi Supported: {0}", X509CertificateWrapper.WifiSupported);
        }

        /// <summary>
        /// Asks the device about ThinPrint only if at least one entry requests THIN_PRINT, and then
        /// removes it from those entries when it is not activated. Entries without THIN_PRINT are
        /// never touched. A null protocol array in any entry makes Contains throw
        /// ArgumentNullException.
        /// </summary>
        private void VerifyProtocolsTypes(IEnumerable<CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY> protocolEntries)
        {
            // ToArray collects the matching entry objects themselves, so the edits below reach the
            // caller's entries.
            var protocolTypes = protocolEntries.Where(x => x.protocol.Contains(ASSIGNMENT_PROTOCOL_TYPE.THIN_PRINT)).ToArray();
            if (protocolTypes.Any() && !IsThinPrintActivated())
            {
                RemoveUnsupportedProtocolTypes(protocolTypes);
            }
        }

        /// <summary>
        /// Replaces each entry's protocol array with a copy that lacks THIN_PRINT. An entry left
        /// with nothing gets [NONE] instead of an empty array. Example: [THIN_PRINT, ESCL] becomes
        /// [ESCL], and [THIN_PRINT] becomes [NONE].
        /// </summary>
        static private void RemoveUnsupportedProtocolTypes(IEnumerable<CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY> entries)
        {
            Log.Debug(@"SoapCertificateController.RemoveUnsupportedProtocolTypes(): Unassigning unsupported protocol types...");
            foreach (var entry in entries)
            {
                var updatedProtocols = entry.protocol.Where(protocolType => protocolType != ASSIGNMENT_PROTOCOL_TYPE.THIN_PRINT).ToList();
                // The [NONE] case also makes AssignCertificateToProtocols skip its unassignment
                // for this entry.
                if (updatedProtocols.Count == 0)
                {
                    updatedProtocols.Add(ASSIGNMENT_PROTOCOL_TYPE.NONE);
                }

                // A new array is assigned to the entry object rather than the old array being
                // edited, so anyone holding the old array keeps its previous contents.
                entry.protocol = updatedProtocols.ToArray();
            }
        }

		/// <summary>
		/// Returns the status the device lists for one device area. NOT_EXISTED is returned when
		/// the area is absent, when the status query fails, or when anything throws; errors are
		/// only logged at debug level. No secured-protocol or admin check is made, and the finally
		/// block logs out on every path.
		/// </summary>
		public CERTIFICATE_STATUS_TYPE GetCertificateStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
			CERTIFICATE_STATUS_TYPE status = CERTIFICATE_STATUS_TYPE.NOT_EXISTED;
            try
            {
                // A failed login is caught by the handler below, so the method then returns
                // NOT_EXISTED rather than reporting an authentication error.
                _service.UserToken = WsdlLogin();
                get_device_certificate_statusRequest request = new get_device_certificate_statusRequest();
                get_device_certificate_statusResponse deviceCertificateStatus = _service.get_device_certificate_status(request);
				Log.Debug("SoapCertificateController.is GetDeviceCertificateStatus() result: " + deviceCertificateStatus.result.ToString());
                if (deviceCertificateStatus.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    foreach (var info in deviceCertificateStatus.information)
                    {
                        // The first entry for the area wins; with no entry the starting
                        // NOT_EXISTED is returned.
                        if (certArea == info.installation_area)
                        {
                            var enrollStatus = info.status.ToString();
                            Log.Debug("SoapCertificateController.is GetDeviceCertificateStatus(): Enroll status: " + enrollStatus);
							status = info.status;
							break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug("SoapCertificateController.GetDeviceCertificateStatus() exception: " + e.ToString());
            }
            finally
            {
                WsdlLogout();
            }
			return status;
        }


		/// <summary>
		/// Asks the device to renew the certificate in one area, after login and the admin check.
		/// Unlike the import methods, known failures are reported by throwing
		/// CertificateControllerException. The method returns only for SUCCESS or an unmapped code;
		/// for example, a FAILURE code is returned as Failed/UnknownError without an exception. The
		/// finally block logs out.
		/// </summary>
		public OperationResult RenewalCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.RenewalCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.RenewalCertificate(): CheckLoginDevice completed");
                try
                {
                    // There is no secured-protocol check before renewal, unlike the import and
                    // delete methods.
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.RenewalCertificate(): Sending create_csrRequest");
                        renewal_certificateRequest request = new renewal_certificateRequest();
                        request.installation_area = certArea;
                        // The only input is the installation area.
                        renewal_certificateResponse response = _service.renewal_certificate(request);
                        Log.DebugFormat(@"SoapCertificateController.RenewalCertificate(): create_csrResponse received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (response.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            // The throw passes the already-filled operationResult. The outer
                            // handler rethrows a new exception with that same result, so the
                            // caller sees CertificateExistsError.
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.RenewalCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.RenewalCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                // Every outer handler ends by throwing a new CertificateControllerException, so
                // the Finished log line and the return below run only on the paths that did not
                // throw.
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.RenewalCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.RenewalCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.RenewalCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Fetches the CSR of one device area with export_csr and wraps it as a device certificate,
        /// together with the area's status entry. Finding the status entry is best effort: a
        /// failure is logged and the entry stays blank. The method throws
        /// CertificateControllerException for mapped error codes and for a failed admin check, and
        /// returns a bare ACTIVE wrapper for any other code that is not SUCCESS.
        /// </summary>
        public X509CertificateWrapper ViewCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.ViewCsrCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            X509CertificateWrapper certificate;
            // Blank default. If the area is missing from the status reply, the status and
            // expiration in the result come from this empty entry.
            DEVICE_CERTIFICATE_STATUS_ENTRY CertStatus = new DEVICE_CERTIFICATE_STATUS_ENTRY();

            try
            {
                Log.Debug(@"SoapCertificateController.ViewCsrCertificate(): CheckLoginDevice completed");
                // The login happens inside this inner try, so a login failure is only logged and
                // the method goes on to the admin check.
                try
                {
                    _service.UserToken = WsdlLogin();
                    get_device_certificate_statusRequest statusRequest = new get_device_certificate_statusRequest();
                    get_device_certificate_statusResponse sertStatus = _service.get_device_certificate_status(statusRequest);
                    Log.Debug("SoapCertificateController.is ViewCsrCertificate() result: " + sertStatus.result.ToString());
                    if (sertStatus.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        // The first status entry for the area is kept; if none matches, CertStatus
                        // stays blank.
                        foreach (var info in sertStatus.information)
                        {
                            if (certArea == info.installation_area)
                            {
                                CertStatus = info;
                                Log.Debug("SoapCertificateController.is ViewCsrCertificate(): certArea: " + CertStatus.installation_area.ToString());
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Debug("SoapCertificateController.ViewCsrCertificate() exception: " + e.ToString());
                }
                try
                {
                    // The admin check runs even when the status lookup failed, using the token
                    // that _service holds at this point.
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Info("SoapCertificateController.ViewCsrCertificate(): entry.status = " + CertStatus.status.ToString());
                        RESULT_CODE_TYPE returnValue;
                        byte[] data = null;
                        export_csrRequest getCertDataRequest = new export_csrRequest();
                        getCertDataRequest.installation_area = certArea;
                        // The exported bytes are read only on SUCCESS; for any other code, data
                        // stays null and the bare-wrapper branch below is taken.
                        export_csrResponse getcertdatarequest = _service.export_csr(getCertDataRequest);
                        returnValue = getcertdatarequest.result;
                        if (returnValue == RESULT_CODE_TYPE.SUCCESS)
                        {
                            data = getcertdatarequest.data.Value;
                        }
                        if (returnValue == RESULT_CODE_TYPE.SUCCESS)
                        {
                            Log.Info(@"SoapCertificateController.ViewCsrCertificate(): certificateDataRequestResult.result = RESULT_CODE_TYPE.SUCCESS");

                            // X509CertificateHelper is given the exported CSR bytes. The wrapper's
                            // status and expiration come from the status entry found above.
                            certificate = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE, CertStatus.status, getCertDataRequest.installation_area);
                            X509CertificateHelper x509CertHelper = new X509CertificateHelper(data);
                            certificate.Certificate = x509CertHelper.GetX509Certificate();
                            certificate.Content = x509CertHelper.X64EncodedString;
                            certificate.Expiration = CertStatus.expiration;
                            // Assigned protocols are filtered by the same static capability flags
                            // as in GetInstalledDeviceCertificates, so the outcome depends on the
                            // last GetImportedCertificates call in the process.
                            if (CertStatus.assignment_protocol != null)
                            {
                            Log.Info(@"SoapCertificateController.ViewCsrCertificate(): entry.assignment_protocol != null");
                            List<ASSIGNMENT_PROTOCOL_TYPE> assignedProtocols = CertStatus.assignment_protocol.ToList();
                            if (!X509CertificateWrapper.EsclOverSslSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.ESCL);
                            }

                            if (!X509CertificateWrapper.IsUG_33_Activated)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.THIN_PRINT);
                            }

                            if (!X509CertificateWrapper.WifiSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.WIFI_DIRECT);
                            }

                            if (!X509CertificateWrapper.DSMScanSupported)
                            {
                                assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.DSM);
                            }
                            
                            certificate.AssignedProtocols = assignedProtocols;
                        }
                        }
                        else
                        {
                            // For a failed export the wrapper is a bare ACTIVE entry carrying the
                            // area from the status entry, which is the blank entry's value when no
                            // status entry was found.
                            certificate = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE, CERTIFICATE_STATUS_TYPE.ACTIVE, CertStatus.installation_area);
                        }

                        // The mapped codes throw after the wrapper is built, so a wrapper is
                        // returned only for SUCCESS and for unmapped codes.
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (getcertdatarequest.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.ViewCsrCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.ViewCsrCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ViewCsrCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ViewCsrCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.ViewCsrCertificate(): Finished. Returning = {0}", operationResult);
            return certificate;
        }

        /// <summary>
        /// Same flow as ViewCsrCertificate, but it reads the CA-issued certificate of the area with
        /// get_ca_issued_certificate_view_data instead of exporting the CSR.
        /// </summary>
        public X509CertificateWrapper ViewCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.ViewCAIssuedCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            X509CertificateWrapper certificate;
            DEVICE_CERTIFICATE_STATUS_ENTRY CertStatus = new DEVICE_CERTIFICATE_STATUS_ENTRY();

            try
            {
                Log.Debug(@"SoapCertificateController.ViewCAIssuedCertificate(): CheckLoginDevice completed");
                try
                {
                    // As in ViewCsrCertificate, a login or status failure here is only logged and
                    // the admin check still runs afterwards.
                    _service.UserToken = WsdlLogin();
                    get_device_certificate_statusRequest statusRequest = new get_device_certificate_statusRequest();
                    get_device_certificate_statusResponse sertStatus = _service.get_device_certificate_status(statusRequest);
                    Log.Debug("SoapCertificateController.is ViewCAIssuedCertificate() result: " + sertStatus.result.ToString());
                    if (sertStatus.result == RESULT_CODE_TYPE.SUCCESS)
                    {
                        foreach (var info in sertStatus.information)
                        {
                            if (certArea == info.installation_area)
                            {
                                CertStatus = info;
                                Log.Debug("SoapCertificateController.is ViewCAIssuedCertificate(): certArea: " + CertStatus.installation_area.ToString());
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Debug("SoapCertificateController.ViewCAIssuedCertificate() exception: " + e.ToString());
                }
                try
                {
                    // Failing this check throws AuthenticationError, which the handlers rethrow as
                    // a new CertificateControllerException.
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Info("SoapCertificateController.ViewCAIssuedCertificate(): entry.status = " + CertStatus.status.ToString());
                        RESULT_CODE_TYPE returnValue;
                        byte[] data = null;
                        get_ca_issued_certificate_view_dataRequest getCertDataRequest = new get_ca_issued_certificate_view_dataRequest();
                        getCertDataRequest.installation_area = certArea;
                        get_ca_issued_certificate_view_dataResponse getcertdatarequest = _service.get_ca_issued_certificate_view_data(getCertDataRequest);
                        returnValue = getcertdatarequest.result;
                        if (returnValue == RESULT_CODE_TYPE.SUCCESS)
                        {
                            data = getcertdatarequest.data.Value;
                        }
                        if (returnValue == RESULT_CODE_TYPE.SUCCESS)
                        {
                            Log.Info(@"SoapCertificateController.ViewCAIssuedCertificate(): ViewCAIssuedCertificateRequestResult.result = RESULT_CODE_TYPE.SUCCESS");

                            // The CA-issued certificate bytes are parsed here; status, expiration
                            // and protocols come from the status entry looked up above.
                            certificate = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE, CertStatus.status, getCertDataRequest.installation_area);
                            X509CertificateHelper x509CertHelper = new X509CertificateHelper(data);
                            certificate.Certificate = x509CertHelper.GetX509Certificate();
                            certificate.Content = x509CertHelper.X64EncodedString;
                            certificate.Expiration = CertStatus.expiration;
                            if (CertStatus.assignment_protocol != null)
                            {
                                Log.Info(@"SoapCertificateController.ViewCAIssuedCertificate(): entry.assignment_protocol != null");
                                List<ASSIGNMENT_PROTOCOL_TYPE> assignedProtocols = CertStatus.assignment_protocol.ToList();
                                if (!X509CertificateWrapper.EsclOverSslSupported)
                                {
                                    assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.ESCL);
                                }

                                if (!X509CertificateWrapper.IsUG_33_Activated)
                                {
                                    assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.THIN_PRINT);
                                }

                                if (!X509CertificateWrapper.WifiSupported)
                                {
                                    assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.WIFI_DIRECT);
                                }

                                if (!X509CertificateWrapper.DSMScanSupported)
                                {
                                    assignedProtocols.Remove(ASSIGNMENT_PROTOCOL_TYPE.DSM);
                                }
                                
                                certificate.AssignedProtocols = assignedProtocols;
                            }
                        }
                        else
                        {
                            // A bare ACTIVE wrapper is built even for NOT_EXISTED. The throw below
                            // then replaces the return value with CertificateNotFound.
                            certificate = new X509CertificateWrapper(CertificateType.DEVICE_CERTIFICATE, CERTIFICATE_STATUS_TYPE.ACTIVE, CertStatus.installation_area);
                        }

                        if (getcertdatarequest.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (getcertdatarequest.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (getcertdatarequest.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.ViewCAIssuedCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.ViewCAIssuedCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.ViewCAIssuedCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.ViewCAIssuedCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.ViewCAIssuedCertificate(): Finished. Returning = {0}", operationResult);
            return certificate;
        }

        /// <summary>
        /// Deletes the CSR of one device area with delete_csr after login and the admin check, and
        /// throws CertificateControllerException on failure.
        /// </summary>
        public OperationResult DeleteCsrCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.DeleteCsrCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.DeleteCsrCertificate(): CheckLoginDevice completed");
                try
                {
                    // There is no secured-protocol check in this method.
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.DeleteCsrCertificate(): Sending delete_csrRequest");
                        delete_csrRequest request = new delete_csrRequest();
                        request.installation_area = certArea;
                        delete_csrResponse response = _service.delete_csr(request);
                        Log.DebugFormat(@"SoapCertificateController.DeleteCsrCertificate(): delete_csrResponse received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (response.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.DeleteCsrCertificate(): Exception (1) caught:", ex);
                    // Here the inner handler wraps every exception in a new
                    // CertificateControllerException built from operationResult as it stands. A
                    // reason set before a result-code throw survives, but one carried only by the
                    // caught exception does not: a failed admin check surfaces as
                    // Failed/UnknownError.
                    throw new CertificateControllerException(operationResult);
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteCsrCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                // Because the inner handler already converts everything, exceptions from the inner
                // block reach the caller through the CertificateControllerException handler below.
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.DeleteCsrCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteCsrCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteCsrCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Deletes the CA-issued certificate of one device area directly by area, and throws on
        /// failure. It skips the status lookup that DeleteDeviceCertificate uses to choose between
        /// self-issued and CA-issued deletion, so the caller must know the area holds a CA-issued
        /// certificate.
        /// </summary>
        public OperationResult DeleteCAIssuedCertificate(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.DeleteCAIssuedCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.DeleteCAIssuedCertificate(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.DeleteCAIssuedCertificate(): Sending DeleteCAIssuedCertificatetRequest");
                        delete_ca_issued_certificateRequest delete_ca_issued_certificateRequest = new delete_ca_issued_certificateRequest();
                        delete_ca_issued_certificateRequest.installation_area = certArea;
                        Log.Debug(@"SoapCertificateController.DeleteCAIssuedCertificatee(): Sending  delete_ca_issued_certificateRequest");
                        // delete_ca_issued_certificate is sent even if the area holds a
                        // device-issued certificate; the device's code decides the outcome.
                        delete_ca_issued_certificateResponse delete_ca_issued_certificateResponse = _service.delete_ca_issued_certificate(delete_ca_issued_certificateRequest);
                        Log.InfoFormat("SoapCertificateController.DeleteCAIssuedCertificate(): delete_ca_issued_certificateResponse received {0}", delete_ca_issued_certificateResponse.result);

                        // SUCCESS returns normally. The four mapped failure codes throw, and any
                        // other code returns Failed/UnknownError without throwing.
                        if (delete_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (delete_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (delete_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (delete_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (delete_ca_issued_certificateResponse.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.DeleteCAIssuedCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.DeleteCAIssuedCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Debug(@"SoapCertificateController.DeleteCAIssuedCertificate(): Sending  delete_ca_issued_certificateRequest 2");
                Log.Error(@"SoapCertificateController.DeleteCAIssuedCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.DeleteCAIssuedCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.DeleteCAIssuedCertificate(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Cancels enrollment for one device area with cancel_enrollment. It uses the same login
        /// and admin gate and the same throw-on-failure handling as RenewalCertificate, and logs
        /// out in finally.
        /// </summary>
        public OperationResult CancelEnrollment(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            Log.Debug(@"SoapCertificateController.CancelEnrollment(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.CancelEnrollment(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.CancelEnrollment(): Sending cancel_enrollmentRequest");
                        cancel_enrollmentRequest request = new cancel_enrollmentRequest();
                        request.installation_area = certArea;
                        // The request names only the area; the device decides what there is to
                        // cancel and answers NOT_EXISTED when there is nothing.
                        cancel_enrollmentResponse response = _service.cancel_enrollment(request);
                        Log.DebugFormat(@"SoapCertificateController.CancelEnrollment(): cancel_enrollment received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (response.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.CancelEnrollment(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.CancelEnrollment(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.CancelEnrollment(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.CancelEnrollment(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.CancelEnrollment(): Finished. Returning = {0}", operationResult);
            return operationResult;
        }

        /// <summary>
        /// Returns the scep_enrollment_status listed for one device area, or none when the area is
        /// absent, the query fails or anything throws. No admin check is made, and the finally
        /// block logs out.
        /// </summary>
        public SCEP_ENROLLMENT_STATUS_TYPE GetCertificateEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            // none doubles as the result for every failure, so callers cannot tell an idle area
            // from a failed query.
            SCEP_ENROLLMENT_STATUS_TYPE ResultStatus = SCEP_ENROLLMENT_STATUS_TYPE.none;
            try
            {
                _service.UserToken = WsdlLogin();
                get_device_certificate_statusRequest request = new get_device_certificate_statusRequest();
                get_device_certificate_statusResponse certificateEnrollmentStatus = _service.get_device_certificate_status(request);
                Log.Debug("SoapCertificateController.is GetDeviceCertificateStatus() result: " + certificateEnrollmentStatus.result.ToString());
                if (certificateEnrollmentStatus.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    foreach (var info in certificateEnrollmentStatus.information)
                    {
                        // The first entry for the area supplies the status, and the loop stops
                        // there.
                        if (certArea == info.installation_area)
                        {
                            var certiEnrolStatus = info.scep_enrollment_status.ToString();
                            Log.Debug("SoapCertificateController.is GetCertificateEnrollmentStatus: Enroll status: " + certiEnrolStatus);
                            ResultStatus = info.scep_enrollment_status;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug("SoapCertificateController.GetCertificateEnrollmentStatus() exception: " + e.ToString());
            }
            finally
            {
                WsdlLogout();
            }
            return ResultStatus;
        }

        /// <summary>
        /// Reduces the device's enrollment status to four values. none gives None; completed,
        /// completed_partially and completed_renew give Enrolled; the listed error and unsolicited
        /// states give Failed; executing gives Running. Any other status leaves None.
        /// </summary>
        public SCEPEnrollmentStatus CheckEnrollmentStatus(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            SCEPEnrollmentStatus result = SCEPEnrollmentStatus.None;
            SCEP_ENROLLMENT_STATUS_TYPE enrollmentStatus = SCEP_ENROLLMENT_STATUS_TYPE.none;
            try
            {
                // GetCertificateEnrollmentStatus handles its own errors, so a communication
                // failure also reads as None here.
                enrollmentStatus = GetCertificateEnrollmentStatus(certArea);

                if (enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.none)
                {
                    result = SCEPEnrollmentStatus.None;
                }
                else if (enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.completed ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.completed_partially ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.completed_renew)
                {
                    result = SCEPEnrollmentStatus.Enrolled;
                }
                else if (enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.unsolicited_request ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.unsolicited_download ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.server_connection_error ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.enroll_request_error ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.cert_download_error ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.reced_max_retry ||
                         enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.cert_auth_for_pki_operation_failed)
                {
                    result = SCEPEnrollmentStatus.Failed;
                }
                // executing is tested separately after the chain. Since it matches none of the
                // branches above, the result is the same as with an else-if.
                if (enrollmentStatus == SCEP_ENROLLMENT_STATUS_TYPE.executing)
                {
                    result = SCEPEnrollmentStatus.Running;
                }

            }
            catch (Exception e)
            {
                Log.Debug("SoapCertificateController.isEnrolledByScep() exception: " + e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Asks the device to check revocation for one device area and returns its
        /// VALIDATE_STATUS_TYPE when the call succeeds. A non-success code or any exception returns
        /// error. The finally block logs out.
        /// </summary>
        public VALIDATE_STATUS_TYPE CheckRevocation(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            // error is the starting value, so callers see it both for a device-reported error and
            // for a failed call.
            VALIDATE_STATUS_TYPE result = VALIDATE_STATUS_TYPE.error;
            try
            {
                _service.UserToken = WsdlLogin();
                check_revocationRequest request = new check_revocationRequest();
                request.installation_area = certArea;
                // check_revocation is sent without an admin check or a secured-protocol check.
                check_revocationResponse revocationResponse = _service.check_revocation(request);
                Log.Debug("SoapCertificateController.CheckRevocation() " + revocationResponse.result.ToString() + " " +
                         revocationResponse.status.ToString());
                if (revocationResponse.result == RESULT_CODE_TYPE.SUCCESS)
                {
                    result = revocationResponse.status;
                }
            }
            catch (Exception e)
            {
                Log.Error("SoapCertificateController.CheckRevocation() exception: " + e.ToString());
            }
            finally
            {
                WsdlLogout();
            }
            return result;

        }

        /// <summary>
        /// Reads into a ScepValue the SCEP server settings for one device area, the proxy account
        /// for the matching SCEP service type, the host name and the default country code. Errors
        /// are logged, not thrown, so the caller gets a ScepValue holding whatever was filled
        /// before the failure. It gets null when the device has no SCEP section.
        /// </summary>
        public ScepValue GetScepValuesFromDevice(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE certArea)
        {
            ScepValue scepValue = new ScepValue();
            PROXY_ACCOUNT_ENTRY getaccount = new PROXY_ACCOUNT_ENTRY();
            Log.Debug("CertificateController.GetScepValues(): Started! Device certificate: " + certArea);
            try
            {
                // WsdlLogin's token replaces the whole UserToken object on the settings proxy,
                // unlike the string copies elsewhere; DeviceServiceWsdlLogout in the finally block
                // releases it.
                _deviceSettingsService.UserToken = WsdlLogin();
                get_network_settingRequest reqScep = new get_network_settingRequest();
                reqScep.type = NETWORK_SETTING_ENTRY_TYPE.SCEP;
                get_network_settingResponse resScep = _deviceSettingsService.get_network_setting(reqScep);
                Log.InfoFormat("CertificateController.GetScepValues(): res.result = {0}", resScep.result);

                Reason result = Reason.None;
                // These codes come from the device-settings enum. INVALID_ACCESS becomes
                // FileAccessError and COMMUNICATION_ERROR becomes ConnectionError; the resulting
                // exception is logged below and the starting empty ScepValue is returned.
                if (resScep.result != SettingsResultCode.SUCCESS)
                {
                    // The if chain has no braces; each branch is a single assignment, and the
                    // throw follows the whole chain.
                    if (resScep.result == SettingsResultCode.INVALID_ACCESS)
                        result = Reason.FileAccessError;
                    else if (resScep.result == SettingsResultCode.COMMUNICATION_ERROR)
                        result = Reason.ConnectionError;
                    else
                        result = Reason.UnknownError;

                    throw new CertificateControllerException(result);
                }

                // getCertificateArea returns null when the reply has no scep section.
                // GetEachScepValue then returns null, and the method returns null after the
                // finally block runs.
                var certificateEntry = getCertificateArea(resScep, certArea);
                scepValue = GetEachScepValue(certificateEntry, scepValue);
                // An early return from inside the try still runs the finally block, so the
                // settings token is released on this path too.
                if (scepValue == null) return null;

                get_network_settingRequest reqAccount = new get_network_settingRequest();
                reqAccount.type = NETWORK_SETTING_ENTRY_TYPE.HTTP_PROXY;
                get_network_settingResponse resulthttpProxy = _deviceSettingsService.get_network_setting(reqAccount);
                // The proxy account is chosen by the service type mapped from the area; for
                // example, device_3 uses SCEP_5. Without a matching account, an empty entry is
                // stored.
                getaccount = getProxyAccount(resulthttpProxy, getServiceType(certArea));
                scepValue.AccountEntry = getaccount;

                get_network_settingRequest _gtSetting = new get_network_settingRequest();
                _gtSetting.type = NETWORK_SETTING_ENTRY_TYPE.TCPIP_GENERAL;
                var _gtSettingResponse = _deviceSettingsService.get_network_setting(_gtSetting);
                // A reply without tcpip_general throws here; the catch logs it, and host name and
                // country code stay unset.
                string _hostName = _gtSettingResponse.information.tcpip_general.host_name;
                scepValue.HostName = _hostName;

                // GetDefaultCertificateParameter logs in and out on _service by itself, requires
                // admin rights and throws on failure, which leaves CountryCode unset here.
                var defaultCertificateResult = GetDefaultCertificateParameter();
                var countryCode = defaultCertificateResult.data.country_code;
                scepValue.CountryCode = countryCode;
            }
            catch (CertificateControllerException ex)
            {
                Log.Error("CertificateController.GetScepValuesFromDevice():" +
                    " CertificateControllerException caught:", ex);
            }
            catch (Exception ex)
            {
                Log.Error($"CertificateController.GetScepValuesFromDevice(): Exception catch: {ex.Message}", ex);
            }
            finally
            {
                DeviceServiceWsdlLogout();
            }

            return scepValue;
        }

        /// <summary>
        /// Copies one SCEP server entry into the given ScepValue and returns that same object, or
        /// returns null for a null entry. The ON/OFF fields go through ConvertOnOff, which throws
        /// for any value other than ON or OFF.
        /// </summary>
        private ScepValue GetEachScepValue(SCEP_SERVER_SETTING_ENTRY certificate, ScepValue scepValue)
        {
            if(certificate == null)
            {
                return null;
            }
            Log.Debug("CertificateController.GetEachScepValue(): Started");
            // The challenge password and server address are copied as the device returned them.
            scepValue.CaChallengePassword = certificate.password;
            scepValue.CaServerAddress = certificate.server_address;
            scepValue.VerifyServerCert = ConvertOnOff(certificate.server_certificate_verification);
            scepValue.VerifyDeviceCert = ConvertOnOff(certificate.device_certificate_verification);
            scepValue.Timeout = certificate.timeout;
            scepValue.AutoRenew = ConvertOnOff(certificate.auto_renewal_mode);
            scepValue.RenewalPeriod = certificate.auto_renewal_period;
            scepValue.AutoCertVerLevel = certificate.certificate_verification_level;
            scepValue.CheckInterval = certificate.revocation_check_period;
            scepValue.RevocType = certificate.revocation_check_mode;
            return scepValue;
        }

        /// <summary>
        /// Picks the SCEP entry of a device area from a settings reply: device_2 to device_5 map to
        /// certificate_2 to certificate_5. Any other area, device_1 included, returns a new empty
        /// entry rather than null. Only a missing scep section gives null.
        /// </summary>
        private SCEP_SERVER_SETTING_ENTRY getCertificateArea(get_network_settingResponse res,
            DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug("CertificateController.getCertificateArea() from get_network_settingResponse: Started");
            SCEP_SERVER_SETTING_ENTRY certificate = new SCEP_SERVER_SETTING_ENTRY();
            if (res.information.scep == null) {
                return null;
            }
            switch (installationArea)
            {
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_2:
                    certificate = res.information.scep.certificate_2;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_3:
                    certificate = res.information.scep.certificate_3;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_4:
                    certificate = res.information.scep.certificate_4;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_5:
                    certificate = res.information.scep.certificate_5;
                    break;
            }
            return certificate;
        }

        /// <summary>
        /// Maps a device area to the service type of its proxy account: device_2 to SCEP_4,
        /// device_3 to SCEP_5, device_4 to SCEP_6, device_5 to SCEP_7. Any other area, device_1
        /// included, also gets SCEP_4, the same as device_2.
        /// </summary>
        private SERVICE_TYPE getServiceType(DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            SERVICE_TYPE serviceType = SERVICE_TYPE.SCEP_4;
            switch (installationArea)
            {
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_2:
                    serviceType = SERVICE_TYPE.SCEP_4;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_3:
                    serviceType = SERVICE_TYPE.SCEP_5;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_4:
                    serviceType = SERVICE_TYPE.SCEP_6;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_5:
                    serviceType = SERVICE_TYPE.SCEP_7;
                    break;
            }
            return serviceType;
        }

        /// <summary>
        /// Copies the user name, password and service type from the first proxy account whose
        /// service type matches. Without a match it returns an empty entry. A null http_proxy
        /// section or a null account array throws in the foreach.
        /// </summary>
        private PROXY_ACCOUNT_ENTRY getProxyAccount(get_network_settingResponse res, SERVICE_TYPE serviceType)
        {
            PROXY_ACCOUNT_ENTRY account = new PROXY_ACCOUNT_ENTRY();

            // Accounts are searched in the order the device returns them; only the first match is
            // used.
            foreach (var value in res.information.http_proxy.proxy_account)
            {
                if (value.service_type == serviceType)
                {
                    account.user_name = value.user_name;
                    account.password = value.password;
                    account.service_type = value.service_type;
                    break;
                }
            }
            
            Log.Debug("CertificateController.getProxy(): done! Account name: " + account);
            return account;
        }

        /// <summary>
        /// Installs a new empty SCEP entry in the request slot for device_2 to device_5 and returns
        /// it, so the caller's writes land in the request. For any other area it returns a new
        /// entry that is not attached to the request. request.information.scep must already exist.
        /// </summary>
        private SCEP_SERVER_SETTING_ENTRY getCertificateArea(set_network_settingRequest res, DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea)
        {
            Log.Debug("CertificateController.getCertificateArea() from set_network_settingRequest: Started");
            SCEP_SERVER_SETTING_ENTRY certificate = new SCEP_SERVER_SETTING_ENTRY();

            switch (installationArea)
            {
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_2:
                    res.information.scep.certificate_2 = new SCEP_SERVER_SETTING_ENTRY();
                    certificate = res.information.scep.certificate_2;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_3:
                    res.information.scep.certificate_3 = new SCEP_SERVER_SETTING_ENTRY();
                    certificate = res.information.scep.certificate_3;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_4:
                    res.information.scep.certificate_4 = new SCEP_SERVER_SETTING_ENTRY();
                    certificate = res.information.scep.certificate_4;
                    break;
                case DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.device_5:
                    res.information.scep.certificate_5 = new SCEP_SERVER_SETTING_ENTRY();
                    certificate = res.information.scep.certificate_5;
                    break;
            }
            return certificate;
        }

        /// <summary>
        /// Writes the SCEP settings for scepValue.InstallationArea in one set_network_setting call,
        /// then its proxy account in a second call. A non-success code from the first call throws
        /// CertificateControllerException: FileAccessError for INVALID_ACCESS, ConnectionError for
        /// COMMUNICATION_ERROR, UnknownError otherwise. The returned result is always Success, and
        /// the settings token is released in finally.
        /// </summary>
        public OperationResult SetScepValuesToDevice(ScepValue scepValue)
        {
            Log.Debug(@"CertificateController.SetScepValues(): Started");

            // The returned value is never changed; failures leave the method only as exceptions.
            OperationResult returnValue = new OperationResult(Result.Success, Reason.None);

            try
            {
                // The whole UserToken object on the settings proxy is replaced by the login
                // result.
                _deviceSettingsService.UserToken = WsdlLogin();
                set_network_settingRequest req = new set_network_settingRequest();
                req.information = new NETWORK_SETTING_ENTRY();
                req.information.scep = new SCEP_SETTING_ENTRY();
                req.type = NETWORK_SETTING_ENTRY_TYPE.SCEP;
                // SetEachScepValue fills only the slot for the value's area and returns the same
                // scep object, so the one assigned just above is kept. For device_1, the values go
                // to a detached entry and the request carries an empty scep section.
                req.information.scep = SetEachScepValue(req, scepValue);

                set_network_settingResponse res = _deviceSettingsService.set_network_setting(req);
                Log.InfoFormat("CertificateController.SetScepValues(): res.result = {0}", res.result);

                Reason result = Reason.None;
                if (res.result != SettingsResultCode.SUCCESS)
                {
                    if (res.result == SettingsResultCode.INVALID_ACCESS)
                        result = Reason.FileAccessError;
                    else if (res.result == SettingsResultCode.COMMUNICATION_ERROR)
                        result = Reason.ConnectionError;
                    else
                        result = Reason.UnknownError;

                    throw new CertificateControllerException(result);
                }

                // Proxy values
                var requestSetProxy = setProxyEntry(scepValue);
                // The proxy write runs only after the SCEP write succeeded, using the same token
                // on the settings proxy.
                requestSetProxy.type = NETWORK_SETTING_ENTRY_TYPE.HTTP_PROXY;
                var responce = _deviceSettingsService.set_network_setting(requestSetProxy);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"CertificateController.SetScepValues(): CertificateControllerException caught:", cce);
                throw new CertificateControllerException(cce.OperationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"CertificateController.SetScepValues(): Exception catch:", ex);
                throw new CertificateControllerException(Reason.UnknownError);
            }
            finally
            {
                DeviceServiceWsdlLogout();
            }

            return returnValue;
        }

        /// <summary>
        /// Builds an HTTP_PROXY settings request holding only scepValue.AccountEntry. It sets that
        /// entry's service type from the installation area and marks it specified, which changes
        /// the caller's ScepValue too. AccountEntry must not be null.
        /// </summary>
        private set_network_settingRequest setProxyEntry(ScepValue scepValue)
        {
            var returnValue = new set_network_settingRequest();

            returnValue.information = new NETWORK_SETTING_ENTRY();
            returnValue.information.http_proxy = new HTTP_PROXY_ENTRY();
            List<PROXY_ACCOUNT_ENTRY> account = new List<PROXY_ACCOUNT_ENTRY>();
            // Example: InstallationArea device_4 sends the account under SCEP_6, whatever service
            // type the entry carried before.
            scepValue.AccountEntry.service_type = getServiceType(scepValue.InstallationArea);
            scepValue.AccountEntry.service_typeSpecified = true;
            account.Add(scepValue.AccountEntry);

            returnValue.information.http_proxy.proxy_account = account.ToArray();

            return returnValue;
        }

        /// <summary>
        /// Copies every SCEP field from scepValue into the request's entry for its area, carrying
        /// each Specified flag across with its value. password and server_address are copied
        /// without a flag.
        /// </summary>
        private SCEP_SETTING_ENTRY SetEachScepValue(set_network_settingRequest request, ScepValue scepValue)
        {
            new SCEP_SERVER_SETTING_ENTRY();

            Log.Debug("SoapCertificateController.SetEachScepValue(): Started! ScepValue installation area: " + scepValue.InstallationArea.ToString());
            Log.Debug("Request = " + request);

            // The returned entry is already placed in the request for device_2 to device_5, so
            // writing to cert fills the request itself.
            SCEP_SERVER_SETTING_ENTRY cert = getCertificateArea(request, scepValue.InstallationArea);
            cert.password = scepValue.CaChallengePassword;
            cert.server_address = scepValue.CaServerAddress;
            cert.server_certificate_verification = ConvertOnOff(scepValue.VerifyServerCert);
            // Each Specified flag is copied from the caller, so a field whose flag is false is set
            // here but is not meant to be sent.
            cert.server_certificate_verificationSpecified = scepValue.VerifyServerCertSpecified;
            cert.device_certificate_verification = ConvertOnOff(scepValue.VerifyDeviceCert);
            cert.device_certificate_verificationSpecified = scepValue.VerifyDeviceCertSpecified;
            cert.timeout = scepValue.Timeout;
            cert.timeoutSpecified = scepValue.TimeoutSpecified;
            cert.auto_renewal_mode = ConvertOnOff(scepValue.AutoRenew);
            cert.auto_renewal_modeSpecified = scepValue.AutoRenewSpecified;
            cert.auto_renewal_period = scepValue.RenewalPeriod;
            cert.auto_renewal_periodSpecified = scepValue.RenewalPeriodSpecified;
            cert.certificate_verification_level = scepValue.AutoCertVerLevel;
            cert.certificate_verification_levelSpecified = scepValue.AutoCertVerLevelSpecified;
            cert.revocation_check_period = scepValue.CheckInterval;
            cert.revocation_check_periodSpecified = scepValue.CheckIntervalSpecified;
            cert.revocation_check_mode = scepValue.RevocType;
            cert.revocation_check_modeSpecified = scepValue.RevocTypeSpecified;

            return request.information.scep;
        }

        /// <summary>
        /// ON maps to true and OFF to false; any other value throws CertificateControllerException
        /// with UnknownError.
        /// </summary>
        private static bool ConvertOnOff(ON_OFF_TYPE val)
        {
            if (val == ON_OFF_TYPE.ON)
                return true;   // on;
            else if (val == ON_OFF_TYPE.OFF)
                return false;  // off;

            throw new CertificateControllerException(Reason.UnknownError);
        }

        /// <summary>
        /// false gives OFF and true gives ON, so every bool converts without an error when values
        /// are written.
        /// </summary>
        private static ON_OFF_TYPE ConvertOnOff(bool value)
        {
            if (value == false)
                return ON_OFF_TYPE.OFF;  // off
            else
                return ON_OFF_TYPE.ON;   // on
        }


        /// <summary>
        /// Creates a certificate signing request in csrvalue.InstallationArea with create_csr,
        /// after login and the admin check. Known failure codes are thrown as
        /// CertificateControllerException. NOT_EXISTED is not among them and is returned as
        /// Failed/UnknownError. The finally block logs out.
        /// </summary>
        public OperationResult CreateCSR(CsrValue csrvalue)
        {
            Log.Debug(@"SoapCertificateController.CreateCSR(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.CreateCSR(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.CreateCSR(): prepare create_csrRequest! csrvalues country code: " +csrvalue.CountryCode);
                        create_csrRequest request = new create_csrRequest();
                        // setCsrRequest builds a fresh request that replaces the one created
                        // above. The area is set afterwards because setCsrRequest leaves it out.
                        request = setCsrRequest(csrvalue);
                        request.installation_area = csrvalue.InstallationArea;
                        Log.Debug(@"SoapCertificateController.CreateCSR(): Sending create_csrRequest");
                        create_csrResponse response = _service.create_csr(request);
                        Log.DebugFormat(@"SoapCertificateController.CreateCSR(): create_csrResponse received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (response.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.CreateCSR(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.CreateCSR(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.CreateCSR(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.CreateCSR(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.CreateCSR(): Finished. Returning = {0}", operationResult);

            return operationResult;
        }

        /// <summary>
        /// Fills the CSR subject fields that are non-null in value, and always sets the key length.
        /// A null field is left unset in the request, while an empty string is still sent.
        /// </summary>
        private create_csrRequest setCsrRequest(CsrValue value)
        {
            var request = new create_csrRequest();
            request.information = new CREATE_CSR_ENTRY();

            if (value.CountryCode != null)
            {
                request.information.country_code = value.CountryCode;
            }

            if (value.State != null)
            {
                request.information.state_province = value.State;
            }

            if (value.LocalName != null)
            {
                request.information.locality_name = value.LocalName;
            }

            if (value.OrgName != null)
            {
                request.information.organization_name = value.OrgName;
            }

            if (value.OrgUnName != null)
            {
                request.information.organization_unit_name = value.OrgUnName;
            }

            if (value.CommonName != null)
            {
                request.information.common_name = value.CommonName;
            }

            if (value.Email != null)
            {
                request.information.email_address = value.Email;
            }

            // key_length is copied without a null test, whatever value the caller set.
            request.information.key_length = value.KeyLength;

            return request;
        }


        /// <summary>
        /// Starts certificate enrollment for csrvalue.InstallationArea with enroll_certificate,
        /// behind the usual login and admin gate. Compared with CreateCSR, it also maps NOT_EXISTED
        /// to CertificateNotFound and INVALID_VALUE to InvalidValueError. Every mapped failure is
        /// thrown, and the finally block logs out.
        /// </summary>
        public OperationResult EnrollCertificate(CsrValue csrvalue)
        {
            Log.Debug(@"SoapCertificateController.EnrollCertificate(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);

            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.EnrollCertificate(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.EnrollCertificate(): prepare EnrollCertificateRequest! csrvalues country code: " + csrvalue.CountryCode);
                        enroll_certificateRequest request = new enroll_certificateRequest();
                        // setEnrollCertificateRequest returns a new request, replacing the one
                        // created above; the area is filled in afterwards.
                        request = setEnrollCertificateRequest(csrvalue);
                        request.installation_area = csrvalue.InstallationArea;
                        Log.Debug(@"SoapCertificateController.EnrollCertificate(): Sending EnrollCertificateRequest");
                        enroll_certificateResponse response = _service.enroll_certificate(request);
                        Log.DebugFormat(@"SoapCertificateController.EnrollCertificate(): EnrollCertificateResponse received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        if (response.result == RESULT_CODE_TYPE.ALREADY_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateExistsError;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.NOT_EXISTED)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.CertificateNotFound;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_FILE_MISMATCH)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidPassword;
                            throw new CertificateControllerException(operationResult);
                        }
                        if (response.result == RESULT_CODE_TYPE.INVALID_BINARY_DATA_TYPE_SECURITY_CERTIFICATE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidCertificate;
                            throw new CertificateControllerException(operationResult);
                        }
                        // INVALID_VALUE is mapped only for enrollment; the other operations in
                        // this class leave it as Failed/UnknownError.
                        if (response.result == RESULT_CODE_TYPE.INVALID_VALUE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.InvalidValueError;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.EnrollCertificate(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.EnrollCertificate(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.EnrollCertificate(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.EnrollCertificate(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.EnrollCertificate(): Finished. Returning = {0}", operationResult);

            return operationResult;
        }

        /// <summary>
        /// Sets the same subject fields as setCsrRequest, with the same null rules, plus
        /// value.SansEntry, which is copied as is even when null.
        /// </summary>
        private enroll_certificateRequest setEnrollCertificateRequest(CsrValue value)
        {
            var request = new enroll_certificateRequest();
            request.information = new ENROLL_CERTIFICATE_ENTRY();

            if (value.CountryCode != null)
            {
                request.information.country_code = value.CountryCode;
            }

            if (value.State != null)
            {
                request.information.state_province = value.State;
            }

            if (value.LocalName != null)
            {
                request.information.locality_name = value.LocalName;
            }

            if (value.OrgName != null)
            {
                request.information.organization_name = value.OrgName;
            }

            if (value.OrgUnName != null)
            {
                request.information.organization_unit_name = value.OrgUnName;
            }

            if (value.CommonName != null)
            {
                request.information.common_name = value.CommonName;
            }

            if (value.Email != null)
            {
                request.information.email_address = value.Email;
            }

            request.information.key_length = value.KeyLength;

            // sans is assigned without a null test, unlike the string fields above.
            request.information.sans = value.SansEntry;

            return request;
        }

        /// <summary>
        /// Returns the device's raw get_default_certificate_parameter response after login and the
        /// admin check. A FAILURE code is thrown as CertificateControllerException with
        /// UnknownError. Any other code, not only SUCCESS, returns the response as is. The finally
        /// block logs out, which also releases the token then held on _service.
        /// </summary>
        public get_default_certificate_parameterResponse GetDefaultCertificateParameter()
        {
            Log.Debug(@"SoapCertificateController.GetDefaultCertificateParameter(): Started");

            OperationResult operationResult = new OperationResult(Result.Failed, Reason.UnknownError);
            // Starting response. It is returned only if the request below replaces it, because
            // every failure before that point throws.
            get_default_certificate_parameterResponse response = new get_default_certificate_parameterResponse();
            try
            {
                _service.UserToken = WsdlLogin();
                Log.Debug(@"SoapCertificateController.GetDefaultCertificateParameter(): CheckLoginDevice completed");
                try
                {
                    if (CheckIfUserIsAdminKmwsdl(_service.UserToken, CommunicationSettings.BasedModelName))
                    {
                        Log.Debug(@"SoapCertificateController.GetDefaultCertificateParameter(): Sending GetDefaultCertificateParameterRequest");
                        get_default_certificate_parameterRequest request = new get_default_certificate_parameterRequest();
                        // GetScepValuesFromDevice reads data.country_code from this response. Its
                        // own handlers catch a failure thrown from here, so CountryCode then stays
                        // unset.
                        response = _service.get_default_certificate_parameter(request);
                        Log.DebugFormat(@"SoapCertificateController.GetDefaultCertificateParameter(): GetDefaultCertificateParameter received: {0}", response.result);
                        if (response.result == RESULT_CODE_TYPE.SUCCESS)
                        {
                            operationResult.Result = Result.Success;
                            operationResult.Reason = Reason.None;
                        }

                        // FAILURE is the only code that throws; every other code returns the
                        // response to the caller.
                        if (response.result == RESULT_CODE_TYPE.FAILURE)
                        {
                            operationResult.Result = Result.Failed;
                            operationResult.Reason = Reason.UnknownError;
                            throw new CertificateControllerException(operationResult);
                        }
                    }
                    else
                    {
                        throw new CertificateControllerException(Reason.AuthenticationError);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(@"SoapCertificateController.GetDefaultCertificateParameter(): Exception (1) caught:", ex);
                    throw;
                }
            }
            catch (ProtocolViolationException pex)
            {
                Log.Error(@"SoapCertificateController.GetDefaultCertificateParameter(): ProtocolViolationException caught:", pex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.ConnectionError;
                throw new CertificateControllerException(operationResult);
            }
            catch (CertificateControllerException cce)
            {
                Log.Error(@"SoapCertificateController.GetDefaultCertificateParameter(): CertificateControllerException caught:", cce);
                operationResult = cce.OperationResult;
                throw new CertificateControllerException(operationResult);
            }
            catch (Exception ex)
            {
                Log.Error(@"SoapCertificateController.GetDefaultCertificateParameter(): Exception (2) caught:", ex);
                operationResult.Result = Result.Failed;
                operationResult.Reason = Reason.UnknownError;
                throw new CertificateControllerException(operationResult);
            }
            finally
            {
                WsdlLogout();
            }
            Log.DebugFormat(@"SoapCertificateController.GetDefaultCertificateParameter(): Finished. Returning = {0}", operationResult);
            return response;
        }
    }
}
