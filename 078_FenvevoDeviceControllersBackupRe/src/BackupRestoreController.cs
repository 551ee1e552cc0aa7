/*
 * Drives device backup and restore through the PanelSettingService SOAP proxy. Each public
 * operation logs in through the login controller, copies the resulting user token onto the proxy,
 * and sends either one request or a paged enumeration. It then logs out on success and on failure
 * alike. The constructors resolve the login and device controllers for the model and must end with
 * StartService, because Login and Logout check the proxy it creates. Backup lists are read by
 * reflection over the device's backup-type entry and turned into labels by convertTargetDataName,
 * and GetBackupTypes turns those labels back into entry fields when a restore is sent. Log history
 * replies become localized text and formatted dates, and the static helpers ask the model handler
 * which features a model supports.
 */
#region Namespaces

using System;
using System.Net;
using System.Reflection;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Device.Controllers.LoginController;
using log4net;
using System.Collections;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Threading;
using System.Xml.Schema;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Device.Controllers.DataController;
using ICSharpCode.Core;

#region TORLELIN WSDL

using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.DeviceClass;
using Fenvevo.Device.Controllers.BackupRestoreController.Exceptions;
using Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling;
using ModelHandler = Fenvevo.Device.Controllers.BackupRestoreController.ModelHandling.ModelHandler;

#endregion

#endregion //Namespaces

namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    ///     The BackupRestoreController class is a handles the Backup and Restore functonalities 
    /// </summary>
    public class BackupRestoreController : IBackupRestoreController
    {
        #region Constants

        #endregion //Constants

        #region Members

        /// <summary>
        ///     Logger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        ///     Service to access the KMWSDL interface
        /// </summary>
        private PanelSettingService _service;

        /// <summary>
        ///     The Soap Parameters
        /// </summary>
        private readonly SoapParams _soapParams;

        /// <summary>
        ///     TORLELIN user token.
        /// </summary>
        private USERTOKEN_ENTRY _userToken;

        /// <summary>
        /// AdaptorParams
        /// </summary>
        private readonly AdaptorParams _adaptorParams;

        /// <summary>
        ///     Model's name. Private member for caching.
        /// </summary>
        private string _modelName;

		///<summary>
		///Device Controller.
		///</summary>
		private readonly IDeviceController _deviceController = null;

        /// <summary>
        /// Set to true by Cancel; nothing in this class sets it back to false.
        /// </summary>
        private bool _canceled =false;
		#endregion //Members

        #region Interface IController

        /// <summary>
        ///     Cancels the controller's current operation.
        /// </summary>
        public void Cancel()
        {
            _canceled = true;
            Log.Debug("BackupRestoreController.CancelSubmit(): Started");
        }

        /// <summary>
        ///     Reinitializes the controller.
        /// </summary>
        public void Reinitialize()
        {
            // Only writes a debug line; the proxy, the token and the cached model keep their
            // current values.
            Log.Debug("BackupRestoreController.Reinitialize(): Started");
        }
            
        /// <summary>
        ///     Initializes the controller.
        /// </summary>
        public void GetList()
        {
        }
        #endregion //Interface IController

        #region Public Functions

        /// <summary>
        /// Get backup list
        /// </summary>
        public List<BackupListValue> GetBackupList()
        {
            // Gathers one BackupListValue per device entry across every page of the enumeration.
            // The list is returned only after the loop stops on RESULT_OK_LAST.
            List<BackupListValue> BackupLists = new List<BackupListValue>();    
            try
            {
                //Login to the device
                Login();
                // Login stores the token in _userToken. Copying it onto the proxy makes the
                // following SOAP calls carry it until Logout clears the proxy's copy.
                _service.UserToken = _userToken;

                // Creating the request object
                create_restore_target_enumerationRequest enumerationRequest = new create_restore_target_enumerationRequest ();

                // Set the parameters of the request object.
                enumerationRequest.number = 0;

                // Request the list from the device.
               create_restore_target_enumerationResponse enumerationResponse = _service.create_restore_target_enumeration(enumerationRequest);
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllPersonalRecordsFromDevice(): enumerationResponse.result = {0}", enumerationResponse.result);
                // Pages through the enumeration created above. RESULT_CODE_CS waits one second and
                // sends the same request again, RESULT_OK adds the page and asks again, and
                // RESULT_OK_LAST adds the final page and stops. Any other code throws. The loop
                // ends only on RESULT_OK_LAST or an exception, with no limit on how many busy
                // answers it accepts.
                while (true)
                {
                   
                    // Creating the request object.
                    get_restore_target_listRequest getListRequest = new get_restore_target_listRequest ();

                    // Set the parameters of the request object.
                    getListRequest.enumeration = enumerationResponse.enumeration;

                    // Request the list from the device.
                    get_restore_target_listResponse getListResponse = _service.get_restore_target_list(getListRequest);
                    Log.InfoFormat("DeviceAddressBookKMWSDLController.ReadAllPersonalRecordsFromDevice(): getListResponse.result = {0}", getListResponse.result);
                    
                    if (getListResponse.result == RESULT_CODE_TYPE.RESULT_CODE_CS)
                    {
                        Log.Info("DeviceAddressBookKMWSDLController.ReadAllPersonalRecordsFromDevice(): Go to sleep for a while");
                        // The retry sends a new request carrying the same enumeration handle as
                        // before.
                        Thread.Sleep(1000);
                    }
                    else if (getListResponse.result == RESULT_CODE_TYPE.RESULT_OK
                        || getListResponse.result == RESULT_CODE_TYPE.RESULT_OK_LAST)
                    {
                        // A page may arrive without an information array. Its result code is still
                        // checked below, so an empty final page still ends the loop normally.
                        if (getListResponse.information != null)
                        {
                            foreach (var item in getListResponse.information)
                            {
                                int i = 0;
                                    BackupListValue BackupListValue = new BackupListValue();
                                    BACKUP_TYPES_ENTRY BackupInfo = item.backup_data;
                                    List<BackupType> backupTypeLists = new List<BackupType>();

                                    // Each public property of backup_data whose name lacks
                                    // "Specified" becomes one BackupType, in the order
                                    // GetProperties returns them.
                                    foreach (PropertyInfo pInfo in BackupInfo.GetType().GetProperties())
                                    {
                                        // This skips the boolean presence flags, such as
                                        // deviceSpecified, that GetBackupTypes sets, and keeps
                                        // only the category values.
                                        if (!pInfo.Name.Contains("Specified"))
                                        {
                                            BackupType backupType = new BackupType();

                                            // Turns the property name into the label that
                                            // GetBackupTypes later matches. For example, "device"
                                            // becomes "Device settings".
                                            backupType.BackupTypeValue = convertTargetDataName(pInfo.Name);
                                            // The cast expects the property to hold an
                                            // ON_OFF_TYPE; a value of another type throws here,
                                            // and the outer catch turns it into a
                                            // BackupRestoreControllerException. SETTING_ON becomes
                                            // true, and every other value becomes false.
                                            backupType.BackupTypeSpecified = convertToBool((ON_OFF_TYPE)pInfo.GetValue(BackupInfo, null));
                                            backupTypeLists.Add(backupType);
                                        }
                                        i++;
                                    }

                                    BackupListValue.Serial = item.serial_no;
                                    // The enum name loses its prefix before the lookup.
                                    // BACKUP_DATA_STATUS_OK becomes "OK", which
                                    // GetBackupDataStatus maps to the key "backup_data_status_ok".
                                    // A status with no case there gives an empty string.
                                    BackupListValue.Status = GetBackupDataStatus(item.backup_data_status.ToString().Replace("BACKUP_DATA_STATUS_", string.Empty));
                                    BackupListValue.BackupList = backupTypeLists;
                                    BackupLists.Add(BackupListValue);
                                
                            }

                        }

                        // RESULT_OK_LAST is checked only after its page has been added, so the
                        // entries of the final page are kept.
                        if (getListResponse.result == RESULT_CODE_TYPE.RESULT_OK_LAST)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // The catch below catches this throw, logs out, and throws a new exception
                        // with the same message.
                        throw new BackupRestoreControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }

                }
            }
            catch (Exception)
            {
                // Every failure ends here, whether from Login, a SOAP error, a bad cast or the
                // throw above. The session is closed and a new exception replaces the original
                // one, so the caller sees only the UNEXPECTED_RESPONSE text.
                Logout();
                throw new BackupRestoreControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
            }
            // Reached only after the loop breaks on RESULT_OK_LAST.
            Logout();
            return BackupLists;
        }

        /// <summary>
        /// Get restore list
        /// </summary>
        public List<BACKUP_LIST_ENTRY> GetRestoreList()
        {
            // Unlike GetBackupList, this keeps the device's BACKUP_LIST_ENTRY objects as they
            // arrive instead of converting them. It drops every entry whose status is not
            // BACKUP_DATA_STATUS_OK.
            List<BACKUP_LIST_ENTRY> RestoreLists = new List<BACKUP_LIST_ENTRY>();

            Log.Debug("BackupRestoreController.GetRestoreList(): Started");
            try
            {
                //Login to the device
                Login();
                _service.UserToken = _userToken;                                                         

                // Creating the request object
                create_restore_target_enumerationRequest enumerationRequest = new create_restore_target_enumerationRequest ();

                // Set the parameters of the request object.
                enumerationRequest.number = 0;

                // Request the list from the device.
                create_restore_target_enumerationResponse enumerationResponse = _service.create_restore_target_enumeration(enumerationRequest);
                Log.InfoFormat("BackupRestoreController.GetRestoreList(): enumerationResponse.result = {0}", enumerationResponse.result);
                // Uses the same paging rules as GetBackupList: the busy code waits one second and
                // retries, RESULT_OK continues, RESULT_OK_LAST ends, and any other code throws
                // into the catch below.
                while (true)
                {
                   
                    // Creating the request object.
                    get_restore_target_listRequest getListRequest = new get_restore_target_listRequest ();

                    // Set the parameters of the request object.
                    getListRequest.enumeration = enumerationResponse.enumeration;

                    // Request the list from the device.
                    get_restore_target_listResponse getListResponse = _service.get_restore_target_list(getListRequest);
                    Log.InfoFormat("BackupRestoreController.GetRestoreList(): getListResponse.result = {0}", getListResponse.result);                        
                    
                    if (getListResponse.result == RESULT_CODE_TYPE.RESULT_CODE_CS)
                    {
                        Log.Info("BackupRestoreController.GetRestoreList(): Go to sleep for a while");
                        Thread.Sleep(1000);
                    }
                    else if (getListResponse.result == RESULT_CODE_TYPE.RESULT_OK
                        || getListResponse.result == RESULT_CODE_TYPE.RESULT_OK_LAST)
                    {
                        if (getListResponse.information != null)
                        {
                            foreach (var item in getListResponse.information)
                            {
                                // Entries with any other status, such as INVALID, BROKEN or
                                // INCOMPATIBLE, are skipped without a log line.
                                if (item.backup_data_status == BACKUP_DATA_STATUS_TYPE.BACKUP_DATA_STATUS_OK)
                                {
                                    RestoreLists.Add(item);
                                }
                            }
                        }

                        if (getListResponse.result == RESULT_CODE_TYPE.RESULT_OK_LAST)
                        {
                            break;
                        }
                    }
                    else
                    {
                        throw new BackupRestoreControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
                    }
                }
            }
            catch (Exception)
            {
                // As in GetBackupList, the session is closed and every failure, Login included,
                // leaves as a BackupRestoreControllerException carrying the UNEXPECTED_RESPONSE
                // text.
                Logout();
                throw new BackupRestoreControllerException(ResourceService.GetString("UNEXPECTED_RESPONSE"));
            }
            Logout();
            return RestoreLists;
        }

        /// <summary>
        /// convert on off to bool
        /// </summary>
        /// <param name="targetdata"></param>

        public bool convertToBool(ON_OFF_TYPE targetdata) 
        {
            // Only SETTING_ON yields true. SETTING_OFF and any other value, including an undefined
            // numeric value, match no case and return false.
            bool retVal = false;
            switch (targetdata)
            {
                case ON_OFF_TYPE.SETTING_OFF:
                    retVal = false;
                    break;
                case ON_OFF_TYPE.SETTING_ON:
                    retVal = true;
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// convert bool to on off 
        /// </summary>
        /// <param name="targetdata"></param>

        public ON_OFF_TYPE convertToOnOFF (bool targetdata)
        {
            // For the two defined values this is the inverse of convertToBool: true gives
            // SETTING_ON and false gives SETTING_OFF.
            ON_OFF_TYPE retVal = ON_OFF_TYPE.SETTING_OFF;
            if (targetdata)
            {
                retVal = ON_OFF_TYPE.SETTING_ON;
            }
            else
            {
                retVal = ON_OFF_TYPE.SETTING_OFF;
            }
            return retVal;
        }

        /// <summary>
        /// convert target data 
        /// </summary>
        /// <param name="name"></param>
        public string convertTargetDataName(string name)
        {         
           // Maps a property name from the device's backup-type entry to a label. A name with no
           // case here, including one in a different casing, returns lowercase "all". That differs
           // from the "ALL" returned for the name "all" itself.
           string retVal = "all";
           switch (name)
           {
               case "all":
                   retVal = "ALL";
                   break;
               case "none":
                   retVal = "NONE";
                   break;
               // GetBackupTypes switches on these same labels. If a label changes here without the
               // matching case there, that category is no longer sent on restore.
               case "device":
                   retVal = "Device settings";
                   break;
               case "network":
                   retVal = "Network settings";
                   break;
               case "account_user":
                   retVal = "Account/User information";
                   break;
               case "user_information_and_box":
                   retVal = "User information and box";
                   break;
               case "custom_box":
                   retVal = "Custom box";
                   break;
               case "custom_box_doc":
                   retVal = "Include documents of Custom box";
                   break;
               case "fax_box":
                   retVal = "FAX box/FAX forwarding settings";
                   break;
               case "fax_box_doc":
                   retVal = "Include documents of FAX related box";
                   break;
               case "panel_program":
                   retVal = "Panel programs";
                   break;
               case "device_addr_book":
                   retVal = "Common address book";
                   break;
               case "individual_addr_book":
                   retVal = "Individual address book";
                   break;
               case "fax_rx_data":
                   retVal = "FAX memory RX box";
                   break;
               case "media_catalog":
                   retVal = "Media catalog";
                   break;
               case "job_account_and_user_auth":
                   retVal = "Job accounting/Authentication";
                   break;
               case "other_doc":
                   retVal = "Job box";
                   break;
           }
           return retVal;
        }
	    /// <summary>
	    /// RestoreBackUpData
	    /// </summary>
	    /// <returns></returns>
        public string RestoreBackUpData(BackupListValue backupListValue)
        {
            // Returns the name of the device's result code, such as "RESULT_OK". If anything in
            // the try throws, it returns "EXCEPTION ERROR" instead of passing the exception to the
            // caller.
            string result = "";
            Log.Debug("BackupRestoreController.ExecuteBackupData(): Started");
            try
            {
                //Login to the device
                Login();
                _service.UserToken = _userToken;

                // Creating the request object
                execute_restore_dataRequest executeRestoreDataRequest = new execute_restore_dataRequest ();

                // Set the parameters of the request object.
                BACKUP_LIST_ENTRY backupListEntry = new BACKUP_LIST_ENTRY();
                // Rebuilds the device's backup-type entry from the caller's labels and flags.
                // GetBackupTypes recognises only the labels that convertTargetDataName produces.
                backupListEntry.backup_data = GetBackupTypes(backupListValue.BackupList);
                backupListEntry.serial_no = backupListValue.Serial;
                // The status sent is always OK, whatever status the entry had when it was read.
                backupListEntry.backup_data_status = BACKUP_DATA_STATUS_TYPE.BACKUP_DATA_STATUS_OK;

                executeRestoreDataRequest.information = backupListEntry;
                // The password is passed on as given; nothing here checks it.
                executeRestoreDataRequest.password = backupListValue.Password;
                
                execute_restore_dataResponse executeRestoreDataResponse = _service.execute_restore_data (executeRestoreDataRequest);
                Log.InfoFormat("BackupRestoreController.ExecuteBackupData(): ExecuteBackupData result = {0}",
                    executeRestoreDataResponse.result);
                //wait 5 seconds
                Thread.Sleep(5000);
               // A busy answer goes back as the result below; the restore is not sent again.
               
                //check the result
                if (executeRestoreDataResponse.result == RESULT_CODE_TYPE.RESULT_OK)
                {
                    // Both branches store the same enum name and log out; only the log text
                    // differs. Callers must compare the returned string with "RESULT_OK" to detect
                    // success.
                    result = executeRestoreDataResponse.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result OK: " + result);
                    Logout();
                }
                else 
                {
                    result = executeRestoreDataResponse.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result FAILED: " + result);
                    Logout();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Login failures land here too. Login has already set _userToken to null in that
                // case, so Logout sends no device logout and only clears the proxy token.
                Log.Error("BackupRestoreController.ExecuteBackupData(): Exception caught:", ex);
                
                //Logout from device
                result = "EXCEPTION ERROR";
                Logout();
                return result;
            }
            
        }

        /// <summary>
        /// Builds a BACKUP_TYPES_ENTRY from label and flag pairs. For each recognised label it sets
        /// the matching field through convertToOnOFF and marks that field's Specified flag true.
        /// Labels with no case here, such as "ALL", "Account/User information", "Panel programs" or
        /// "Individual address book", are ignored, and their fields keep default values with
        /// Specified false. If a label appears twice, the later pair wins. An empty list gives an
        /// entry with no field specified.
        /// </summary>
        private BACKUP_TYPES_ENTRY GetBackupTypes(List<BackupType> backupList)
        {
            BACKUP_TYPES_ENTRY backupType = new BACKUP_TYPES_ENTRY();
            foreach (var type in backupList)
            {
                BackupType backupTypeValue = new BackupType();
                backupTypeValue = type;
                    switch (backupTypeValue.BackupTypeValue)
                    {
                        case "Device settings":
                            backupType.device = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.deviceSpecified = true;
                            break;
                        case "Network settings":
                            backupType.network = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.networkSpecified = true;
                            break;
                        case "User information and box":
                            backupType.user_information_and_box = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.user_information_and_boxSpecified = true;
                            break;
                        case "Custom box":
                            backupType.custom_box = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.custom_boxSpecified = true;
                            break;
                        case "Include documents of Custom box":
                            backupType.custom_box_doc = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.custom_box_docSpecified = true;
                            break;
                        case "Include documents of FAX related box":
                            backupType.fax_box_doc = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.fax_box_docSpecified = true;
                            break;
                        case "Common address book":
                            backupType.device_addr_book = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.device_addr_bookSpecified = true;
                            break;
                        case "FAX memory RX box":
                            backupType.fax_rx_data = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.fax_rx_dataSpecified = true;
                            break;
                        case "Media catalog":
                            backupType.media_catalog = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.media_catalogSpecified = true;
                            break;
                        case "Job accounting/Authentication":
                            backupType.job_account_and_user_auth = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.job_account_and_user_authSpecified = true;
                            break;
                        case "Job box":
                            backupType.other_doc = convertToOnOFF(backupTypeValue.BackupTypeSpecified);
                            backupType.other_docSpecified = true;
                            break;
                    }
            }
            return backupType;
        }

	    /// <summary>
        /// ExecuteBackupData
	    /// </summary>
	    /// <returns></returns>
        public string ExecuteBackupData()
        {
            // Starts a backup with a request whose fields are all left unset. The returned string
            // is the result code name or "EXCEPTION ERROR". Unlike RestoreBackUpData, there is no
            // pause after the reply.
            string result = "";
            Log.Debug("BackupRestoreController.ExecuteBackupData(): Started");
            try
            {
                //Login to the device
                Login();
                _service.UserToken = _userToken;

                // Creating the request object
                execute_backup_dataRequest executeBackupDataRequest = new execute_backup_dataRequest ();

                // Only the user token set on the proxy above accompanies this request.
                execute_backup_dataResponse executeBackupDataResponse = _service.execute_backup_data (executeBackupDataRequest);
                Log.InfoFormat("BackupRestoreController.ExecuteBackupData(): ExecuteBackupData result = {0}",
                    executeBackupDataResponse.result);

                //check the result
                if (executeBackupDataResponse.result == RESULT_CODE_TYPE.RESULT_OK)
                {
                    // Both branches return the code's name and log out, so "RESULT_OK" is the only
                    // string that marks success.
                    result = executeBackupDataResponse.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result OK: " + result);
                    Logout();
                }
                else 
                {
                    result = executeBackupDataResponse.result.ToString();
                    Log.Info("BackupRestoreController.ExecuteBackupData() result FAILED: " + result);

                    //Logout from device
                    Logout();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Login and SOAP failures are logged and turned into the "EXCEPTION ERROR" string,
                // and the caller gets no exception.
                Log.Error("BackupRestoreController.ExecuteBackupData(): Exception caught:", ex);
                
                //Logout from device
                result = "EXCEPTION ERROR";
                Logout();
                return result;
            }
            
        }

	    /// <summary>
	    /// CancelBackupData
	    /// </summary>
        public void CancelBackupData()
        {
            // Returns nothing to the caller, so success, a non-OK code and an exception all look
            // the same from outside. Only the log shows which of them happened.
            bool result = false;
            Log.Debug("BackupRestoreController.CancelBackupData(): Started");
            try
            {
                //Login to the device
                Login();
                // Logout runs after the request and after any failure.
                _service.UserToken = _userToken;

                // Creating the request object
                cancel_backup_dataRequest cancelBackupDataRequest = new cancel_backup_dataRequest ();
               
                // The request carries no fields; only the user token identifies the session.
                cancel_backup_dataResponse cancelBackupDataResponse = _service.cancel_backup_data (cancelBackupDataRequest);
                Log.InfoFormat("BackupRestoreController.CancelBackupData(): CancelBackupData result = {0}",
                    cancelBackupDataResponse.result);

                //check the result
                if (cancelBackupDataResponse.result == RESULT_CODE_TYPE.RESULT_OK)
                {
                    Log.Info("BackupRestoreController.CancelBackupData() result OK: " + result.ToString());
                }
                // A non-OK code gets no separate log entry; only the InfoFormat line above records
                // it.
                Logout();
               

            }
            catch (Exception ex)
            {
                // Login failures also land here, so an unreachable device produces only an error
                // log entry.
                Log.Error("BackupRestoreController.CancelBackupData(): Exception caught:", ex);
                result = false;
                Logout();

                
            }
            
            
        }

        /// <summary>
        /// GetRestoreLogHistory
        /// </summary>
        /// <returns></returns>
        public BackupRestoreValue GetRestoreLogHistory()
        {
            string result = "";
            Log.Debug("BackupRestoreController.GetBackupRestoreLogs(): Started");
            // This value is returned on every path. It is filled from the latest restore log when
            // the device answers RESULT_OK, and it keeps its defaults on any other code or on an
            // exception.
            BackupRestoreValue backupRestoreValue = new BackupRestoreValue();
            try
            {
                //Login to the device
                Login();
                _service.UserToken = _userToken;

                // Creating the request object
                get_restore_log_historyRequest getRestoreLogHistoryRequest = new get_restore_log_historyRequest ();
                // Only the latest restore log is requested.
                getRestoreLogHistoryRequest.type = RESTORE_LOG_TYPE.RESTORE_LOG_TYPE_LATEST;
                get_restore_log_historyResponse getRestoreLogHistoryResponse = _service.get_restore_log_history(getRestoreLogHistoryRequest);
                Log.InfoFormat("BackupRestoreController.GetBackupRestoreLogHistory(): CancelBackupData result = {0}",
                    getRestoreLogHistoryResponse.result);

                //check the result
                if (getRestoreLogHistoryResponse.result == RESULT_CODE_TYPE.RESULT_OK)
                {
                    RESTORE_LOG_ENTRY restoreLog = getRestoreLogHistoryResponse.information;

                    // GetDate throws for fields outside DateTime's ranges. The catch below absorbs
                    // that, so the returned value may hold only the properties set before the
                    // throw.
                    backupRestoreValue.StartTimeString = GetDate(restoreLog.start_time);
                    backupRestoreValue.EndTimeString = GetDate(restoreLog.end_time);
                    // The enum name, for example SUCCESS, becomes localized text; names with no
                    // case give the "other" text.
                    backupRestoreValue.Result = GetRestoreLogResult(restoreLog.result.ToString());
                    // The in_dev value is stored as its ToString text, and the name is copied as
                    // received.
                    backupRestoreValue.SaveTo = restoreLog.in_dev.ToString();
                    backupRestoreValue.Name = restoreLog.name;
                }
                else
                {
                    result = getRestoreLogHistoryResponse.result.ToString();
                    Log.Info("BackupRestoreController.CancelBackupData() result FAILED: " + result);
                }
                // Logout runs after both result branches, before the value is returned.
                Logout();
                return backupRestoreValue;
            }
            catch (Exception ex)
            {
                Log.Error("BackupRestoreController.CancelBackupData(): Exception caught:", ex);
                result = "EXCEPTION ERROR";
                Logout();
                return backupRestoreValue;
            }

        }
          /// <summary>
        /// GetBackupLogHistory
        /// </summary>
        /// <returns></returns>
        public BackupRestoreValue GetBackupLogHistory(BACKUP_LOG_TYPE type)
        {
            string result = "";
            Log.Debug("BackupRestoreController.GetBackupRestoreLogs(): Started");
            // As in GetRestoreLogHistory, a default BackupRestoreValue comes back when the code is
            // not OK or anything throws. The return value alone does not tell a failure from an
            // empty log.
            BackupRestoreValue backupRestoreValue = new BackupRestoreValue ();
            try
            {
                //Login to the device
                Login();
                _service.UserToken = _userToken;

                // Creating the request object
                get_backup_log_historyRequest getBackupLogHistoryRequest = new get_backup_log_historyRequest ();
                // Any type other than BACKUP_LOG_TYPE_LATEST_IN_DEV asks for
                // BACKUP_LOG_TYPE_LATEST_OUT_DEV.
                if (type == BACKUP_LOG_TYPE.BACKUP_LOG_TYPE_LATEST_IN_DEV)
                {
                    getBackupLogHistoryRequest.type = BACKUP_LOG_TYPE.BACKUP_LOG_TYPE_LATEST_IN_DEV;
                }
                else
                {
                    getBackupLogHistoryRequest.type = BACKUP_LOG_TYPE.BACKUP_LOG_TYPE_LATEST_OUT_DEV;
                }
                get_backup_log_historyResponse getBackupLogHistoryResponse = _service.get_backup_log_history(getBackupLogHistoryRequest);
                Log.InfoFormat("BackupRestoreController.GetBackupRestoreLogHistory(): CancelBackupData result = {0}",
                    getBackupLogHistoryResponse.result);

                //check the result
                if (getBackupLogHistoryResponse.result == RESULT_CODE_TYPE.RESULT_OK)
                {

                    BACKUP_LOG_ENTRY backupLog = getBackupLogHistoryResponse.information;
                    // Replaces the default instance with one built by the five-argument
                    // constructor. All arguments are evaluated before the assignment. If GetDate
                    // or a mapper throws, the assignment never happens and the catch returns the
                    // earlier default instance.
                    backupRestoreValue = new BackupRestoreValue(GetDate(backupLog.start_time),
                                                         GetDate(backupLog.end_time),
                                                         GetBackupLogResult(backupLog.result.ToString()),
                                                         GetBackupExecutionType (backupLog.exec_type.ToString()),
                                                         backupLog.out_device.ToString());
                    // remain_size is copied unchanged after construction.
                    backupRestoreValue.FreeSpace = backupLog.remain_size;


                   
                }
                else
                {
                    result = getBackupLogHistoryResponse.result.ToString();
                    Log.Info("BackupRestoreController.CancelBackupData() result FAILED: " + result);
                }
                Logout();
                return backupRestoreValue;
            }
            catch (Exception ex)
            {
                Log.Error("BackupRestoreController.CancelBackupData(): Exception caught:", ex);
                result = "EXCEPTION ERROR";
                Logout();
                return backupRestoreValue;
            }

        }
        /// <summary>
        /// Get localized value of original if it exists
        /// </summary>
        /// <param name="orig">Value to localize</param>
        /// <returns>Localized value if the resource string exists. Otherwise returns the original value</returns>
        protected static string GetLocalized(string orig)
        {
            // Copies the thread's formatting culture into its UI culture before the lookup. The
            // change stays on the calling thread after this method returns.
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                return ResourceService.GetString(orig);
            }
            catch (Exception)
            {
                // If the lookup throws, the error is logged and the key itself is returned, so the
                // caller shows a raw key such as "log_backup_result_error".
                Log.ErrorFormat("TorlelinTypedOperator.GetLocalized(): Exception caught with orig = '{0}'", orig);
                return orig;
            }
        }

        /// <summary>
        /// GetBackupDataStatus
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public string GetBackupDataStatus(string resultType)
        {
            // Returns resource keys, not localized text, unlike the other mappers here. A status
            // name with no case gives an empty string.
            switch (resultType)
            {
                case "INVALID":
                    return "backup_data_status_invalid";
                case "OK":
                    return "backup_data_status_ok";
                case "UNKNOWN":
                    return "backup_data_status_unknown";
                case "BROKEN":
                    return "backup_data_status_broken";
                case "INCOMPATIBLE":
                    return "backup_data_status_incompatible";
                case "OVERSIZE":
                    return "backup_data_status_oversize";

            }
            return string.Empty;
        }

        /// <summary>
        /// GetSourceType
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public string GetSourceType(string resultType)
        {
            // Names other than UNKNOWN, USB and SMB return an empty string, not the "unknown"
            // text.
            switch (resultType)
            {
                case "UNKNOWN":
                    return GetLocalized("log_source_unknown");
                case "USB":
                    return GetLocalized("log_source_usb");
                case "SMB":
                    return GetLocalized("log_source_smb");

            }
            return string.Empty;
        }

        /// <summary>
        /// GetBackupExecutionType
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public string GetBackupExecutionType(string resultType)
        {
            // GetBackupLogHistory calls this with exec_type.ToString(). A name other than MANUAL,
            // AUTO or MAX gives an empty string.
            switch (resultType)
            {
                case "MANUAL":
                    return GetLocalized("log_execution_manual");
                case "AUTO":
                    return GetLocalized("log_execution_auto");
                case "MAX":
                    return GetLocalized("log_execution_max");

            }
            return string.Empty;
        }

        /// <summary>
        /// GetRestoreLogResult
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public string GetRestoreLogResult(string resultType)
        {
            // Every input yields text. Listed names map to their own keys, and anything else, null
            // included, uses "log_restore_result_other". MAX maps to the key
            // "log_restore_result_error_max".
            switch (resultType)
            {
                case "ACTIVE":
                    return GetLocalized("log_restore_result_active");
                case "SUCCESS":
                    return GetLocalized("log_restore_result_success");
                case "ERROR":
                    return GetLocalized("log_restore_result_error");
                case "ERROR_DATA":
                    return GetLocalized("log_restore_result_error_data");
                case "ERROR_IO":
                    return GetLocalized("log_restore_result_error_io");
                case "ERROR_JOB":
                    return GetLocalized("log_restore_result_error_job");
                case "MAX":
                    return GetLocalized("log_restore_result_error_max");
                default:
                    return GetLocalized("log_restore_result_other");

            }
        }

        /// <summary>
        /// GetBackupLogResult
        /// </summary>
        /// <param name="resultType"></param>
        /// <returns></returns>
        public string GetBackupLogResult(string resultType)
        {
            // Follows the same scheme as GetRestoreLogResult with the backup result names;
            // unmatched names, null included, give "log_backup_result_other".
            switch (resultType)
            {
                case "RESERVED":
                    return GetLocalized("log_backup_result_reserved");
                case "ACTIVE":
                    return GetLocalized("log_backup_result_active");
                case "SUCCESS":
                    return GetLocalized("log_backup_result_success");
                case "EXPIRED":
                    return GetLocalized("log_backup_result_expired");
                case "CONFLICT":
                    return GetLocalized("log_backup_result_conflict");
                case "CANCEL":
                    return GetLocalized("log_backup_result_cancel");
                case "ABORT":
                    return GetLocalized("log_backup_result_abort");
                case "ERROR":
                    return GetLocalized("log_backup_result_error");
                case "ERROR_COMP":
                    return GetLocalized("log_backup_result_error_comp");
                case "ERROR_ENC":
                    return GetLocalized("log_backup_result_error_enc");
                case "ERROR_IO":
                    return GetLocalized("log_backup_result_error_io");
                case "ERROR_DISK_FULL":
                    return GetLocalized("log_backup_result_error_disk_full");
                case "ERROR_JOB":
                    return GetLocalized("log_backup_result_error_job");
                case "MAX":
                    return GetLocalized("log_backup_result_max");
                default:
                     return GetLocalized("log_backup_result_other");
            }
        }

        /// <summary>
        /// GetDate
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string GetDate(DATE_TIME_ENTRY date)
        {
            // Treats year as an offset from 1900 and month as zero-based: a year field of 100
            // becomes 2000, and a month field of 11 becomes 12. A value outside DateTime's ranges,
            // such as day 0 or month 12, throws ArgumentOutOfRangeException.
            DateTime dateTimeVal = new DateTime((date.year + 1900), (date.month + 1), date.day, date.hour, date.minute, date.second);
            // ToString uses the current culture's format, so the text differs between cultures.
            return dateTimeVal.ToString();
        }

        #endregion // Public Functions

        #region Private Functions

        /// <summary>
        ///     Logs in to the device using TORLELIN.
        /// </summary>
        private void Login()
        {
            Log.Debug("BackupRestoreController.Login(): Started");
            // This check comes before the try. Its exception leaves as thrown, with the
            // "exc_timeout" message, instead of being remapped by the catch below.
            if (_service == null)
            {
                Log.Error("BackupRestoreController.Login(): service == null.");
                throw new DeviceControllerAuthenticationException("exc_timeout");
            }
            try
            {
                LoginResult Result = _loginController.Login(true);
                // Only ResultOk stores a token. Every other code throws inside the try, so the
                // catch below also receives those exceptions and rethrows them as
                // DeviceControllerAuthenticationException("auth_fail").
                switch (Result.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.ResultOk:
                        _userToken = Result.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.SoapResultUnexpectedResponse:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                    case LoginResult.LoginResultCodeType.AuthenticationError:
                        throw new DeviceControllerAuthenticationException("auth_fail");
                    default:
                        throw new DeviceControllerAuthenticationException("UNEXPECTED_RESPONSE");
                }
            }
            catch (Exception ex)
            {
                // Clearing the token means a later Logout skips the device logout call.
                _userToken = null;
                Log.Error("BackupRestoreController.Login(): Exception caught:", ex);

                if (ex is WebException)
                {
                    // Timeouts and connection failures become DeviceControllerTimeoutException.
                    // Other WebException statuses fall through to the auth_fail throw below.
                    if (((WebException)ex).Status == WebExceptionStatus.Timeout || ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new DeviceControllerTimeoutException("exc_timeout");
                    }
                }

                // A ProtocolViolationException becomes a general DeviceControllerException.
                if (ex is ProtocolViolationException)
                {
                    throw new DeviceControllerException("connection_error");
                }

                throw new DeviceControllerAuthenticationException("auth_fail");

            }

            Log.Debug("BackupRestoreController.Login(): Finished");
        }

        /// <summary>
        ///     Logs out from the device.
        /// </summary>
        private void Logout()
        {
            Log.Debug("BackupRestoreController.Logout(): Started");
            // Without a proxy there is no session to close, so this returns without touching
            // either token.
            if (_service == null)
            {
                return;
            }
            try
            {
                // A null token means Login failed or never ran, so no logout request is sent.
                if (_userToken != null)
                {
                    _loginController.Logout(_userToken);
                }
            }
            catch (Exception ex)
            {
                // Logout errors are logged and swallowed, so a Logout inside a catch block does
                // not replace the failure being handled. The proxy token is still cleared below.
                Log.Error("BackupRestoreController.Logout(): Exception caught:", ex);
            }
            // _userToken itself keeps its value here. The next Login overwrites it on success or
            // sets it to null on failure.
            _service.UserToken = null;

            Log.Debug("BackupRestoreController.Logout(): Finished");
        }
        #endregion

        #region Public Static Functions

        /// <summary>
        /// CheckSupportedModelBackupRestore 
        /// </summary>
        /// <returns></returns>
        
        public static bool CheckSupportedModelBackupRestore (string modelName)
        {
            // Any exception thrown while logging or during the model lookup yields false.
            try
            {
                Log.Debug("BackupRestoreController.CheckSupportedModelBackupRestore (): Started");
                Log.InfoFormat("BackupRestoreController.CheckSupportedModelBackupRestore(): modelName = {0}", modelName);
                
                //check if the model exist or not
                if (ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().GetBackupRestoreModel(modelName) == null)
                {
                    // A null model from the group handler means the model is not listed for backup
                    // and restore.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// CheckSupportedModel  SMB
        /// </summary>
        /// <param name="modelName"></param>
        
        public static bool CheckSupportedModelSmb(string modelName)
        {
            // SmbCheckModel decides the answer, and any exception counts as not supported.
            try
            {
                Log.Debug("BackupRestoreController.CheckSupportedModelSmb(): Started");
                Log.InfoFormat("BackupRestoreController.CheckSupportedModelSmb(): modelName = {0}", modelName);
                
                //check if the model exist or not
                if (ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().SmbCheckModel(modelName))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// CheckSupportedModel  Log History
        /// </summary>
        /// <param name="modelName"></param>
        
        public static bool CheckSupportedModelLogHistory(string modelName)
        {
            // LogHistoryCheckModel decides the answer, and any exception counts as not supported.
            try
            {
                Log.Debug("BackupRestoreController.CheckSupportedModelLogHistory(): Started");
                Log.InfoFormat("BackupRestoreController.CheckSupportedModelLogHistory(): modelName = {0}", modelName); 
                
                //check if the model exist or not
                if (ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().LogHistoryCheckModel(modelName))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        /// <summary>
        /// _model is set only by the (string, AdaptorParams) constructor. An instance built with
        /// the Hashtable constructor returns null here.
        /// </summary>
        public  BackupRestoreModel GetBackupRestore()
        {
           
            return _model;
        }
        #endregion //Public Static Functions
        
        #region Constructor

        /// <summary>
        ///     Constructor of BackupRestoreController
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="adaptorParams"></param>
        public BackupRestoreController(string modelName, AdaptorParams adaptorParams)
        {  
                // Order matters: _soapParams must be set before StartService reads its Uri and
                // SoapTimeout. _modelName is used for the device controller lookup.
                _adaptorParams = adaptorParams;
                // A null adaptorParams throws NullReferenceException here, before any controller
                // is looked up.
                _soapParams = adaptorParams.AdaptorSoapParams;
                _modelName = modelName; 
                // Login and Logout go through this controller. It is looked up by the adaptor
                // parameters and the model name, with an empty third argument.
                _loginController = LoginController.LoginController.GetLoginController(adaptorParams, modelName, string.Empty);
                _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParams);
                // Data required for subsequently requests
                _soapParams = adaptorParams.AdaptorSoapParams;
                Log.Debug("BackupRestoreController: Started");

                // Caches the same lookup that CheckSupportedModelBackupRestore tests for null.
                // GetBackupRestore returns this cached value.
                _model = ModelHandler.GetModelHandler().GetBackupRestoreModelGroupHandler().GetBackupRestoreModel(modelName);
                // StartService runs last, so the proxy is built only after the SOAP parameters are
                // stored.
                StartService();
                Log.Debug("BackupRestoreController: Finished");

        }

        /// <summary>
        ///     Constructor of BackupRestoreController
        /// </summary>
        /// <param name="parameters"></param>
        public BackupRestoreController(Hashtable parameters, string realModelName, string[] credentials, AdaptorParams adaptorParamss)
        {
            // This constructor calls StartService once the SOAP parameters are set. The parameters
            // table and credentials are not read.
            Log.Debug("BackupRestoreController.BackupRestoreController(): Started");
                _adaptorParams = adaptorParamss;
                // A null adaptorParamss throws NullReferenceException here.
                _soapParams = adaptorParamss.AdaptorSoapParams;
                _modelName = realModelName;
                _loginController = LoginController.LoginController.GetLoginController(_adaptorParams, realModelName, string.Empty);
                _deviceController = DeviceController.DeviceController.GetController(_modelName, adaptorParamss);
                StartService();
            
            Log.Debug("BackupRestoreController.BackupRestoreController(): Finished");
        }

        #endregion //Constructor

        #region Service Starting
        /// <summary>
        /// Cached backup and restore model entry. It stays null unless the (string, AdaptorParams)
        /// constructor assigns it.
        /// </summary>
        private BackupRestoreModel _model;

        /// <summary>
        /// Starts the SOAP Service.
        /// </summary>
        private void StartService()
        {
            // Creates a new proxy on each call. Replacing an existing proxy discards the UserToken
            // it carried.
            _service = new PanelSettingService ();            
            // Swaps the fixed local base address in the proxy's default URL for the configured
            // Uri. If the default URL does not contain that text, string.Replace leaves the URL
            // unchanged.
            _service.Url = _service.Url.Replace("http://127.0.0.1:9090", _soapParams.Uri);
            // The proxy's Timeout is set from the adaptor's SOAP parameters.
            _service.Timeout = _soapParams.SoapTimeout;
        }

        /// <summary>
        /// Login controller.
        /// </summary>
        private  LoginController.ILoginController _loginController;
        #endregion //Service Starting
    }
}
