/*
 * Connects the document box window to one selected device and wraps the device's document box
 * controller for that window. Start runs the setup in order: CheckPreConditions (skipped in
 * command-line mode), GetInitialParams, a check that the model is supported, Authentication, and
 * finally ShowDocumentBox. docBoxController stays null until Authentication creates it, so none of
 * the controller-backed methods can run before Start has reached that step. Most wrappers show the
 * wait cursor, turn a SoapClientException into a result code through the controller, turn any
 * other exception into a fixed code, and restore the default cursor in finally. The thumbnail and
 * preview pane choices live in the workspace "DocumentBox" properties; they are loaded in the
 * constructor and saved by Logout.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using ICSharpCode.Core;

using Fenvevo.Core.Services.Log;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench;

using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.KeyGenerator;

using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Controllers.Common;

using System.Resources;

using Fenvevo.Core.UIFramework;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DocumentBox.Gui;

using DocumentBoxController = Fenvevo.Device.Controllers.DocumentBoxController;
using DeviceConnection = Fenvevo.Device.Services.DeviceConnection;


using FlowController = Fenvevo.Device.Services.DeviceSettings.FlowController;
namespace Fenvevo.Device.Applications.DocumentBox
{
    /// <summary>
    /// One instance serves one document box window. It holds the chosen device, the logged-in
    /// user's credentials and level, and the live controller.
    /// </summary>
    public class UIController : IDisposable
    {
        /// <summary>
        /// Each kind of document origin has a fixed numeric value from 0 to 2, so the numbers stay
        /// the same if members are reordered.
        /// </summary>
        public enum Documenttype
        {
            DATA_FROM_OTHER = 0,
            DATA_FROM_HOST = 1,
            COMBINED_DOCUMENT = 2
        }

        /// <summary>
        /// As a single-bit mask, 0x00200000 is 2^21, which is 2097152.
        /// </summary>
        public const int FLAG_PARAM = 0x00200000; //bit 21
        /// <summary>
        /// Property ID handed to the flow controller in GetInitialParams. A first value of "Yes"
        /// turns sub-addressing on.
        /// </summary>
        private const int SUBADDRESS_VALUE = 2104343;
        /// <summary>
        /// Property ID read by convertDataSize and getFaxBoxDocumentSizeEnable. A first value of
        /// "No" hides fax box document sizes.
        /// </summary>
        private const int FAXBOXDOCSIZEENABLE = 2104358;
        /// <summary>
        /// Property ID read by getMaximumNumberOfFaxBox. Its first value is parsed as an integer.
        /// </summary>
        private const int MAXIMUM_NUMBER_OF_FAX_BOX_VALUE = 2104345;

        /// <summary>
        /// Names for the document box actions, from session start and end through box and document
        /// operations to refresh.
        /// </summary>
        public enum DocBoxOperations
        {
            Start,
            End,
            AddBox,
            UpdateBox,
            RemoveBox,
            GetBoxDetail,
            UpdateDoc,
            RemoveDoc,
            GetDocDetail,
            MoveDoc,
            GetDocThumbnail,
            GetDocPreview,
            DownloadDoc,
            Refresh
        }

        #region MemberVariables
        /// <summary>
        /// Created per device model in Authentication. Every method that calls it depends on Start
        /// having reached that step.
        /// </summary>
        private DocumentBoxController.IDocumentBoxController docBoxController =  null;

        /// <summary>
        /// Shared string resource manager. It is set in the constructor, cleared in Dispose, and
        /// read by GetLocalizedString.
        /// </summary>
        private ResourceManager resources;

        /// <summary>
        /// Only index 0 is used. CheckPreConditions fills this list from the workbench selection;
        /// otherwise GetInitialParams builds a one-item list from the flow controller.
        /// </summary>
        private List<string> deviceList = null;
        /// <summary>
        /// GetInitialParams fills this and modelName from the device's IP_ADDRESS and
        /// BASE_MODEL_NAME properties. Both are passed to setServer or setServerSsl.
        /// </summary>
        private string ipAddress;
        private string modelName;
        /// <summary>
        /// Fixed English caption for every message box that Start shows.
        /// </summary>
        private string documentBoxCaption;

        /// <summary>
        /// RefreshUserLevel sets userID only when the device reports User_authentication.
        /// </summary>
        private string userID;
        /// <summary>
        /// Hold the credentials of the last login call. They are emptied when the device then
        /// reports an anonymous user.
        /// </summary>
        private string userLoginName;
        private string userPassword;
        private DocumentBoxController.UserLevelType userLevel;

        /// <summary>
        /// Set from deviceList[0] in GetInitialParams. It also keys the window manager entry and
        /// the connection that SaveLoginParams updates.
        /// </summary>
        private string deviceId;
        /// <summary>
        /// Cached once in GetInitialParams; getSubAddressEnable returns it without reading the
        /// device again.
        /// </summary>
        private bool isSubAddressEnable;
        private DocumentBoxForm docBoxForm;

        /// <summary>
        /// Must be assigned through fController before Start. GetInitialParams and the fax box
        /// property readers call LoadSingleProperty on it without a null check, and in command-line
        /// mode it also supplies the device ID.
        /// </summary>
        private FlowController flowCntroller = null;
        /// <summary>
        /// Records whether the last successful server setup used SSL, including the SSL retry after
        /// an unexpected error.
        /// </summary>
        private bool isSSL;
        /// <summary>
        /// These defaults are overwritten by LoadSettings in the constructor. They are written back
        /// only when Logout calls SaveChangedSettings.
        /// </summary>
        private bool isDisplayAsThumbnail = false;
        private bool isDisplayAsPreviewPane = false;

        /// <summary>
        /// Result of the SOAP adaptor's document box version check. Authentication caches it on
        /// both of its branches.
        /// </summary>
        private bool isCorrectBravaLiaVerion = false;
        #endregion
 
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public UIController()
        {
            resources = Fenvevo.Core.Common.Localization.CommonStringResourceManager.StringResourceManager;

            // Used as the caption of the message boxes in Start.
            documentBoxCaption = "Document Box";

            //  Load settings
            LoadSettings();
        }
        #endregion

        #region Properties
        public string UserID
        {
            get {
                return userID;
            }
            set {
                userID = value;
            }
        }

        public string UserLoginName
        {
            get {
                return userLoginName;
            }
            set {
                userLoginName = value;
            }
        }

        public string UserPassword
        {
            get {
                return userPassword;
            }
            set {
                userPassword = value;
            }
        }

        /// <summary>
        /// Read-only. It changes only in Login, RefreshUserLevel and the anonymous branch of
        /// Authentication.
        /// </summary>
        public DocumentBoxController.UserLevelType UserLevel
        {
            get {
                return userLevel;
            }
        }

        /// <summary>
        /// Stays empty until GetInitialParams runs inside Start.
        /// </summary>
        public string DeviceId
        {
            get {
                return deviceId;
            }
        }

        /// <summary>
        /// ShowDocumentBox stores the form it creates here. GetSelectedBoxType and Dispose both use
        /// it.
        /// </summary>
        public DocumentBoxForm DocBoxForm
        {
            get {
                return docBoxForm;
            }
            set {
                docBoxForm = value;
            }
        }

        /// <summary>
        /// Setter for flowCntroller. Assign it before calling Start, because setup and the fax box
        /// property readers depend on it.
        /// </summary>
        public FlowController fController 
        {
            get
            {
                return flowCntroller;
            }
            set
            {
                flowCntroller = value;
            }
        }

        public bool IsDisplayAsThumbnail
        {
            get {
                return isDisplayAsThumbnail;
            }
            set {
                isDisplayAsThumbnail = value;
            }
        }

        public bool IsDisplayAsPreviewPane
        {
            get
            {
                return isDisplayAsPreviewPane;
            }
            set
            {
                isDisplayAsPreviewPane = value;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// As a side effect, copies the workbench's selected item IDs into deviceList, so later
        /// steps read index 0 of that list. Returns true only for exactly one selection; zero or
        /// several selected devices give false.
        /// </summary>
        private bool CheckPreConditions()
        {
            deviceList = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            if (deviceList.Count != 1)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// Fills deviceId, ipAddress, modelName and isSubAddressEnable for the first device.
		/// Returns false when the device ID is null or empty. The sub-address property is read
		/// through the flow controller on either outcome.
		/// </summary>
		private bool GetInitialParams()
		{
            bool rs = true;

            // In command-line mode CheckPreConditions has not run, so deviceList is still null and
            // the flow controller's DeviceID becomes the single entry.
            if ((null == deviceList) && (null != flowCntroller))
            {
                deviceList = new List<string>();
                deviceList.Add(flowCntroller.DeviceID);
            }

		    deviceId = deviceList[0];
		    // A null or empty ID skips both property lookups, leaving ipAddress and modelName as
		    // they were, and sets the return value to false.
		    if (deviceId != null && !string.Empty.Equals(deviceId))
		    {
		        ipAddress = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId,"IP_ADDRESS");
                modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
		    }
            else
            {
                rs = false;
            }

            // LoadSingleProperty fills this entity, created with -1, for the property named in
            // ValuesPropertyId. Only its Values list is read afterwards.
            ListPropertyEntity property = new ListPropertyEntity(-1);
            property.ValuesPropertyId = SUBADDRESS_VALUE;
            flowCntroller.LoadSingleProperty(property);
            List<string> values = property.Values;
            // Sub-addressing is on only when the first value is exactly "Yes". A null list, "No"
            // or any other text turns it off.
            if ((null != values) && ("Yes" == values[0]))
                isSubAddressEnable = true;
            else
                isSubAddressEnable = false;

            return rs;
		}
        #endregion

        #region Funtionality

        /// <summary>
        /// Looks the key up in the shared resource manager. This no longer works after Dispose has
        /// set resources to null.
        /// </summary>
        public string GetLocalizedString(string key)
        {
            return resources.GetString(key);
        }

        /// <summary>
        /// Asks the controller for the current level. A User_authentication level is stored as
        /// User_Undefined, and the login name is copied into userID in that case.
        /// </summary>
        public void RefreshUserLevel()
        {
            userLevel = docBoxController.GetUserLevel();
            if (userLevel == UserLevelType.User_authentication)
            {
                userLevel = UserLevelType.User_Undefined;
                userID = userLoginName;
            }
        }

        /// <summary>
        /// True when the last server setup in Login or Authentication used SSL.
        /// </summary>
        public bool isUsingSSL()
        {
            return isSSL;
        }

        /// <summary>
        /// Points the controller at the device and logs in, returning a result code instead of
        /// throwing. The server is set up with or without SSL, as the primary connection's SOAP
        /// parameters say. The stored credentials change only after the login call returns
        /// normally.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE Login(string userName, string userPassword, ConnectionLoginInfo.AuthenticateModeValues authMode)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            // The wait cursor is reset on every path: in the SOAP catch and again in finally.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Reads deviceList directly, so Start must already have filled it.
            string pPrimaryDeviceId = deviceList[0];

            DeviceConnection.DeviceConnection deviceConnection = DeviceConnection.DeviceConnection.Instance;

            ConnectionInfo pConnectionInfo = deviceConnection.GetPrimaryConnection(pPrimaryDeviceId);
            try
            {
                SoapParams stubParams = pConnectionInfo.getSoapParams();
                if (stubParams.IsUseSSL)
                {
                    docBoxController.setServerSsl(modelName, ipAddress);
                    isSSL = true;
                }
                else
                {
                    docBoxController.setServer(modelName, ipAddress);
                    isSSL = false;
                }
                    
                // The third argument is true only when the connection's authenticate mode is
                // RequestorID.
                docBoxController.login(userName, userPassword, authMode == ConnectionLoginInfo.AuthenticateModeValues.RequestorID);

                this.userLoginName = userName;
                this.userPassword = userPassword;
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                // SOAP errors are mapped by the controller from the exception's ErrorCode and are
                // not retried over SSL.
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                // Any other exception, from either the server setup or the login, leads to one
                // retry forced onto SSL. If that retry also throws, the result is ERROR_OTHER.
                try
                {
                    docBoxController.setServerSsl(modelName, ipAddress);
                    docBoxController.login(userName, userPassword, authMode == ConnectionLoginInfo.AuthenticateModeValues.RequestorID);

                    this.userLoginName = userName;
                    this.userPassword = userPassword;
                    isSSL = true;
                }
                catch (Exception e)
                {
                    rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                // The user level is refreshed after success and failure alike. An anonymous level
                // empties the stored login name and password, so UserLoginName and UserPassword
                // then return empty strings.
                userLevel = docBoxController.GetUserLevel();

                if (userLevel == UserLevelType.User_Anonymous)
                {
                    userLoginName = "";
                    this.userPassword = "";
                }
            }
            return rs;
        }

        /// <summary>
        /// Saves the thumbnail and preview pane settings before the login thread is stopped and the
        /// controller logs out. If saving throws, those two calls are skipped and the exception
        /// becomes a result code.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE Logout()
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                SaveChangedSettings();

                docBoxController.stop_login_thread_func();
                docBoxController.logout();
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            return rs;
        }

        /// <summary>
        /// Writes the login and password into the primary connection of deviceId, then hands the
        /// record back to UpdateConnection. Every exception is caught and ignored, and nothing is
        /// returned.
        /// </summary>
        public void SaveLoginParams(string login, string password)
        {
            DeviceConnection.DeviceConnection deviceConnection = null;
            ConnectionInfo pConnectionInfo = null;

            try
            {
                deviceConnection = DeviceConnection.DeviceConnection.Instance;
                pConnectionInfo = deviceConnection.GetPrimaryConnection(deviceId);
                pConnectionInfo.Login.UserAccessLogin = login;
                pConnectionInfo.Login.UserAccessPassword = password;
                deviceConnection.UpdateConnection(pConnectionInfo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the folder to the controller and returns its answer unchanged.
        /// </summary>
        public bool setTempPath(string tempPath)
        {
            return docBoxController.setTempPath(tempPath);
        }

        /// <summary>
        /// Delegates to the form, so DocBoxForm must be set. It stays null until ShowDocumentBox
        /// creates it.
        /// </summary>
        public DocumentBoxController.BOX_TYPE GetSelectedBoxType()
        {
            return docBoxForm.GetSelectedBoxType();
        }

        /// <summary>
        /// Fills boxList through the ref parameter. On failure the caller's value is left as it
        /// was, and only the returned code reports the error.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetBoxList(ref BoxListValue boxList)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                boxList = docBoxController.getBoxList();
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);

                // A message containing "401" or "400" overrides the mapped code with
                // ERROR_HTTP_RESULT_401, so both HTTP statuses reach the caller as one result.
                // GetDocumentList and GetUserBoxMaxQuotaSize do the same; the other wrappers do
                // not.
                if ((ex.Message.Contains("401")) || (ex.Message.Contains("400")))
                {
                    rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_HTTP_RESULT_401;
                }
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// The box number is sent as its decimal string, so 12 becomes "12". The list comes back
        /// through docList.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetDocumentList(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, ref DocumentListValue docList)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docList = docBoxController.getDocList(boxType, boxNumber.ToString(), boxPassword);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);

                if ((ex.Message.Contains("401")) || (ex.Message.Contains("400")))
                {
                    rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_HTTP_RESULT_401;
                }
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Sends the already fetched document list together with the box kind, number and password.
        /// The fourth argument is always null here.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetThumbnailList(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, DocumentListValue docList, ref ThumbnailListValue thumbList)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                thumbList = docBoxController.getThumbnail(boxType, boxNumber.ToString(), boxPassword, null, docList);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Asks for the lowest box number allowed for the given kind. boxMinNumber is written only
        /// when the call succeeds.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetBoxMinNumber(DocumentBoxController.BoxKind boxType, ref int boxMinNumber)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                boxMinNumber = docBoxController.getBoxMinNo(boxType);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Takes the box number as a string, unlike the int-based wrappers. It reports HTTP 400 and
        /// 401 messages the same way as GetBoxList.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetUserBoxMaxQuotaSize(string BoxNumber, ref int boxMaxQuotaSize)
        {
            Fenvevo.Device.Controllers.DocumentBoxController.RESULT_CODE_TYPE rs = Fenvevo.Device.Controllers.DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                boxMaxQuotaSize = docBoxController.getUserBoxMaxQuotaSize(BoxNumber);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);

                if ((ex.Message.Contains("401")) || (ex.Message.Contains("400")))
                {
                    rs = Fenvevo.Device.Controllers.DocumentBoxController.RESULT_CODE_TYPE.ERROR_HTTP_RESULT_401;
                }
            }
            catch (Exception ex)
            {
                rs = Fenvevo.Device.Controllers.DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Has no cursor handling and no catch, so any exception from the controller reaches the
        /// caller.
        /// </summary>
        public UserValue GetAnonymousUser()
        {
            return docBoxController.GetAnonymousUser();
        }

        /// <summary>
        /// SOAP errors go through get_result_code. Any other exception gives ERROR_OTHER and leaves
        /// userList untouched.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetUserList(ref UserListValue userList)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                userList = docBoxController.getUserList();
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Sends the box's fields to createBox. BoxName fills both name arguments, and BoxNumber is
        /// sent as a string.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE CreateBox(BoxValue box)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docBoxController.createBox(box.BoxType, box.BoxName, box.BoxName, box.BoxNumber.ToString(),
                    box.BoxOwner, box.BoxPermission, box.BoxPassword, box.BoxFileDeletion, box.BoxCapacity, box.OverWrite, box.BoxOwnerType, box.SubAddress, box.BoxDeleteAfterPrint, box.BoxDeleteAfterPrintSpecified, box.NWDomain);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                // A non-SOAP exception is reported as ERROR_DUPLICATE_BOX_ID rather than
                // ERROR_OTHER. RemoveBox, ModifyBox, ModifyDocument and ModifyFaxPollingBox map it
                // the same way.
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_DUPLICATE_BOX_ID;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Asks the controller to remove boxes of every kind at once. ForceRemoveCallBack is passed
        /// for the controller to call with box counts.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE ForceRemoveAllBox()
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                DocumentBoxController.DoCallBack completed = new DocumentBoxController.DoCallBack();
                DocumentBoxController.CallBack callback  = new DocumentBoxController.CallBack(ForceRemoveCallBack);
                docBoxController.forceRemoveAllBox(BoxKindWithAll.All, callback);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Only writes the total and removed box counts to the debug output. It changes no state.
        /// </summary>
        public void ForceRemoveCallBack(int totalBox, int removedBox)
        {
            Debug.WriteLine("finish remove all box  " + totalBox.ToString() + "  " + removedBox.ToString());
        }

        /// <summary>
        /// Wraps the single box in a BoxListValue, because removeBox takes a list. Each per-box
        /// result in the reply is then inspected.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE RemoveBox(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                BoxListValue boxList = new BoxListValue();

                BoxValue box = new BoxValue();
                box.BoxType = boxType;
                box.BoxNumber = boxNumber;
                box.BoxPassword = boxPassword;
                boxList.Addbox(box);

                BOX_REMOVED_LIST lis = docBoxController.removeBox(boxList);
                if (lis.RemoveInfo != null)
                {
                    foreach (REMOVE_INFO info in lis.RemoveInfo)
                    {
                        // The result strings "2", "35" and "36" map to the codes below. Any other
                        // string leaves rs unchanged, and if several entries match, the last one
                        // wins.
                        switch (info.RemoveResult)
                        {
                            case "2":
                                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
                                break;
                            case "35":
                                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_BOX_PASSWORD_CHANGE_REQUIRED;
                                break;
                            case "36":
                                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_BOX_RESTRICTED_BY_DOC_FILING_POLICY;
                                break;
                        }
                    }
                }
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_DUPLICATE_BOX_ID;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// This overload takes a password and returns the full box attributes in a BoxValue.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetBoxInformaiton(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, ref BoxValue boxInfo)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                boxInfo = docBoxController.getBoxAttribute(boxType, boxNumber.ToString(), boxPassword);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// This overload takes no password; it calls the two-argument getBoxAttribute and fills a
        /// PollingBoxValue.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetBoxInformaiton(DocumentBoxController.BoxKind boxType, int boxNumber, ref PollingBoxValue pollingBox)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                pollingBox = docBoxController.getBoxAttribute(boxType, boxNumber.ToString());
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Looks up one document by name inside the box, with the box number sent as a string.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetDocumentInformation(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, string documentName, ref DocumentValue documentInfo)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                documentInfo = docBoxController.getDocAttribute(boxType, boxNumber.ToString(), boxPassword, documentName);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// passwordChange becomes the controller's ON or OFF flag. The old number and old password
        /// identify the box, and the new values come from boxInfo.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE ModifyBox(DocumentBoxController.BoxKind boxType, string boxOldNumber, string boxOldPassword, BoxValue boxInfo, bool passwordChange)
        {
            DocumentBoxController.ChangePasswordFlg passwordChangeFlg;
            if (passwordChange )
            {
                passwordChangeFlg = DocumentBoxController.ChangePasswordFlg.ON;
            }
            else
            {
                passwordChangeFlg = DocumentBoxController.ChangePasswordFlg.OFF;                
            }

            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // As in CreateBox, BoxName fills both name arguments and the number is sent as a
                // string.
                boxInfo = docBoxController.modifyBox(boxType, boxOldNumber, boxOldPassword, boxInfo.BoxName, boxInfo.BoxName,
                    boxInfo.BoxNumber.ToString(), boxInfo.BoxOwner, boxInfo.BoxPermission, boxInfo.BoxPassword, passwordChangeFlg, boxInfo.BoxFileDeletion,
                    boxInfo.BoxCapacity, boxInfo.OverWrite, boxInfo.BoxOwnerType, boxInfo.SubAddress, boxInfo.BoxDeleteAfterPrint, boxInfo.BoxDeleteAfterPrintSpecified, boxInfo.NWDomain);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_DUPLICATE_BOX_ID;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// documentName selects the document and newDocumentName is sent as its new name. The
        /// controller's reply comes back through document.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE ModifyDocument(DocumentBoxController.BoxKind boxType, string boxNumber, string boxPassword, string documentName, string newDocumentName, ref DocumentValue document)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                document = docBoxController.modifyDocAttribute(boxType, boxNumber, boxPassword, documentName, newDocumentName);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_DUPLICATE_BOX_ID;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// The box kind sent to the controller is fixed to BoxKind.POLLING_TX.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE ModifyFaxPollingBox(PollingBoxValue pollingBox)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docBoxController.modifyFaxSendBox(DocumentBoxController.BoxKind.POLLING_TX, pollingBox);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_DUPLICATE_BOX_ID;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Removes the documents listed in docList from one box. Unlike RemoveBox, it does not
        /// inspect a per-item reply.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE RemoveDocument(DocumentBoxController.BoxKind boxType, string boxNumber, string boxPassword, DocumentListValue docList)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docBoxController.removeDoc(boxType, boxNumber, boxPassword, docList);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

		/// <summary>
		/// Removes every document in the box with a single removeDocAll call.
		/// </summary>
		public DocumentBoxController.RESULT_CODE_TYPE RemoveAllDocument(DocumentBoxController.BoxKind boxType, string boxNumber, string boxPassword)
		{
			DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
                docBoxController.removeDocAll(boxType, boxNumber, boxPassword);
			}
			catch (SoapClientException ex)
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				rs = docBoxController.get_result_code(ex.ErrorCode);
			}
			catch (Exception ex)
			{
				rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}

			return rs;
		}

        /// <summary>
        /// Only the source box kind is passed. The overwrite flag and both document names go to the
        /// controller unchanged.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE MoveDocument(DocumentBoxController.BoxKind srcBoxType, string srcBoxNumber, string srcBoxPassword, string dstBoxNumber, string dstBoxPassword, bool overWriteFlg, string srcDocumentName, string dstDocumentName)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docBoxController.moveDoc( srcBoxType, srcBoxNumber, srcBoxPassword, dstBoxNumber, dstBoxPassword, overWriteFlg, srcDocumentName, dstDocumentName );
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Downloads the named document in the chosen format and colour into downloadPath. The
        /// controller's file list is returned through download.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE DownloadDocuments(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, DocumentBoxController.DocumentFormat imageType, string downloadPath, string documentName, bool multiPage, DocumentBoxController.Color_Type documentColor, ref DownloadFileListValue download)
		{
			DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
                download = docBoxController.download(boxType, boxNumber.ToString(), boxPassword, imageType, downloadPath, documentName, 0, multiPage, documentColor);
			}
			catch (SoapClientException ex)
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				rs = docBoxController.get_result_code(ex.ErrorCode);
			}
			catch (Exception ex)
			{
				rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
			}
			finally
			{
				// Complete download process here.
				DocumentBoxController.JobResult postDownloadAction= DocumentBoxController.JobResult.Normal;

				// Runs in finally, so the download is closed with JobResult.Normal even after an
				// exception. The 0 matches the 0 passed to download above.
				docBoxController.finishDownload(0, postDownloadAction);
				
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}

			return rs;
		}


        /// <summary>
        /// Fetches one page image of a document. pageNumber is passed through unchanged.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE GetPreviewImage(DocumentBoxController.BoxKind boxType, int boxNumber, string boxPassword, string documentName, int pageNumber, ref DownloadFileValue download)
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                download = docBoxController.preview(boxType, boxNumber.ToString(), boxPassword, documentName, pageNumber);
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Asks the controller to stop a running download and returns the mapped result.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE CancelDownload()
        {
            DocumentBoxController.RESULT_CODE_TYPE rs = DocumentBoxController.RESULT_CODE_TYPE.RESULT_SUCCESS;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                docBoxController.cancelDownload();
            }
            catch (SoapClientException ex)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                rs = docBoxController.get_result_code(ex.ErrorCode);
            }
            catch (Exception ex)
            {
                rs = DocumentBoxController.RESULT_CODE_TYPE.ERROR_OTHER;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            return rs;
        }

        /// <summary>
        /// Runs the whole opening sequence and returns the shown form, or null when a step stops
        /// it. The single-device check applies only outside command-line mode.
        /// </summary>
        public Form Start()
        {
            if (!Configuration.CommandLine)
            {
                if (!CheckPreConditions())
                {
                    // Right-to-left UI cultures get RightAlign and RtlReading so the message box
                    // lays out correctly. The text itself is the same in both cases.
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show("Please select one device in the device's list.", documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show("Please select one device in the device's list.", documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);          
                    }
                    return null;
                }
            }

			// After this message Start does not return; it goes on to the model support check with
			// whatever modelName holds.
			if (!GetInitialParams())
			{
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show("Cannot get initial parameters from the device's list.", documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                }
                else
                {
                    MessageBox.Show("Cannot get initial parameters from the device's list.", documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
			
            }

            // Only models the controller reports as supported go on to Authentication. A false
            // result from Authentication returns null without a message.
            bool checkSupport = DocumentBoxController.DocumentBoxController.CheckSupportedModel(modelName);
            if (checkSupport)
            {
                if (Authentication())
                {
                    return ShowDocumentBox();
                }
            }
            else
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(string.Format("Device {0} does not support document box.", modelName), documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                }
                else
                {
                    MessageBox.Show(string.Format("Device {0} does not support document box.", modelName), documentBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            
            }

            return null;
        }

        /// <summary>
        /// Creates the controller and connects it to the device. With SUPPORT_USER_LIST set to
        /// "Yes", it logs in with the login and password stored in the primary connection;
        /// otherwise the user is treated as anonymous and only the server is set up. Returns false
        /// only when the anonymous branch cannot set up the server, even after an SSL retry.
        /// </summary>
        private bool Authentication()
        {
            string pPrimaryDeviceId = deviceList[0];

            String supportUserlist = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(pPrimaryDeviceId, "SUPPORT_USER_LIST");

            // Only exactly "Yes" selects the login branch. Null or any other value selects the
            // anonymous branch.
            if (supportUserlist != null && supportUserlist == "Yes")
            {
                DeviceConnection.DeviceConnection deviceConnection = DeviceConnection.DeviceConnection.Instance;
                ConnectionInfo pConnectionInfo = deviceConnection.GetPrimaryConnection(pPrimaryDeviceId);
                SnmpParams pSnmpParams = pConnectionInfo.getSnmpParams();
                UserValue user = new UserValue(pConnectionInfo.Login.UserAccessLogin, pConnectionInfo.Login.UserAccessPassword);

                docBoxController = DocumentBoxController.DocumentBoxController.GetController(modelName, pSnmpParams);
 
                // This branch returns true whatever code Login returns; Login itself records the
                // resulting user level.
                Login(user.UserLogin, user.UserPassword, pConnectionInfo.Login.AuthenticateMode);

                // The version check result is cached for IsCorrectBravaliaVersion.
                isCorrectBravaLiaVerion = pConnectionInfo.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.DocumentBox);
            }
            else
            {
                // The level is set to anonymous up front, because this branch makes no login call.
                userLevel = UserLevelType.User_Anonymous;

                DeviceConnection.DeviceConnection deviceConnection = DeviceConnection.DeviceConnection.Instance;
                ConnectionInfo pConnectionInfo = deviceConnection.GetPrimaryConnection(pPrimaryDeviceId);
                isCorrectBravaLiaVerion = pConnectionInfo.GetAdaptorParams().AdaptorSoapParams.CheckSystemVersion(SoapParams.FeatureList.DocumentBox);
                SnmpParams pSnmpParams = pConnectionInfo.getSnmpParams();
                docBoxController = DocumentBoxController.DocumentBoxController.GetController(modelName, pSnmpParams);
                try
                {
                    SoapParams stubParams = pConnectionInfo.getSoapParams();
                    if (stubParams.IsUseSSL)
                    {
                        docBoxController.setServerSsl(modelName, ipAddress);
                        isSSL = true;
                    }
                    else
                    {
                        docBoxController.setServer(modelName, ipAddress);
                        isSSL = false;
                    }
                }
                catch (SoapClientException ex)
                {
                    // A SOAP error during server setup ends authentication with false, with no SSL
                    // retry.
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    return false;
                }
                catch (Exception ex)
                {
                    // Any other error retries once with SSL. A second failure returns false.
                    try
                    {
                        docBoxController.setServerSsl(modelName, ipAddress);
                        isSSL = true;
                    }
                    catch (Exception e)
                    {
                        return false;
                    }
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
            return true;
        }

        /// <summary>
        /// Reuses an open window for the same device if the window manager has one, restoring it
        /// from minimized and activating it. Otherwise it opens a new form only while the
        /// DocumentBoxForm window limit is not reached, then registers, centres and shows it.
        /// Returns null when the controller is missing, the limit is reached, or the new form
        /// reports no authentication.
        /// </summary>
        private Form ShowDocumentBox()
        {
            if (docBoxController != null)
            {
                IWindowManager windowManager = WindowManager.Instance();
                // The key combines the form type with deviceId, so each device has at most one
                // document box window.
                string windowKey = windowManager.GenerateKey(typeof(DocumentBoxForm), deviceId);

                Form winForm = windowManager.GetDialogWindow(windowKey);
                if (winForm != null)
                {
                    if (winForm.WindowState == FormWindowState.Minimized)
                        winForm.WindowState = FormWindowState.Normal;

                    winForm.Activate();
                    return winForm;
                }
                else
                {
                    if (!windowManager.IsMaximumWindowsOpened(typeof(DocumentBoxForm)))
                    {
                        docBoxForm = new DocumentBoxForm(this, windowKey);

                        if (docBoxForm.Authentication)
                        {
                            // From here on, modelName holds MODEL_NAME instead of BASE_MODEL_NAME.
                            // Later setServer calls and TargetModelName see this value.
                            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "MODEL_NAME");
                            {
                                // The trailing U+200E left-to-right mark keeps the parenthesised
                                // address in order when the title is shown in a right-to-left
                                // layout.
                                docBoxForm.ModelName = modelName + " (" + ipAddress + ")" + "\u200E";
                                docBoxForm.IPAddress = ipAddress;

                                windowManager.SetDialogWindow(windowKey, docBoxForm);
                                windowManager.CenterFormTo(docBoxForm, WorkbenchForm.Instance);
                                docBoxForm.Show();
                                return docBoxForm;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Delegates to the controller. Both this method and IsFaxOption need Authentication to
        /// have created it.
        /// </summary>
        public Boolean IsAuthenticationMode()
        {
            return docBoxController.IsAuthenticationMode();
        }

        public Boolean IsFaxOption()
        {
            Boolean rs = true;
            rs = docBoxController.IsFaxOption();
            return rs;
        }

        /// <summary>
        /// Maps a colour type to a localised label from the ICSharpCode resource service. A value
        /// without a case returns an empty string.
        /// </summary>
        public string convertColor(DocumentBoxController.Color_Type colorType)
        {
            string rs = string.Empty;

            switch (colorType)
            {
                case DocumentBoxController.Color_Type.Color:
                        rs = ICSharpCode.Core.ResourceService.GetString("doc_color_color");
                        break;
                case Color_Type.Grayscale:
                        rs = ICSharpCode.Core.ResourceService.GetString("doc_color_grayscale");
                        break;
                case DocumentBoxController.Color_Type.B_W:
                        rs = ICSharpCode.Core.ResourceService.GetString("doc_color_black_and_white");
                        break;
                case DocumentBoxController.Color_Type.Mixed:
                        rs = ICSharpCode.Core.ResourceService.GetString("doc_color_mixed");
                        break;
            }

            return rs;
        }

        /// <summary>
        /// Uses the same pattern: RS_300x300 gives the text for key doc_resolution_300x300, and
        /// unlisted values give an empty string.
        /// </summary>
        public string convertResolution(DocumentBoxController.Resolution resolutionType)
        {
            string rs = string.Empty;

            switch (resolutionType)
            {
                case DocumentBoxController.Resolution.RS_200x100:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_200x100");
                    break;
                case DocumentBoxController.Resolution.RS_200x200:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_200x200");
                    break;
                case DocumentBoxController.Resolution.RS_200x400:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_200x400");
                    break;
                case DocumentBoxController.Resolution.RS_300x300:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_300x300");
                    break;
                case DocumentBoxController.Resolution.RS_400x400:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_400x400");
                    break;
                case DocumentBoxController.Resolution.RS_600x600:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_600x600");
                    break;
                case DocumentBoxController.Resolution.Mixed:
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_resolution_mixed");
                    break;
            }

            return rs;
        }

        /// <summary>
        /// Expects six numeric parts separated by '/', in the order year, month, day, hour, minute,
        /// second, as the DateTime constructor takes them. The "g" format gives the current
        /// culture's short date plus short time. Fewer than six parts or a non-numeric part throws,
        /// since nothing here catches it.
        /// </summary>
        public string convertDateAndTime(string created)
        {
            char[] seperator = new char[] {'/'};
            string[] strCreated = created.Split(seperator);
            DateTime dt = new DateTime(int.Parse(strCreated[0]),int.Parse(strCreated[1]),int.Parse(strCreated[2]),int.Parse(strCreated[3]),int.Parse(strCreated[4]),int.Parse(strCreated[5]));
            return dt.ToString("g");
        }

        /// <summary>
        /// Formats a document size with one decimal place and a localised unit. For fax boxes it
        /// returns an empty string when the device's fax box document size setting is "No".
        /// </summary>
        public string convertDataSize(uint data, bool isFaxbox)
        {
            ListPropertyEntity pProperty = new ListPropertyEntity(-1);
            pProperty.ValuesPropertyId = FAXBOXDOCSIZEENABLE;
            flowCntroller.LoadSingleProperty(pProperty);
            List<string> values = pProperty.Values;
            if ((null != values) && ("No" == values[0]) && isFaxbox)
            {
                return "";
            }

            // On the WC2 generation the value is first divided by 1024 with integer division, so
            // 5242880 becomes 5120.
            if (getDeviceGeneration().Equals("WC2"))
            {
                data /= 1024;
            }

            string doctype = string.Empty;
            float dType = data;
            // Below 1024, the whole number gets the KB unit. From 1024 the value is divided by
            // 1024 for MB, so 5120 gives "5.0" in n1 format and the current culture. From 1048576
            // it is divided by 1048576 for GB. Values of 1073741824 or more match no branch and
            // return an empty string.
            if (data < 1024)
            {
                doctype = data.ToString();
                doctype = doctype + " " + ICSharpCode.Core.ResourceService.GetString("doc_size_unit_kb");
            }
            else if (data >= 1024 && data < 1048576)
            {
                dType = dType / 1024;
                doctype = String.Format("{0:n1}",dType);
                doctype = doctype + " " + ICSharpCode.Core.ResourceService.GetString("doc_size_unit_mb");
            }
            else if (data >= 1048576 && data < 1073741824)
            {
                dType = dType / 1048576;
                doctype = String.Format("{0:n1}", dType);
                doctype = doctype + " " + ICSharpCode.Core.ResourceService.GetString("doc_size_unit_gb");
            }
            return doctype;
        }

        /// <summary>
        /// Maps device paper codes to localised names. Several spellings share one key, such as
        /// "A4" and "A4_R".
        /// </summary>
        public string convertPaperSize(string paper)
        {
            string rs = string.Empty;

            switch (paper)
            {
                // A null code gives an empty string; a switch on a string accepts null as a case.
                case null:
                    rs = string.Empty;
                    break;
                case "MONARCH":
                case "ENVELOPE_MONARCH":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_monarch");
                    break;
                case "BUSINESS":
                case "ENVELOPE_10":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_business");
                    break;
                case "INTERNAL_DL":
                case "ENVELOPE_DL":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_internal_dl");
                    break;
                case "INTERNAL_C5":
                case "ENVELOPE_C5":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_internal_c5");
                    break;
                case "EXECUTIVE":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_executive");
                    break;
                case "US_LETTER":
                case "LETTER":
                case "LETTER_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_letter");
                    break;
                case "US_LEGAL":
                case "LEGAL":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_legal");
                    break;
                case "A4":
                case "A4_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_a4");
                    break;
                case "JIS_B5":
                case "B5":
                case "B5_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_jis_b5");
                    break;
                case "A3":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_a3");
                    break;
                case "B4":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_b4");
                    break;
                case "US_LEDGER":
                case "LEDGER":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_ledger");
                    break;
                case "A5":
                case "A5_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_a5");
                    break;
                case "A6":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_a6");
                    break;
                case "JIS_B6":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_jis_b6");
                    break;
                case "COMMERCIAL9":
                case "ENVELOPE_9":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_commercial9");
                    break;
                case "COMMERCIAL6":
                case "ENVELOPE_6":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_commercial6");
                    break;
                case "ISO_B5":
                case "B5_ISO":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_iso_b5");
                    break;
                case "CUSTOM":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_custom");
                    break;
                case "CUSTOM1":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_custom1");
                    break;
                case "CUSTOM2":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_custom2");
                    break;
                case "CUSTOM3":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_custom3");
                    break;
                case "CUSTOM4":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_custom4");
                    break;
                case "C4":
                case "ENVELOPE_C4":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_c4");
                    break;
                case "HAGAKI":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_hagaki");
                    break;
                case "OFUKU_HAGAKI":
                case "OUFUKU_HAGAKI":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_oufuku_hagaki");
                    break;
                case "OFICIO_II":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_oficio_ii");
                    break;
                case "A3_WIDE":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_a3_wide");
                    break;
                case "LEDGER_WIDE":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_ledger_wide");
                    break;
                case "8K":
                case "_8K":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_8k");
                    break;
                case "16K":
                case "_16K":
                case "_16K_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_16k");
                    break;
                case "FLS":
                case "_8_5_X_13_5":
                case "_216_X_340":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_fls");
                    break;
                case "STATEMENT":
                case "STATEMENT_R":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_statement");
                    break;
                case "FOLIO":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_folio");
                    break;
                case "YOUKEI_2":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_youkei_2");
                    break;
                case "YOUKEI_4":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_youkei_4");
                    break;
                case "_12_X_18":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_12x18");
                    break;
                case "COMPUTER_FORM":
                case "_11X_15":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_11x15");
                    break;
                case "mixed":
                case "MIXED":
                    rs = ICSharpCode.Core.ResourceService.GetString("doc_paper_size_mixed");
                    break;
                default:
                    // An unknown code that starts with underscores loses all of them and gains
                    // "mm", so "_100X148" becomes "100X148mm". Other unknown codes are shown as
                    // they are.
                    if (paper.StartsWith("_"))
                    {
                        rs = paper.TrimStart('_');
                        rs += "mm";
                    }
                    else
                    {
                        rs = paper;
                    }
                    break;
            }

            return rs;
        }

        /// <summary>
        /// Maps a raw error code through the controller, the same way the wrappers map SOAP
        /// exceptions.
        /// </summary>
        public DocumentBoxController.RESULT_CODE_TYPE ConvertResult(int error_code)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            DocumentBoxController.RESULT_CODE_TYPE rs = docBoxController.get_result_code(error_code);

            return rs;
        }

        /// <summary>
        /// These getters read controller fields directly, so they also need the controller that
        /// Authentication creates.
        /// </summary>
        public bool getOverwriteSettingEnable()
        {
            return docBoxController.overwrite_setting_enable;
        }

        public bool getUsageRestrictionChangeEnable()
        {
            return docBoxController.usage_restriction_change_enable;
        }

        public int getMaxDocumentNameLength()
        {
            return docBoxController.max_document_name_length;
        }

        /// <summary>
        /// convertDataSize uses this string to decide whether sizes are divided by 1024 first.
        /// </summary>
        public String getDeviceGeneration()
        {
            return docBoxController.device_generationtype;
        }

        /// <summary>The device's model, for the box dialog (042's UpdateBox) that asks its device controller.</summary>
        public string TargetModelName
        {
            // Holds BASE_MODEL_NAME after GetInitialParams, and MODEL_NAME once ShowDocumentBox
            // has opened a form.
            get { return modelName; }
        }

        /// <summary>How many fax boxes the device takes (100 where it does not tell, as 043's multi-set service has it).</summary>
        public int getMaximumNumberOfFaxBox()
        {
            ListPropertyEntity pProperty = new ListPropertyEntity(-1);
            pProperty.ValuesPropertyId = MAXIMUM_NUMBER_OF_FAX_BOX_VALUE;
            flowCntroller.LoadSingleProperty(pProperty);
            int maximum;
            // Only the first value counts. A missing list, an empty list, or text that does not
            // parse as an integer falls through to the default.
            if (pProperty.Values != null && pProperty.Values.Count > 0 && int.TryParse(pProperty.Values[0], out maximum))
                return maximum;
            return 100;
        }

        public bool getSubAddressEnable()
        {
            // Returns the value cached by GetInitialParams, so a change on the device shows only
            // after Start runs again.
            return isSubAddressEnable;
        }

        /// <summary>
        /// Reads the device on every call. Only a first value of exactly "No" returns false; a null
        /// list or any other value returns true.
        /// </summary>
        public bool getFaxBoxDocumentSizeEnable()
        {
            ListPropertyEntity pProperty = new ListPropertyEntity(-1);
            pProperty.ValuesPropertyId = FAXBOXDOCSIZEENABLE;
            flowCntroller.LoadSingleProperty(pProperty);
            List<string> values = pProperty.Values;
            if ((null != values) && ("No" == values[0]))
                return false;
            else
                return true;    
        }

        /// <summary>
        /// Disposes the form this controller created and drops the resource manager.
        /// GetLocalizedString cannot be used afterwards.
        /// </summary>
        public void Dispose()
        {
            if (docBoxForm != null)
                docBoxForm.Dispose();

            resources = null;
        }

        /// <summary>
        /// Both authentication type getters delegate to the controller.
        /// </summary>
        public DocumentBoxController.AUTHENTICATION_TYPE GetDeviceAuthenticationType()
        {
            return docBoxController.GetDeviceAuthenticationType();

        }

        public DocumentBoxController.AUTHENTICATION_TYPE GetUserAuthenticationType()
        {
            return docBoxController.GetUserAuthenticationType();
        }

        /// <summary>
        /// Compares only the major and minor numbers of two dotted version strings. Returns true
        /// when version is at least minimumVertion. Text such as "Not supported", an empty string,
        /// or a value without a dot returns false.
        /// </summary>
        public static bool CheckBravaliaVersion(string version, string minimumVertion)
        {
            if (string.IsNullOrEmpty(version) || version == "Not support" || version == "Not supported" || version == "No")
                return false;

            string[] versionArr = version.Split('.');
            if (versionArr.Length < 2)
                return false;

            string[] minimumVerArr = minimumVertion.Split('.');
            if (minimumVerArr.Length < 2)
                return false;

            try
            {
                // Worked cases: "3.2" against a minimum of "3.1" passes the major check (3 equals
                // 3) and the minor check (1 is not greater than 2), so it returns true. "2.9"
                // against "3.0" fails on the major number, and "3.0" against "3.1" fails on the
                // minor. A third part, as in "3.1.5", is ignored.
                if (int.Parse(minimumVerArr[0]) > int.Parse(versionArr[0]))
                {
                    return false;
                }
                else if (int.Parse(minimumVerArr[0]) < int.Parse(versionArr[0]))
                {
                    return true;
                }
                else if (int.Parse(minimumVerArr[1]) > int.Parse(versionArr[1]))
                {
                    return false;
                }

            }
            catch (Exception )
            {
                // A part that is not a number makes int.Parse throw, which is reported as false.
                return false;
            }
            
            return true;
        }

        public bool IsCorrectBravaliaVersion()
        {
            // Returns the value cached during Authentication. It is false until Start has reached
            // that step.
            return isCorrectBravaLiaVerion;
        }
        #endregion

        #region Save/Load

        /// <summary>
        /// Writes the two view flags into the DocumentBox node and saves the workspace properties.
        /// </summary>
        private void SaveChangedSettings()
        {
            ICSharpCode.Core.Properties properties = GetDocumentBoxProperties();

            properties.Set("DisplayAsThumbnail", isDisplayAsThumbnail);
            properties.Set("DisplayAsPreviewPane", isDisplayAsPreviewPane);

            Configuration.WorkspaceProperty.Save();
        }


        /// <summary>
        /// Called from the constructor. A stored flag counts as on only when its string form is
        /// exactly "True", which is how a saved true bool reads back.
        /// </summary>
        private void LoadSettings()
        {
            ICSharpCode.Core.Properties properties = GetDocumentBoxProperties();
            isDisplayAsThumbnail = "True".Equals(properties.Get("DisplayAsThumbnail").ToString());
            isDisplayAsPreviewPane = "True".Equals(properties.Get("DisplayAsPreviewPane").ToString());
        }

        /// <summary>
        /// Returns the existing DocumentBox node. When it is missing, it creates one holding the
        /// current flags and saves it.
        /// </summary>
        private ICSharpCode.Core.Properties GetDocumentBoxProperties()
        {
            ICSharpCode.Core.Properties docboxProp = (ICSharpCode.Core.Properties)Configuration.WorkspaceProperty.Properties.Get("DocumentBox");
            if (null == docboxProp)
                docboxProp = WriteDocumentBoxProperties();
            return docboxProp;
        }

        /// <summary>
        /// Registers the new node on the workspace properties before filling it with the two
        /// current flags. It then saves at once, so both defaults are stored the first time the
        /// node is needed.
        /// </summary>
        private ICSharpCode.Core.Properties WriteDocumentBoxProperties()
        {
            PropertyXml xml = new PropertyXml();
            ICSharpCode.Core.Properties docboxProps = new ICSharpCode.Core.Properties();
            Configuration.WorkspaceProperty.Set("DocumentBox", docboxProps);
            docboxProps.Set("DisplayAsThumbnail", isDisplayAsThumbnail);
            docboxProps.Set("DisplayAsPreviewPane", isDisplayAsPreviewPane);
            Configuration.WorkspaceProperty.Save();

            return docboxProps;
        }
        #endregion
    }
}
