/*
 * Drives a device's power/CO2 log over a SOAP device-control proxy: it sends the log, clears it,
 * or reads its entries. The constructor gets a login controller and builds the proxy aimed at the
 * configured URI. Each public operation calls Login to put a user token on the proxy, makes its
 * SOAP call or calls, then calls Logout, which clears the token. Device result codes become
 * display text through GetResultCode, and failures surface as DeviceControllerException types or
 * are rethrown. Reading entries opens a server-side enumeration, pages through it until
 * end-of-list, then destroys it.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Net;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Device.Controllers.LoginController;

namespace Fenvevo.Device.Controllers.CO2LogsController
{
	public class CO2LogsController : ICO2LogsController
	{
        /// <summary>
        /// Stays null until StartService runs in the constructor; Login refuses to work while it is
        /// null. Its UserToken carries the session between Login, the SOAP calls and Logout, so it
        /// is state shared by every operation on this instance.
        /// </summary>
        private Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.DeviceControlService _deviceControlService = null;

		private readonly SoapParams _soapParams;

		static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		private ILoginController _loginController;
		
		/// <summary>
		/// Factory for the interface type; it performs the same setup as the public constructor,
		/// including creating the proxy.
		/// </summary>
		internal static ICO2LogsController GetController(string modelName,
		                                                           AdaptorParams adaptorParams)
		{
			return new CO2LogsController(modelName, adaptorParams);
		}
				
		public CO2LogsController(string modelName, AdaptorParams adaptorParams)
		{
			_loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
			// Must be assigned before StartService, which reads the URI and timeout from these
			// parameters.
			_soapParams = adaptorParams.AdaptorSoapParams;

			Log.Debug("CO2LogsController.CO2LogsController(): Started");

			StartService();

			Log.Debug("CO2LogsController.CO2LogsController(): Finished");
		}
        /// <summary>
        /// Returns display text instead of throwing when the device answers with a non-success
        /// code; for example, an INTERNAL_ERROR result returns "Internal error".
        /// </summary>
        public string SendCO2EmissionLogs()
        {
            string mappedResultCodeText = GetResultCode(RESULT_CODE_TYPE.SUCCESS);

            Log.Debug("CO2LogsController.SendCO2EmissionLogs(): Started");

            try
            {
                Login();

                send_power_logRequest sendRequest = new send_power_logRequest();
                send_power_logResponse sendResponse = _deviceControlService.send_power_log(sendRequest);


                //Return result
                if (sendResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Error("CO2LogsController.SendCO2EmissionLogs(): Returned ERROR result: " + sendResponse.result);
                    mappedResultCodeText = GetResultCode(sendResponse.result);
                }

                Log.Debug("CO2LogsController.SendCO2EmissionLogs(): Finished");
                Logout();
            }
            catch (Exception e)
            {
                Log.Error("CO2LogsController.SendCO2EmissionLogs(): Exception caught:", e);

                // A DeviceControllerException passes through unchanged. Any other exception, such
                // as a SOAP or network failure, is replaced by a generic UNEXPECTED_RESPONSE
                // error.
                if (e is DeviceControllerException)
                    throw e; 

                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }

            return mappedResultCodeText;
        }

        /// <summary>
        /// Clears the device's power log. It follows the same login, call, map-result and logout
        /// sequence as SendCO2EmissionLogs.
        /// </summary>
        public string ResetCO2EmissionLogs()
        {
            string mappedResultCodeText = GetResultCode(RESULT_CODE_TYPE.SUCCESS);

            Log.Debug("CO2LogsController.ResetCO2EmissionLogs(): Started");

            try
            {
                Login();

                clear_power_logRequest resetRequest = new clear_power_logRequest();
                clear_power_logResponse resetResponse = _deviceControlService.clear_power_log(resetRequest);


                //Return result
                if (resetResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Error("CO2LogsController.ResetCO2EmissionLogs(): Returned ERROR result: " + resetResponse.result);
                    mappedResultCodeText = GetResultCode(resetResponse.result);
                }

                Log.Debug("CO2LogsController.ResetCO2EmissionLogs(): Finished");
                Logout();
            }
            catch (Exception e)
            {
                Log.Error("CO2LogsController.ResetCO2EmissionLogs(): Exception caught:", e);

                if (e is DeviceControllerException)
                    throw e;

                throw new DeviceControllerException("UNEXPECTED_RESPONSE");
            }

            return mappedResultCodeText;
        }




        /// <summary>
        /// Returns every matching entry across all pages as one array, sorted by date in ascending
        /// order. powerView selects CO2 or cost values, and dateView selects monthly or yearly
        /// grouping. Logout runs in the finally block on every path.
        /// </summary>
        public POWER_LOG_ENTRY[] GetCO2EmissionsLogData(string powerView, string dateView)
        {
            POWER_LOG_ENTRY[] emissionsList = null;

            Log.Debug("CO2LogsController.GetCO2EmissionsLogData(): Started");

            try
            {
                Login();

                create_power_log_information_enumerationRequest evtlReq = new create_power_log_information_enumerationRequest();
                evtlReq.number = 0;

                POWER_LOG_LIST_FILTER_KEY_ENTRY filter = new POWER_LOG_LIST_FILTER_KEY_ENTRY();
                // The checks run in order, so a dateView containing both "Month" and "Year" ends
                // up as YEAR. If it contains neither, type keeps its default value while still
                // being marked as specified. A null dateView throws here, and the catch rethrows
                // that exception.
                if (dateView.Contains("Month"))
                {
                    filter.type = POWER_CONSUMPTION_LOG_TYPE.MONTH;
                }
                if (dateView.Contains("Year"))
                {
                    filter.type = POWER_CONSUMPTION_LOG_TYPE.YEAR;
                }
                filter.typeSpecified = true;

                filter.filter_items = POWER_LOG_FILTER_ITEM_TYPE.NONE;

                // Together with the end date, this fixes a wide range from 2000 to 2050, so the
                // request is limited only by type, not by the caller's dates.
                POWER_LOG_DATE_ENTRY startDate = new POWER_LOG_DATE_ENTRY();
                startDate.month = 1;
                startDate.day = 31;
                startDate.year = 2000;
                filter.start_date = startDate;

                POWER_LOG_DATE_ENTRY endDate = new POWER_LOG_DATE_ENTRY();
                endDate.month = 12;
                endDate.day = 31;
                endDate.year = 2050;
                filter.end_date = endDate;


                POWER_LOG_LIST_SORT_KEY_ENTRY sort = new POWER_LOG_LIST_SORT_KEY_ENTRY();
                sort.item = POWER_LOG_SORT_ITEM_TYPE.DATE;
                sort.direction = POWER_LOG_SORT_DIRECTION_TYPE.ASCENT_ORDER;
                evtlReq.sort_key = sort;
                evtlReq.filter_key = filter;


                //Call EVTL_PP
                create_power_log_information_enumerationResponse evtlResponse = _deviceControlService.create_power_log_information_enumeration(evtlReq);

                //Return result
                if (evtlResponse.result != RESULT_CODE_TYPE.SUCCESS)
                {
                    Log.Error("CO2LogsController.GetCO2EmissionsLogData() create_power_log_information_enumerationRequest : Returned ERROR result: " + evtlResponse.result);
                    // A failure to open the enumeration is reported as NotSupportedException. The
                    // bare rethrow below lets it reach the caller unchanged.
                    throw new System.NotSupportedException("CO2 log is not supported.");
                }

      
                //Get the power log list for the number of pages
                get_power_log_information_listRequest evtgReq;
                get_power_log_information_listResponse evtgResponse;
                // Keeps requesting pages until SUCCESS_END_OF_LIST; the entries of every page are
                // collected and returned together.
                List<POWER_LOG_ENTRY> allEntries = new List<POWER_LOG_ENTRY>();
                do
                {

                    // Each page request is built fresh but reuses the enumeration handle from the
                    // create call, and the server advances through the pages.
                    evtgReq = new get_power_log_information_listRequest();
                    evtgReq.enumeration = evtlResponse.enumeration;

                    // Any powerView that does not contain "CO2" requests COST values.
                    if (powerView.Contains("CO2"))
                    {
                        evtgReq.type = POWER_LOG_TYPE.CO2;
                    }
                    else
                    {
                        evtgReq.type = POWER_LOG_TYPE.COST;
                    }

                    evtgResponse = _deviceControlService.get_power_log_information_list(evtgReq);

                    // Retries at once with the same request, with no delay and no retry count, for
                    // as long as the device reports the operation as still in progress.
                    while (evtgResponse.result == RESULT_CODE_TYPE.SUCCESS_OPERATION_IS_NOT_COMPLETED_YET)
                    {
                        evtgResponse = _deviceControlService.get_power_log_information_list(evtgReq);
                    }

                    // SUCCESS means more pages follow, and SUCCESS_END_OF_LIST ends the outer
                    // loop. For example, page results of SUCCESS, SUCCESS and SUCCESS_END_OF_LIST
                    // yield the entries of all three pages in the order they arrived.
                    if (evtgResponse.result != RESULT_CODE_TYPE.SUCCESS && evtgResponse.result != RESULT_CODE_TYPE.SUCCESS_END_OF_LIST)
                    {
                        Log.Error("CO2LogsController.GetCO2EmissionsLogData() get_power_log_information_listRequest : Returned ERROR result: " + evtgResponse.result);
                        throw new DeviceControllerException("UNEXPECTED_RESPONSE");
                    }

                    // A page without entries adds nothing but does not stop the paging.
                    if (evtgResponse.power_log_information != null)
                    {
                        allEntries.AddRange(evtgResponse.power_log_information);
                    }
                }
                while (evtgResponse.result != RESULT_CODE_TYPE.SUCCESS_END_OF_LIST);

                emissionsList = allEntries.ToArray();

                // Releases the enumeration on the device. This is only reached after the last
                // page; the response is not checked.
                destroy_power_log_information_enumerationRequest destroyATR = new destroy_power_log_information_enumerationRequest();
                destroyATR.enumeration = evtgReq.enumeration;
                _deviceControlService.destroy_power_log_information_enumeration(destroyATR);


                Log.Debug("CO2LogsController.GetCO2EmissionsLogData(): Finished");
            }
            catch (Exception e)
            {
                Log.Error("CO2LogsController.GetCO2EmissionsLogData(): Exception caught:", e);
                throw;
            }
            finally
            {
                Logout();
            }
            return emissionsList;
        }

        /// <summary>
        /// Must succeed before any SOAP call, because the proxy sends the token it stores.
        /// </summary>
        private void Login()
        {
            Log.Debug("CO2LogsController.Login(): Started");

            if (_deviceControlService == null)
            {
                Log.Error("CO2LogsController.Login(): service == null.");
                throw new DeviceControllerAuthenticationException("exc_timeout");
            }

            try
            {
                //Authenticates the end user based on supplied login information and returns user permission information.
                //The issued User Token can be used in the subsequent requests.

                var loginResult = _loginController.Login(true);
                // The codes thrown in this switch are caught by the catch below, which remaps
                // them. In the end, InternalError and unknown codes also reach the caller as
                // "auth_fail".
                switch (loginResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.Success:
                        _deviceControlService.UserToken = loginResult.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.InternalError:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                    case LoginResult.LoginResultCodeType.AuthenticationError:
                        throw new DeviceControllerAuthenticationException("auth_fail"); 
                    default:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                }
                
            }
            catch (Exception e)
            {
                // The token is cleared first, so the later Logout call sends no logout request for
                // a failed login.
                _deviceControlService.UserToken = null;

                Log.Error("CO2LogsController.Login(): Exeption caught:", e);

                // Only timeout and connect-failure web errors become timeout exceptions. Other web
                // errors fall through to "auth_fail".
                if (e is WebException)
                {
                    if (((WebException)e).Status == WebExceptionStatus.Timeout ||
                        ((WebException)e).Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new DeviceControllerTimeoutException("exc_timeout");
                    }
                }

                if (e is System.Net.ProtocolViolationException)
                {
                    throw new DeviceControllerException("connection_error");
                }

                throw new DeviceControllerAuthenticationException("auth_fail");
            }

            Log.Debug("CO2LogsController.Login(): Finished");
        }

        /// <summary>
        /// Does nothing when no proxy exists. A failed logout request is logged and swallowed, and
        /// the token is cleared either way, so the next Login starts fresh.
        /// </summary>
        private void Logout()
        {
            Log.Debug("CO2LogsController.Logout(): Started");

            if (_deviceControlService == null)
            {
                return;
            }

            try
            {
                if (_deviceControlService.UserToken != null)
                {
                    _loginController.Logout(_deviceControlService.UserToken);
                }
            }
            catch (Exception e)
            {
                Log.Error("CO2LogsController.Logout(): Exception caught:", e);
            }

            _deviceControlService.UserToken = null;

            Log.Debug("CO2LogsController.Logout(): Finished");
        }


        /// <summary>
        /// TIMEOUT and every code not listed here map to "Connection error".
        /// </summary>
        public static string GetResultCode(RESULT_CODE_TYPE type)
        {
            switch (type)
            {
                case RESULT_CODE_TYPE.SUCCESS: 
                    return "Succeeded";
                case RESULT_CODE_TYPE.NOT_SUPPORTED: 
                    return "Not supported";
                case RESULT_CODE_TYPE.INTERNAL_ERROR: 
                    return "Internal error";
                case RESULT_CODE_TYPE.TIMEOUT: 
                    return "Connection error";
                default:
                    return "Connection error";
            }
        }
        
        private void StartService()
		{
            _deviceControlService = new DeviceControlService();
            // Swaps the built-in base address for the configured URI. If the proxy's default URL
            // does not contain that address, the URL stays unchanged.
            _deviceControlService.Url = _deviceControlService.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            _deviceControlService.Timeout = _soapParams.SoapTimeout;
		}
	}
}
