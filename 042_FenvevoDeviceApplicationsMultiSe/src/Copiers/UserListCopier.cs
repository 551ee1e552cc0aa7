/*
 * Copies a device user list, together with its account codes and simple-login entries, from one
 * source into one or more target devices and/or an XML file. The source is a device, an XML or CSV
 * file, or a newly built list with no source at all, and is loaded into the shared in-memory
 * fakeUserController. SetSourceDevice and SetSourceFile each run a worker
 * (SourceDeviceAuthentication or CheckSourceFile) inside a modal LoadingWindow that fills that
 * controller, and ViewAndEdit lets the user edit it in place. Copy then runs StartCopy, which
 * starts one SetDataToDevice thread per target device plus an optional WriteToXml thread; each
 * takes a mutex-guarded clone and reports through the one shared IProgressSender, whose Result
 * ends false on any failure. SetDestinationType should come before loading a source, because
 * CreateUserModel builds the user model from targetModelName, and event-manager handlers are
 * always removed in finally blocks so they never outlive one read or write.
 */
namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Threading;
    using System.IO;
    using System.Xml;
    
    using Fenvevo.Core.Adaptors;
    using Fenvevo.Core.Security.Protection;
    using Fenvevo.Core.Services.Messaging;
    
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.ComponentLibrary;
    using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
    using Fenvevo.Device.Applications.DeviceUsers;
    using Fenvevo.Device.Applications.DeviceUsers.Gui;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Controllers.UserController.Exceptions;
    using Fenvevo.Device.Controllers.UserController;
    using Fenvevo.Device.Controllers.UserController.ModelHandling;
    using Fenvevo.Device.Controllers.UserController.ValueObjects;
    using Fenvevo.Device.Controllers.UserController.SNMP;
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Data.Exceptions;
    using Fenvevo.Device.Services.DeviceSettings;
    using Fenvevo.Device.Services.DeviceSettings.Exceptions;
    using Fenvevo.Device.Services.DeviceConnection;
    using Fenvevo.Device.Services.DeviceConnection.Exceptions;
    using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
    using Fenvevo.Device.Services.DeviceMultiSetService.Services;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;

    using ICSharpCode.Core;
    using log4net;

    /// <summary>
    /// This class copies user's information 
    /// </summary>
    public class UserListCopier : MultiSetCopierBase, IAddableSettingsCopier
    {
        /// <summary>
        /// Old xml main section tag from v5.1
        /// </summary>
        private const string name = "DeviceUserList";
        /// <summary>
        /// Returned unchanged by the SourceFileFilter property; this class does nothing else with
        /// it.
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvULFileFilter";

        #region XMLSection
        /// <summary>
        /// If deletePreviousSettings then setting users
        /// Else adding users
        /// </summary>
        private bool deletePreviousSettings = false;

        /// <summary>
        /// Old xml main section tag from v5.1
        /// </summary>
        private const string XML_MAIN_SECTION = "DeviceUserList";

        /// <summary>
        /// New xml main section tag from v5.2
        /// </summary>
        private const string XML_MAIN_SECTION_V5_2 = "DeviceUserList_v5_2";

        /// <summary>
        /// New xml main section tag from v5.x if the copy has simple logins too
        /// </summary>
        private const string XML_MAIN_SECTION_V5_2_SIMPLELOGINS = "DeviceUserList_v5_2_SimpleLogins";

        /// <summary>
        /// Old xml user element tag from v5.1
        /// </summary>
        private const string XML_USER_VALUE = "UserValue";

        /// <summary>
        /// Old xml section user account value tag name
        /// </summary>
        private const string XML_VALUE = "value";

        /// <summary>
        /// Holds the account name, not the code: ReadFromXml puts its value into account.Name, and
        /// CreateBaseElement writes the name looked up from the user's code here, or "Other" when
        /// no account matches.
        /// </summary>
        private const string XML_USER_ACCOUNT_CODE = "UserAccountCode";

        /// <summary>
        /// Holds the account code itself: ReadFromXml puts it into account.Code, and
        /// CreateBaseElement writes user.UserAccountCode here unchanged.
        /// </summary>
        private const string XML_USER_ACCOUNT_ID = "UserAccountID";

        /// <summary>
        /// Written from the int UserAuthority with ToString; the old-format reader ignores a value
        /// that does not parse, while the SimpleLogins reader uses Int32.Parse with a default of
        /// "0".
        /// </summary>
        private const string XML_USER_AUTHORITY = "UserAuthority";

        private const string XML_USER_EMAIL = "UserEmail";

        /// <summary>
        /// In the older element-per-field formats this tag, like UserName, UserNameKana, UserEmail
        /// and UserPassword, is also looked up as a UserValue property name through reflection, so
        /// its text must match that property exactly.
        /// </summary>
        private const string XML_USER_LOGIN = "UserLogin";

        private const string XML_USER_NAME = "UserName";

        private const string XML_USER_NAME_KANA = "UserNameKana";

        /// <summary>
        /// Its value is always stored protected: CreateBaseElement runs it through ProtectPassword,
        /// and both readers unprotect it, falling back to an empty password when that fails.
        /// </summary>
        private const string XML_USER_PASSWORD = "UserPassword";

        /// <summary>
        /// New xml section user account value tag name from v5.2
        /// </summary>
        private const string XML_USER_LANGUAGE = "UserLanguage";

        /// <summary>
        /// Read and written as a plain string attribute, with an empty string when it is missing on
        /// read.
        /// </summary>
        private const string XML_USER_DEFAULT_OPERATION = "UserDefaultOperation";

        /// <summary>
        /// Maps to UserValue.UserSendDefaultOperation, whose name differs from this tag, so unlike
        /// the old-format tags it cannot be set by reflection.
        /// </summary>
        private const string XML_USER_DEFAULT_SEND_OPERATION = "UserDefaultSendOperation";

        private const string XML_USER_ID_CARD_INFORMATION = "UserIdCardInformation";

        /// <summary>
        /// This and the other UserR* tags are restriction flags, written with bool.ToString() and
        /// read back with Boolean.Parse; a missing one makes Boolean.Parse throw, which ends the
        /// file read as a wrong format.
        /// </summary>
        private const string XML_USER_R_PRINT_BLACK_AND_WHITE = "UserRPrintBlackAndWhite";

        private const string XML_USER_R_PRINT_FULL_COLOR = "UserRPrintFullColor";

        private const string XML_USER_R_COPY_BLACK_AND_WHITE = "UserRCopyBlackAndWhite";

        private const string XML_USER_R_COPY_SINGLE_COLOR = "UserRCopySingleColor";

        private const string XML_USER_R_COPY_FULL_COLOR = "UserRCopyFullColor";

        private const string XML_USER_R_FAX_TX = "UserRFaxTX";
        
        private const string XML_USER_R_SEND = "UserRSend";

        private const string XML_USER_R_STORE_IN_BOX = "UserRStoringInBox";

        private const string XML_USER_R_STORING_IN_MEMORY = "UserRStoringInMemory";

        /// <summary>
        /// New xml section user simple login tag version from 5.2.
        /// </summary>
        private const string XML_SIMPLELOGIN_NUMBER = "SimpleLoginNumber";

        /// <summary>
        /// Icon id of a simple-login entry, written with int.ToString() and read with Int32.Parse.
        /// </summary>
        private const string XML_SIMPLELOGIN_ICON = "SimpleLoginIcon";

        /// <summary>
        /// Display name of a simple-login entry, copied as it stands.
        /// </summary>
        private const string XML_SIMPLELOGIN_NAME = "SimpleLoginName";

        /// <summary>
        /// Written as the AuthenticationTypes member name and read back with Enum.Parse, so the
        /// text must match a member name.
        /// </summary>
        private const string XML_SIMPLELOGIN_AUTHENTICATIONMODE = "SimpleLoginAuthenticationMode";

        /// <summary>
        /// User name the simple-login entry logs in with, copied as it stands.
        /// </summary>
        private const string XML_SIMPLELOGIN_LOGINUSERNAME = "SimpleLoginLoginUserName";

        /// <summary>
        /// Protected with ProtectPassword on write and opened with UnprotectPassword on read, as
        /// the user password is.
        /// </summary>
        private const string XML_SIMPLELOGIN_LOGINPASSWORD = "SimpleLoginLoginPassword";

        /// <summary>
        /// Boolean flag of the simple-login entry, written with ToString and read with
        /// Boolean.Parse.
        /// </summary>
        private const string XML_SIMPLELOGIN_PASSWORDLOGIN = "SimpleLoginPasswordLogin";

        /// <summary>
        /// New xml section user account value tag name from 5.2.
        /// </summary>
        private const string XML_ITEM = "Item";

        /// <summary>
        /// Attribute on each Item element that tells a user entry (XML_USER) from a simple-login
        /// entry (XML_SIMPLELOGIN).
        /// </summary>
        private const string XML_TYPE = "Type";

        /// <summary>
        /// Value of the Type attribute that marks an Item as a user.
        /// </summary>
        private const string XML_USER = "User";

        /// <summary>
        /// Value of the Type attribute that marks an Item as a simple-login entry.
        /// </summary>
        private const string XML_SIMPLELOGIN = "SimpleLogin";

        /// <summary>
        /// Appended straight to the directory of the running assembly in CheckSourceFile; the
        /// leading backslash is what separates the two parts of the path.
        /// </summary>
        private const string SCHEMA_FILE_NAME = @"\XmlSchemas\UserListXMLSchema.xsd";
        #endregion

        #region Members
        // for copier

        /// <summary>
        /// true if source device supported for copy
        /// </summary>
        private bool isSupportedBySource;

        /// <summary>
        /// true if destination device supported for copy
        /// </summary>
        private bool isSupportedByDestination;

        /// <summary>
        /// source device id
        /// </summary>
        private string sourceDeviceID;

        /// <summary>
        /// source file path
        /// </summary>
        private string sourceFilePath;

        /// <summary>
        /// destoianation model name
        /// </summary>
        private string targetModelName;

        /// <summary>
        /// destination devices
        /// </summary>
        private List<string> targetDeviceIDs;

        /// <summary>
        /// destination file path
        /// </summary>
        private string targetFilePath;

        /// <summary>
        /// need to check source device
        /// </summary>
        private bool isCheckSource;

        /// <summary>
        /// need to check destination device
        /// </summary>
        private bool isCheckTarget;

        /// <summary>
        /// calls if source device authentication error
        /// </summary>
        private bool isSourceCommunicationFaild;

        //for copy process
        private FakeUserController fakeUserController;
        /// <summary>
        /// Live controller connected to the source device, built by SourceDeviceAuthentication and
        /// read from by GetDataFromDevice; it is reset to null whenever the source changes or a
        /// read fails.
        /// </summary>
        private IUserController sourceDeviceUserController;
        /// <summary>
        /// One XmlDocument field used in two phases: CheckSourceFile loads the source file into it
        /// to check the root, and CreateDocument replaces it with the output document that
        /// AddAttribute and AddElement build nodes in.
        /// </summary>
        private XmlDocument document;

        /// <summary>
        /// Mutex object for UserController
        /// </summary>
        private Mutex mUserController;
        #endregion

        /// <summary>
        /// The old root tag doubles as the copier name: it is returned here, passed to the login
        /// checks and matched against file roots in IsCorrectFileType, ReadFromXml and
        /// CheckSourceFile.
        /// </summary>
        public override string Name
        {
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Gives the caller the filter text held in sourceFileFilter.
        /// </summary>
        public override string SourceFileFilter
        {
            get
            {
                return UserListCopier.sourceFileFilter;
            }
        }

        /// <summary>
        /// Computed lazily: every source change sets isCheckSource, and IsSupportedSource clears it
        /// and stores the answer, so repeat reads do not query the device database again.
        /// </summary>
        public override bool IsSupportedBySource
        {
            get
            {
                if (isCheckSource)
                    IsSupportedSource();
                return isSupportedBySource;
            }
        }
        /// <summary>
        /// Two tests, both needed: the generation from the corrected model name must include one of
        /// three accepted flags, and the device's SUPPORT_USER_LIST column must contain "Yes". Any
        /// exception on the way, such as an unknown device id, gives false rather than an error.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                DeviceGeneration dg = PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceId)); ;
                // Masks the generation with the three accepted flags; when the result equals
                // Unknown the device has none of them and is rejected before the database is read.
                if ((dg & (DeviceGeneration.WC3Cassiopeia | DeviceGeneration.UnifiedScan | DeviceGeneration.WC2)) == DeviceGeneration.Unknown)
                {
                    return false;
                }

                // The column value is read as a string; the as-cast gives null for any other type,
                // which the next test treats as unsupported.
                string val = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_USER_LIST") as string;

                // Uses Contains, so a value of "Yes" or any longer text holding "Yes" passes,
                // while null, empty or "No" fails.
                if (!String.IsNullOrEmpty(val) && val.Contains("Yes"))
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Computed on every read with no caching, from targetModelName alone, so
        /// SetDestinationType must be called first. The accepted flag set differs from the source
        /// check by one flag, and the model must then report the queried property as exactly "Yes".
        /// </summary>
        public override bool IsSupportedByDestination
        {
            get
            {
                DeviceGeneration dg = PropertyControllerBase.GetDeviceGeneration(targetModelName);
                if ((dg & (DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.WC2)) == DeviceGeneration.Unknown)
                {
                    return false;
                }
                else
                {
                    // Gets a device controller for the model name with a null second argument and
                    // asks it for one property value.
                    IDeviceController deviceController=Controllers.DeviceController.DeviceController.GetController(targetModelName, null);
                    RequestResult userListResult = deviceController.GetProperty(0x201C05) as RequestResult;
                    // Requires an exact, case-sensitive "Yes"; a null result, a null string or any
                    // other text means unsupported.
                    return userListResult != null && userListResult.StringValue != null && userListResult.StringValue.Equals("Yes");
                }
            }
        }

        /// <summary>
        /// When true SetDataToDevice clears each target's users, and its simple logins where they
        /// are supported, before sending, and uses SetUsers; when false it only calls AddUsers on
        /// top of what is already there.
        /// </summary>
        public bool DeletePreviousSettings
        {
            get { return deletePreviousSettings; }
            set { deletePreviousSettings = value; }
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UserListCopier()
        {
            // Both check flags start true so the first support query computes a value instead of
            // returning the field default.
            isCheckSource = true;
            isCheckTarget = true;
            isSourceCommunicationFaild = false;
            // Starts empty; StartCopy starts no device threads while it stays empty.
            targetDeviceIDs = new List<string>();
            
            // Unnamed mutex used only by GetCopyUserController, so the device and file threads
            // clone the shared controller one at a time.
            mUserController = new Mutex();
        }
        #endregion



        /// <summary>
        /// Opens the user-list editor on the shared controller, so any edits made there are exactly
        /// what Copy later writes. A list is created here only when no source is chosen at all; if
        /// a source was chosen but failed to load, the controller stays null and no editor is
        /// shown.
        /// </summary>
        public override void ViewAndEdit()
        {
            if (fakeUserController == null && string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Creates new controller");
                CreateEmptyController();
            }

            // Also covers a chosen source whose load failed: nothing exists to edit, so the method
            // returns quietly.
            if (fakeUserController == null)
                return;

            // The editor gets the shared controller object itself, not a copy.
            UIController uiController = new UIController(true);
            uiController.Controller = fakeUserController;
            // The editor is given the target's generation, not the source's.
            uiController.DeviceGeneration = PropertyControllerBase.GetDeviceGeneration(targetModelName);

            // The caption has three cases: neither a file nor a device gives "Newly Created", a
            // file alone gives its path, and a device gives its model name and IP address from the
            // device database.
            string sourceDevice = string.Empty;
            if (string.IsNullOrEmpty(sourceFilePath) && string.IsNullOrEmpty(sourceDeviceID))
            {
                sourceDevice = LocalizeManager.GetLocalized("Newly Created");
            }
            else if (string.IsNullOrEmpty(sourceDeviceID))
            {
                sourceDevice = string.Format(LocalizeManager.GetLocalized("From Template File ({0})"), sourceFilePath);
            }
            else
            {
                sourceDevice = string.Format(LocalizeManager.GetLocalized("From Device {0} ({1})"),
                    DeviceInfoMemoryDB.GetPropertyByColumnName(sourceDeviceID, "MODEL_NAME"),
                    DeviceInfoMemoryDB.GetPropertyByColumnName(sourceDeviceID, "IP_ADDRESS"));
            }
            uiController.Start(sourceDevice);
        }

        /// <summary>
        /// Opens PAP source device authentication dialog
        /// </summary>
        /// <param name="deviceId">source devie id</param>
        public override void SetSourceDevice(string deviceId)
        {
            // Every field from a previous source is cleared first, so a failed or cancelled load
            // can never leave stale users from another source behind.
            sourceDeviceID = deviceId;
            sourceFilePath = String.Empty;
            fakeUserController = null;
            // Forces IsSupportedBySource to recheck the new device.
            isCheckSource = true;
            sourceDeviceUserController = null;

            // An empty id just clears the source, which later lets StartCopy or ViewAndEdit build
            // an empty list.
            if (String.IsNullOrEmpty(deviceId))
                return;

            // The loading window runs SourceDeviceAuthentication on its own worker thread while
            // the modal dialog keeps the UI responsive; ShowDialog returns only after the worker
            // closes or the user cancels.
            LoadingWindow loadWindow = new LoadingWindow();
            loadWindow.ProcessTread = new Thread(new ParameterizedThreadStart(SourceDeviceAuthentication));
            loadWindow.Text = LocalizeManager.GetLocalized("loading");
            loadWindow.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
            CoperUtilites.SetProgressStandardColumns(loadWindow);
            loadWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadWindow.IsCloseOnCancel(true);
            loadWindow.ShowDialog();
           
            // Both controllers must exist and the dialog must not be cancelled; otherwise the
            // caller gets SourceCommunicationException, including after a login the user
            // cancelled.
            if (sourceDeviceUserController == null || fakeUserController == null || loadWindow.IsCanceled)
                throw new SourceCommunicationException();
        }
        /// <summary>
        /// Clears the previous source, then validates and reads the file on a worker thread inside
        /// a modal loading window. Any failure, including the SourceCommunicationException raised
        /// inside the try, passes through the catch, which logs it, nulls both controllers and
        /// throws a fresh SourceCommunicationException.
        /// </summary>
        public override void SetSourceFile(string fileName)
        {
            try
            {
                sourceFilePath = fileName;
                sourceDeviceID = String.Empty;
                fakeUserController = null;
                isCheckSource = true;
                sourceDeviceUserController = null;

                // An empty name just clears the source and raises nothing.
                if (String.IsNullOrEmpty(fileName))
                    return;

                LoadingWindow loadWindow = null;
                loadWindow = new LoadingWindow();
                // CheckSourceFile does both the validation and the read, leaving
                // fakeUserController filled on success.
                loadWindow.ProcessTread = new Thread(new ParameterizedThreadStart(CheckSourceFile));
                loadWindow.Text = LocalizeManager.GetLocalized("loading");
                loadWindow.SetHeaderText(LocalizeManager.GetLocalized("validetingSourceFile"));
                CoperUtilites.SetProgressFileColumns(loadWindow);
                loadWindow.SetProgressType(ProgressBarStyle.Marquee);
                loadWindow.IsCloseOnCancel(true);
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: SetSourceFile: Start validate file thread.");
                loadWindow.ShowDialog();
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: SetSourceFile: End validate file thread.");
                // && binds tighter than ||, so this throws when the worker set Result to false,
                // when the dialog was cancelled, or when no controller was built. For example, a
                // CSV read with warnings sets Result true and keeps its controller, so it passes.
                if (loadWindow != null && loadWindow.Result != null && !((bool)loadWindow.Result)
                    || loadWindow.IsCanceled || fakeUserController == null)
                    throw new SourceCommunicationException();
            }
            catch (Exception ex)
            {
                // Logs the file name and exception detail before the controller fields are reset.
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: SetSourceFile: " + fileName);
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: SetSourceFile: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: SetSourceFile: " + ex.StackTrace);

                fakeUserController = null;
                sourceDeviceUserController = null;
                throw new SourceCommunicationException();
            } 
        }

        /// <summary>
        /// checks the file type
        /// </summary>
        /// <param name="fileName">file's full path</param>
        /// <returns>true if the file is a user list file otherwise false</returns>
        public override bool IsCorrectFileType(string fileName)
        {
            // Tells a user-list file apart from other files by the root element only: any of the
            // three known root names returns true. A file that cannot be opened or parsed as XML,
            // such as a CSV file, is logged and returns false.
            try
            {
                CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Started: " + fileName);
 
                XmlDocument doc = new XmlDocument();
                // With a null XmlResolver, external resources such as DTDs referenced by the file
                // are not fetched while it loads.
                doc.XmlResolver = null;
                // Opened read-only, and the using block closes the file before the root is
                // inspected.
                using(FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
                    doc.Load(fs);
                }

                XmlElement element = doc.DocumentElement;

                if (element != null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: rootName: " + element.Name);
                    if (element.Name == name
                        || element.Name == XML_MAIN_SECTION_V5_2
                        || element.Name == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
            }

            return false;
        }

        /// <summary>
        /// Stores the target model that both IsSupportedByDestination and CreateUserModel depend
        /// on, and marks the target check as stale.
        /// </summary>
        public override void SetDestinationType(string modelName)
        {
            targetModelName = modelName;
            isCheckTarget = true;
        }

        /// <summary>
        /// Clears the destination devices list
        /// </summary>
        public override void ClearDestinationDevices()
        {
            // Keeps the same list object, so no threads are started for the cleared ids on the
            // next Copy.
            targetDeviceIDs.Clear();
            isCheckTarget = true;
        }

        /// <summary>
        /// Add destination device to list.
        /// </summary>
        /// <param name="devieceId">destination device id</param>
        public override void AddDestinationDevice(string devieceId)
        {
            // Duplicate ids are not filtered out; StartCopy would start one write thread per
            // entry.
            targetDeviceIDs.Add(devieceId);
            isCheckTarget = true;
        }

        /// <summary>
        /// Sets the destination devices
        /// </summary>
        /// <param name="deviceIds">ids of destination devices</param>
        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            // Replaces the list with a new one copied from the given sequence, so later changes to
            // the caller's collection do not affect it.
            targetDeviceIDs = new List<string>();
            foreach (string deviceId in deviceIds)
                targetDeviceIDs.Add(deviceId);
            isCheckTarget = true;
        }

        /// <summary>
        /// sets the target file to copy
        /// </summary>
        /// <param name="fileName">target file name</param>
        public override void SetDestinationFile(string fileName)
        {
            // An empty or null name means no file is written; any other value makes StartCopy run
            // WriteToXml and makes Copy use the file-style progress columns.
            targetFilePath = fileName;
            isCheckTarget = true;
        }

        /// <summary>
        /// Shows a modal loading window whose worker thread runs StartCopy. The progress columns
        /// depend only on whether a target file is set, so a copy to both devices and a file uses
        /// the file layout. Detail messages are enabled because every write thread reports its
        /// results there.
        /// </summary>
        public override void Copy()
        {           
           
            LoadingWindow loadWindow = null;
            loadWindow = new LoadingWindow();
            loadWindow.ProcessTread = new Thread(new ParameterizedThreadStart(StartCopy));
            loadWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            if (string.IsNullOrEmpty(targetFilePath))
            {
                loadWindow.Text = LocalizeManager.GetLocalized("settingData");
                CoperUtilites.SetProgressStandardColumns(loadWindow);
            }
            else
            {
                loadWindow.Text = LocalizeManager.GetLocalized("settingDataToFile");
                CoperUtilites.SetProgressFileColumns(loadWindow);
            }
            loadWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadWindow.IsCloseOnCancel(true);
            loadWindow.EnanleDetails = true;
            loadWindow.ShowDialog();
           
        }
        /// <summary>
        /// This copier needs no preparation before Copy.
        /// </summary>
        public override void PreCopy()
        {
        }

        /// <summary>
        /// Always asks for administrator level, the same level SourceDeviceAuthentication and
        /// SetDataToDevice log in with.
        /// </summary>
        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(string deviceId) {
			return GuiCheckLogin.LoginLevel.Admin;
		}
        #region Private Methods
        /// <summary>
        /// Clears isCheckSource, then decides support: a file source is always accepted here
        /// because CheckSourceFile validates it, a device source goes through
        /// IsSupportedAsSourceDevice, and no source at all is accepted because an empty list can be
        /// built.
        /// </summary>
        private void IsSupportedSource()
        {
            isCheckSource = false;
            if (!String.IsNullOrEmpty(sourceFilePath))
            {                
                isSupportedBySource = true;
            }
            else if (!String.IsNullOrEmpty(sourceDeviceID))
            {                
                isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
            }
            else
                isSupportedBySource = true;
        }

        /// <summary>
        /// Looks only at the first target id and applies the same rules as the source check; an
        /// empty list gives false.
        /// </summary>
        private void IsSupportedDestination()
        {
            isCheckTarget = false;
            if (targetDeviceIDs.Count > 0)
            {
                isSupportedByDestination = IsSupportedAsSourceDevice(targetDeviceIDs[0]);
            }
            else
            {
                isSupportedByDestination = false;
            }
        }

        /// <summary>
        /// Shows the login dialog modally and returns the entered login and password as a
        /// UserValue, or null when the dialog ends with anything other than OK.
        /// </summary>
        private UserValue RequestUser()
        {
            LoginDialog loginDialog = new LoginDialog();
            loginDialog.HeaderText = LocalizeManager.GetLocalized("loginUserWindowCaption");
            DialogResult dialogResult = loginDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
                return new UserValue(loginDialog.Login, loginDialog.Password);
            else
                return null;
        }

        /// <summary>
        /// Lets RequestUser be marshalled to the UI thread through a progress sender's
        /// InvokeMethod.
        /// </summary>
        private delegate UserValue RequestUserDelegate();

        /// <summary>
        /// Returns the button the user pressed, OK or Cancel, in the warning box titled with the
        /// multiset tool caption.
        /// </summary>
        private DialogResult ShowPaaswordWarning()
        {
            return MessageBox.Show(LocalizeManager.GetLocalized("cantGetPassword"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// SourceDeviceAuthentication passes this delegate to sender.InvokeMethod because it runs
        /// on a worker thread and the message box has to be shown from the UI thread.
        /// </summary>
        private delegate DialogResult ShowPaaswordWarningDelegate();

        /// <summary>
        /// Opens source device authentication
        /// </summary>
        /// <param name="threadData">thread data</param>
        private void SourceDeviceAuthentication(object threadData)
        {     


            // Locks on the copier, so two authentication runs against the same copier cannot
            // overlap; the rest of the class takes no lock on this object.
            lock (this)
            {
                
                IProgressSender sender = null;

                // The loading window passes a Hashtable whose "progress-sender" entry is the
                // IProgressSender used for every message, header and close call below.
                if (threadData != null)
                {
                    sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                    sender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
                    sender.SetProgressType(ProgressBarStyle.Marquee);
                }

                // Reset before each attempt so a failure from an earlier try does not carry over.
                isSourceCommunicationFaild = false;
                sourceDeviceUserController = null;                

                // The login check must succeed at administrator level before a controller is
                // built; its result is then read back from the device's primary connection.
                if (GuiCheckLogin.Login(sender, sourceDeviceID, GuiCheckLogin.LoginLevel.Admin, Name))
                {
                    try
                    {
                        
                        DeviceConnection deviceConnection = DeviceConnection.Instance;
                        // Builds the controller from the credentials stored on the device's
                        // primary connection, not from anything entered in this class.
                        ConnectionInfo connectionInfo = deviceConnection.GetPrimaryConnection(sourceDeviceID);
                        AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
                        UserValue userValue = new UserValue(connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword);
                        // Build user controller
                        String modelName = DeviceInfoMemoryDB.GetCorrectModelName(sourceDeviceID);
                        
                        // The concrete controller type is chosen from the model name; the SNMP
                        // variant is handled differently after this block.
                        sourceDeviceUserController = Controllers.UserController.UserController.GetController(userValue, adaptorParams, modelName);

                        CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                                LocalizeManager.GetLocalized("Success"), 
                                                string.Empty, 
                                                ProgressSenderIconList.successfully, false);                 
                        
                       
                    }
                    catch (Exception)
                    {
                        // Any failure to build the controller is reported as an authentication
                        // error; ThreadFinished(false) leaves the window open with details, and
                        // SetSourceDevice then throws because the controller is null.
                        sourceDeviceUserController = null;

                        sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                        
                        isSourceCommunicationFaild = true;                        
                        sourceDeviceUserController = null;                      
                        
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                        
                        CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                              LocalizeManager.GetLocalized("Failed"), 
                                              LocalizeManager.GetLocalized("authenticationError"), 
                                              ProgressSenderIconList.error, false);
                        sender.OpenDetails();
                        sender.ThreadFinished(false);
                        return;
                    }
                }
                else
                {
                    
                    sourceDeviceUserController = null;
                    isSourceCommunicationFaild = true;
                    // A Cancel in the login step closes the progress window without an error
                    // message; SetSourceDevice still throws, because the controller is null.
                    if (sender.Result is DialogResult)
                    {
                        if ((DialogResult)sender.Result == DialogResult.Cancel)
                        {
                            sender.ThreadFinished(false);
                            sender.CloseProgress();
                            return;
                        }
                    }

                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    
                    // The message shown comes from the login result: an Exception gives its
                    // Message, a string is used as it stands, and anything else falls back to the
                    // generic authentication error text.
                    string message = LocalizeManager.GetLocalized("authenticationError");
                    if (sender.Result is Exception)
                        message = ((Exception)sender.Result).Message;
                    else if (sender.Result is string)
                        message = (string)sender.Result;
                    
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: "
                        + String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                    
                    
                    CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                          LocalizeManager.GetLocalized("Failed"), 
                                          message,
                                          ProgressSenderIconList.error, false);
                    sender.OpenDetails();
                    sender.ThreadFinished(false);
                    return;                    
                    
                }
                
                // For an SNMP controller the user is first warned, on the UI thread, that
                // passwords cannot be read; Cancel ends the load with no data.
                if (sourceDeviceUserController is SNMPUserController)
                {
                    DialogResult paasword = (DialogResult)sender.InvokeMethod(new ShowPaaswordWarningDelegate(ShowPaaswordWarning));
                    
                    if (paasword == DialogResult.Cancel)
                    {
                        sender.ThreadFinished(false);
                        sender.CloseProgress();
                        return;
                    }
                }
                // Reads everything from the device into a new fakeUserController, using the
                // controller just built.
                GetDataFromDevice(threadData);
                // A cancel during the read throws away the controllers and any partial data, so
                // SetSourceDevice sees nulls and throws.
                if (sender.IsCanceled)
                {
                    isSourceCommunicationFaild = true;
                    sourceDeviceUserController = null;
                    fakeUserController = null;
                    sender.CloseProgress();             
                    return;
                }
                // A null controller here means GetDataFromDevice already reported its error; the
                // window stays open so the user can read it.
                if (fakeUserController == null)
                {                   
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.ThreadFinished();
                    return;
                }
                // On success the worker both finishes and closes the window, which lets ShowDialog
                // in SetSourceDevice return.
                sender.ThreadFinished();
                sender.CloseProgress();
            }
        }
        
        
        /// <summary>
        /// Gets the data from device
        /// </summary>
        /// <param name="threadData">thread data</param>
        private void GetDataFromDevice(object threadData)
        {
            // Fills a new FakeUserController from sourceDeviceUserController in a fixed order:
            // account codes, then the user model for the target, then users, simple logins,
            // languages and operations. The model has to come before the simple-login step,
            // because that step asks the fake controller's model whether simple logins are
            // supported. Cancel is checked between every remote call, and any cancel or error
            // leaves fakeUserController null.
            IProgressSender sender = null;
            if (threadData != null)
            {
                sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                sender.SetHeaderText(LocalizeManager.GetLocalized("readingUserList"));
            }
            // Created before the cancel checks so that every early exit below can signal failure
            // simply by setting it back to null.
            fakeUserController = new FakeUserController();
            if (sender != null)
            {
                if (sender.IsCanceled)
                {
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }
                sender.SetHeaderText(LocalizeManager.GetLocalized("readingUserList"));
                sender.SetProgressType(ProgressBarStyle.Marquee);
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                sender.IncrementProgress();
            }
            

            // While the read runs, a cancel of the loading window fires
            // USER_CONTROLLER_CANCLE_EVENT for this device and cancels the controller's current
            // operation, so a long remote call can stop early.
            IEventManager em = EventManagerFactory.GetEventManager();
            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs ge = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
                    ge["device_id"] = sourceDeviceID;

                    EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, ge);
                    sourceDeviceUserController.CancelCurrentOperation();
                }
            };

            // Registered only for this read; the finally block below removes it on every exit
            // path.
            em.AddHandler("LOADING_WINDOW_CANCELED", handler);

            try
            {

                if (sender.IsCanceled)
                {
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }
                // The source's account codes are copied first so that the users read next can be
                // matched to them.
                fakeUserController.AccountCodes = sourceDeviceUserController.GetAccountCodes();
                if (sender.IsCanceled)
                {
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }
                // Builds the user model for the target model, not the source one.
                CreateUserModel();
                if (sender.IsCanceled)
                {
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }
                fakeUserController.Users = sourceDeviceUserController.GetUserList();
                if (sender.IsCanceled)
                {
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }
                // Load simple logins.
                if (sourceDeviceUserController.GetUserModel().IsSimpleLoginsSupported() && fakeUserController.GetUserModel().IsSimpleLoginsSupported())
                {
                    List<SimpleLoginValue> list = sourceDeviceUserController.GetSimpleLoginList(null);

                    // Remove the local default admin
                    foreach (SimpleLoginValue simpleLogin in list)
                    {
                        if (simpleLogin.AuthenticationMode == AuthenticationTypes.Local && simpleLogin.IsLocalDefaultAdmin)
                        {
                            list.Remove(simpleLogin);
                            break;
                        }
                    }

                    fakeUserController.SimpleLogins = list;
                }
                // Copies the source's language and operation lists so the fake controller offers
                // the same choices.
                fakeUserController.AllLanguages = sourceDeviceUserController.AllLanguages;
                fakeUserController.AllOperations = sourceDeviceUserController.AllOperations;
                }
            catch (Exception ex)
            {
                // A cancelled read is closed quietly; any other exception is logged and shown as a
                // failure with details, and the worker finishes with the window left open.
                if (sender != null)
                {
                    if (sender.IsCanceled)
                    {
                        fakeUserController = null;
                        sender.CloseProgress();
                        return;
                    }
                    fakeUserController = null; 
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.SetProgressType(ProgressBarStyle.Blocks);
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("cantReadUserList"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
                    CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("cantReadUserList"),
                                              LocalizeManager.GetLocalized("Failed"), 
                                              LocalizeManager.GetLocalized("UnknownError"),
                                              ProgressSenderIconList.error, false);
                    sender.SetProgressType(ProgressBarStyle.Blocks);
                    sender.OpenDetails();
                    sender.ThreadFinished();
                }
                return;
            }
            finally
            {
                // Runs on success, error and cancel alike, so no cancel handler stays registered
                // after the read.
                em.RemoveHandler("LOADING_WINDOW_CANCELED", handler);
            }
            // The bar returns to Blocks style on success, ready for the next step.
            if (threadData != null)
            {
                if (sender.IsCanceled)
                {
                    sender.SetProgressType(ProgressBarStyle.Blocks);
                    fakeUserController = null;
                    sender.CloseProgress();
                    return;
                }                
                sender.SetProgressType(ProgressBarStyle.Blocks);
            }

            CoperUtilites.WriteLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("readUserList"));
        }

        /// <summary>
        /// Sets the data to device
        /// </summary>
        /// <param name="threadData">thread to be used</param>
        private void SetDataToDevice(object threadData)
        {
            // Counts the users handled so far; the batch step compares it with the total to find
            // the last user.
            int k = 0;
            // Set by the loop and by the event handlers, which capture these locals, so a failure
            // reported through an event is still seen in the final summary.
            bool isError = false;
            // Set when AUTH_USER_UPDATED_EVENT_NAME fires for this device; the next loop pass then
            // rebuilds the controller with the credentials now stored on the primary connection.
            bool isNeedToReinitControler = false;          
            
            // Nothing to write without loaded data or without the thread data that holds the
            // sender and the device id.
            if (fakeUserController == null || threadData == null)
                return;

            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            // The "device-id" entry is put in the thread data by StartCopy for this thread alone.
            String deviceID = (String)((Hashtable)threadData)["device-id"];

            string displayName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "DISPLAY_NAME") as String;
            string ip = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "IP_ADDRESS") as String;
            string hostName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "HOST_NAME") as String;

            sender.SetHeaderText(LocalizeManager.GetLocalized("settingData"));           
            FakeUserController localFakeUserController = null;
            IUserController userController = null;

            if (sender.IsCanceled)
                return;

            // Each target needs its own administrator login; a failure only marks the shared
            // result as failed and leaves the other threads running.
            if (!CoperUtilites.CheckLoginWithStandardDeviceColumns(sender, deviceID, GuiCheckLogin.LoginLevel.Admin, Name))
            {
                sender.Result = false;
                return;
            }
            
            if (sender.IsCanceled)
                return;

            AccessHandle accessHandle = null;
            
            try
            {
                AccessLevel accessLevel = new AccessLevel("Configuring", AccessMode.FULL_ACCESS);
                // Works on a snapshot taken through GetCopyUserController under the mutex instead
                // of the shared controller the other threads also read.
                localFakeUserController = GetCopyUserController();

               
                
                                
                DeviceConnection deviceConnection = DeviceConnection.Instance;
                // Exclusive access for configuring is requested before the controller is built,
                // and every later exit clears its status message and releases it.
                accessHandle = deviceConnection.RequestAccess(deviceID, accessLevel.AccessID);

                ConnectionInfo connectionInfo = deviceConnection.GetPrimaryConnection(deviceID);
                AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
                UserValue userValue = new UserValue(connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword);                
                String modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceID);
                userController = Controllers.UserController.UserController.GetController(userValue, adaptorParams, modelName);
                
                // Set DeviceProperty
                PropertyInfo pi = userController.GetType().GetProperty("DeviceID");
                if (pi != null)
                    pi.SetValue(userController, deviceID, null);

            }
            catch (Exception ex)
            {
                // The handle is released here too, since the failure may come after access was
                // granted.
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = String.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }

                if (sender.IsCanceled)
                    return;

                sender.SetHeaderText(LocalizeManager.GetLocalized("error"));               
                
                string message = LocalizeManager.GetLocalized("authenticationError");
                // Connection and controller timeouts show a not-connected status; every other
                // exception is shown as an authentication error.
                if (ex is ConnectException || ex is DeviceControllerTimeoutException)
                    message = String.Format(LocalizeManager.GetLocalized("deviceStatusError"), LocalizeManager.GetLocalized("Not Connected"));  

                CoperUtilites.WriteLog(String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(deviceID)));             
                
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                      LocalizeManager.GetLocalized("Failed"),
                                      message,
                                      ProgressSenderIconList.error, false);
              
                sender.OpenDetails();
                sender.Result = false; 
                return;
            }

            if (sender.IsCanceled)
            {
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = String.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }
                return;
            }
            else
            {
                CoperUtilites.WriteLog("MultiSet: UserListCopier: "
                    + string.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(deviceID)));

                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                          LocalizeManager.GetLocalized("Success"), 
                                          string.Empty,
                                          ProgressSenderIconList.successfully, false);

                IEventManager em = EventManagerFactory.GetEventManager();

                // Relays a cancel of the loading window to the controllers as
                // USER_CONTROLLER_CANCLE_EVENT for this device; it is attached only while users
                // are being cleared.
                GlobalEventHandler handler1 = delegate(object senderE, GlobalEventArgs e)
                {
                    if (sender.IsCanceled)
                    {
                        GlobalEventArgs ge = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
                        ge["device_id"] = deviceID;

                        EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, ge);
                    }
                };

                if (DeletePreviousSettings)
                {
                    em.AddHandler("LOADING_WINDOW_CANCELED", handler1);

                    // Reports each failed removal for this device; successes are not listed, and
                    // results for other devices or after a cancel are ignored.
                    GlobalEventHandler handler2 = delegate(object senderE, GlobalEventArgs e)
                    {
                        UserControllerResult result = e["USER_CONTROLLER_RESULT"] as UserControllerResult;
                        if (result != null)
                        {
                            if (result.DeviceID.Equals(deviceID) && !sender.IsCanceled && !result.Result)
                            {
                                if (result.User != null)
                                {
                                    CoperUtilites.AddExtendedMessage(sender, result.DeviceID, 
                                                              String.Format(LocalizeManager.GetLocalized("users_cannot_operate"),
                                                              LocalizeManager.GetLocalized("users_oper_remove"),
                                                              result.User.UserLogin), 
                                                              LocalizeManager.GetLocalized("Failed"),
                                                              CommonOperations.GetReasonMessage(result.Reason, result.FormatParams),
                                                              ProgressSenderIconList.error, false);
                                }
                                else
                                {
                                    CoperUtilites.AddExtendedMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("users_cannot_remove"),
                                                              LocalizeManager.GetLocalized("Failed"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams),
                                                              ProgressSenderIconList.error, false);
                                }
                                if (!result.Result)
                                    isError = true;
                            }
                        }
                    };
                    em.AddHandler("USER_CONTROLLER_RESULT", handler2);

                    // simple login temporary fix
                    if (DeletePreviousSettings && userController.GetUserModel().IsSimpleLoginsSupported())
                    {
                        userController.GetUserList();
                    }
                    try
                    {
                        // A failure to clear is logged and counted as an error, but the copy still
                        // goes on.
                        userController.ClearUsers();
                    }
                    catch (Exception ex)
                    {
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.ClearUsers()");
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);

                        isError = true;
                    }
                    finally
                    {
                        // Both clear-phase handlers are removed here, so they do not also react
                        // during the later user writes.
                        em.RemoveHandler("LOADING_WINDOW_CANCELED", handler1);
                        em.RemoveHandler("USER_CONTROLLER_RESULT", handler2);
                    }
                }   // End if (DeletePreviousSettings)



                // remove simple logins
                if (DeletePreviousSettings && userController.GetUserModel().IsSimpleLoginsSupported())
                {
                    GlobalEventHandler handler3 = delegate(object senderE, GlobalEventArgs e)
                    {
                        if (sender.IsCanceled)
                        {
                            userController.CancelCurrentOperation();
                        }
                    };
                    em.AddHandler("LOADING_WINDOW_CANCELED", handler3);
                    try
                    {
                        userController.ClearSimpleLogins();
                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("users_sl_ms_clear_simple_logins"),
                                                          LocalizeManager.GetLocalized("Success"), string.Empty,
                                                          ProgressSenderIconList.successfully, false);
                    }
                    catch (Exception ex)
                    {
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.ClearSimpleLogins()");
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);

                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("users_sl_ms_clear_simple_logins"),
                                                      LocalizeManager.GetLocalized("Failed"),
                                                      ((ex is UserControllerException) ? ex.Message : LocalizeManager.GetLocalized("UnknownError")),
                                                      ProgressSenderIconList.error, false);
                        isError = true;
                    }
                    finally
                    {
                       em.RemoveHandler("LOADING_WINDOW_CANCELED", handler3);
                    }
                } // End if (DeletePreviousSettings && userController.GetUserModel().IsSimpleLoginsSupported())

                // The target's own account list is needed to map the source accounts onto it;
                // failing to read it aborts this device and releases access.
                List<AccountValue> accountValues;
                try
                {
                    accountValues = userController.GetAccountCodes();
                }
                catch (UserControllerException ex)
                {
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.GetAccountCodes()");
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);

                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("connectingToDevice"),
                                                          LocalizeManager.GetLocalized("Failed"),
                                                          ex.Message, ProgressSenderIconList.error, false);
                    sender.Result = false;
                    if (accessHandle != null)
                    {
                        accessHandle.AccessLevel.StatusMsg = String.Empty;
                        DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                    }
                    return;
                }
                // Users come from the snapshot clone, not from the shared controller.
                UserListValue users = localFakeUserController.GetUserList();

                // Subscribe to events from controller.
                GlobalEventHandler SetUserHandler = delegate(object senderE, GlobalEventArgs e)
                {
                    if (e["device_id"].Equals(deviceID))
                        isNeedToReinitControler = true;
                };
                // Registered before the loop so a credential change during any batch makes the
                // next pass rebuild the controller.
                em.AddHandler("AUTH_USER_UPDATED_EVENT_NAME", SetUserHandler);

                // Reports each result for this device, success or failure, and advances the shared
                // bar by result.Count, so a batch result can move it by many users at once.
                GlobalEventHandler handleUserControllerResult = delegate(object senderE, GlobalEventArgs e)
                {
                    UserControllerResult result = e["USER_CONTROLLER_RESULT"] as UserControllerResult;
                    if (result != null)
                    {
                        if (result.DeviceID.Equals(deviceID) && !sender.IsCanceled)
                        {
                            if (result.User != null)
                            {
                                CoperUtilites.AddExtendedMessage(sender, result.DeviceID, result.Result ?
                                        
                                       String.Format(LocalizeManager.GetLocalized("userSet"), result.User.UserLogin) :
                                                                          String.Format(LocalizeManager.GetLocalized("canNotSetUset"), result.User.UserLogin),
                                        result.Result ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"),
                                        CommonOperations.GetReasonMessage(result.Reason, result.FormatParams),
                                        result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error, false);
                            }
                            else
                            {
                                CoperUtilites.AddExtendedMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Submitting users to device"),
                                        result.Result ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"),
                                        CommonOperations.GetReasonMessage(result.Reason, result.FormatParams),
                                        result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error, false);
                            }
                            if (!result.Result)
                                isError = true;
                            sender.IncrementProgress(result.Count);
                        }
                    }
                };
                em.AddHandler("USER_CONTROLLER_RESULT", handleUserControllerResult);
                GlobalEventHandler handleLoadingCanceled = delegate(object senderE, GlobalEventArgs e)
                {
                    if (sender.IsCanceled)
                    {
                        GlobalEventArgs ge = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
                        ge["device_id"] = deviceID;

                        EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, ge);
                    }
                };
                em.AddHandler("LOADING_WINDOW_CANCELED", handleLoadingCanceled);

                // Collects users until a batch is full; it is cleared after each send.
                List<UserValue> listUserValue = new List<UserValue>();
                k = 0;                
                try
                {                    
                    
                    foreach (UserValue userValue in users.Users)
                    {
                        k++;
                        // Rebuilds the controller from the primary connection's current
                        // credentials when the handler above flagged a change; the flag is then
                        // reset every pass.
                        if (isNeedToReinitControler)
                        {
                            DeviceConnection deviceConnection = DeviceConnection.Instance;
                            ConnectionInfo connectionInfo = deviceConnection.GetPrimaryConnection(deviceID);
                            AdaptorParams adaptorParams = connectionInfo.GetAdaptorParams();
                            UserValue userLogin = new UserValue(connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword);
                            // Build user controller
                            String modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceID);
                            userController = Controllers.UserController.UserController.GetController(userLogin, adaptorParams, modelName);
                          
                            if (userController is Controllers.UserController.UserController)
                                ((Controllers.UserController.UserController)userController).DeviceID = deviceID;
                        }
                        isNeedToReinitControler = false;


                        // Source account mapping: an account whose code equals the user's code
                        // gives its name, and its code too when that code parses as an int. For
                        // example, with source accounts "Other" and {"12","Sales"} and user code
                        // "12", the first pass sets the name to "Other", the second replaces it
                        // with "Sales" and keeps code "12". A code like "aSales" gives only the
                        // name "Sales".
                        List<AccountValue> accounts = localFakeUserController.GetAccountCodes();
                        string accountName = null;
                        string accountCode = null;
                        foreach (AccountValue account in accounts)
                        {
                            if ((account.Code == userValue.UserAccountCode))
                            {
                                accountName = account.Name;
                                int numTest;
                                if (Int32.TryParse(account.Code, out numTest) == true)
                                {
                                    accountCode = account.Code;
                                }
                                break;
                            }
                            else if (accountName == null && accountCode == null)
                                accountName = "Other";
                        }
                        
                        // Cancel is checked once per user; the loop then stops and releases access
                        // without sending the batch in progress.
                        if (sender.IsCanceled)
                        {
                            if (accessHandle != null)
                            {
                                accessHandle.AccessLevel.StatusMsg = String.Empty;
                                DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                            }                            
                            return;                            
                        }

                        bool isFound = false;

                        // A numeric source code is matched against the target's codes; otherwise
                        // the account name is matched against the target's names, and the target's
                        // code is used. With no match the user falls back to "Other".
                        if (accountCode != null)
                        {                        
                            foreach (AccountValue account in accountValues)
                            {
                                if ((account.Code == accountCode))
                                {
                                    userValue.UserAccountCode = account.Code;
                                    isFound = true;
                                    break;
                                }
                            }                        
                        }
                        else
                        {
                            foreach (AccountValue account in accountValues)
                            {
                                if ((account.Name == accountName))
                                {
                                    userValue.UserAccountCode = account.Code;
                                    isFound = true;
                                    break;
                                }
                            }
                        }
                        if (!isFound)
                            userValue.UserAccountCode = "Other"; 

                        if (sender.IsCanceled)
                        {
                            if (accessHandle != null)
                            {
                                accessHandle.AccessLevel.StatusMsg = String.Empty;
                                DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                            }  
                            return;
                        }                      
                        listUserValue.Add(userValue);
                        // split the requests to 1000 users at one request
                        if (listUserValue.Count == 1000 || k == users.Users.Count)
                        {
                            try
                            {
                                // SetUsers is used after a clear, AddUsers when adding to the
                                // users already on the device.
                                if (DeletePreviousSettings)
                                    userController.SetUsers(listUserValue.ToArray());
                                else
                                    userController.AddUsers(listUserValue.ToArray());
                            }
                            catch (Exception ex)
                            {
                                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: I hope I'll not see this in log");
                                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.Message);
                                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.StackTrace);
                                // An exception from a batch is logged; after a cancel it ends this
                                // device, otherwise it only marks an error and the loop moves on.
                                if (sender.IsCanceled)
                                {
                                    if (accessHandle != null)
                                    {
                                        accessHandle.AccessLevel.StatusMsg = String.Empty;
                                        DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                                    }  
                                    return;
                                                                   
                                }                              
                                isError = true;
                            }
                            // The batch is cleared whether the send worked or not, so a failed
                            // batch is never sent a second time.
                            listUserValue.Clear();
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: I hope I'll not see this in log");
                    CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.Message);
                    CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.StackTrace);                    
                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
                                          LocalizeManager.GetLocalized("Failed"), 
                                          LocalizeManager.GetLocalized("UnknownError"),
                                          ProgressSenderIconList.error, false);
                    isError = true;
                }
                finally
                {
                    // All three user-phase handlers are removed before the simple-login step adds
                    // its own.
                    em.RemoveHandler("AUTH_USER_UPDATED_EVENT_NAME", SetUserHandler);
                    em.RemoveHandler("USER_CONTROLLER_RESULT", handleUserControllerResult);
                    em.RemoveHandler("LOADING_WINDOW_CANCELED", handleLoadingCanceled);
                }

                CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("userListSet"), CoperUtilites.GetDeviceInformation(deviceID)));
                


                // Simple logins.
                List<SimpleLoginValue> simpleLogins = localFakeUserController.GetSimpleLoginList(null); 
                String operationMessageHeader = LocalizeManager.GetLocalized("users_sl_copying_simple_login_template");
               
                if (userController.GetUserModel().IsSimpleLoginsSupported())
                {
                    GlobalEventHandler handleLoadingCanceled1 = delegate(object senderE, GlobalEventArgs e)
                    {
                        if (sender.IsCanceled)
                        {
                            userController.CancelCurrentOperation();
                        }
                    };
                    em.AddHandler("LOADING_WINDOW_CANCELED", handleLoadingCanceled1);

                    // Called by the controller for each simple login added: it reports the entry's
                    // id with success or failure, marks errors and advances the bar by one; a
                    // cancel during the call stops the controller's operation.
                    UserControllerResultDelegate loggingSwitch = delegate(object senderE, UserControllerResult result)
                    {
                        if (sender.IsCanceled)
                        {                                
                            userController.CancelCurrentOperation();
                        }

                        if (result != null)
                        {
                            string Description = "";
                            string Message = String.Format(operationMessageHeader, result.SimpleLogin.ID);

                            if (!result.Result)
                            {
                                isError = true;
                                Description = CommonOperations.GetReasonMessage(result.Reason, result.FormatParams);
                            }
                            CoperUtilites.AddExtendedMessage(sender, deviceID, Message,
                                                CommonOperations.GetResultMessage(result.Result),
                                                Description, 
                                                result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error, false);
                            sender.IncrementProgress();
                        }
                    };
                    try
                    {
                        userController.AddSimpleLogins(simpleLogins.ToArray(), loggingSwitch);
                    }
                    catch (Exception ex)
                    {
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.AddSimpleLogins()");
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);

                        isError = true;
                    }
                    finally
                    {
                        em.RemoveHandler("LOADING_WINDOW_CANCELED", handleLoadingCanceled1);
                    }
                }
                else
                    sender.IncrementProgress(simpleLogins.Count);



                
                // One summary line per device; on any error its details open and the shared result
                // becomes false, which keeps StartCopy from closing the window.
                if (!isError)
                {
                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
                        LocalizeManager.GetLocalized("Success"), string.Empty,
                        ProgressSenderIconList.successfully, false);
                }
                else
                {
                    CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("dateWroteToDevice"),
                          LocalizeManager.GetLocalized("Failed"), string.Empty,
                          ProgressSenderIconList.error, false);
                    sender.OpenDetails();
                    sender.Result = false;
                }                

                // Access is released at the end of the normal path as well.
                if (accessHandle != null)
                {
                    accessHandle.AccessLevel.StatusMsg = String.Empty;
                    DeviceConnection.Instance.ReleaseExclusiveAccess(accessHandle);
                }
                
            }
        }

        /// <summary>
        /// Start copy process
        /// </summary>
        /// <param name="threadData"></param>
        private void StartCopy(object threadData)
        {
            IProgressSender sender = null; 
            if (threadData != null)
            {
                sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                sender.Result = true;
            }

            // Only a copy with no source at all gets an empty list here; a chosen source that
            // failed to load stays null and is reported below.
            if (fakeUserController == null)
            {
                if (String.IsNullOrEmpty(sourceFilePath) && String.IsNullOrEmpty(sourceDeviceID))
                {
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Creates new controller");
                    CreateEmptyController();
                }
            }         
             
            if (sender != null)
            {                
                if (sender.IsCanceled)
                    return;
                if (fakeUserController == null)
                {
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Reads from source faild. fakeUserController = null");
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.ThreadFinished();
                    return;
                }
                sender.SendProgress(0);

                // The maximum counts users plus simple logins once per device and once more for
                // the file. For example, 3 devices, 10 users, 2 simple logins and a file give
                // 3×12+12 = 48.
                int count = targetDeviceIDs.Count * (fakeUserController.GetUserList().Users.Count + fakeUserController.GetSimpleLoginsCount());

                if (!String.IsNullOrEmpty(targetFilePath))
                    count += fakeUserController.GetUserList().Users.Count + fakeUserController.GetSimpleLoginsCount();
                // Raised to 1 when nothing is counted, so the bar always has a maximum above zero.
                if (count == 0)
                    count += 1;
                sender.SetProgressMaximum(count);
            }
            List<Thread> threads = new List<Thread>();
            if (targetDeviceIDs.Count > 0)
            {
                // Every user in the shared list is flagged with IsChangePassword before any thread
                // takes its clone.
                UserListValue usersList = fakeUserController.GetUserList();
                foreach (UserValue userVal in usersList.Users)
                    userVal.IsChangePassword = true;
                foreach (string targetDevice in targetDeviceIDs)
                {    
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to device " + CoperUtilites.GetDeviceInformation(targetDevice));
                    
                    // Each device gets its own thread with its own thread data holding the shared
                    // sender and that device id; the threads run at the same time.
                    Thread thread = new Thread(SetDataToDevice);

                    Hashtable hashtable = new Hashtable();
                    hashtable["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                    hashtable["device-id"] = targetDevice;

                    thread.Start(hashtable);
                    threads.Add(thread);
                }
            }

            Thread fileThread = null;
            if (!String.IsNullOrEmpty(targetFilePath))
            {
                // Debug message.
                
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + targetFilePath);
                
                // The file is written at the same time as the devices, on a thread of its own.
                fileThread = new Thread(WriteToXml);

                Hashtable hashtable = new Hashtable();
                hashtable["progress-sender"] = ((Hashtable)threadData)["progress-sender"];

                fileThread.Start(hashtable);
            }
            
            // Waits for every device thread, then the file thread, before reporting that the list
            // was sent to all.
            foreach (Thread thread in threads)
            {
                thread.Join();
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to device ends");
            }
            if (fileThread != null)
            {
                fileThread.Join();
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
            }

            sender.SetHeaderText(LocalizeManager.GetLocalized("userListSentToAll"));
            // With no users one more increment is added, which fills the maximum of 1 set above
            // when nothing was counted.
            if (fakeUserController.GetUserList().Users.Count == 0)
                sender.IncrementProgress();
            sender.SetWindowCaption(LocalizeManager.GetLocalized("tool_multiset_prop"));
            sender.ThreadFinished();
            // The window closes by itself only when every write succeeded and a file was written;
            // otherwise it stays open for the user.
            if (((bool)sender.Result) && !String.IsNullOrEmpty(targetFilePath))
                sender.CloseProgress();
            CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Copy ends");                       
        }

        /// <summary>
        /// Clones the shared controller under the mutex, so the device and file threads each work
        /// on their own object; the mutex is released on the same thread that took it.
        /// </summary>
        private FakeUserController GetCopyUserController()
        {
            mUserController.WaitOne();

            FakeUserController copyFakeUserController = (FakeUserController)fakeUserController.Clone();
            mUserController.ReleaseMutex();

            return copyFakeUserController;
        }

        /// <summary>
        /// Builds the output document from a snapshot, saves it to targetFilePath and adds a
        /// checksum with AddChecksum. CheckSourceFile needs a valid checksum on the newer root tags
        /// when reading, so a file written here is only accepted again with it.
        /// </summary>
        private void WriteToXml(object threadData)
        {
            if (fakeUserController == null || threadData == null)
                return;

            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            CreateDocument(threadData);

            try
            {
                // A cancel after the document is built skips the save, and no file is written.
                if (sender.IsCanceled)
                    return;

                // Saves the document in the shared field, which CreateDocument just replaced.
                document.Save(targetFilePath);                

                CoperUtilites.AddChecksum(targetFilePath);
            }
            catch (XmlException ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender,targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
                                    LocalizeManager.GetLocalized("Failed"), 
                                    LocalizeManager.GetLocalized("UnknownError"),
                                    ProgressSenderIconList.error, true);
                sender.OpenDetails();
                sender.Result = false;
                return;
            }
            catch (IOException ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender,targetFilePath, LocalizeManager.GetLocalized("CreateFile"),
                                    LocalizeManager.GetLocalized("Failed"), 
                                    LocalizeManager.GetLocalized("UnknownError"),
                                    ProgressSenderIconList.error, true);
                sender.OpenDetails();
                sender.Result = false;
                return;
            }            
            CoperUtilites.AddExtendedMessage(sender,targetFilePath, LocalizeManager.GetLocalized("dateWroteToFile"),
                                    LocalizeManager.GetLocalized("Success"), 
                                    string.Empty,
                                    ProgressSenderIconList.successfully, true);

        }

        /// <summary>
        /// Streams the source file and fills a new fakeUserController. The first element with one
        /// of the three root names picks the format: the two older roots use one child element per
        /// field inside each UserValue, while the SimpleLogins root puts all data as attributes on
        /// Item elements. Failures are reported through the sender and leave Result false; on a
        /// parse error fakeUserController becomes null.
        /// </summary>
        private void ReadFromXml(object threadData)
        {
            CoperUtilites.WriteLog("MultiSet: UserListCopier: Read from file starts");
            bool rootElementFound = false;
            if (threadData == null)
                return;
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            
            XmlReader reader = null;
            CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: ReadFromXml: Create " + sourceFilePath);
            try
            {
                // Only InvalidOperationException is caught here; other errors from opening the
                // file reach the catch in CheckSourceFile.
                reader = XmlReader.Create(sourceFilePath);
            }
            catch (InvalidOperationException)
            {
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), 
                                      LocalizeManager.GetLocalized("Failed"),
                                      LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                      ProgressSenderIconList.error, true);
                sender.OpenDetails();
                sender.Result = false;
                return;
            }
            UserListValue users = null;
            UserValue user = null;
            AccountValue account = null;
            SimpleLoginValue sl = null;
            if (reader == null)
            {
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), 
                                      LocalizeManager.GetLocalized("Failed"),
                                      LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                      ProgressSenderIconList.error, true);
                sender.OpenDetails();
                sender.Result = false;
                
            }
            else
            {
                // Debug message.
                
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: ReadFromXml: start read");
                // Holds the matched root name, which decides the parsing branch for every later
                // node.
                string oldXMLVersion = "";
                try
                {
                    while (reader.Read())
                    {
                        if (!rootElementFound)
                        {
                            // Every node is compared until a root name matches, so nodes before
                            // the root, such as the XML declaration, are skipped.
                            if (reader.LocalName == name ||
                                reader.LocalName == XML_MAIN_SECTION_V5_2 ||
                                reader.LocalName == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                            {
                                oldXMLVersion = reader.LocalName;
                                // The new controller starts with the single account
                                // "Other"/"Other", the same as an empty list, so users with no
                                // account have somewhere to point.
                                fakeUserController = new FakeUserController();
                                users = new UserListValue();
                                fakeUserController.Users = users;
                                rootElementFound = true;
                                // Fix: Import of users was not working in 5.2
                                // In 5.2, AccountCode was used. But, While creating user it does not
                                // create codes,  it creats account names and code is empty 
                                // so, if file does not have AccountCodes(exported through 5.2) 
                                // then at the time of read whole input file we will save all the
                                // Account names with the id which we used to create on that time(account code)
                                List<AccountValue> accValues = new List<AccountValue>();
                                AccountValue acc = new AccountValue("Other", "Other");
                                accValues.Add(acc);
                                fakeUserController.AccountCodes = accValues;
                            }
                        }
                        else
                        {
                            //#v5_1
                            if (oldXMLVersion == name || oldXMLVersion == XML_MAIN_SECTION_V5_2)
                            {
                                // Old-format parsing works on node names: a UserValue start
                                // creates the user, its end element completes it, and the elements
                                // in between set fields. End-element nodes of field tags have no
                                // attributes, so GetAttribute returns null and they change
                                // nothing.
                                switch (reader.LocalName)
                                {
                                    case XML_USER_VALUE:
                                        if (reader.IsStartElement())
                                        {
                                            user = new UserValue();
                                            account = new AccountValue();
                                        }
                                        else
                                        {
                                            // Completes the user when its UserValue element
                                            // closes, resolving its account as described in the
                                            // comment below.
                                            if (user != null && account != null)
                                            {
                                                // Fix: Import of users was not working in 5.2
                                                // In 5.2, AccountCode was used. But, While creating user it does not
                                                // create codes,  it creats account names and code is empty 
                                                // so, if file does not have AccountCodes(exported through 5.2) 
                                                // then at the time of read whole input file we will save all the
                                                // Account names with the id which we used to create on that time(account code)
                                                if (!(String.IsNullOrEmpty(account.Code) && String.IsNullOrEmpty(account.Name)))
                                                {
                                                    // An account with a name but no code gets "a" plus
                                                    // the name as its code, e.g. "Sales" becomes
                                                    // "aSales", and is added to the account list only
                                                    // once per code. With both empty the user falls back
                                                    // to "Other".
                                                    if (String.IsNullOrEmpty(account.Code)) account.Code = "a" + account.Name;
                                                    List<AccountValue> accValues = fakeUserController.GetAccountCodes();
                                                    bool accountFlag = false;
                                                    foreach (AccountValue accountValue in accValues)
                                                    {

                                                        if (accountValue.Code.Equals(account.Code))
                                                        {
                                                            accountFlag = true;
                                                            break;
                                                        }
                                                    }
                                                    if (!accountFlag)
                                                        accValues.Add(account);
                                                }
                                                // The user's account is set to the resolved code
                                                // here, replacing the provisional name set by the
                                                // UserAccountCode element.
                                                user.UserAccountCode = account.Code;
                                                if (String.IsNullOrEmpty(user.UserAccountCode))
                                                    user.UserAccountCode = "Other";
                                                account = null;
                                                fakeUserController.AddUser(user);
                                                user = null;
                                            }
                                        }
                                        break;
                                    case XML_USER_ACCOUNT_CODE:
                                        if (user != null && account != null && fakeUserController != null)
                                        {
                                            string elementName = reader.LocalName;
                                            string attributeValue = reader.GetAttribute(XML_VALUE);
                                            if (attributeValue != null)
                                            {
                                                // Sets the account name and, for now, the user's
                                                // account value as well; the end of the UserValue
                                                // element replaces that value with the resolved
                                                // code.
                                                account.Name = attributeValue;
                                                user.UserAccountCode = attributeValue;
                                            }
                                        }
                                        break;
                                    case XML_USER_ACCOUNT_ID:
                                        if (user != null && account != null && fakeUserController != null)
                                        {
                                            string elementName = reader.LocalName;
                                            string attributeValue = reader.GetAttribute(XML_VALUE);
                                            if (attributeValue != null)
                                            {
                                                // The account code from the file wins over the
                                                // "a"-prefixed code built from the name.
                                                account.Code = attributeValue;
                                            }
                                        }
                                        break;
                                    // These tags are stored through reflection on UserValue, so
                                    // each tag name has to be the name of a settable string
                                    // property.
                                    case name:
                                    case XML_USER_EMAIL:
                                    case XML_USER_LOGIN:
                                    case XML_USER_NAME:
                                    case XML_USER_NAME_KANA:
                                    case XML_USER_PASSWORD:
                                        if (user != null)
                                        {
                                            string elementName = reader.LocalName;
                                            string attributeValue = reader.GetAttribute(XML_VALUE);
                                            if (attributeValue != null)
                                            {
                                                if (elementName == XML_USER_PASSWORD)
                                                {
                                                    try
                                                    {
                                                        // Passwords in the file are protected; one that
                                                        // cannot be unprotected is logged and loaded as an
                                                        // empty password instead of failing the read.
                                                        if (attributeValue != null && !attributeValue.Equals(""))
                                                            attributeValue = ProtectionService.Instance.PasswordProtector.Unprotect(attributeValue);
                                                    }
                                                    catch (ProtectionException ex)
                                                    {
                                                        CoperUtilites.WriteErrorLog(String.Format("User {0} password cannot be protected. Reason: {1}", user.UserLogin, ex.Message));
                                                        attributeValue = String.Empty;
                                                    }
                                                }
                                                user.GetType().GetProperty(elementName).SetValue(user, attributeValue, null);
                                            }
                                        }
                                        break;
                                    case XML_USER_AUTHORITY:
                                        if (user != null)
                                        {
                                            string atr = reader.GetAttribute(XML_VALUE);
                                            if (atr != null)
                                            {
                                                int authority;
                                                // A value that does not parse as an int leaves the
                                                // user's authority unchanged.
                                                if (Int32.TryParse(atr, out authority))
                                                    user.UserAuthority = authority;
                                            }
                                        }
                                        break;
                                }
                            }
                            //#v5_2
                            else if (oldXMLVersion == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                            {
                                // In the SimpleLogins format each Item start element holds one
                                // whole entry as attributes, so it is completed at once without
                                // waiting for an end element.
                                if (reader.LocalName == XML_ITEM && reader.IsStartElement())
                                {
                                    string itemType = reader.GetAttribute(XML_TYPE);
                                    if (itemType == XML_USER)
                                    {
                                        user = new UserValue();
                                        account = new AccountValue();
                                        account.Code = reader.GetAttribute(XML_USER_ACCOUNT_ID);
                                        user.UserAccountCode = account.Name = GetAttributeValue(reader, XML_USER_ACCOUNT_CODE, String.Empty);
                                        // A missing authority defaults to "0"; text that does not
                                        // parse makes Int32.Parse throw, which the catch in
                                        // CheckSourceFile reports as a wrong format.
                                        user.UserAuthority = Int32.Parse(GetAttributeValue(reader, XML_USER_AUTHORITY, "0"));
                                        user.UserEmail = GetAttributeValue(reader, XML_USER_EMAIL, String.Empty);
                                        user.UserLogin = GetAttributeValue(reader, XML_USER_LOGIN, String.Empty);
                                        user.UserName = GetAttributeValue(reader, XML_USER_NAME, String.Empty);
                                        user.UserNameKana = GetAttributeValue(reader, XML_USER_NAME_KANA, String.Empty);
                                        // Unlike the other text fields, a missing password is
                                        // passed as null and UnprotectPassword turns it into an
                                        // empty string.
                                        user.UserPassword = UnprotectPassword(reader.GetAttribute(XML_USER_PASSWORD));
                                        user.UserLanguage = GetAttributeValue(reader, XML_USER_LANGUAGE, String.Empty);
                                        user.UserDefaultOperation = GetAttributeValue(reader, XML_USER_DEFAULT_OPERATION, String.Empty);
                                        user.UserSendDefaultOperation = GetAttributeValue(reader, XML_USER_DEFAULT_SEND_OPERATION, String.Empty);
                                        user.UserIdCardInformation = GetAttributeValue(reader, XML_USER_ID_CARD_INFORMATION, String.Empty);
                                        // The restriction flags have no default, so each must be
                                        // present and read "True" or "False".
                                        user.RestrPrintBlackAndWhite = Boolean.Parse(reader.GetAttribute(XML_USER_R_PRINT_BLACK_AND_WHITE));
                                        user.RestrPrintFullColor = Boolean.Parse(reader.GetAttribute(XML_USER_R_PRINT_FULL_COLOR));
                                        user.RestrCopyBlackAndWhite = Boolean.Parse(reader.GetAttribute(XML_USER_R_COPY_BLACK_AND_WHITE));
                                        user.RestrCopySingleColor = Boolean.Parse(reader.GetAttribute(XML_USER_R_COPY_SINGLE_COLOR));
                                        user.RestrCopyFullColor = Boolean.Parse(reader.GetAttribute(XML_USER_R_COPY_FULL_COLOR));
                                        user.RestrFaxTX = Boolean.Parse(reader.GetAttribute(XML_USER_R_FAX_TX));
                                        user.RestrSend = Boolean.Parse(reader.GetAttribute(XML_USER_R_SEND));
                                        user.RestrStoreInBox = Boolean.Parse(reader.GetAttribute(XML_USER_R_STORE_IN_BOX));
                                        user.RestrStoringInMemory = Boolean.Parse(reader.GetAttribute(XML_USER_R_STORING_IN_MEMORY));

                                        // Fix: Import of users was not working in 5.2
                                        // In 5.2, AccountCode was used. But, While creating user it does not
                                        // create codes,  it creats account names and code is empty 
                                        // so, if file does not have AccountCodes(exported through 5.2) 
                                        // then at the time of read whole input file we will save all the
                                        // Account names with the id which we used to create on that time(account code)
                                        if (!(String.IsNullOrEmpty(account.Code) && String.IsNullOrEmpty(account.Name)))
                                        {
                                            if (String.IsNullOrEmpty(account.Code)) account.Code = "a" + account.Name;
                                            List<AccountValue> accValues = fakeUserController.GetAccountCodes();
                                            bool accountFlag = false;
                                            foreach (AccountValue accountValue in accValues)
                                            {

                                                if (accountValue.Code.Equals(account.Code))
                                                {
                                                    accountFlag = true;
                                                    break;
                                                }
                                            }
                                            if (!accountFlag)
                                                accValues.Add(account);
                                        }
                                        user.UserAccountCode = account.Code;
                                        if (String.IsNullOrEmpty(user.UserAccountCode))
                                            user.UserAccountCode = "Other";
                                        account = null;
                                        fakeUserController.AddUser(user);
                                        user = null;
                                    }
                                    else if (itemType == XML_SIMPLELOGIN)
                                    {
                                        sl = new SimpleLoginValue();
                                        // Id, icon, authentication mode and the password-login
                                        // flag are parsed strictly; a missing or bad value ends
                                        // the read through the catch in CheckSourceFile.
                                        sl.ID = Int32.Parse(reader.GetAttribute(XML_SIMPLELOGIN_NUMBER));
                                        sl.IconID = Int32.Parse(reader.GetAttribute(XML_SIMPLELOGIN_ICON));
                                        sl.Name = reader.GetAttribute(XML_SIMPLELOGIN_NAME);
                                        sl.AuthenticationMode = (AuthenticationTypes)Enum.Parse(typeof(AuthenticationTypes), reader.GetAttribute(XML_SIMPLELOGIN_AUTHENTICATIONMODE));
                                        sl.LoginUserName = reader.GetAttribute(XML_SIMPLELOGIN_LOGINUSERNAME);
                                        sl.LoginPassword = UnprotectPassword(reader.GetAttribute(XML_SIMPLELOGIN_LOGINPASSWORD));
                                        sl.PasswordLogin = Boolean.Parse(reader.GetAttribute(XML_SIMPLELOGIN_PASSWORDLOGIN));
                                        // The entry is added straight to the controller's
                                        // SimpleLogins list.
                                        fakeUserController.SimpleLogins.Add(sl);
                                        sl = null;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // A malformed file throws away all partial data and reports a wrong format.
                    fakeUserController = null;
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                                          LocalizeManager.GetLocalized("Failed"),
                                          LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                          ProgressSenderIconList.error, true);
                    sender.OpenDetails();
                    sender.Result = false;
                    return;
                }
                finally
                {
                    // The reader is closed on every path, including the early return from the
                    // catch.
                    reader.Close();
                }

                // The user model is built for the target model once the users are read.
                if (fakeUserController != null)
                {
                    CreateUserModel();
                }
                // A file with none of the three root names reads nothing; it is reported as a
                // wrong format and fakeUserController stays null.
                if (rootElementFound)
                {
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                        LocalizeManager.GetLocalized("Success"),
                        string.Empty,
                        ProgressSenderIconList.successfully, true);
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: Read from file Success");
                }
                else
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                                          LocalizeManager.GetLocalized("Failed"),
                                          LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                          ProgressSenderIconList.error, true);
                    sender.OpenDetails();
                    sender.Result = false;
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Read from file faild");
                }
            }    
        }

        /// <summary>
        /// Builds a list with no source: the single account "Other", no users and the target's user
        /// model. When that model cannot delete its default administrator and allows only one user,
        /// the default "Admin" user is added.
        /// </summary>
        private void CreateEmptyController()
        {      
            fakeUserController = new FakeUserController();           
            List<AccountValue> accValues = new List<AccountValue>();
            AccountValue acc = new AccountValue("Other", "Other");
            accValues.Add(acc);
            fakeUserController.AccountCodes = accValues;
            fakeUserController.Users = new UserListValue();
            
            CreateUserModel();

            if (!fakeUserController.UserModel.IsDeleteDefaultAdmin && fakeUserController.UserModel.MaxUsers == 1)
            {
                UserValue defaultAdminUser = new UserValue("Admin", "Admin", "Admin", "", 1, "", "Admin", true, true);
                fakeUserController.AddUser(defaultAdminUser);
            }
        }

        /// <summary>
        /// Uses the user model known for targetModelName; when there is none it builds one with
        /// room for 1000 users, a model type taken from the device generation, and field
        /// descriptions giving character set and length for the account code, authority, email,
        /// login, names and password.
        /// </summary>
        private void CreateUserModel()
        {
            // Does nothing before a controller exists, which is why the readers create the
            // controller first.
            if (fakeUserController == null)
                return;
            
            UserModel model = Controllers.UserController.UserController.GetDeviceUserModel(targetModelName);

            if (model != null)
            {
                fakeUserController.UserModel = model;
            }
            else
            {
                model = new UserModel();
                model.MaxUsers = 1000;
                model.ModelName = targetModelName;
                DeviceGeneration dg = PropertyControllerBase.GetDeviceGeneration(targetModelName);
                // Only the WC2 generation is given its own model type; every other generation,
                // Unknown included, is typed as WC3.
                if (dg == DeviceGeneration.WC2)
                    model.ModelType="WC2";
                else
                    model.ModelType = "WC3";

                FieldDescription fdAccCode = new FieldDescription();
                fdAccCode.CharacterSet = "U1";
                // Field rules for the built model; for example the login and password allow 64
                // characters and the names 32.
                fdAccCode.Length = 8;
                model.UserAccountCode = fdAccCode;

                FieldDescription fdAccAtr = new FieldDescription();
                fdAccAtr.CharacterSet = "A2";
                fdAccAtr.Length = 1;
                model.UserAuthority = fdAccAtr;

                FieldDescription fdAccEmail = new FieldDescription();
                fdAccEmail.CharacterSet = "A1";

                if (model.ModelType == "WC2")
                    fdAccEmail.Length = 126;

                if (model.ModelType == "WC2")
                    fdAccEmail.Length = 128;
                model.UserEmail = fdAccEmail;

                FieldDescription fdAccLogin = new FieldDescription();
                fdAccLogin.CharacterSet = "A1";
                fdAccLogin.Length = 64;
                model.UserLogin = fdAccLogin;

                FieldDescription fdAccName = new FieldDescription();
                fdAccName.CharacterSet = "U1";
                fdAccName.Length = 32;
                model.UserName = fdAccName;

                FieldDescription fdAccNameKana = new FieldDescription();
                fdAccNameKana.CharacterSet = "U1";
                fdAccNameKana.Length = 32;
                model.UserNameKana = fdAccNameKana;

                FieldDescription fdAccPassword = new FieldDescription();
                fdAccPassword.CharacterSet = "A1";
                fdAccPassword.Length = 64;
                model.UserPassword = fdAccPassword;
                fakeUserController.UserModel = model;
            }
        }

        /// <summary>
        /// Runs on the loading window's worker thread. It checks that the file exists and, by
        /// extension, either reads a CSV file directly or validates an XML file against the schema,
        /// checks its root and, for the two newer roots, its checksum, then reads it with
        /// ReadFromXml. Each failure is reported with details, sets Result false and finishes the
        /// worker with the window left open.
        /// </summary>
        private void CheckSourceFile(object threadData)        
        {          
            // Debug message.
            CoperUtilites.WriteLog("MultiSet: UserListCopier: Validate starts");
                     
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            try
            {
                #region Check exist
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks exist");
                if (!File.Exists(sourceFilePath))
                {
                    // Debug message.
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not exist");                    
                    CoperUtilites.AddExtendedMessage(sender,sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                          LocalizeManager.GetLocalized("Failed"), 
                                          LocalizeManager.GetLocalized("wrongSourceFile"),
                                          ProgressSenderIconList.error, true);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();                 
                    return;
                }
                #endregion
                #region Check extension
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks extention");
                // Upper-cased so ".xml", ".Xml" and ".XML" are all treated the same.
                String extension = Path.GetExtension(sourceFilePath).ToUpper();

                switch (extension)
                {
                    case ".XML":
                        //Validate
                        String appPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                        FileInfo file = new FileInfo(appPath);
                        // The schema is looked up in the XmlSchemas folder next to the running
                        // assembly.
                        String fullPath = file.Directory.FullName + UserListCopier.SCHEMA_FILE_NAME;
                        if (!CoperUtilites.ValidateXml(sourceFilePath, fullPath, sender))
                        {
                            sender.OpenDetails();
                            sender.Result = false;
                            sender.ThreadFinished();
                            return;
                        }                        
                        break;
                    case ".CSV":
                        // The CSV reader takes the target model so it can judge the rows against
                        // it; users and accounts come straight from it.
                        CsvUsersReader csvReader = new CsvUsersReader(sourceFilePath, targetModelName);
                        csvReader.ReadFile();
                        bool failed = false;
                        // At least one user is needed; with none, fakeUserController stays null
                        // and SetSourceFile throws even though Result is set true below.
                        if (csvReader.Users.Users.Count > 0)
                        {
                            fakeUserController = new FakeUserController();
                            fakeUserController.Users = csvReader.Users;
                            fakeUserController.AccountCodes = csvReader.Accounts;

                            CreateUserModel();
                            if (csvReader.IsInvalidDataMessage)
                            {
                                CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                                                 LocalizeManager.GetLocalized("Failed"),
                                                                 LocalizeManager.GetLocalized("informationNotImported"),
                                                                 ProgressSenderIconList.error, true);
                            }
                            if (csvReader.IsIdCardInfoSupportMessage)
                            {
                                CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("readUserList"),
                                                                 LocalizeManager.GetLocalized("Failed"),
                                                                 LocalizeManager.GetLocalized("idCardInformatinoNotImported"),
                                                                 ProgressSenderIconList.error, true);
                            }
                            CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                                                                LocalizeManager.GetLocalized("Success"),
                                                                string.Empty,
                                                                ProgressSenderIconList.successfully, true);

                        }
                        else
                        {
                            failed = true;
                            CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                                                          LocalizeManager.GetLocalized("Failed"),
                                                                          LocalizeManager.GetLocalized("allInformationNotImported"),
                                                                          ProgressSenderIconList.error, true);
                        }
                        // Warnings still give Result true, but the window stays open so the user
                        // can read what was not imported.
                        if (csvReader.IsInvalidDataMessage || csvReader.IsIdCardInfoSupportMessage || failed)
                        {                        
                            sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                            sender.OpenDetails();
                            sender.Result = true;
                            sender.ThreadFinished();
                            return;
                        }                        
                        
                        sender.Result = true;
                        sender.CloseProgress();
                        return;
                    default:
                        CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                        CoperUtilites.AddExtendedMessage(sender,sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                              LocalizeManager.GetLocalized("Failed"), 
                                              LocalizeManager.GetLocalized("MsCsvFormatUndefined"),
                                              ProgressSenderIconList.error, true);
                        sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                        sender.OpenDetails();
                        sender.Result = false;
                        sender.ThreadFinished();
                        return;                        
                }
                #endregion

                #region Check DeviceUserList
                try
                {
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks load document");
                    // The whole file is loaded into the shared document with no external
                    // resolution, only to check its root.
                    document = new XmlDocument();
                    document.XmlResolver = null;

                    using (FileStream dfs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                        document.Load(dfs);
                }
                catch (IOException)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                              LocalizeManager.GetLocalized("Failed"), 
                                              LocalizeManager.GetLocalized("cantReadFile"),
                                              ProgressSenderIconList.error, true);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;               
                }                    
                catch(Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Cant load file " + sourceFilePath);
                    CoperUtilites.AddExtendedMessage(sender,sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                              LocalizeManager.GetLocalized("Failed"),
                                              LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                              ProgressSenderIconList.error, true);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();
                    return;
                }
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks DeviceUserList");
                try {                    
                    XmlElement root = document.DocumentElement;

                    // Any root other than the three known names rejects the file.
                    if (root.Name != name &&                                                
                                                root.Name != XML_MAIN_SECTION_V5_2 &&
                                                root.Name != XML_MAIN_SECTION_V5_2_SIMPLELOGINS
                                                )
                    {
                        CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users");
                        CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                              LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                              ProgressSenderIconList.error, true);
                        sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                        sender.OpenDetails();
                        sender.Result = false;
                        sender.ThreadFinished();                                          
                        return;
                    }

                    // The old root is accepted without a checksum; the two newer roots must pass
                    // CheckChecksum, which matches the checksum WriteToXml adds.
                    if (root.Name == XML_MAIN_SECTION_V5_2 ||
                                                root.Name == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                       if (!CoperUtilites.CheckChecksum(sourceFilePath))
                           throw new Fenvevo.Device.Services.MultiSetService.FileInvalidException();
                }
                catch (Exception)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users");
                    CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                          LocalizeManager.GetLocalized("Failed"), 
                                          LocalizeManager.GetLocalized("fileHasWrongFormate"),
                                          ProgressSenderIconList.error, true);
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();                   
                    return;
                }
                #endregion               
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks read");
                // Parses the file a second time, this time as a stream, and reports its own
                // success or failure messages.
                ReadFromXml(threadData);
                if (fakeUserController == null)
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users (read)");
                    sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                    sender.OpenDetails();
                    sender.Result = false;
                    sender.ThreadFinished();                    
                    return;                    
                }
                CoperUtilites.WriteLog("MultiSet: UserListCopier: Validate end Success");
                // Success sets Result true and closes the window, so SetSourceFile returns without
                // throwing.
                sender.Result = true;
                sender.CloseProgress();
                
            }
            catch (Exception ex)
            {
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " unknown exeption");
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"),
                                      LocalizeManager.GetLocalized("Failed"),
                                      LocalizeManager.GetLocalized("fileHasWrongFormate"), 
                                      ProgressSenderIconList.error, true);
                sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                sender.OpenDetails();
                sender.Result = false;
                sender.ThreadFinished(); 
            }
        }

        /// <summary>
        /// Replaces the shared document with a new one holding an XML 1.0 declaration with no
        /// encoding or standalone value, followed by the single root built from a snapshot.
        /// </summary>
        private void CreateDocument(object threadData)
        {
            if (fakeUserController == null || threadData == null)
                return;

            document = new XmlDocument();
            XmlDeclaration xnode =  document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(xnode);
            
            XmlElement element = CreateBaseElement(threadData);
            document.AppendChild(element);            
        }

        /// <summary>
        /// Always writes the newest layout: a DeviceUserList_v5_2_SimpleLogins root with one Item
        /// per user followed by one Item per simple login. Each Item advances the bar by one,
        /// matching the file share of StartCopy's maximum.
        /// </summary>
        private XmlElement CreateBaseElement(object threadData)
        {
            IProgressSender sender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            //v5.2
            XmlElement mainElement = document.CreateElement(XML_MAIN_SECTION_V5_2_SIMPLELOGINS);

            UserListValue users;
            FakeUserController localFakeUserController = null;

            // Reads a mutex-guarded clone, so the device threads running at the same time are not
            // affected.
            localFakeUserController = GetCopyUserController();
            users = localFakeUserController.GetUserList();
            List<AccountValue> accValues = localFakeUserController.GetAccountCodes();

            // Users.
            foreach (UserValue user in users.Users)
            {
                XmlElement userElement = document.CreateElement(XML_ITEM);
                AddAttribute(XML_TYPE, XML_USER, userElement);
                string accountName = null;
                // The written account name is that of the last account whose code matches, and
                // "Other" when the user's code is "Other" or matches none. For example, code "12"
                // with account {"12","Sales"} writes UserAccountCode "Sales" and UserAccountID
                // "12".
                foreach (AccountValue accVal in accValues)
                {
                    if (!user.UserAccountCode.Equals("Other") && accVal.Code.Equals(user.UserAccountCode))
                        accountName = accVal.Name;
                }
                if (accountName != null) AddAttribute(XML_USER_ACCOUNT_CODE, accountName, userElement); else AddAttribute(XML_USER_ACCOUNT_CODE, "Other", userElement);
                AddAttribute(XML_USER_ACCOUNT_ID, user.UserAccountCode, userElement);
                AddAttribute(XML_USER_AUTHORITY, user.UserAuthority.ToString(), userElement);
                AddAttribute(XML_USER_EMAIL, user.UserEmail, userElement);
                AddAttribute(XML_USER_LOGIN, user.UserLogin, userElement);
                AddAttribute(XML_USER_NAME, user.UserName, userElement);
                AddAttribute(XML_USER_NAME_KANA, user.UserNameKana, userElement);
                // Passwords are protected before writing, and an empty one stays empty.
                AddAttribute(XML_USER_PASSWORD, ProtectPassword(user.UserPassword), userElement);

                AddAttribute(XML_USER_LANGUAGE, user.UserLanguage, userElement);
                AddAttribute(XML_USER_DEFAULT_OPERATION, user.UserDefaultOperation, userElement);
                AddAttribute(XML_USER_DEFAULT_SEND_OPERATION, user.UserSendDefaultOperation, userElement);
                AddAttribute(XML_USER_ID_CARD_INFORMATION, user.UserIdCardInformation, userElement);
                AddAttribute(XML_USER_R_PRINT_BLACK_AND_WHITE, user.RestrPrintBlackAndWhite.ToString(), userElement);
                AddAttribute(XML_USER_R_PRINT_FULL_COLOR, user.RestrPrintFullColor.ToString(), userElement);
                AddAttribute(XML_USER_R_COPY_BLACK_AND_WHITE, user.RestrCopyBlackAndWhite.ToString(), userElement);
                AddAttribute(XML_USER_R_COPY_SINGLE_COLOR, user.RestrCopySingleColor.ToString(), userElement);
                AddAttribute(XML_USER_R_COPY_FULL_COLOR, user.RestrCopyFullColor.ToString(), userElement);
                AddAttribute(XML_USER_R_FAX_TX, user.RestrFaxTX.ToString(), userElement);
                AddAttribute(XML_USER_R_SEND, user.RestrSend.ToString(), userElement);
                AddAttribute(XML_USER_R_STORE_IN_BOX, user.RestrStoreInBox.ToString(), userElement);
                AddAttribute(XML_USER_R_STORING_IN_MEMORY, user.RestrStoringInMemory.ToString(), userElement);
                mainElement.AppendChild(userElement);
                sender.IncrementProgress();
            }
            // Simple logins.
            List<SimpleLoginValue> simpleLogins = localFakeUserController.GetSimpleLoginList(null);

            // Simple logins follow the users in the same root, told apart by their Type attribute.
            foreach (SimpleLoginValue sl in simpleLogins)
            {
                XmlElement slElement = document.CreateElement(XML_ITEM);
                AddAttribute(XML_TYPE, XML_SIMPLELOGIN, slElement);
                AddAttribute(XML_SIMPLELOGIN_NUMBER, sl.ID.ToString(), slElement);
                AddAttribute(XML_SIMPLELOGIN_ICON, sl.IconID.ToString(), slElement);
                AddAttribute(XML_SIMPLELOGIN_NAME, sl.Name, slElement);
                AddAttribute(XML_SIMPLELOGIN_AUTHENTICATIONMODE, sl.AuthenticationMode.ToString(), slElement);
                AddAttribute(XML_SIMPLELOGIN_LOGINUSERNAME, sl.LoginUserName, slElement);
                AddAttribute(XML_SIMPLELOGIN_LOGINPASSWORD, ProtectPassword(sl.LoginPassword), slElement);
                AddAttribute(XML_SIMPLELOGIN_PASSWORDLOGIN, sl.PasswordLogin.ToString(), slElement);                
                mainElement.AppendChild(slElement);
                sender.IncrementProgress();
            }            
            return mainElement;
        }

        /// <summary>
        /// Returns an empty string for a null or empty password and when protection fails; the
        /// failure is logged with the still-empty result, never with the input.
        /// </summary>
        private static string ProtectPassword(string passwrod)
        {
            String protectedPassword = "";
            try
            {
                if (passwrod != null && !passwrod.Equals(""))
                    protectedPassword = ProtectionService.Instance.PasswordProtector.Protect(passwrod);
            }
            catch (ProtectionException ex)
            {
                CoperUtilites.WriteErrorLog(String.Format("password: {0} cannot be protected. Reason: {1}", protectedPassword, ex.Message));
                protectedPassword = String.Empty;
            }
            return protectedPassword;
        }

        /// <summary>
        /// Mirror of ProtectPassword: null, empty or unreadable input gives an empty string, and a
        /// failure is logged without the value.
        /// </summary>
        private static string UnprotectPassword(string protectedPassword)
        {
            String unprotectedPassword = String.Empty;
            try
            {
                if (protectedPassword != null && !protectedPassword.Equals(""))
                    unprotectedPassword = ProtectionService.Instance.PasswordProtector.Unprotect(protectedPassword);
            }
            catch (ProtectionException ex)
            {
                CoperUtilites.WriteErrorLog(String.Format("ProtectedPassword cannot be unprotected. Reason: {0}", ex.Message));
                unprotectedPassword = String.Empty;
            }
            return unprotectedPassword;
        }

        /// <summary>
        /// Builds the old element-per-field shape, a child element named after the field with its
        /// value in a value attribute, inside the shared document.
        /// </summary>
        private void AddElement(string name, string value, XmlElement child)
        {

            XmlElement element = document.CreateElement(name);
            XmlAttribute valueName = document.CreateAttribute(XML_VALUE);
            valueName.Value = value;
            element.Attributes.Append(valueName);
            child.AppendChild(element);
        }

        /// <summary>
        /// The attribute is created by the shared document, so the element passed in must belong to
        /// that same document; XmlDocument rejects appending a node created by another document.
        /// </summary>
        private void AddAttribute(string name, string value, XmlElement child)
        {
            XmlAttribute valueName = document.CreateAttribute(name);
            valueName.Value = value;
            child.Attributes.Append(valueName);
        }

        /// <summary>
        /// Only a missing attribute gets the default; an attribute present with an empty value is
        /// returned as an empty string.
        /// </summary>
        private string GetAttributeValue(XmlReader reader, string attributeName, string defaultValue)
        {
            string res = reader.GetAttribute(attributeName);
            if (res == null)
                res = defaultValue;
            return res;
        }
        #endregion
    }
}
