/*
 * Wraps a SOAP device-control proxy to read and change one device's cloud access accounts,
 * converting between the proxy's CLOUD_ACCESS_ACCOUNT_ENTRY records and CloudAccessObj values.
 * Construction resolves the model description, login controller and device controller from the
 * model name, then StartService builds the proxy with the configured address and a minimum
 * timeout. Login puts the token from the login controller on the proxy, the operation sends its
 * request, and Logout clears the token again. Listing creates a device-side enumeration, polls it
 * and destroys it within one call. Most device failures surface as DeviceControllerException
 * variants carrying resource-string messages.
 */
namespace Fenvevo.Device.Controllers.CloudAccessController
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Net;
	using Fenvevo.Core.Adaptors;
	using Fenvevo.Core.Adaptors.Soap;
	using Fenvevo.Core.Adaptors.Snmp;
	using Fenvevo.Core.Common.Logging;
	using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
	using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
	using Fenvevo.Device.Controllers.CloudAccessController.ModelHandling;
	using ModelHandler = Fenvevo.Device.Controllers.CloudAccessController.ModelHandling.ModelHandler;
	using Fenvevo.Device.Controllers.DeviceController;
	using Fenvevo.Device.Controllers.LoginController;
	using log4net;
	using ICSharpCode.Core;
	/// <summary>
	/// Connects to one device over SOAP and lists, adds, updates, removes and clears its cloud
	/// access entries. Every public device operation logs in first and logs out in a finally
	/// block, so no session outlives a call.
	/// </summary>
	public class CloudAccessController : ICloudAccessController
	{
		private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// SOAP proxy that carries every device call. StartService creates it, and Login and Logout
		/// set and clear its UserToken. Login throws while it is null.
		/// </summary>
		private DeviceControlService _service;

		private IDeviceControlService _deviceControlService = new DeviceControlService();
		private USERTOKEN_ENTRY _userToken;
		private readonly SoapParams _soapParams;
		private readonly AdaptorParams _adaptorParams;

		private string _modelName;

		private readonly IDeviceController _deviceController;

		private bool _canceled;
		private CLOUD_ACCESS_ACCOUNT_ENTRY[] _cloudCache = null;
		
		/// <summary>
		/// Lower bound for the proxy timeout in StartService. A configured SoapTimeout of 10000 is
		/// raised to 30000, while 45000 is kept as is.
		/// </summary>
		protected const Int32 minTimeOut = 30000;
		private ILoginController _loginController;
		private CloudAccessListObj _cloudAccessList;
		/// <summary>
		/// Model description looked up by model name at construction and returned unchanged by
		/// GetModel.
		/// </summary>
		private CloudAccessModel _model;



		/// <summary>
		/// Only builds collaborators and the proxy. No request reaches the device until a public
		/// operation logs in. The model lookup may first create the ModelHandler singleton and load
		/// its data.
		/// </summary>
		public CloudAccessController(string modelName, AdaptorParams adaptorParams)
		{
			_adaptorParams = adaptorParams;
			_soapParams = adaptorParams.AdaptorSoapParams;
			_modelName = modelName;
			_loginController = LoginController.GetLoginController(adaptorParams, modelName, String.Empty);
			_deviceController = DeviceController.GetController(_modelName, adaptorParams);
			_soapParams = adaptorParams.AdaptorSoapParams;
			Log.Debug("CloudAccessController: Started");
			_model = ModelHandler.GetModelHandler().GetCloudAccessModelGroupHandler().GetCloudAccesModel(modelName);
			StartService();
			Log.Debug("CloudAccessController: Finished");
		}


		/// <summary>
		/// Unlike the other constructor, this one logs in right away, so a wrong login throws
		/// here, and logs that session out again.
		/// </summary>
		public CloudAccessController(Hashtable parameters, string realModelName, string[] credentials, AdaptorParams adaptorParamss)
		{
			_adaptorParams = adaptorParamss;
			_soapParams = adaptorParamss.AdaptorSoapParams;
			_modelName = realModelName;
			_model = ModelHandler.GetModelHandler().GetCloudAccessModelGroupHandler().GetCloudAccesModel(realModelName);
			_loginController = LoginController.GetLoginController(_adaptorParams, realModelName, String.Empty);
			_deviceController = DeviceController.GetController(_modelName, adaptorParamss);
			StartService();

			// There is no try/finally here. If Login throws, its catch has already cleared the
			// token, so the proxy is left as Logout would leave it.
			Login();
			InitialLoad();
			Logout();
			Log.Debug("CloudAccessController.CloudAccessController(): Finished");
		}


		/// <summary>
		/// Always returns true. The work goes to Reinitialize, which only writes a debug line.
		/// </summary>
		public bool InitialLoad()
		{
			Log.Debug("CloudAccessController.InitialLoad(): Started");

			Reinitialize();
			return true;
		}



		public void Cancel()
		{
			_canceled = true;
			Log.Debug("CloudAccessController.CancelSubmit(): Started");
		}

		public CloudAccessModel GetModel()
		{
			return _model;
		}

		/// <summary>
		/// Does nothing if the proxy was never built. A failed device logout is logged and
		/// swallowed, and the token is cleared either way. Because of this, the finally blocks that
		/// call it never replace an operation's own exception with a logout error.
		/// </summary>
		private void Logout()
		{
			Log.Debug("CloudAccessController.Logout(): Started");
			if (_service == null)
			{
				return;
			}
			try
			{
				if (_service.UserToken != null)
				{
					_loginController.Logout(_service.UserToken);
				}
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.Logout(): Exception caught:", ex);
			}
			_service.UserToken = null;
			Log.Debug("CloudAccessController.Logout(): Finished");
		}
	
		
		/// <summary>
		/// Reads all entries through a device enumeration. It creates the enumeration, polls the
		/// list until the device reports E_NO_MORE_OBJECT, converts the entries and then destroys
		/// the enumeration.
		/// </summary>
		public List<CloudAccessObj> GetCloudAccessConnections()
		{
			Log.Debug("CloudAccessController.GetCloudAccessConnections(): Started");
			var eventManager = Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager();
			var retList = new List<CloudAccessObj>();

			try
			{
				Login();

				create_cloud_access_account_information_enumerationRequest enumerationRequest = new create_cloud_access_account_information_enumerationRequest();
				enumerationRequest.number = 0;

				create_cloud_access_account_information_enumerationResponse enumerationResponse = _service.create_cloud_access_account_information_enumeration(enumerationRequest);

				// E_NO_MORE_OBJECT and E_INVALID_ARGUMENT are let through as well as SUCCESS. In
				// those cases polling still runs with whatever enumeration value the response
				// holds.
				if (enumerationResponse.result != RESULT_CODE_TYPE.SUCCESS &&
					enumerationResponse.result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT &&
					enumerationResponse.result != RESULT_CODE_TYPE.E_INVALID_ARGUMENT)
				{
					Log.ErrorFormat("CloudAccessController.GetCloudAccessConnections(): enumerationResponse.result = {0}", enumerationResponse.result);
					throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
				}

				// This handle is reused for every list request and for the final destroy request.
				Int32 enumeration = enumerationResponse.enumeration;

				var retryCount = 0;
                get_cloud_access_account_information_listResponse cloudConnectionList = new get_cloud_access_account_information_listResponse();
				// Starts as E_UNAVAILABLE, so the loop body always runs. A null response leaves
				// result unchanged and simply leads to another pass.
				RESULT_CODE_TYPE result = RESULT_CODE_TYPE.E_UNAVAILABLE;

				do
				{
					cloudConnectionList = GetCloudAccess(enumeration);
					if (cloudConnectionList != null)
					{
						result = cloudConnectionList.result;
					}
					// Every pass waits one second, including the pass that ends the loop. A list
					// that ends on the first poll therefore still costs a second.
					System.Threading.Thread.Sleep(1000);
					retryCount++;

					Log.InfoFormat("CloudAccessController.GetCloudAccessConnections() retries: {0}", retryCount);


					// The limit is checked before the loop condition. Passes 1 to 9 can end the
					// loop on E_NO_MORE_OBJECT, but the tenth pass throws whatever it returned,
					// after about ten seconds in all.
					if (retryCount == 10)
					{
						throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
					}


				} while (result != RESULT_CODE_TYPE.E_NO_MORE_OBJECT);

				// Only the response that ended the loop is converted, because lists from earlier
				// passes were overwritten. That response is not null here, since result only
				// changes from a non-null response.
				if (cloudConnectionList.cloud_access_account_information != null)
				{
					foreach (CLOUD_ACCESS_ACCOUNT_ENTRY entry in cloudConnectionList.cloud_access_account_information)
					{
						CloudAccessObj cloudAccessObj = CloudAccessEntryToCloudAccessValue(entry);
						retList.Add(cloudAccessObj);
					}
				}


				// Reached only when nothing above threw. An exception skips this destroy call, and
				// the destroy response's result code is not checked.
				destroy_cloud_access_account_information_enumerationRequest destroyEnumerationRequest = new destroy_cloud_access_account_information_enumerationRequest();
				destroyEnumerationRequest.enumeration = enumeration;

				_service.destroy_cloud_access_account_information_enumeration(destroyEnumerationRequest);
				Log.Debug("CloudAccessController.GetCloudAccessConnections(): Finished");
				return retList;
			}
			catch (DeviceControllerAuthenticationException authException)
			{
				throw authException;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.GetCloudAccessConnections(): Exception caught:", ex);
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}

        /// <summary>
        /// Sends one list request for the given enumeration handle and returns the raw response.
        /// Its result drives the polling loop in GetCloudAccessConnections.
        /// </summary>
        private get_cloud_access_account_information_listResponse GetCloudAccess(Int32 enumeration)
		{

            get_cloud_access_account_information_listRequest request = new get_cloud_access_account_information_listRequest();
			request.enumeration = enumeration;

			return _service.get_cloud_access_account_information_list(request);
		}

		/// <summary>
		/// An id or port whose Specified flag is false becomes 0, so a value of 0 cannot be told
		/// apart from a missing one. Name, sub-name and host are copied as they are.
		/// </summary>
		private CloudAccessObj CloudAccessEntryToCloudAccessValue(CLOUD_ACCESS_ACCOUNT_ENTRY cloudAccessEntry)
		{
			var cloudAccessObj = new CloudAccessObj();
			if (cloudAccessEntry.cloud_agent_idSpecified)
			{
				cloudAccessObj.CloudId = cloudAccessEntry.cloud_agent_id;
			}
			else
			{
				cloudAccessObj.CloudId = 0;
			}
			cloudAccessObj.CloudName = cloudAccessEntry.cloud_agent_name;
			cloudAccessObj.CloudSubName = cloudAccessEntry.cloud_agent_furigana;
			cloudAccessObj.CloudHostName = cloudAccessEntry.cloud_agent_host_name;

			if (cloudAccessEntry.cloud_agent_port_numberSpecified)
			{
				cloudAccessObj.CloudPortNumber = cloudAccessEntry.cloud_agent_port_number;
			}
			else
			{
				cloudAccessObj.CloudPortNumber = 0;
			}
			return cloudAccessObj;
		}

		/// <summary>
		/// Sets both Specified flags, so id and port are always sent, even when they are 0. The
		/// string fields are copied unchanged.
		/// </summary>
		private CLOUD_ACCESS_ACCOUNT_ENTRY CloudValueToCloudEntry(CloudAccessObj cloudValue)
		{
			var cloudAccessObj = new CLOUD_ACCESS_ACCOUNT_ENTRY
				{
					cloud_agent_idSpecified = true,
					cloud_agent_id = cloudValue.CloudId,
					cloud_agent_name = cloudValue.CloudName,
					cloud_agent_furigana = cloudValue.CloudSubName,
					cloud_agent_host_name = cloudValue.CloudHostName,
					cloud_agent_port_numberSpecified = true,
					cloud_agent_port_number = cloudValue.CloudPortNumber,
				};
			return cloudAccessObj;
		}

		/// <summary>
		/// A null element is logged as an error and is still passed to ObjectDumper.Dump. Any
		/// exception from dumping is logged instead of thrown, so dumping cannot fail the caller.
		/// </summary>
		private static void TryLogDump(object element)
		{
			try
			{
				if (element == null)
				{
					Log.ErrorFormat("CloudAccessController.TryLogDump(): value is null");
				}
				var dump = ObjectDumper.Dump(element);
				Log.InfoFormat("CloudAccessController.TryLogDump(): {0}", dump);
				return;
			}
			catch (Exception ex)
			{
				Log.ErrorFormat("CloudAccessController.TryLogDump(): Exception occured during execution ObjectDumper.Dump: {0}", ex);
			}
		}
		
		/// <summary>
		/// Sends every object in one add request, in list order. An empty list sends an empty
		/// array, and the outcome then rests on the device's result code.
		/// </summary>
		public void AddCloudAccessConnection(List<CloudAccessObj> cloudList)
		{
			Log.Debug("CloudAccessController.AddCloudAccessConnection(): Started");
			Log.InfoObject("CloudAccessController.AddCloudAccessConnection(): user to add:", cloudList);
			
			// The cache is dropped before the device is contacted, so it is cleared even when the
			// add then fails. Update, Remove and Clear do the same.
			_cloudCache = null;

			try
			{
				Login();

				var entryList = new CLOUD_ACCESS_ACCOUNT_ENTRY[cloudList.Count];
				Int32 i = 0;
				foreach (CloudAccessObj cloudValue in cloudList)
				{
					CLOUD_ACCESS_ACCOUNT_ENTRY cloudEntry = CloudValueToCloudEntry(cloudValue);
					entryList[i] = cloudEntry;
					i++;
				}


				Log.Debug("CloudAccessController.AddCloudAccessConnection(): Check is user exist on device");
				var cloud_access_account_information = entryList;
				var addRespounse = _service.add_cloud_access_account_information(cloud_access_account_information);


				// Any result other than SUCCESS throws. When the device returns per-entry errors,
				// only the first is logged, and both branches throw the same message.
				if(addRespounse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					Log.ErrorFormat("CloudAccessController.AddCloudAccessConnection(): addRespounse.result = {0}", addRespounse.result);

					if (addRespounse.error_information != null &&
					    addRespounse.error_information.Length != 0)
					{
						var errorEntry = addRespounse.error_information[0];
						Log.ErrorFormat("CloudAccessController.AddCloudAccessConnection(): errorEntry.result = {0}", errorEntry.result);
						throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));					
					}

					throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));				
				}


				Log.Debug("CloudAccessController.AddCloudAccessConnection(): Finished");
				return;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.AddCloudAccessConnection(): Exception caught:", ex);
				if (ex is DeviceControllerException)
				{
					throw ex;
				}
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}
		
		/// <summary>
		/// Sends the one object as a single-element update array. Its CloudId travels with the
		/// other fields, and CloudValueToCloudEntry sets both Specified flags.
		/// </summary>
		public void UpdateCloudAccessConnection(CloudAccessObj cloud)
		{
			Log.Debug("CloudAccessController.UpdateCloudAccessConnection(): Started");
			Log.InfoObject("CloudAccessController.UpdateCloudAccessConnection(): user to add:", cloud);

			_cloudCache = null;

			try
			{
				Login();
				
				
				Log.Debug("CloudAccessController.UpdateCloudAccessConnection(): Check is user exist on device");
				CLOUD_ACCESS_ACCOUNT_ENTRY cloudentry = CloudValueToCloudEntry(cloud);
				var updateValue = new [] {cloudentry};

				var addRespounse = _service.update_cloud_access_account_information(updateValue);

				// When the device returns a failure, its first error detail (if any) is logged and
				// the method throws either way.
				if(addRespounse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					Log.ErrorFormat("CloudAccessController.UpdateCloudAccessConnection(): addRespounse.result = {0}", addRespounse.result);

					if(addRespounse.error_information != null &&
						addRespounse.error_information.Length != 0)
					{
						var errorEntry = addRespounse.error_information[0];
						Log.ErrorFormat("CloudAccessController.UpdateCloudAccessConnection(): errorEntry.result = {0}", errorEntry.result);
						throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
					}
					else
					{
						throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));	
					}
				}
				
				Log.Debug("CloudAccessController.UpdateCloudAccessConnection(): Finished");
				return;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.UpdateCloudAccessConnection(): Exception caught:", ex);
				if (ex is DeviceControllerException)
				{
					throw ex;
				}
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}


		private bool ValidateCloudAccessConnection(CloudAccessObj person)
		{
			return true;
		}


		/// <summary>
		/// Only CloudId is taken from each object; the other fields are not sent. All ids go in one
		/// delete request, and the call throws unless the device answers SUCCESS for that whole
		/// request.
		/// </summary>
		public void RemoveCloudAccessConnection (List<CloudAccessObj> cloudAccessListObj)
		{
			Log.Debug("CloudAccessController.RemoveCloudAccessConnection(): Started");
			Log.InfoObject("CloudAccessController.RemoveCloudAccessConnection(): CloudAccessObj to RemoveCloudAccessConnection:", cloudAccessListObj);
			_cloudCache = null;

			try
			{
				Login();
				
				Log.Debug("CloudAccessController.RemoveCloudAccessConnection(): Try to get cloud access connection");
				var userIdentificationNumber = new Int32[cloudAccessListObj.Count];
				var i = 0;
				foreach(CloudAccessObj cloudAccessObj in cloudAccessListObj)
				{
					userIdentificationNumber[i] = cloudAccessObj.CloudId;
					i++;
				}


				Log.Info("CloudAccessController.RemoveCloudAccessConnection(): Try to remove cloud access connection.");
				var deleteResponse = _service.delete_cloud_access_account_information(userIdentificationNumber);
				if(deleteResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					Log.ErrorFormat("CloudAccessController.RemoveCloudAccessConnection(): deleteResponse.result = {0}", deleteResponse.result);
					throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));				
				}
				
				Log.Debug("CloudAccessController.RemoveCloudAccessConnection(): Finished");
				return;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.AddCloudAccessConnection(): Exception caught:", ex);
				if (ex is DeviceControllerException)
				{
					throw ex;
				}
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}
		
		/// <summary>
		/// Sends the same delete-all request as RemoveAllCloudAccessConnections. Only this method
		/// also drops _cloudCache first.
		/// </summary>
		public void Clear()
		{
			Log.Debug("CloudAccessController.Clear(): Started");

			_cloudCache = null;
			
			try
			{
				Login();
				
				
				delete_all_cloud_access_account_informationRequest request = new delete_all_cloud_access_account_informationRequest();
				
				Log.Info("CloudAccessController.Clear(): Try to clear existing cloud connections.");
				var deleteResponse = _service.delete_all_cloud_access_account_information(request);
				if(deleteResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					Log.ErrorFormat("CloudAccessController.RemoveCloudAccessConnection(): deleteResponse.result = {0}", deleteResponse.result);
					throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));				
				}
				
				Log.Debug("CloudAccessController.Clear(): Finished");
				return;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.Clear(): Exception caught:", ex);
				if (ex is DeviceControllerException)
				{
					throw ex;
				}
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}

		/// <summary>
		/// The session is logged out in a finally block; exceptions escape unwrapped. A
		/// non-success result reads as a count of 0.
		/// </summary>
		public int GetCloudAccessCount()
		{
			try
			{
				Login();
				
				Log.Debug("CloudAccessController.GetCloudAccessCount(): Try to get count");

				get_cloud_access_account_information_countRequest getCountRequest = new get_cloud_access_account_information_countRequest();
				get_cloud_access_account_information_countResponse getCountResponse = _service.get_cloud_access_account_information_count(getCountRequest);
				
				if(getCountResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					return 0;
				}
				
				return getCountResponse.count;
			}
			finally
			{
				Logout();
			}
		}

		public void RemoveAllCloudAccessConnections()
		{
			Log.Debug("CloudAccessController.RemoveAllCloudAccessConnection(): Started");
			try
			{
				Login();
				
				Log.Debug("CloudAccessController.RemoveAllCloudAccessConnection(): Try to delete all connections");
				
				delete_all_cloud_access_account_informationRequest request = new delete_all_cloud_access_account_informationRequest();

				
				Log.Info("CloudAccessController.RemoveAllCloudAccessConnection(): Try to delete all connections");
				var deleteResponse = _service.delete_all_cloud_access_account_information(request);
				if(deleteResponse.result != RESULT_CODE_TYPE.SUCCESS)
				{
					Log.ErrorFormat("CloudAccessController.RemoveAllCloudAccessConnection(): deleteResponse.result = {0}", deleteResponse.result);
					throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));				
				}
				
				Log.Debug("CloudAccessController.RemoveAllCloudAccessConnection(): Finished");
				return;
			}
			catch (Exception ex)
			{
				Log.Error("CloudAccessController.RemoveAllCloudAccessConnection(): Exception caught:", ex);
				if (ex is DeviceControllerException)
				{
					throw ex;
				}
				throw new DeviceControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
			}
			finally
			{
				Logout();
			}
		}

		
		
		/// <summary>
		/// Only writes a debug line. InitialLoad calls it and then returns true.
		/// </summary>
		public void Reinitialize()
		{
			Log.Debug("CloudAccessController.Reinitialize(): Started");
		}



		
		/// <summary>
		/// Gets a token from the login controller and stores it on the proxy. Only
		/// ATTESTATION_EXECUTED counts as logged in.
		/// </summary>
		private void Login()
		{
			Log.Debug("CloudAccessController.Login(): Started");
			// Checked outside the try, so this exception reaches the caller as it is and is not
			// remapped below.
			if (_service == null)
			{
				Log.Error("CloudAccessController.Login(): service == null.");
				throw new DeviceControllerAuthenticationException("exc_timeout");
			}
			try
			{
				LoginResult loginResult = _loginController.Login(true);
				switch (loginResult.ResultCode)
				{
					case LoginResult.LoginResultCodeType.ATTESTATION_EXECUTED:
						// Kept in both _userToken and the proxy. Logout reads only the proxy's
						// copy.
						_userToken = _service.UserToken = loginResult.UserToken;
						break;
					case LoginResult.LoginResultCodeType.ATTESTATION_SKIPPED:
						throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
					case LoginResult.LoginResultCodeType.ERROR:
						throw new DeviceControllerAuthenticationException("auth_fail");
					default:
						throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
				}
			}
			catch (Exception ex)
			{
				// Every exception here clears the token and is remapped, including those thrown by
				// the switch. A WebException timeout or connect failure becomes a timeout
				// exception, a ProtocolViolationException becomes a connection error, and anything
				// else becomes auth_fail. So an ATTESTATION_SKIPPED result reaches the caller as
				// auth_fail.
				_userToken = _service.UserToken = null;
				Log.Error("CloudAccessController.Login(): Exeption caught:", ex);
				if (ex is WebException)
				{
					if (((WebException)ex).Status == WebExceptionStatus.Timeout ||
						((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
					{
						throw new DeviceControllerTimeoutException("exc_timeout");
					}
				}
				if (ex is System.Net.ProtocolViolationException)
				{
					throw new DeviceControllerException("connection_error");
				}
				throw new DeviceControllerAuthenticationException("auth_fail");
			}
			Log.Debug("CloudAccessController.Login(): Finished");
		}

		/// <summary>
		/// Any exception, for example one from loading the model data, yields false, so callers get
		/// a plain yes or no.
		/// </summary>
		public static bool CheckSupportedModelCloudAccess(string modelName)
	    {
	        try
		    {
				Log.InfoFormat("CloudAccessController.CheckSupportedModelCloudAccess(): modelName = {0}", modelName);
				ModelHandler handler = ModelHandler.GetModelHandler();
				if (handler == null)
				{
					return false;
				}

				return handler.GetCloudAccessModelGroupHandler().CloudAccessCheckModel(modelName);
		    }
		    catch (Exception)
		    {
		        return false;
		    }
	    }



	    /// <summary>
	    /// Unlike CheckSupportedModelCloudAccess, this lets any exception from the model lookup
	    /// reach the caller.
	    /// </summary>
	    public static CloudAccessModel GetCloudAccessModel(string modelName)
		{
			Log.Debug("DeviceRemoteSettingsController.GetRemoteServicesModel(): Started");
			Log.InfoFormat("DeviceRemoteSettingsController.GetRemoteServicesModel(): modelName = {0}", modelName);
		
			return ModelHandler.GetModelHandler().GetCloudAccessModelGroupHandler().GetCloudAccesModel(modelName);
		}

		/// <summary>
		/// Replaces the proxy on each call. The URL is built by putting the configured Uri in place
		/// of the fixed local host-and-port prefix in the proxy's default Url. If that prefix is
		/// absent, the default Url stays as it is.
		/// </summary>
		private void StartService()
		{
			_service = new DeviceControlService();
			_service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
			_service.Timeout = _soapParams.SoapTimeout;
			if (_service.Timeout < minTimeOut)
			{
				_service.Timeout = minTimeOut;
			}
		}

		/// <summary>
		/// Credentials must be exactly two strings, and the model name must be non-empty. The
		/// controller's constructor has checked the login (and logged out again), and the SNMP
		/// parameters only serve for validation and the error message.
		/// </summary>
		public static ICloudAccessController GetController(SnmpParams snmpParams, string realModelName, string[] credentials, AdaptorParams adaptorParamss)
		{
			Log.Debug("CloudAccessController.GetController(): Started");
			if (snmpParams == null)
			{
				throw new ArgumentNullException("snmpParams");
			}
			if (realModelName == null || realModelName.Equals(String.Empty))
			{
				throw new DeviceControllerException(String.Format(ResourceService.GetString("pac_cannot_get_model"), snmpParams.Address));
			}
			if (credentials == null || credentials.Length != 2)
			{
				throw new DeviceControllerException(ResourceService.GetString("paca_illegal_credentials"));
			}
			Log.InfoFormat("CloudAccessController.GetController(): modelName = {0}", realModelName);
			var controller = new CloudAccessController(snmpParams.ToHashtable(), realModelName, credentials, adaptorParamss);
			Log.Debug("CloudAccessController.GetController(): Finished");
			return controller;
		}
	
	}
}
