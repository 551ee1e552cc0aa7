/*
 * Connects to one device, logs in, and reads, checks and writes its settings. The constructor asks
 * for full access and falls back to read-only, then logs in and caches the model's
 * supported-property table and a restart controller; without a controller it throws. CheckSection
 * evaluates a section's conditions against live device values to decide if the section is shown.
 * LoadSingleProperty reads values and downgrades access on read-only connections. The save methods
 * write values, publish DEVICE_SETTINGS_RESULT events through the global event manager, and ask
 * device polling to refresh any property listed in pollingDependingProperties. connectionStatus
 * records the access level reached or the login failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
namespace Fenvevo.Device.Services.DeviceSettings {
	//only used in device settings
	public class FlowController : PropertyControllerBase{
		static private readonly log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log." + typeof(FlowController));
		
		/// <summary>
		/// Used for every connection request and to filter relayed events down to this device.
		/// </summary>
		private string deviceId;
		/// <summary>
		/// Stays null unless the primary connection reports firmware containing IB-50 or IB-51.
		/// CheckSection passes whether it is non-empty to CheckPropertyAvailable.
		/// </summary>
		private string nicFirmware = null;
		/// <summary>
		/// Every read, write, wake-up and cache clear goes through this controller.
		/// UpdateDeviceController can replace it.
		/// </summary>
		private IMultiSetStatefulDeviceController controller;

		/// <summary>
		/// Keyed by property ID and loaded once per model name in the constructor.
		/// </summary>
		private Dictionary<int, Controllers.DeviceController.ModelHandler.Logic> supportedProperties = null;

		/// <summary>
		/// Set only when an access handle was obtained. GetPropertyLogicType uses it for logic-type
		/// lookups.
		/// </summary>
		private readonly string modelName;
		private readonly IRestartDeviceController restartController;

		/// <summary>
		/// Passes a null user name, which later selects the login without credentials, and uses
		/// NotSecure for the WSDL login level.
		/// </summary>
		public FlowController(string deviceId) : this(deviceId, null, null, false) {
		}

		/// <summary>
		/// Same as the one-argument form but with a caller-chosen WSDL login level.
		/// </summary>
		public FlowController(string deviceId, LoginController.LoginLevel wsdlLoginLevel) : this(deviceId, null, null, wsdlLoginLevel, false) {
		}

		//接続形態の５（ネットワーク管理者にｺﾝﾌｲｸﾞ取得指定あり時認証ＯＮ）に対応するためconstructorを追加      
		public FlowController(string deviceId, string userName, string userPassword, bool useLocalAuth)
			: this(deviceId, userName, userPassword, LoginController.LoginLevel.NotSecure, useLocalAuth) {
		}

		/// <summary>
		/// Runs after the field initializers, so pollingDependingProperties already exists when it
		/// is filled below.
		/// </summary>
		public FlowController(string deviceId, string userName, string userPassword, LoginController.LoginLevel wsdlLoginLevel, bool useLocalAuth) {
			//add property 5013 for IbAuthentication2/GDI requirement
			pollingDependingProperties.Add(5013);
			this.deviceId = deviceId;
			// Only IB-50 or IB-51 firmware strings are remembered; any other value leaves
			// nicFirmware null.
			ConnectionInfo conn = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			if (conn != null && !string.IsNullOrEmpty(conn.NicFirmware)) {
				if (conn.NicFirmware.Contains("IB-50") || conn.NicFirmware.Contains("IB-51")) {
					this.nicFirmware = conn.NicFirmware;
				}
			}
			AccessHandle handle = null;
			try {
				// Full access is tried first. An AccessDeniedException falls back to read-only,
				// and any other exception, or a failure of the fallback request, escapes the
				// constructor.
				handle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.FullAccess);
				this.connectionStatus = FlowControllerConnectionStatus.FullAccess;
			} 
			catch (AccessDeniedException) {
				handle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.ReadOnlyAccess);
				this.connectionStatus = FlowControllerConnectionStatus.ReadOnlyAccess;
			}
			if (handle != null) {
				this.controller = handle.Controller;
				this.controller.MultiSetMode = false;
				this.modelName = handle.ConnInfo.ModelName;
				bool result;
				ILoginController loginController = LoginController.GetLoginController(handle.Params, modelName, deviceId);
				// A null user name picks the credential-less login overload. Otherwise the name,
				// password and local-auth flag are passed.
				if (userName == null) {
                    result = loginController.Login(LoginController.LoginLevel.NotSecure, wsdlLoginLevel);
				} else {
                    result = loginController.Login(LoginController.LoginLevel.NotSecure, wsdlLoginLevel, userName, userPassword, useLocalAuth);
				}
				// A failed login does not throw. It overwrites the access status just set with
				// LogonUnsuccessPost for the SF login style and LogonUnsuccessBasic otherwise.
				if (!result) {
					this.connectionStatus = (loginController.DeviceLoginStyle == LoginController.LoginStyle.SF)
						? FlowControllerConnectionStatus.LogonUnsuccessPost
						: FlowControllerConnectionStatus.LogonUnsuccessBasic;
				}
				this.supportedProperties = PropertyControllerBase.LoadSupportedProperties(modelName);
				this.restartController = Controllers.RestartDeviceController.RestartDeviceController.GetRestartDeviceController (modelName, handle.Params);
			}
			// Reached with a null controller when the handle or its controller was null. modelName
			// may then still be null in the log text.
			if (this.controller == null) {
				logger.Warn(string.Format("Cannot create controller for model {0}.", modelName));
				this.connectionStatus = FlowControllerConnectionStatus.NoConnection;
				throw new Exception("System error");
			}
			logger.Info("FlowController loaded.");
		}

		#region some property List
		/// <summary>
		/// release property after the construct method
		/// </summary>
		public List<int> pollingDependingProperties = new List<int>();
		#endregion


		#region Accessor

		public IMultiSetStatefulDeviceController DeviceController {
			get { return this.controller; }
		}

		/// <summary>
		/// Starts as NoConnection until the constructor sets an access level. The public setter
		/// lets callers override it.
		/// </summary>
		private FlowControllerConnectionStatus connectionStatus = FlowControllerConnectionStatus.NoConnection;
		public FlowControllerConnectionStatus ConnectionStatus {
			get { return this.connectionStatus; }
			set { this.connectionStatus = value; }
		}

		/// <summary>
		/// Re-requests full access only, with no read-only fallback. If the request throws, the
		/// exception is logged and rethrown as a generic one, leaving the old controller and status
		/// unchanged.
		/// </summary>
		public void UpdateDeviceController() {
			AccessHandle handle = null;
			try {
				handle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId,AccessMode.FullAccess);
				this.connectionStatus = FlowControllerConnectionStatus.FullAccess;
				this.controller = handle.Controller;
			} 
			catch (Exception e) {
				logger.Error("FlowController.UpdateDeviceController: Exception.Message" + e.Message);
				logger.Error("FlowController.UpdateDeviceController: Exception.StackTrace" + e.StackTrace);
				throw new Exception("System error");
			}
			// A handle with a null controller has already replaced the field, so the status drops
			// to NoConnection before throwing.
			if (this.controller == null) {
				logger.Warn(string.Format("Cannot create controller for model {0}.", modelName));
				this.connectionStatus = FlowControllerConnectionStatus.NoConnection;
				throw new Exception("System error");
			}
		}

		/// <summary>
		/// Type tests run in order and use 'is', so subclasses land in their base's branch.
		/// Anything else, including a null exception, yields "System error".
		/// </summary>
		public static string GetErrorMessage(Exception e) {
			string message;
			if (e is ConnectException || e is DeviceControllerException) {
				message = "Connection error";
			} else if (e is AccessDeniedException) {
				message = "Access denied";
			} else if (e is InvalidDeviceException) {
				message = "Device is invalid or changed";
			} else
			{
				message = "System error";
			}
			return message;
		}
		public string DeviceID {
			get { return deviceId; }
		}
		/// <summary>
		/// Returns Restart controller of this device.
		/// </summary>
		public IRestartDeviceController RestartController {
			get { return restartController; }
		}
		#endregion

		public override DeviceGeneration GetDeviceGeneration() {
                        return PropertyControllerBase.GetDeviceGeneration(this.controller);
                }

		/// <summary>
		/// Does nothing before a controller exists.
		/// </summary>
		public override void ClearCache() {
			if (this.controller != null) {
				this.controller.ClearCache();
			}
		}

		/// <summary>
		/// Only stored and returned here; no method in this class reads it.
		/// </summary>
		private bool _isDataChanged=false;
		public override bool isDataChanged{
			get { return _isDataChanged; }
			set { _isDataChanged = value; }
		}

	/// <summary>
	/// Conditions are evaluated in list order, and the loop stops at the first one that makes the
	/// section unavailable. Each operator ID is fetched from the device at most once and cached in
	/// results.
	/// </summary>
	public override SectionEntity CheckSection(SectionEntity section) {
	    if (section == null) {
		throw new ArgumentNullException("section");
	    }
	    // Starts available, so a section with no conditions goes straight to the generation check.
	    section.IsSectionAvailable = true;
	    Dictionary<int, RequestResult> results = new Dictionary<int, RequestResult>();
	    RequestResult result;
	    foreach (SectionCondition condition in section.Conditions) {
		// The null placeholder is stored before the call, so later conditions with the same
		// operator ID reuse this fetch instead of querying the device again.
		if (!results.ContainsKey(condition.OperatorID)) {
		    results[condition.OperatorID] = null;
		    try {
			results[condition.OperatorID] = (RequestResult) this.controller.GetProperty(condition.OperatorID);
		    }
		    catch (Exception e) {
			// Timeouts propagate to the caller. Any other failure is replaced by a RequestResult
			// built from null.
			if (e is DeviceControllerTimeoutException) {
			    throw e;
			}
			else {
			    results[condition.OperatorID] = new RequestResult(null);
			}
		    }
		}
		result = results[condition.OperatorID];
		// Logic-type conditions compare the model's configured logic type, not the fetched value,
		// although the value was still fetched.
		if (condition.IsSetLogicType) {
		    int logicType = GetPropertyLogicType(condition.OperatorID);
		    if (condition.LogicType != logicType) {
			section.IsSectionAvailable = false;
		    }
		}
		else {
		    // GetValueOnly conditions just copy the device value into the condition and never
		    // change availability.
		    if (condition.GetValueOnly) {
			condition.Value = result.getValue();
		    }
		    else {
			if (!result.isError()) {
			    if (condition.IsNotNull) {
				//null indicates error occured while getting values for checking
				section.IsSectionAvailable = result.getValue() != null;
			    }
			    else {
				// With no expected value and IsNotNull false, the condition only requires a
				// successful fetch.
				if (condition.Value != null) {
				    // Example: an expected value of 1 against a device integer of 1 keeps the
				    // section; a device value of 0 hides it.
				    if (condition.Value is int) {
					int val = result.IntegerValue;
					int checkValue = (int) condition.Value;
					//unifier Condition
					bool returnValue = false;
					if(val == checkValue){returnValue=true;}
					section.IsSectionAvailable = returnValue;
					//for unifying conditions
					
				    }
				    else if (condition.Value is string) {
					string val = result.StringValue;
					string checkValue = (string) condition.Value;
					//for unifying conditions
					bool returnValue = false;
					// Equals is called on the expected string, so a null device string compares
					// unequal instead of throwing.
					if(checkValue.Equals(val)){returnValue=true;}
					section.IsSectionAvailable = returnValue;
				    }
				    else {
					// Other value types use object equality against the raw fetched value.
					section.IsSectionAvailable = condition.Value.Equals(result.getValue());
				    }
				}
			    }
			}
			else {
			    section.IsSectionAvailable = false;
			}
		    }
		}
		if (!section.IsSectionAvailable) {
		    break;
		}
	    }

	    //   Check the sections device group. 			
	    section.IsSectionAvailable = section.IsSectionAvailable && CheckSectionDeviceGeneration(section, this.controller);

	    // Only sections that pass both the conditions and the generation check have each property
	    // checked against the supported-property table.
	    if (section.IsSectionAvailable) {
		foreach (PropertyEntity property in section.Properties) {
		    PropertyControllerBase.CheckPropertyAvailable(property, supportedProperties, true, !String.IsNullOrEmpty(nicFirmware));
		}
	    }
	    return section;
	}

		/// <summary>
		/// The logic type depends on both the property ID and the connected model's name.
		/// </summary>
		private int GetPropertyLogicType(int propertyId) {
			ModelHandler model = ModelHandler.getModelHandler();
			return model.getLogicType(propertyId, modelName);
		}

		/// <summary>
		/// Sets the data from UI to the given property. 
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public override object SaveSingleProperty(PropertyEntity property) {
			// The logged value goes through LogProtector before being written to the log.
			logger.InfoFormat("Try to set data for property {0} ({1}). Value: {2}", PropertyEntity.GetPropertyName(property.PropertyID), property.PropertyID, LogProtector.Protect(GetStringValue(property.Value)));
			object retVal = null;
			// Booleans are rewritten on the entity itself, so after the call property.Value holds
			// "On" or "Off" rather than a bool.
			if (property.Value is bool) {
				// WSDL uses bool-values to send to the devices.
				bool _value = (bool)property.Value;
				property.Value = _value ? "On" : "Off";
			}
			Core.Services.Messaging.IEventManager eventmanager = Core.Services.Messaging.EventManagerFactory.GetEventManager();

			// Carries the property and device ID to listeners. A Reason left null is read as
			// success in the finally block.
			UIResultEventArgs result = new UIResultEventArgs();
			result.PropertyEntity = property;
			result.DeviceID = deviceId;
				
			try {
				// set the data in controller. 
				retVal = this.controller.SetProperty(property.PropertyID, property.Value);
                          
				// The controller's return value is turned into a reason string; a null reason
				// means the write succeeded.
				result.Reason = PropertyEntity.GetErrorString(retVal);
			} 
			catch (Exception e) {
				// GetType() is compared exactly, so subclasses of the timeout exception take the
				// generic error branch.
				if (e.GetType() == typeof(DeviceControllerTimeoutException)) {
					result.Reason = "timeoutError";
					result.IsTimeout = true;
				} else {
					result.Reason = PropertyEntity.GetErrorString(e);
				}
                                // Returning here skips the polling refresh below, but the finally
                                // block still fires the result event.
                                return retVal;
			} finally {
				if (result.Reason == null) {
					result.Result = true;
				}
				// The result event fires on every path: success, error or timeout.
				Core.Services.Messaging.GlobalEventArgs args = new Core.Services.Messaging.GlobalEventArgs("DEVICE_SETTINGS_RESULT");
				args.GetProperties().Add("DEVICE_SETTINGS_RESULT", result);
				Core.Services.Messaging.EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, args);
			}
				
			// Refresh failures are swallowed, so a successful write still returns its value.
			if (pollingDependingProperties.Contains(property.PropertyID)) {
				//fire polling refresh event
				PollingRecord pr = new PollingRecord("SettingsRefresh");
				pr.AddProperty(property.PropertyID, null);
				try {
					DeviceInfoPolling.DevicePolling.Manager.Refresh(this.deviceId, pr);
				} catch (Exception) {
				}
			}
			return retVal;
		}

		/// <summary>
		/// Sets the data from UI to the given properties.
		/// </summary>
		/// <param name="properties">array of property values</param>
		/// <returns></returns>
		public override List<object> SaveProperties(List<PropertyEntity> properties) {
			// Add throws on a duplicate PropertyID, after earlier entities have already had their
			// bools rewritten.
			Dictionary<int, object> values = new Dictionary<int, object>();

			List<object> result = null;
				
			// Remove WSDL specific value
			foreach (PropertyEntity entity in properties) {
				logger.InfoFormat("Try to set data for property {0} ({1}). Value: {2}", PropertyEntity.GetPropertyName(entity.PropertyID), entity.PropertyID, LogProtector.Protect(GetStringValue(entity.Value)));
				if (entity.Value is bool) {
					// WSDL uses bool-values to send to the devices.
					bool _value = (bool)entity.Value;
					entity.Value = _value ? "On" : "Off";
				}
				values.Add(entity.PropertyID, entity.Value);
			}
				
			// set the data in controller. 
			Core.Services.Messaging.IEventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
			// Re-fires a settings-level cancel for this device as DEVICE_CONTROLLER_CANCLE_EVENT
			// carrying the same device id.
			Core.Services.Messaging.GlobalEventHandler cancelHandler = delegate(object sender, Core.Services.Messaging.GlobalEventArgs e) {
				if (e["device_id"].Equals(this.deviceId)) {
					Core.Services.Messaging.GlobalEventArgs args = new Core.Services.Messaging.GlobalEventArgs("DEVICE_CONTROLLER_CANCLE_EVENT");
					args["device_id"] = this.deviceId;
					Core.Services.Messaging.EventManagerFactory.GetEventManager().FireEvent("DEVICE_CONTROLLER_CANCLE_EVENT", this, args);
				}
			};
				
			/*
				This hander handle the controller result message and send it to device settings through global message.
				I don't want to define another event args, so I just change the message source.
			*/
			Core.Services.Messaging.GlobalEventHandler resultHandler = delegate(object senderE, Core.Services.Messaging.GlobalEventArgs e) {
				// Turns each DEVICE_CONTROLLER_RESULT for this device into a
				// DEVICE_SETTINGS_RESULT with the matching entity. Results whose property ID is
				// not in the list are dropped.
				ResultEventArgs result2 = e["DEVICE_CONTROLLER_RESULT"] as ResultEventArgs;
				if (result2 != null) {
					if (result2.DeviceID.Equals(deviceId)) {
						UIResultEventArgs result3 = new UIResultEventArgs();
						result3.DeviceID = result2.DeviceID;
						result3.IsTimeout = result2.IsTimeout;
						result3.Reason = result2.Reason;
						result3.Result = result2.Result;
						foreach (PropertyEntity property in properties) {
							if (property.PropertyID == result2.ProperyID) {
								result3.PropertyEntity = property;
								break;
							}
						}
						if (result3.PropertyEntity != null) {
							Core.Services.Messaging.GlobalEventArgs args = new Core.Services.Messaging.GlobalEventArgs("DEVICE_SETTINGS_RESULT");
							args.GetProperties().Add("DEVICE_SETTINGS_RESULT", result3);
							Core.Services.Messaging.EventManagerFactory.GetEventManager().FireEvent("DEVICE_SETTINGS_RESULT", this, args);
						}
					}
				}
			};
			// Both handlers live only for the SetProperties call and are removed in finally even
			// if it throws, so later saves are not relayed through them.
			eventManager.AddHandler("DEVICE_SETTINGS_CANCLE_EVENT", cancelHandler);
			eventManager.AddHandler("DEVICE_CONTROLLER_RESULT", resultHandler);
			try {
				result = this.controller.SetProperties(values);
			} finally {
				eventManager.RemoveHandler("DEVICE_SETTINGS_CANCLE_EVENT", cancelHandler);
				eventManager.RemoveHandler("DEVICE_CONTROLLER_RESULT", resultHandler);
			}
				
				
			// Runs only if SetProperties returned normally, with one refresh request per listed
			// property.
			foreach (PropertyEntity property in properties) {
				if (pollingDependingProperties.Contains(property.PropertyID)) {
					//fire polling refresh event
					PollingRecord pr = new PollingRecord("SettingsRefresh");
					pr.AddProperty(property.PropertyID, null);
					try {
						DeviceInfoPolling.DevicePolling.Manager.Refresh(this.deviceId, pr);
					} catch (Exception) {
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Loads the data from the controller and populates the UI with the data.
		/// NOTE! Validation can be OFF by using this method.
		/// </summary>
		/// <param name="property"></param>
		public override void LoadSinglePropertyBaseOnly(PropertyEntity property) {
			try{
				logger.DebugFormat("DeviceSettings.LoadSinglePropertyBaseOnly({0})", property.PropertyID);

				IDeviceController theController = controller;

				RequestResult result;
			        // Any additional parameters select the overload that sends them along with the
			        // request.
			        if (property.AdditionalParams.Count>0) {
					result = (RequestResult)theController.GetProperty(property.PropertyID, property.AdditionalParams);  
				}
				else {
					result = (RequestResult)theController.GetProperty(property.PropertyID);
				}
					
				// On an error result, the previous Value and DependantValue are left as they were.
				if (!result.isError()) {
					property.Value = result.getValue();
					property.DependantValue = result.Tag;
				} else {
					logger.ErrorFormat("DeviceSettings.LoadSinglePropertyBaseOnly.Cannot get value for {0}. {1}.", PropertyEntity.GetPropertyName(property.PropertyID) , result.ErrorString);
				} 

				ReadAccess(controller, property);
				/*
				   In case of Read-Only mode for the device it has to be
				   checked whether the propery can be viewed in read only
			     	   mode. If so the property.Access will be set to be
				   ReadOnly. The same access level will be used in UI to 
		    		   display the specific setting in read only language.
				*/
				if (this.connectionStatus == FlowControllerConnectionStatus.ReadOnlyAccess) {
					if (property.Access == PropertyEntity.PropertyAccess.ReadWrite) {
						property.Access = PropertyEntity.PropertyAccess.ReadOnly;
					}
				}
				// True for any CheckBoxPropertyEntity. "On" becomes true and "Off" false; other
				// strings stay as strings, mirroring the bool-to-On/Off rewrite on save.
				if (property as CheckBoxPropertyEntity is CheckBoxPropertyEntity) {
					// checkbox awqaits the data of type bool. 'data' is Wsdl-transformed value ('String')
					if (property.Value != null) {
						string val = property.Value.ToString();
						if (val.Equals("On")) {
							property.Value = true;
						} else if (val.Equals("Off")) {
							property.Value = false;
						}
					}
				}
			} catch (DeviceControllerException e) {
				// Both catch blocks log and rethrow, so the caller still sees the failure.
				logger.ErrorFormat("Cannot get data from DeviceController. Exception: {0}, IP Address: {1}, Operator Name: {2}, Cause: {3}", e.ToString(), e.IpAddress, e.OperatorName, e.Cause);
				throw e;
			} catch (Exception e) {
				logger.Error("DeviceSettings.LoadSinglePropertyBaseOnly.Unexpected exception was occured.", e);
				throw e;
			}
		}

		/// <summary>
		/// Load request result data into a poperty.
		/// If the result is an error, no value will be set.
		/// </summary>
		/// <param name="property"></param>
		public override void LoadSingleProperty(PropertyEntity property) {
			// Extended parameters are loaded only if the base load did not throw.
			LoadSinglePropertyBaseOnly(property);

			// there are some special properties that needs extended params.
			PropertyControllerBase.LoadPropertyExtendedParams(property, this.controller);
		}

		public override void WakeUp() {
			controller.WakeUp();
		}
	}
}
