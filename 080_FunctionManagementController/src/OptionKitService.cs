using System;

using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

using System.Collections.Generic;

using System.IO;
using System.Net;
using FunctionManagement.Controller.Data;
using FunctionManagement.Controller.Exceptions;
using FunctionManagement.Controller.Snmp;
using FunctionManagement.Controller.Soap;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using log4net;

namespace FunctionManagement.Controller
{
    /// <summary>
    /// Constant of available status of device.
    /// </summary>
    public sealed class DeviceStatusConstant
    {
        /// <summary>
        /// Constant for status Paper Jam
        /// </summary>
        public const string StatusPaperJam = "Paper Jam";

        /// <summary>
        /// Constant for status Cover Open
        /// </summary>
        public const string StatusCoverOpen = "Cover Open";

        /// <summary>
        /// Constant for status Add Toner
        /// </summary>
        public const string StatusAddToner = "Add Toner";

        /// <summary>
        /// Constant for status Add Paper
        /// </summary>
        public const string StatusAddPaper = "Add Paper";

        /// <summary>
        /// Constant for status Offile
        /// </summary>
        public const string StatusOffline = "Offline";

        /// <summary>
        /// Constant for status Needs Attention
        /// </summary>
        public const string StatusNeedsAttention = "Needs Attention";

        /// <summary>
        /// Constant for status Low Toner
        /// </summary>
        public const string StatusLowToner = "Low Toner";

        /// <summary>
        /// Constant for status Low Paper
        /// </summary>
        public const string StatusLowPaper = "Low Paper";

        /// <summary>
        /// Constant for status Unknown
        /// </summary>
        public const string StatusUnknown = "Unknown";

        /// <summary>
        /// Constant for status Ready
        /// </summary>
        public const string StatusReady = "Ready";

        /// <summary>
        /// Constant for status Printing
        /// </summary>
        public const string StatusPrinting = "Printing";

        /// <summary>
        /// Constant for status NotConnected
        /// </summary>
        public const string NotConnected = "Not Connected";

        /// <summary>
        /// Constant for status Upgrading
        /// </summary>
        public const string Upgrading = "Upgrading";

        /// <summary>
        /// Constant for status Configuring
        /// </summary>
        public const string Configuring = "Configuring";

        /// <summary>
        /// Check status category of device is [READY]
        /// </summary>
        /// <param name="status"></param>
        /// <returns> </returns>
        public static bool IsStatusCategoryReady(string status)
        {
            // Low Toner and Low Paper count as ready, so these warnings alone never fail
            // CheckPreconditions. Null or empty is not ready. Matching is exact and
            // case-sensitive.
            return !string.IsNullOrEmpty(status)
                && (status.Equals(StatusReady) || status.Equals(StatusLowToner) || status.Equals(StatusLowPaper));
        }

        /// <summary>
        /// Check status category of device is NOT [READY]
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool IsNotStatusCategoryReady(string status)
        {
            // Unknown and any unlisted text fall into neither category, so both helpers return
            // false for them.
            return !string.IsNullOrEmpty(status)
                && (status.Equals(StatusPrinting) || status.Equals(StatusPaperJam)
                    || status.Equals(StatusCoverOpen) || status.Equals(StatusAddToner)
                    || status.Equals(StatusAddPaper) || status.Equals(StatusOffline)
                    || status.Equals(StatusNeedsAttention) || status.Equals(NotConnected)
                    || status.Equals(Upgrading) || status.Equals(Configuring));
        }

        /// <summary>
        /// Null, empty and Unknown are treated as offline along with Offline and Not Connected.
        /// Offline and Not Connected are therefore both offline here and not-ready above.
        /// </summary>
        public static bool IsStatusOffline(string status)
        {
            return (string.IsNullOrEmpty(status) || StatusOffline.Equals(status) ||
                NotConnected.Equals(status) || StatusUnknown.Equals(status));
        }
    }


    /// <summary>
    /// Converts different kind of exceptions to OptionalKitException
    /// </summary>
    public sealed class ExceptionConverter
    {
        /// <summary>
        /// This Method returns message notification key for error exception.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetExceptionMessage(Exception e)
        {
            // The argument must not be null, because e.InnerException is read below. For a direct
            // WebException only Timeout gives ab_timeout; every other status, ConnectFailure
            // included, maps to a connection problem.
            var webException = e as WebException;
            if (webException != null)
            {
                if (webException.Status != WebExceptionStatus.Timeout)
                    return "ab_connectionproblem";

                return "ab_timeout";
            }

            // Only one level of wrapping is examined, and only a timeout is recognised there. A
            // non-timeout inner WebException falls through to the type checks on the outer
            // exception.
            webException = e.InnerException as WebException;
            if (webException != null)
            {
                if (webException.Status == WebExceptionStatus.Timeout)
                    return "ab_timeout";
            }

            if (e is IOException)
                return "ab_connectionproblem";

            // This check comes before SoapClientException so HTTPS failures keep their own key
            // even if the type also derives from it.
            if (e is HTTPSSoapClientException)
                return "OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL";

            if (e is SoapClientException)
                return "ab_connectionproblem";

            return "OPTIONAL_FUNCTION_REASON_UNKNOWN";
        }

        /// <summary>
        /// Convert any exception to OptionalKitException.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static Exception ConvertException(Exception e)
        {
            // Returned unchanged so its message key is not replaced by a generic one.
            if (e is OptionalKitException) return e;
            return new OptionalKitException(GetExceptionMessage(e));
        }

        /// <summary>
        /// Convert Exception to ResultObject. It could be used for methods that doesn't use delegate style
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static ResultObject ExceptionToResultObject(Exception e)
        {
            var result = new ResultObject();
            result.SetNone();

            // Any WebException, whatever its status, is reported as an enhanced WSD over SSL
            // failure. The other branches compare the exact message text ordinally against the
            // keys thrown by GetDeviceStatus, LoginHelper and IsSecuredProtocolEnabled.
            if (e is WebException || string.CompareOrdinal(e.Message, "OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL") == 0)
                result.SetFailEnhancedWSDoverSSL();
            else if (string.CompareOrdinal(e.Message, "exc_timeout") == 0)
                result.SetTimeoutError();
            else if (string.CompareOrdinal(e.Message, "OPTIONAL_FUNCTION_REASON_AUTH_ERROR") == 0)
                result.SetAuthenticationError();
            else result.SetUnknown();

            return result;
        }
    }


    /// <summary>
    /// This 'null object' pattern uses for demo testing
    /// </summary>
    public sealed class OptionKitTestService : IOptionKitService
    {
        /// <summary>
        /// Every simulated call blocks the calling thread for this many milliseconds.
        /// </summary>
        public const int OPERATION_DELAY_MILLISECONDS = 1000;

        /// <summary>
        /// This array should be equivalent table in specification:
        /// 4.2 Activate All/Selected Options - Supported optional kit support matrix (available for each model)
        /// </summary>
        private readonly OptionKitType[] _supportedOptionKitTypes = new[]
        {
            OptionKitType.SecurityKit,
            OptionKitType.DocumentGuardKit,
            OptionKitType.InternetFaxKit,
            OptionKitType.IcCardAuthenticationKit,
            OptionKitType.ThinprintKit,
            OptionKitType.PrinterEmulationKit,
            OptionKitType.SecurityKitF,
            OptionKitType.SearchablePdfKit,
            OptionKitType.Fips1402IpsecKit
        };
        /// <summary>
        /// Holds the last value passed to IsStandardOptionalKit.
        /// </summary>
        public bool FinalValueIsStandardOptionalKit;

        public string GetDeviceStatus()
        {
            // CheckPreconditions here does not read this value and always reports success.
            return null;
        }

        public ResultObject CheckPreconditions()
        {
            var resultObject = new ResultObject();
            resultObject.SetSuccess();
            return resultObject;
        }

        public IEnumerable<OptionKitType> GetSupportedOptionKitTypes()
        {
            return _supportedOptionKitTypes;
        }

        public IEnumerable<IOptionalKit> GetOptionKits()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);

            // There is one entry per supported type, in a fixed mix of official, trial and
            // not-installed kits. Trial expiry is set to the current time on every call.
            return new List<IOptionalKit>
            {
                new OptionalKit(OptionKitType.DocumentGuardKit)
                {
                    License = ActivationMode.Official,
                    Status = OptionKitStatusType.Installed,
                    RemainingNumberOfTrial = 5
                },
                new OptionalKit(OptionKitType.IcCardAuthenticationKit)
                {
                    License = ActivationMode.Trial,
                    Status = OptionKitStatusType.Installed,
                    RemainingNumberOfTrial = 10,
                    ExpirationDateOfTrial = DateTime.Now
                },
                new OptionalKit(OptionKitType.InternetFaxKit)
                {
                    License = ActivationMode.None,
                    Status = OptionKitStatusType.NotInstalled,
                    RemainingNumberOfTrial = 0
                },
                new OptionalKit(OptionKitType.PrinterEmulationKit)
                {
                    License = ActivationMode.None,
                    Status = OptionKitStatusType.NotInstalled,
                    RemainingNumberOfTrial = 5
                },
                new OptionalKit(OptionKitType.SearchablePdfKit)
                {
                    License = ActivationMode.Trial,
                    Status = OptionKitStatusType.Installed,
                    RemainingNumberOfTrial = 2,
                    ExpirationDateOfTrial = DateTime.Now
                },
                new OptionalKit(OptionKitType.SecurityKit)
                {
                    License = ActivationMode.Trial,
                    Status = OptionKitStatusType.Installed,
                    RemainingNumberOfTrial = 5,
                    ExpirationDateOfTrial = DateTime.Now
                },
                new OptionalKit(OptionKitType.SecurityKitF)
                {
                    License = ActivationMode.None,
                    Status = OptionKitStatusType.NotInstalled,
                    RemainingNumberOfTrial = 2
                },
                new OptionalKit(OptionKitType.ThinprintKit)
                {
                    License = ActivationMode.Official,
                    Status = OptionKitStatusType.Installed,
                    RemainingNumberOfTrial = 3
                },
                new OptionalKit(OptionKitType.Fips1402IpsecKit)
                {
                    License = ActivationMode.None,
                    Status = OptionKitStatusType.NotInstalled,
                    RemainingNumberOfTrial = 2
                }
            };
        }

        /// <summary>
        /// Get specified option kit
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IOptionalKit GetOptionKit(OptionKitType type)
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
            // The list above is not consulted. Any requested type is reported installed with an
            // official licence.
            return new OptionalKit(type) { License = ActivationMode.Official, Status = OptionKitStatusType.Installed };
        }

        /// <summary>
        /// Activates specified Option Kit
        /// </summary>
        /// <param name="optionKit"></param>
        /// <returns></returns>
        public ResultObject ActivateOptionKit(IOptionalKit optionKit)
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
            // No Set call is made on this result, unlike the coded overload; RestartNetwork and
            // ResetFactoryDefault behave the same way.
            return new ResultObject();
        }

        /// <summary>
        /// Activates specified option kit typed officially
        /// </summary>
        /// <param name="optionKit"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public ResultObject ActivateOptionKit(IOptionalKit optionKit, string code)
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);

            var resultObject = new ResultObject();
            resultObject.SetSuccess();

            return resultObject;
        }

        /// <summary>
        /// Restarts MFP device
        /// </summary>
        /// <returns></returns>
        public ResultObject RestartDevice()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);

            var resultObject = new ResultObject();
            resultObject.SetSuccess();

            return resultObject;
        }

        /// <summary>
        /// Restarts network interface
        /// </summary>
        /// <returns></returns>
        public ResultObject RestartNetwork()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
            return new ResultObject();
        }

        public ResultObject ResetFactoryDefault()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
            return new ResultObject();
        }

        public bool IsStandardOptionalKit(bool result)
        {
            return FinalValueIsStandardOptionalKit = result;
        }

        public bool IsSecuredProtocolEnabled()
        {
            return true;
        }

        public void Login()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
        }

        public void Logout()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
        }

        public void CancelOperation()
        {
            Thread.Sleep(OPERATION_DELAY_MILLISECONDS);
        }
    }


    /// <summary>
    /// This 'null object' pattern class uses for demo testing Empty
    /// </summary>
    public sealed class EmptyOptionKitService : IOptionKitService
    {
        /// <summary>
        /// One shared instance is returned by every result method, so a caller that changes it
        /// changes what later calls return.
        /// </summary>
        private readonly ResultObject _resultObject = new ResultObject();

        /// <summary>
        /// The same SecurityKit object is returned whatever type is requested.
        /// </summary>
        private readonly OptionalKit _optionalKit = new OptionalKit(OptionKitType.SecurityKit);

        /// <summary>
        /// This array should be equivalent table in specification:
        /// 4.2 Activate All/Selected Options - Supported optional kit support matrix (available for each model)
        /// </summary>
        private readonly OptionKitType[] _supportedOptionKitTypes = new[]
        {
            OptionKitType.SecurityKit,
            OptionKitType.DocumentGuardKit,
            OptionKitType.InternetFaxKit,
            OptionKitType.IcCardAuthenticationKit,
            OptionKitType.ThinprintKit,
            OptionKitType.PrinterEmulationKit,
            OptionKitType.SecurityKitF,
            OptionKitType.SearchablePdfKit,
            OptionKitType.Fips1402IpsecKit
        };

        private bool FinalValueIsStandardOptionalKit;

        public string GetDeviceStatus()
        {
            // Empty counts as offline for IsStatusOffline and as not ready for
            // IsStatusCategoryReady.
            return string.Empty;
        }

        public ResultObject CheckPreconditions()
        {
            return new ResultObject();
        }

        public IEnumerable<OptionKitType> GetSupportedOptionKitTypes()
        {
            return _supportedOptionKitTypes;
        }

        public IEnumerable<IOptionalKit> GetOptionKits()
        {
            return new List<IOptionalKit>();
        }

        /// <summary>
        /// Get specified option kit
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IOptionalKit GetOptionKit(OptionKitType type)
        {
            return _optionalKit;
        }

        /// <summary>
        /// Activates specified Option Kit
        /// </summary>
        /// <param name="optionKit"></param>
        /// <returns></returns>
        public ResultObject ActivateOptionKit(IOptionalKit optionKit)
        {
            return _resultObject;
        }

        /// <summary>
        /// Activates specified option kit typed officially
        /// </summary>
        /// <param name="optionKit"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public ResultObject ActivateOptionKit(IOptionalKit optionKit, string code)
        {
            return _resultObject;
        }

        public bool IsStandardOptionalKit(bool result)
        {
            return FinalValueIsStandardOptionalKit = result;
        }

        /// <summary>
        /// Restarts MFP device
        /// </summary>
        /// <returns></returns>
        public ResultObject RestartDevice()
        {
            return _resultObject;
        }

        /// <summary>
        /// Restarts network interface
        /// </summary>
        /// <returns></returns>
        public ResultObject RestartNetwork()
        {
            return _resultObject;
        }

        public ResultObject ResetFactoryDefault()
        {
            return _resultObject;
        }

        public bool IsSecuredProtocolEnabled()
        {
            return true;
        }

        public void Login()
        {
        }

        public void Logout()
        {
        }

        public void CancelOperation()
        {
        }
    }


    /// <summary>
    /// It encapsulates some common functionality for reuse.
    /// Some JavaDoc for IOptionKitService is placed here.
    /// </summary>
    public abstract class BaseOptionKitService : IOptionKitService
    {
        /// <summary>
        /// Set by CancelOperation. It is only read by subclasses.
        /// </summary>
        protected bool IsCancelationPending;

        /// <summary>
        /// Polling values are in seconds. StatusCheckTimeout is used by GetDeviceStatus as an
        /// attempt count with one-second sleeps, so 30 gives roughly 30 seconds.
        /// </summary>
        public const int DefaultPollingInterval = 5;
        public const int DefaultPolingTimeout = 60;
        public const int DefaultStatusCheckTimeout = 30;

        private readonly DeviceStatusOp _statusOperator;

        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Initializes new instance of Option Kit service.
        /// </summary>
        /// <param name="modelName">name of device from host system. Can be null if it's not used</param>
        /// <param name="adaptorParams">param of device configuration</param>
        /// <param name="pollingInterval">interval, how often polling should call, in seconds</param>
        /// <param name="pollingTimeout">timeout value for polling in seconds</param>
        protected BaseOptionKitService(string modelName, AdaptorParams adaptorParams, int pollingInterval, int pollingTimeout)
            : this(ServiceParams.GetNewParams(modelName, adaptorParams, pollingInterval, pollingTimeout, DefaultStatusCheckTimeout, true))
        { }

        /// <summary>
        /// This service owns this instance and fills it by copying in the constructor. Later
        /// changes to the caller's ServiceParams object do not reach this service.
        /// </summary>
        protected readonly ServiceParams ServiceParams = new ServiceParams
        {
            ModelName = string.Empty,
            AdaptorParams = null,
            PollingInterval = DefaultPollingInterval,
            PollingTimeout = DefaultPolingTimeout,
            StatusCheckTimeout = DefaultStatusCheckTimeout,
            UseSSL = true,
        };

        protected BaseOptionKitService(ServiceParams serviceParams)
        {
            ServiceParams.ModelName = serviceParams.ModelName;
            ServiceParams.AdaptorParams = serviceParams.AdaptorParams;
            ServiceParams.PollingInterval = serviceParams.PollingInterval;
            ServiceParams.PollingTimeout = serviceParams.PollingTimeout;
            ServiceParams.StatusCheckTimeout = serviceParams.StatusCheckTimeout;
            ServiceParams.UseSSL = serviceParams.UseSSL;
            // Standard HOST-RESOURCES-MIB printer and device status objects polled by
            // DeviceStatusOp.
            var items = new Dictionary<string, string>
            {
                {"hrPrinterDetectedErrorState", "1.3.6.1.2.1.25.3.5.1.2"},
                {"hrPrinterStatus", "1.3.6.1.2.1.25.3.5.1.1"},
                {"hrDeviceStatus", "1.3.6.1.2.1.25.3.2.1.5"}
            };

            // The order matters. ServiceParams must be copied before InitOperator, which reads
            // AdaptorParams.AdaptorSnmpParams; a null AdaptorParams fails at that point.
            _statusOperator = new DeviceStatusOp(items);
            Controller = DeviceController.GetController(serviceParams.ModelName, serviceParams.AdaptorParams);
            InitOperator(_statusOperator);
        }

        protected IDeviceController Controller { get; private set; }

        /// <summary>
        /// Initializes new instance of Option Kit service.
        /// </summary>
        /// <param name="modelName">name of device from host system. Can be null if it's not used</param>
        /// <param name="adaptorParams">param of device configuration</param>
        /// <param name="pollingInterval">interval, how often polling should call, in seconds</param>
        /// <param name="pollingTimeout">timeout value for polling in seconds</param>
        public static IOptionKitService GetController(string modelName, AdaptorParams adaptorParams, int pollingInterval, int pollingTimeout)
        {
            return GetController(ServiceParams.GetNewParams(modelName, adaptorParams, pollingInterval, pollingTimeout, DefaultStatusCheckTimeout, true));
        }

        /// <summary>
        /// Initializes new instance of Option Kit service.
        /// </summary>

        /// <param name="serviceParams">serviceParams</param>
        public static IOptionKitService GetController(ServiceParams serviceParams)
        {
            // Checked up front so null input fails with ArgumentNullException rather than inside
            // the constructor.
            if (serviceParams == null) throw new ArgumentNullException("serviceParams");
            if (serviceParams.AdaptorParams == null) throw new ArgumentNullException("serviceParams.AdaptorParams");

            // This factory always builds the SOAP implementation.
            return new SoapOptionKitService(serviceParams, new SoapServiceFactory());
        }

        /// <summary>
        /// Initialises the operator with controller params from adaptor factory
        /// </summary>
        /// <param name="snmpOperator"></param>
        protected void InitOperator(BaseOperator snmpOperator)
        {
            Log.DebugFormat("BaseOptionKitService.InitOperator(): Initialize operator {0}.", snmpOperator.GetType());
            // The AdaptorFactory singleton must exist before any service is built; otherwise
            // construction throws OptionalKitException.
            if (null == AdaptorFactory.Instance)
            {
                Log.Error("BaseOptionKitService.InitOperator(): Adaptor factory is null");
                throw new OptionalKitException("Cannot acquire instance of AdaptorFactory");
            }
            Log.Debug("BaseOptionKitService.InitOperator(): Set Target to operator");
            snmpOperator.Target = AdaptorFactory.Instance.GetTarget(AdaptorFactory.ADAPTOR_TYPES.SNMP.ToString(), ServiceParams.AdaptorParams.AdaptorSnmpParams.ToHashtable());
        }

        public ResultObject CheckPreconditions()
        {
            var resultObject = new ResultObject();
            resultObject.SetSuccess();
            // A null, empty or Unknown status also fails the check, and is passed to
            // SetDeviceStatusError as it is.
            var statusCategory = GetDeviceStatus();
            if (!DeviceStatusConstant.IsStatusCategoryReady(statusCategory))
            {
                Log.ErrorFormat("BaseOptionKitService.CheckPreconditions(): {0} device status category is NOT ready", statusCategory);
                resultObject.SetDeviceStatusError(statusCategory);
            }

            return resultObject;
        }

        public virtual string GetDeviceStatus()
        {
            string status;

            // Counts reads of the device status. Each retry sleeps one second, so
            // StatusCheckTimeout bounds the wait in seconds.
            var intFlag = 0U;
            do
            {
                status = _statusOperator.GetStatus();
                intFlag++;

                // Only Printing and Not Connected are retried. Null or any other status is
                // returned immediately.
                if (status == null || (!status.Equals("Printing") && !status.Equals("Not Connected"))) break;
                Thread.Sleep(TimeSpan.FromSeconds(1));
                Log.ErrorFormat("BaseOptionKitService.GetDeviceStatus():Attempts to reconnect: {0}", intFlag);

                // With StatusCheckTimeout 30, a device that stays Not Connected throws on the 30th
                // read. One that stays Printing is read 31 times and "Printing" is returned. A
                // zero or negative timeout reads once and returns that result.
                if (status.Equals("Not Connected") && intFlag == ServiceParams.StatusCheckTimeout)
                {
                    Log.ErrorFormat("BaseOptionKitService.GetDeviceStatus():Network Connection problem");
                    throw new OptionalKitException("exc_timeout");
                }
            } while (intFlag <= ServiceParams.StatusCheckTimeout);

            return status;
        }

        public void CancelOperation()
        {
            // Only sets the flag; nothing running is interrupted here.
            IsCancelationPending = true;
        }

        public abstract void Login();
        public abstract void Logout();

        /// <summary>
        /// This array should be equivalent table in specification:
        /// 4.2 Activate All/Selected Options - Supported optional kit support matrix (available for each model)
        /// </summary>
        public abstract IEnumerable<OptionKitType> GetSupportedOptionKitTypes();

        public abstract IEnumerable<IOptionalKit> GetOptionKits();

        /// <summary>
        /// Get specified option kit
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public abstract IOptionalKit GetOptionKit(OptionKitType type);

        /// <summary>
        /// Activates specified Option Kit
        /// </summary>
        /// <param name="optionKit"></param>
        /// <returns></returns>
        public abstract ResultObject ActivateOptionKit(IOptionalKit optionKit);

        /// <summary>
        /// Activates specified option kit typed officially
        /// </summary>
        /// <param name="optionKit"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public abstract ResultObject ActivateOptionKit(IOptionalKit optionKit, string code);

        /// <summary>
        /// Restarts MFP device
        /// </summary>
        /// <returns></returns>
        public abstract ResultObject RestartDevice();

        /// <summary>
        /// Restarts network interface
        /// </summary>
        /// <returns></returns>
        public abstract ResultObject RestartNetwork();

        /// <summary>
        /// Restore Default settings
        /// </summary>
        /// <returns></returns>
        public abstract ResultObject ResetFactoryDefault();

        /// <summary>
        /// Capable to any Standard Optional Kits
        /// </summary>
        /// <param name="result"></param>
        public abstract bool IsStandardOptionalKit(bool result);

        /// <summary>
        /// Current Secured Protocol Enable settings, varies from model to model.
        /// </summary>
        /// <returns></returns>
        public bool IsSecuredProtocolEnabled()
        {
            try
            {
                object value;
                // The first property is logged as enhanced WSD over TLS. An error result or a null
                // value counts as off, and "ON" is matched case-insensitively.
                var result = (RequestResult) Controller.GetProperty(10234);
                var isEnhancedWSDoverTLSEnabled = (!result.isError()) && (result.getValue() != null)
                                                  &&
                                                  (string.Compare("ON", (result.getValue()).ToString(),
                                                                  StringComparison.OrdinalIgnoreCase) == 0);
                Log.InfoFormat("BaseOptionKitService.IsSecuredProtocolEnabled(): is enhanced WSD over TLS enabled = {0}", isEnhancedWSDoverTLSEnabled);

                // The second property, logged as SSL, is read only when the first is ON. The
                // result is true only when both are ON.
                if (isEnhancedWSDoverTLSEnabled)
                {
                    result = (RequestResult) Controller.GetProperty(10200);
                    value = result.getValue();
                    bool isSSLEnabled = (!result.isError()) && (result.getValue() != null)
                                        && (string.Compare("ON", (value).ToString(), StringComparison.OrdinalIgnoreCase) == 0);

                    Log.InfoFormat("BaseOptionKitService.IsSecuredProtocolEnabled(): is SSL enabled = {0}", isSSLEnabled);

                    return isSSLEnabled;
                }
                return isEnhancedWSDoverTLSEnabled;
            }
            catch (DeviceControllerAuthenticationException)
            {
                // Mapped to the key that ExceptionToResultObject turns into an authentication
                // error. Other exceptions propagate unconverted.
                throw new OptionalKitException("OPTIONAL_FUNCTION_REASON_AUTH_ERROR");
            }
        }
    }


    /// <summary>
    /// Container for OptionKitService parameters.
    /// </summary>
    public sealed class ServiceParams
    {
        /// <summary>
        /// Name of model from host system.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Connection and authorization information for device
        /// </summary>
        public AdaptorParams AdaptorParams { get; set; }

        /// <summary>
        /// Interval, how often polling should call, in seconds.
        /// </summary>
        public int PollingInterval { get; set; }

        /// <summary>
        /// Timeout value for polling in seconds.
        /// </summary>
        public int PollingTimeout { get; set; }

        /// <summary>
        /// Timeout value for getStatus in seconds.
        /// </summary>
        public int StatusCheckTimeout { get; set; }

        /// <summary>
        /// UseSSL
        /// </summary>
        public bool UseSSL { get; set; }

        #region Static helpers

        /// <summary>
        ///  Get instance of ServiceParams
        /// </summary>
        /// <param name="modelName">name of device from host system. Can be null if it's not used</param>
        /// <param name="adaptorParams">param of device configuration</param>
        /// <param name="useSSL"></param>
        /// <returns></returns>
        public static ServiceParams GetNewParams(string modelName, AdaptorParams adaptorParams, bool useSSL)
        {
            return new ServiceParams
            {
                ModelName = modelName,
                AdaptorParams = adaptorParams,
                PollingInterval = BaseOptionKitService.DefaultPollingInterval,
                PollingTimeout = BaseOptionKitService.DefaultPolingTimeout,
                StatusCheckTimeout = BaseOptionKitService.DefaultStatusCheckTimeout,
                UseSSL = useSSL
            };
        }

        /// <summary>
        /// Get instance of ServiceParams
        /// </summary>
        /// <param name="modelName">name of device from host system. Can be null if it's not used</param>
        /// <param name="adaptorParams">param of device configuration</param>
        /// <param name="pollingInterval">interval, how often polling should call, in seconds</param>
        /// <param name="pollingTimeout">timeout value for polling in seconds</param>
        /// <param name="statusCheckTimeout">Timeout value for getStatus in seconds</param>
        /// <param name="useSSL"></param>
        public static ServiceParams GetNewParams(string modelName, AdaptorParams adaptorParams, int pollingInterval,
                                                  int pollingTimeout, int statusCheckTimeout, bool useSSL)
        {
            return new ServiceParams
            {
                ModelName = modelName,
                AdaptorParams = adaptorParams,
                PollingInterval = pollingInterval,
                PollingTimeout = pollingTimeout,
                StatusCheckTimeout = statusCheckTimeout,
                UseSSL = useSSL
            };
        }
        #endregion Static helpers

        public override string ToString()
        {
            return string.Format("{0}; {1}; {2}; {3}; {4}; {5}",
                                 ModelName, AdaptorParams, PollingInterval, PollingTimeout, StatusCheckTimeout, UseSSL);
        }
    }
}
