/*
 * Manages a device's option kits over SOAP: it lists the kits the device supports, reads each
 * kit's details, activates kits and asks the device to restart, restart its network or reset to
 * factory defaults. Both constructors build a device-control service and a device-information
 * service from one set of SOAP parameters aimed at HTTPS port 9091. Login gets a user token from
 * LoginHelper and hands it to both services, and Logout clears it; the token is attached to the
 * services only there. GetOptionKits walks the types from GetSupportedOptionKitTypes and calls
 * GetOptionKit for each one. ActivateOptionKit picks an activation mode from the code argument and
 * from the flag last passed to IsStandardOptionalKit, and for storage-install kits it first checks
 * the device's storage through IsSsdHddInstalled.
 */
namespace FunctionManagement.Controller
{
    using System.Collections.Generic;

    using Fenvevo.Core.Adaptors;
    using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
    using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation;

    using FunctionManagement.Controller.Data;
    using FunctionManagement.Controller.Soap;
    using FunctionManagement.Controller.Soap.Mapper;
    using ResultCode = FunctionManagement.Controller.Data.Result;

    public sealed class SoapOptionKitService : BaseOptionKitService
    {
        /// <summary>
        /// The factory creates both SOAP services and is also handed to LoginHelper, so the
        /// services and the login share one factory.
        /// </summary>
        private readonly AbstractServiceFactory _serviceFactory;
        /// <summary>
        /// These two service fields are not readonly because CreateDeviceControlService assigns
        /// them after the constructor has started.
        /// </summary>
        private IDeviceControlService _deviceControlService;
        private Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation.IDeviceInformationService _deviceInformationService;

        private readonly LoginHelper _loginHelper;

        /// <summary>
        /// This port is passed for both services whatever port the adaptor parameters hold.
        /// </summary>
        private const int HttpsPort = 9091;
        /// <summary>
        /// A null token means no session is held. Login replaces the token and Logout sets it back
        /// to null.
        /// </summary>
        private Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY _token;

        /// <summary>
        /// This flag starts false and is changed only by IsStandardOptionalKit. Its value carries
        /// over to every later ActivateOptionKit call until it is set again.
        /// </summary>
        private bool FinalValueforIsStandardOptionalKit = false;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// This constructor builds its own SoapServiceFactory. The base constructor runs first, and
        /// CreateDeviceControlService relies on it to fill ServiceParams.
        /// </summary>
        public SoapOptionKitService(
            string modelName,
            AdaptorParams adaptorParams,
            int pollingInterval,
            int pollingTimeout)
            : base(modelName, adaptorParams, pollingInterval, pollingTimeout)
        {
            _serviceFactory = new SoapServiceFactory();
            _loginHelper = new LoginHelper(adaptorParams, _serviceFactory);

            CreateDeviceControlService();
        }

        /// <summary>
        /// This constructor takes the factory from the caller, for example a test double, in place
        /// of a fixed SoapServiceFactory.
        /// </summary>
        public SoapOptionKitService(ServiceParams serviceParams, AbstractServiceFactory serviceFactory)
            : base(serviceParams)
        {
            _serviceFactory = serviceFactory;
            _loginHelper = new LoginHelper(serviceParams.AdaptorParams, serviceFactory);

            CreateDeviceControlService();
        }

        private void CreateDeviceControlService()
        {
            // Every value except the literal true and the fixed port comes from the adaptor's SOAP
            // settings.
            var soapParams = new Fenvevo.Core.Adaptors.Soap.SoapParams(
                ServiceParams.AdaptorParams.AdaptorSoapParams.Address, 
                ServiceParams.AdaptorParams.AdaptorSoapParams.IsUseSoap, 
                true, 
                HttpsPort, 
                ServiceParams.AdaptorParams.AdaptorSoapParams.SoapTimeout,
                ServiceParams.AdaptorParams.AdaptorSoapParams.User,
                ServiceParams.AdaptorParams.AdaptorSoapParams.Password,
                ServiceParams.AdaptorParams.AdaptorSoapParams.Version,
                ServiceParams.AdaptorParams.AdaptorSoapParams.VersionSystem);

            _deviceControlService = _serviceFactory.CreateDeviceControlService(soapParams);
            Log.InfoFormat("SoapOptionKitService.CreateDeviceControlService(): DeviceControl service has been created successfully for Url = {0}", _deviceControlService.Url);

            // The information service gets the same SoapParams instance as the control service, so
            // both reach the same address with the same credentials.
            _deviceInformationService = _serviceFactory.CreateDeviceInformationService(soapParams);
            Log.InfoFormat("SoapOptionKitService.CreateDeviceControlService(): CreateDeviceInformation service has been created successfully for Url = {0}", _deviceInformationService.Url);
        }

        public override void Login()
        {
            try
            {
                if (_token != null)
                {
                    // The old token is logged out before a new one is requested, so calling Login
                    // again replaces the session.
                    _loginHelper.Logout(_token);
                }

                _token = _loginHelper.Login();
                _deviceControlService.UserToken = _token;
                _deviceInformationService.UserToken = _token;
            }
            catch (System.Exception ex)
            {
                Log.Error("SoapOptionKitService.Login(): Exception caught", ex);
                // Any failure, including one from the logout of the old token, is logged and
                // rethrown in the form ExceptionConverter produces.
                throw ExceptionConverter.ConvertException(ex);
            }
        }

        public override void Logout()
        {
            // When no token is held, the method does nothing.
            if (_token != null)
            {
                try
                {
                    _loginHelper.Logout(_token);
                    // The token is cleared only after LoginHelper.Logout succeeds. If that call
                    // throws, both services keep the old token.
                    _token = null;
                    _deviceControlService.UserToken = null;
                    _deviceInformationService.UserToken = null;
                }
                catch (System.Exception ex)
                {
                    Log.Error("SoapOptionKitService.Logout(): Exception caught:", ex);
                    throw ExceptionConverter.ConvertException(ex);
                }
            }
        }

        public override IEnumerable<OptionKitType> GetSupportedOptionKitTypes()
        {
            Log.Debug("SoapOptionKitService.GetSupportedOptionKitTypes(): Started");

            var optionKitTypes = new List<OptionKitType>();
            // This call has no try block, so a transport failure here reaches the caller as a raw
            // exception.
            var response = _deviceInformationService.get_device_functionality_information(new get_device_functionality_informationRequest());

            // A null response, a result other than OK or missing information all give an empty
            // list.
            if ((response != null) && (response.result == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation.RESULT_CODE_TYPE.OK) &&
                (response.information != null) &&
                (response.information.option_kit_information != null))
            {
                foreach (var optionKitInformationEntry in response.information.option_kit_information)
                {
                    
                    try
                    {
                        // Each device type is turned into its name and mapped from that string. A
                        // type that cannot be mapped is logged and skipped, so the list can be
                        // shorter than the device's own list.
                        optionKitTypes.Add(MapperHelper.OptionKitTypeStringMapper.ToSoapData(optionKitInformationEntry.type.ToString()));
                    }
                    catch (System.Exception ex)
                    {
                        Log.ErrorFormat("SoapOptionKitService.GetSupportedOptionKitTypes(): Cannot convert '{0}' option kit type", optionKitInformationEntry.type);
                        Log.Error("SoapOptionKitService.GetSupportedOptionKitTypes(): Exception:", ex);
                    }
                }
            }

            Log.Debug("SoapOptionKitService.GetSupportedOptionKitTypes(): Finished");

            return optionKitTypes;
        }

        /// <summary>
        /// Returns true as soon as it finds a memory device of type SDD or HDD, and skips null
        /// entries. A bad response, a query that throws, or no such device all give false, so a
        /// failed query reads the same as having no storage.
        /// </summary>
        public bool IsSsdHddInstalled()
        {
            Log.Debug("SoapOptionKitService.IsSddHddInstalled(): Started");

            try
            {
                var response = _deviceInformationService.get_device_constitution_information(new get_device_constitution_informationRequest());

                if ((response != null) && (response.result == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceInformation.RESULT_CODE_TYPE.OK) &&
                    (response.information != null) &&
                    (response.information.memory_device_information != null))
                {
                    foreach (var memoryDeviceInformationEntry in response.information.memory_device_information)
                    {
                        if (memoryDeviceInformationEntry != null)
                        {
                            if (memoryDeviceInformationEntry.type == MEMORY_DEVICE_TYPE.SDD || memoryDeviceInformationEntry.type == MEMORY_DEVICE_TYPE.HDD)
                            {
                                // This early return skips the Finished log line.
                                return true;
                            }
                        }
                    }
                }
                Log.Debug("SoapOptionKitService.IsSddHddInstalled(): Finished");
            }
            catch (System.Exception)
            {
                Log.Debug("SoapOptionKitService.IsSddHddInstalled(): Exception");
            }

            return false;
        }

        public override IEnumerable<IOptionalKit> GetOptionKits()
        {
            Log.Debug("SoapOptionKitService.GetOptionKits(): Started");

            var optionKits = new List<IOptionalKit>();
            var notSupportedKits = new List<OptionKitType>();

            try
            {
                // GetSupportedOptionKitTypes runs inside the try, so its exceptions are converted
                // too.
                foreach (var type in GetSupportedOptionKitTypes())
                {
                    // Cancellation is checked before each type. When set, the flag is cleared and
                    // the kits gathered so far are returned, so a cancel counts only once.
                    if (IsCancelationPending)
                    {
                        Log.Debug("SoapOptionKitService.GetOptionKits(): Canceled");
                        IsCancelationPending = false;
                        break;
                    }

                    var optionKit = GetOptionKit(type);

                    if (optionKit != null)
                    {
                        optionKits.Add(optionKit);
                    }
                    else
                    {
                        // A type whose details come back null is only logged and is left out of
                        // the result.
                        notSupportedKits.Add(type);
                    }
                }

                return optionKits;
            }
            catch (System.Exception ex)
            {
                Log.Debug("SoapOptionKitService.GetOptionKits(): eception caught", ex);
                throw ExceptionConverter.ConvertException(ex);
            }
            finally
            {
                Log.Debug("SoapOptionKitService.GetOptionKits(): Finished");
                // The finally block logs both lists even when an exception is leaving the method.
                Log.InfoFormat("SoapOptionKitService.GetOptionKits(): Supported items: {0}. Not supported types: {1}", Util.GetCollectionString(optionKits), Util.GetCollectionString(notSupportedKits));
            }
        }

        public override IOptionalKit GetOptionKit(OptionKitType type)
        {
            try
            {
                var requestObj = new get_option_kit_informationRequest()
                {
                    type = MapperHelper.OptionKitTypeMapper.ToSoapData(type)
                };

                var response = _deviceControlService.get_option_kit_information(requestObj);

                // If response is null, this line throws NullReferenceException, which the catch
                // converts like any other failure.
                if (response.result == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.RESULT_CODE_TYPE.OK)
                {
                    var optionKit = MapperHelper.OptionKitInformationEntryMapper.ToDataObject(response.information);
                    // The mapped kit's Type is overwritten with the requested type, so callers
                    // always get back the type they asked for.
                    optionKit.Type = type;

                    return optionKit;
                }

                Log.ErrorFormat("SoapOptionKitService.GetOptionKit(): Finished with '{0}' result for '{1}' type", response.result, type);
            }
            catch (System.Exception ex)
            {
                throw ExceptionConverter.ConvertException(ex);
            }

            // Null is returned only when the device answers with a result other than OK.
            return null;
        }

        public override ResultObject ActivateOptionKit(IOptionalKit optionKit)
        {
            // Passing a null code means the code-based branches below cannot match unless the
            // standard-kit flag is set.
            return this.ActivateOptionKit(optionKit,null);
        }

        public override ResultObject ActivateOptionKit(IOptionalKit optionKit, string code)
        {
            Log.Debug("SoapOptionKitService.ActivateOptionKit(): Started");
            Log.InfoFormat("SoapOptionKitService.ActivateOptionKit(): optionKit = {0}", optionKit);

            var resultObj = CheckPreconditions();
            // A failed precondition check is returned unchanged, and no SOAP call is made.
            if (resultObj.Result != ResultCode.OK)
            {
                return resultObj;
            }

            // A pending cancel is used up here and reported through the result object, not as an
            // exception.
            if (IsCancelationPending)
            {
                Log.Debug("SoapOptionKitService.ActivateOptionKit(): Canceled");
                IsCancelationPending = false;
                resultObj.SetCancelState();
                return resultObj;
            }


            try
            {
                Log.Debug("SoapOptionKitService.ActivateOptionKit(): FinalValueforIsStandardOptionalKit=" + FinalValueforIsStandardOptionalKit.ToString());
                // Mode selection, traced: code "AB-CD" with the flag false gives ACTIVATE_CODE
                // with "ABCD". A null code with the flag false keeps ACTIVATE_OPTION_KIT with a
                // null code. With the flag true the mode is always ACTIVATE_CODE; dashes are
                // stripped when a code is given, and a null or empty code is sent as it is.
                var mode = ACTIVATE_MODE_TYPE.ACTIVATE_OPTION_KIT;
                
                if (!string.IsNullOrEmpty(code) && !FinalValueforIsStandardOptionalKit)
                {
                    //Activation via code
                    mode = ACTIVATE_MODE_TYPE.ACTIVATE_CODE;
                    code = code.Replace("-", string.Empty);
                }
                else if (string.IsNullOrEmpty(code) && FinalValueforIsStandardOptionalKit)
                {
                    //New Activation Check.
                    mode = ACTIVATE_MODE_TYPE.ACTIVATE_CODE;
                }
                else if (!string.IsNullOrEmpty(code) && FinalValueforIsStandardOptionalKit)
                {
                    //New Activation Check.
                    mode = ACTIVATE_MODE_TYPE.ACTIVATE_CODE;
                    code = code.Replace("-", string.Empty);
                }

                Log.Debug("SoapOptionKitService.ActivateOptionKit(): Mode=" + mode.ToString());

                bool isSsdHddInstalledFlag = false;
                bool isSsdHddCheckingRequired = false;
                //We shoud check that kit is HddInstall or SsdInstall
                if (MapperHelper.OptionKitTypeMapper.ToSoapData(optionKit.Type) == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.OPTION_KIT_TYPE.HddInstall ||
                     MapperHelper.OptionKitTypeMapper.ToSoapData(optionKit.Type) == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.OPTION_KIT_TYPE.SsdInstall ||
                      MapperHelper.OptionKitTypeMapper.ToSoapData(optionKit.Type) == Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.OPTION_KIT_TYPE.SecurityHddInstall)
                {
                    isSsdHddCheckingRequired = true;
                    Log.Debug("SoapOptionKitService.isSsdHddCheckingRequired(): " + isSsdHddCheckingRequired.ToString());
                    //Check ssd or not
                    isSsdHddInstalledFlag = IsSsdHddInstalled();
                    Log.Debug("SoapOptionKitService.isSsdHddInstalledFlag(): " + isSsdHddInstalledFlag.ToString());
                }
                // When a storage check was needed and found nothing, no activation request is sent
                // and the result carries the not-installed error.
                if (isSsdHddCheckingRequired && (isSsdHddInstalledFlag==false))
                {
                    resultObj.SetSsdHddNotInstalledError();
                }
                else
                {
                    var requestObj = new activate_option_kitRequest();
                    requestObj.type = MapperHelper.OptionKitTypeMapper.ToSoapData(optionKit.Type);
                    requestObj.activate_information = new ACTIVATE_INFORMATION_ENTRY();
                    requestObj.activate_information.activate_code = code;
                    requestObj.activate_information.activate_mode = mode;

                    var response = _deviceControlService.activate_option_kit(requestObj);
                    // The mode is passed to the converter along with the device's result code.
                    SoapDeviceControlConverter.ToResultObject(response.result, mode, resultObj);
                }

            }
            catch (System.Exception ex)
            {
                Log.Error("SoapOptionKitService.ActivateOptionKit(): Exception caught:", ex);
                // Unlike GetOptionKit, this method turns exceptions into a returned result object,
                // which replaces any state set earlier in the method.
                resultObj = ExceptionConverter.ExceptionToResultObject(ex);
            }
            finally
            {
                Log.Debug("SoapOptionKitService.ActivateOptionKit(): Finished");
            }

            return resultObj;
        }

        /// <summary>
        /// This method has no precondition or cancellation check and no try block, so SOAP
        /// exceptions reach the caller unconverted.
        /// </summary>
        public override ResultObject RestartDevice()
        {
            Log.Debug("SoapOptionKitService.RestartDevice(): Started");

            var resultObj = new ResultObject();

            var requestObj = new restart_deviceRequest();
            var response = _deviceControlService.restart_device(requestObj);
            // The device's result code is copied into a fresh ResultObject.
            SoapDeviceControlConverter.ToResultObject(response.result, resultObj);

            Log.Debug("SoapOptionKitService.RestartDevice(): Finished");

            return resultObj;
        }

        /// <summary>
        /// Works like RestartDevice, sending a network restart request and converting its result in
        /// the same way.
        /// </summary>
        public override ResultObject RestartNetwork()
        {
            Log.Debug("SoapOptionKitService.RestartNetwork(): Started");

            var resultObj = new ResultObject();

            var requestObj = new restart_networkRequest();
            var response = _deviceControlService.restart_network(requestObj);
            SoapDeviceControlConverter.ToResultObject(response.result, resultObj);

            Log.Debug("SoapOptionKitService.RestartNetwork(): Finished");

            return resultObj;
        }

        /// <summary>
        /// Works like RestartDevice with a factory-reset request; it also has no precondition check
        /// or exception conversion.
        /// </summary>
        public override ResultObject ResetFactoryDefault()
        {
            Log.Debug("SoapOptionKitService.ResetFactoryDefault(): Started");

            var resultObj = new ResultObject();

            var requestObj = new reset_factory_defaultRequest();
            var response = _deviceControlService.reset_factory_default(requestObj);
            SoapDeviceControlConverter.ToResultObject(response.result, resultObj);

            Log.Debug("SoapOptionKitService.ResetFactoryDefault(): Finished");

            return resultObj;
        }

        public override bool IsStandardOptionalKit(bool result)
        {
            // Stores the argument and returns it as the method's result; the stored value decides
            // the mode in every later ActivateOptionKit call.
            return this.FinalValueforIsStandardOptionalKit = result;
        }
    }
}
