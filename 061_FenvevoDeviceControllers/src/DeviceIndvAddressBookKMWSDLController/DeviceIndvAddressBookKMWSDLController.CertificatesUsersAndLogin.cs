/*
 * Converts one-touch address types in both directions, picks free one-touch key numbers, reads and
 * replaces the S/MIME certificates of a one-touch entry, and lists or counts device users over a
 * SOAP user-list service. Certificate calls go through _service, whose token comes from Relogin.
 * User calls go through _UserService and _UserloginController, which are only assigned in
 * StartService. LoginUser puts a token on _UserService and LogoutUser clears it, so user requests
 * must sit between those two calls. Key-number lookups read the device keys in _oneTouchKeys
 * together with the pending additions held in locked lists.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Netviewer.Factories;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.UserList;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.IndvExceptions;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using log4net;
using ICSharpCode.Core;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.AddressBook.RESULT_CODE_TYPE;
using ADDRESS_TYPE = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ADDRESS_TYPE;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookKMWSDLController
{
    public partial class DeviceIndvAddressBookKMWSDLController : IDeviceIndvAddressBookController
    {
        #region Local implemented methods
        /// <summary>
        /// Maps a one-touch value type to the SOAP address type. Any value other than EMAIL, FAX,
        /// FTP or IFAX falls to NETWORK_FOLDER, so SMB goes to NETWORK_FOLDER and comes back as SMB
        /// through the reverse mapping below.
        /// </summary>
        private ADDRESS_TYPE ConvertValueAddressTypeToEntryAddressType(
            OneTouchAddressType addressType)
        {
            switch (addressType)
            {
                case DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.EMAIL:
                    return ADDRESS_TYPE.EMAIL;
                case DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.FAX:
                    return ADDRESS_TYPE.FACSIMILE;
                case DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.FTP:
                    return ADDRESS_TYPE.FTP_AND_FTPS;
                case DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.IFAX:
                    return ADDRESS_TYPE.IF_FAX;
                default:
                    return ADDRESS_TYPE.NETWORK_FOLDER;
            }
        }

        /// <summary>
        /// Reverse of the mapping above: every ADDRESS_TYPE not listed, NETWORK_FOLDER included,
        /// becomes SMB.
        /// </summary>
        private OneTouchAddressType ConvertEntryAddressTypeToValueAddressType(ADDRESS_TYPE addressType)
        {
            switch (addressType)
            {
                case ADDRESS_TYPE.EMAIL:
                    return DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.EMAIL;
                case ADDRESS_TYPE.FACSIMILE:
                    return DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.FAX;
                case ADDRESS_TYPE.FTP_AND_FTPS:
                    return DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.FTP;
                case ADDRESS_TYPE.IF_FAX:
                    return DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.IFAX;
                default:
                    return DeviceAddressBookIndividualController.ValueObjects.OneTouchAddressType.SMB;

            }
        }

        #region One Touch keys

        /// <summary>
        /// Returns the lowest number from 1 up that is not taken by a device key, a cached pending
        /// addition or an already added key. For example, used ids {4, 1, 2} sort to [1, 2, 4]; the
        /// gap between 2 and 4 gives 3. Used ids [1, 2, 3] give 4.
        /// </summary>
        public int GetMinimumUnusedNumberForOneTouchKey(List<int> listint)
        {
            List<int> usedNumbers = new List<int>(_oneTouchKeys.Length + _casheAddIndvOneTouchKeys.Count);

            foreach (ONE_TOUCH_KEY_ENTRY item in _oneTouchKeys)
                usedNumbers.Add(item.id);

            // The locks are taken on the list objects themselves, so they only exclude other code
            // that locks the same lists.
            lock (_casheAddIndvOneTouchKeys)
            {
                foreach (IndvOneTouchKeyValue item in _casheAddIndvOneTouchKeys)
                    usedNumbers.Add(item.Id);
            }

            lock (_addedIndvOneTouchKeys)
            {
                foreach (ONE_TOUCH_KEY_ENTRY item in _addedIndvOneTouchKeys)
                    usedNumbers.Add(item.id);
            }

            // Sorting lets the gap search below work in one pass; duplicate ids differ by 0 and do
            // not count as a gap.
            usedNumbers.Sort();

            // An empty list, or a smallest id above 1 (for example [3, 5]), means 1 is free.
            if (usedNumbers.Count == 0 || usedNumbers[0] > 1)
                return 1;

            // The first step between neighbours larger than 1 marks the lowest free number just
            // after the left neighbour.
            for (int i = 1; i < usedNumbers.Count; i++)
            {
                if (usedNumbers[i] - usedNumbers[i - 1] > 1)
                    return usedNumbers[i - 1] + 1;
            }
            // No gap was found, so the number after the largest used id is returned.
            return usedNumbers[usedNumbers.Count - 1] + 1;
        }

        /// <summary>
        /// Builds every key number from 1 to _model.MaxOneTouchKeys, then drops the ids of the
        /// device keys. For example, a maximum of 5 with keys {2, 5} gives [1, 3, 4]. Unlike the
        /// method above, cached and added keys are not removed here. A maximum of 0 or less gives
        /// an empty list.
        /// </summary>
        public List<int> GetUnusedNumbersForOneTouchKey(int indvID)
        {
            // Generate all numbers for One Touch keys
            int maxKeyNumber = _model.MaxOneTouchKeys;
            List<int> AllnumbersOOK = new List<int>(maxKeyNumber);
            for (int i = 1; i <= maxKeyNumber; i++)
                AllnumbersOOK.Add(i);


            // Remove drops only the first match, and ids outside 1..max are simply not found.
            foreach (ONE_TOUCH_KEY_ENTRY key in _oneTouchKeys)
                AllnumbersOOK.Remove(key.id);


            return AllnumbersOOK;
        }

        /// <summary>
        /// Checks whether list of one touch keys contains provided key
        /// </summary>
        /// <param name="oneTouchKey">Key to find</param>
        /// <returns></returns>
        public bool IsAlredyExistOneTouchKey(IndvOneTouchKeyValue oneTouchKey)
        {
            // The value is turned into an entry first so that it can be compared with the device
            // entries field by field.
            ONE_TOUCH_KEY_ENTRY oneTouch = GetOneTouchKeyEntryFromValue(oneTouchKey);
            foreach (ONE_TOUCH_KEY_ENTRY key in _oneTouchKeys)
            {
                // A match needs the same address type and the same address id; the key number
                // itself is not compared.
                if (key.address.address_type == oneTouch.address.address_type &&
                    key.address.address_id == oneTouch.address.address_id)
                    return true;
            }
            return false;
        }
        #endregion
        #region Address Complex Certificate

        /// <summary>
        /// Get Certificates for Address Book One Touch Destination Entry
        /// </summary>
        /// <param name="id">Id of One Touch Key</param>
        /// <returns>[Address Book: Certificate Controller]<see cref="List{T}"/> of  <see cref="IndvX509SmimeCertificateWrapper"/>.</returns>
        public List<IndvX509SmimeCertificateWrapper> GetCertificates(int id)
        {
            #region Login. Start Service. Logout

            //Login and Start Service
            Relogin();

            // Relogin must run first so that _userToken holds a current token before it is put on
            // _service.
            _service.UserToken = _userToken;

            #endregion
            List<IndvX509SmimeCertificateWrapper> installedCertsList = new List<IndvX509SmimeCertificateWrapper>();

            get_certificate_informationRequest request = new get_certificate_informationRequest();

            request.id = id;
            // Only certificates in the GENERAL installation area are asked for.
            request.installation_area = CERTIFICATE_INSTALLATION_AREA_TYPE.GENERAL;

            get_certificate_informationResponse response = _service.get_certificate_information(request);

            Log.InfoFormat("DeviceAddressBookKMWSDLController.GetInstalledCertificates(): enumerationResponse.result = {0}", response.result);
            // OK_ABNORMAL_ENTRY_EXISTS is accepted like OK. Any other result throws, so the caller
            // never gets a partial list.
            if (response.result != RESULT_CODE_TYPE.OK && response.result != RESULT_CODE_TYPE.OK_ABNORMAL_ENTRY_EXISTS)
            {
                throw new IndvAddressBookControllerException(ICSharpCode.Core.ResourceService.GetString("UNEXPECTED_RESPONSE"));
            }
            // A response without information yields an empty list, not null.
            if (response.information != null)
                foreach (CERTIFICATE_INFORMATION_ENTRY entry in response.information)
                {
                    // The raw certificate bytes are parsed by the helper. The wrapper keeps the
                    // installation area reported by the device, and Content takes the helper's
                    // encoded string.
                    byte[] bytes = entry.data.Value;
                    IndvX509SmimeCertificateWrapper wrapper = new IndvX509SmimeCertificateWrapper(entry.installation_area);
                    X509SmimeCertificateHelper helper = new X509SmimeCertificateHelper(bytes);
                    wrapper.Certificate = helper.GetX509Certificate();
                    wrapper.Content = helper.X64EncodedString;

                    installedCertsList.Add(wrapper);
                }

            return installedCertsList;
        }

        /// <summary>
        /// Add Certificates for Address Book One Touch Destination Entry
        /// </summary>
        /// <param name="id">Id of One Touch Key</param>
        /// <param name="uicertList">New list of certificates.</param>
        /// <returns>[Address Book: Certificate Controller]<see cref="RESULT_CODE_TYPE"/>.</returns>
        public RESULT_CODE_TYPE UpdateCertificate(int id, List<IndvX509SmimeCertificateWrapper> uicertList)
        {
            RESULT_CODE_TYPE result;
            try
            {
                // The request sends the whole certificate set for the entry. A null uicertList
                // sends an empty array.
                List<CERTIFICATE_INFORMATION_ENTRY> certList = new List<CERTIFICATE_INFORMATION_ENTRY>();

                if (uicertList != null)
                    foreach (IndvX509SmimeCertificateWrapper certItem in uicertList)
                    {
                        CERTIFICATE_INFORMATION_ENTRY entry = new CERTIFICATE_INFORMATION_ENTRY();
                        entry.data = new BINARY_DATA_TYPE();
                        // A wrapper without a certificate is still sent, as an entry with null
                        // data.
                        if (certItem.Certificate != null)
                            entry.data.Value = certItem.Certificate.RawData;
                        else
                            entry.data.Value = null;
                        entry.installation_area = certItem.InstallationArea;
                        // The Specified flag must be set, or the serializer leaves
                        // installation_area out of the request.
                        entry.installation_areaSpecified = true;
                        certList.Add(entry);
                    }

                // No login happens here; the call uses whatever token _service already holds.
                update_certificate_informationRequest request = new update_certificate_informationRequest();
                request.id = id;
                request.information = certList.ToArray();
                update_certificate_informationResponse response = _service.update_certificate_information(request);
                Log.InfoFormat("DeviceAddressBookKMWSDLController.ImportCertificate(): enumerationResponse.result = {0}", response.result);
                result = response.result;
            }
            catch (Exception)
            {
                result = RESULT_CODE_TYPE.NG;
            }
            Log.DebugFormat("CertificateController.ImportDeviceCertificate(): Finished. Returning = {0}", result);
            return result;
        }

        /// <summary>
        /// Reads the full user list through a server-side enumeration: create it, read pages,
        /// destroy it. It logs in at the start and logs out in finally.
        /// </summary>
        public UsersListValue GetUserList()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUserList(): Started");
            List<USER_INFORMATION_ENTRY> userEntries = new List<USER_INFORMATION_ENTRY>();
            bool stopped = false;
            try
            {
                // LoginUser uses _UserloginController and _UserService, so StartService must have
                // run before this method.
                LoginUser();

                UsersListValue userList = new UsersListValue();

                if (stopped)
                    return null;
                Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUserList(): Get enumerationRequest");
                create_user_information_enumerationRequest enumerationRequest = new create_user_information_enumerationRequest();
                // The enumeration is opened for up to _model.MaxSpecifiedUsers users.
                enumerationRequest.number = _model.MaxSpecifiedUsers;
                create_user_information_enumerationResponse enumerationResponse = _UserService.create_user_information_enumeration(enumerationRequest);
                // Unlike the page reads below, only OK is accepted when the enumeration is
                // created.
                if (enumerationResponse.result != Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.OK)
                {
                    Log.ErrorFormat("DeviceIndvAddressBookKMWSDLController.GetUserList(): enumerationResponse.result = {0}",
                                    enumerationResponse.result);
                    throw new UserOperatorException("exc_unexpected");
                }
                Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUserList(): Get getListResponse");
                // Pages are read from the open enumeration until the device answers
                // OK_ABNORMAL_ENTRY_EXISTS or NO_DATA. OK_ABNORMAL_ENTRY_EXISTS is treated as the
                // last page, while OK means more pages follow.
                do
                {
                    if (stopped)
                        return null;
                    get_user_information_listRequest getListRequest = new get_user_information_listRequest();
                    getListRequest.enumeration = enumerationResponse.enumeration;
                    get_user_information_listResponse getListResponse = _UserService.get_user_information_list(getListRequest);
                    // NO_DATA adds nothing and ends the list (the enumeration holds no more users).
                    if (getListResponse.result == Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.NO_DATA)
                        break;

                    if (getListResponse.result != Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.OK &&
                        getListResponse.result !=
                        Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.OK_ABNORMAL_ENTRY_EXISTS)
                    {
                        Log.ErrorFormat("DeviceIndvAddressBookKMWSDLController.GetUserList(): getListResponse.result = {0}",
                                        getListResponse.result);
                        throw new UserOperatorException("exc_unexpected");
                    }

                    if (stopped)
                        return null;
                    // A page without users (a device with none) holds no user_information.
                    if (getListResponse.user_information != null)
                    {
                        // The raw entries are collected alongside the converted values; only
                        // userList is returned.
                        userEntries.AddRange(getListResponse.user_information);
                        foreach (USER_INFORMATION_ENTRY userEntry in getListResponse.user_information)
                        {
                            // Each entry is converted on its own and added in the order the device
                            // returns it.
                            UsersValue userValue = UserEntryToUserValue(userEntry);

                            userList.AddUser(userValue);
                            if (stopped)
                                break;
                        }
                    }

                    // OK_ABNORMAL_ENTRY_EXISTS ends the loop only after its page has been added.
                    if (getListResponse.result == Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.OK_ABNORMAL_ENTRY_EXISTS)
                        break;

                } while (true);

                Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUserList(): List was gotten. Try to destroy enumeration");

                // A failure to destroy the enumeration is logged and swallowed, so the list
                // already read is still returned. The destroy step only runs when the loop
                // finishes without an exception.
                try
                {
                    destroy_user_information_enumerationRequest destroyUserInformationEnumerationRequest = new destroy_user_information_enumerationRequest();
                    destroyUserInformationEnumerationRequest.enumeration = enumerationResponse.enumeration;
                    _UserService.destroy_user_information_enumeration(destroyUserInformationEnumerationRequest);
                }
                catch (Exception ex)
                {
                    Log.Error("DeviceIndvAddressBookKMWSDLController.GetUserList(): Exceprion caught:",
                              ex);
                }
                Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUserList(): Finished");
                return userList;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetUserList(): Exception caught:", ex);
                // UserControllerException types pass through unchanged. Every other exception is
                // replaced by a UserOperatorException with the resource key exc_unexpected.
                if (ex is UserControllerException)
                    throw;

                throw new UserOperatorException("exc_unexpected");
            }
            finally
            {
                // Logout runs on every path, including the early null returns and the throws.
                LogoutUser();
            }
        }

        /// <summary>
        /// Copies the user fields one to one. The authentication type is stored as the enum name
        /// string.
        /// </summary>
        private UsersValue UserEntryToUserValue(USER_INFORMATION_ENTRY userEntry)
        {
            UsersValue userValue = new UsersValue();

            userValue.UserID = userEntry.id;
            userValue.UserEmail = userEntry.email_address;
            userValue.UserLogin = userEntry.login_user_name;
            userValue.UserName = userEntry.user_name;
            userValue.UserNameKana = userEntry.furigana;
            userValue.UserPassword = userEntry.login_user_password;
            userValue.UserDomainName = userEntry.domain_name;
            // Only LOCAL and NETWORK are mapped; any other value leaves UserAuthType at its
            // default.
            switch (userEntry.authentication_information)
            {
                case AUTHENTICATION_INFORMATION_TYPE.LOCAL:
                    userValue.UserAuthType = Enum.GetName(typeof(UsersValue.AUTHENTICATION_TYPE), UsersValue.AUTHENTICATION_TYPE.Local);
                    break;
                case AUTHENTICATION_INFORMATION_TYPE.NETWORK:
                    userValue.UserAuthType = Enum.GetName(typeof(UsersValue.AUTHENTICATION_TYPE), UsersValue.AUTHENTICATION_TYPE.Network);
                    break;
            }
            userValue.UserGroupID = userEntry.group_id;

            // IsLDAPEnabled is filled from the entry's ldap_full_name field.
            userValue.IsLDAPEnabled = userEntry.ldap_full_name;
            return userValue;
        }

        /// <summary>
        /// Asks for the user count without logging in. It relies on a token already placed on
        /// _UserService.
        /// </summary>
        public int GetUsersCountNoLogin()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUsersCount(): Started");
            try
            {
                get_user_information_countRequest getcountuserlist = new get_user_information_countRequest();
                get_user_information_countResponse responsInfo = _UserService.get_user_information_count(getcountuserlist);

                // The count is used only when the result is OK and count was sent. For example, an
                // OK result without countSpecified returns -1, as does any other result or any
                // exception.
                return responsInfo.result == Core.Services.Soap.DeviceSettingManagement.UserList.RESULT_CODE_TYPE.OK &&
                       responsInfo.countSpecified ? responsInfo.count : -1;
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetUsersCount(): Exception caught:", ex);
                return -1;
            }
        }

        /// <summary>
        /// Builds a new service, logs in, reads the count and always logs out. Login failures
        /// thrown from StartService are caught here and also give -1.
        /// </summary>
        public int GetUsersCount()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.GetUsersCount(): Started");
            try
            {
                StartService();
                return GetUsersCountNoLogin();
            }
            catch (Exception ex)
            {
                Log.Error("DeviceIndvAddressBookKMWSDLController.GetUsersCount(): Exceprion caught:", ex);
                return -1;
            }
            finally
            {
                LogoutUser();
            }
        }
        private void StartService()
        {
            // A new login controller is created on each call, with String.Empty as its last
            // argument.
            _UserloginController = LoginController.LoginController.GetLoginController(_adaptorParams, _basedModelName, String.Empty);
            _UserService = new UserListService();
            // The service's default URL contains a loopback host and port, and that part is
            // replaced with the configured device URI.
            _UserService.Url = _UserService.Url.Replace("http://127.0.0.1:9090", soapParams.Uri);
            // The SOAP timeout from soapParams applies to every later user-service call.
            _UserService.Timeout = soapParams.SoapTimeout;
            LoginUser();
        }
        private void LoginUser()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoginUser(): Started");
            try
            {
                // On Success the token is stored on the service. Every other outcome throws inside
                // this try and is then rethrown in a new form by the catch below.
                LoginResult loginResult = _UserloginController.Login(true);

                switch (loginResult.ResultCode)
                {
                    case LoginResult.LoginResultCodeType.Success:
                        _UserService.UserToken = loginResult.UserToken;
                        break;
                    case LoginResult.LoginResultCodeType.AuthenticationError:
                        throw new UserAuthenticationException(ICSharpCode.Core.ResourceService.GetString("ab_auth_fail"));
                    default:
                        Log.ErrorFormat("DeviceIndvAddressBookKMWSDLController.LoginUser(): loginResponse.result = {0}",
                                        loginResult.ResultCode);
                        throw new Exception(ICSharpCode.Core.ResourceService.GetString("ab_unknown"));
                }
            }
            catch (Exception ex)
            {
                // Clearing the token on failure makes LogoutUser skip the logout call for a
                // session that never started.
                _UserService.UserToken = null;
                Log.Error("DeviceIndvAddressBookKMWSDLController.LoginUser(): Exception caught:", ex);

                // A timeout or a connect failure is reported as an authentication error with the
                // resource key exc_timeout.
                if (ex is System.Net.WebException)
                    if (((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.Timeout ||
                        ((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure)
                        throw new UserAuthenticationException("exc_timeout");
                // The authentication failure is rethrown as a new exception with the same message;
                // the original stack trace is not kept.
                if (ex is UserAuthenticationException)
                    throw new UserAuthenticationException(ex.Message);
                // Any other error becomes a plain Exception with only the message. Callers such as
                // GetUserList then wrap it into UserOperatorException.
                throw new Exception(ex.Message);
            }
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LoginUser(): Finished");
        }

        private void LogoutUser()
        {
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LogoutUser(): Started");
            // Nothing to log out of if StartService never created the service.
            if (_UserService == null)
            {
                return;
            }

            try
            {
                // A logout request is sent only while a token is held. Errors from that request
                // are ignored by the empty catch.
                if (_UserService.UserToken != null)
                {
                    _UserloginController.Logout(_UserService.UserToken);
                }
            }
            catch (Exception)
            {
            }
            // The token is cleared even when the logout call failed, so a later LoginUser always
            // starts a new session.
            _UserService.UserToken = null;
            Log.Debug("DeviceIndvAddressBookKMWSDLController.LogoutUser(): Finished");
        }

        #endregion
        #endregion
    }
}
