/*
 * Copies a device user list, and any simple-login entries, from one source to any number of
 * destination devices and an optional destination file. The source can be a device or an XML or
 * CSV file. A device is read on a background thread, after an administrator login. A file is
 * validated and parsed on the caller's thread. Either way the data lands in an in-memory
 * FakeUserController. Copy then starts one writer thread per destination device, plus one file
 * writer, and joins them all before it sets FinishEvent. Each writer works on a clone taken under
 * a mutex. Cancellation and failures travel through the IProgressSender's IsCanceled and Result,
 * and through global event handlers that are added and removed around each device call.
 */
namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Xml;

	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using Fenvevo.Device.Applications.CommonDeviceProperties.ServiceTools;
	using Fenvevo.Core.Adaptors;
	using Fenvevo.Core.Properties;
	using Fenvevo.Core.Security;
	using Fenvevo.Core.Security.Protection;
	using Fenvevo.Core.Services.Messaging;
	using Fenvevo.Device.Controllers.DeviceController;
	using Fenvevo.Device.Controllers.UserController;
	using Fenvevo.Device.Controllers.UserController.Exceptions;
	using Fenvevo.Device.Controllers.UserController.ModelHandling;
	using Fenvevo.Device.Controllers.UserController.SNMP;
	using Fenvevo.Device.Controllers.UserController.ValueObjects;

	using Fenvevo.Device.Data.DeviceInfoData;
	using Fenvevo.Device.Services.DeviceConnection;
	using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
	using Fenvevo.Device.Services.DeviceSettings;
	using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
	using Fenvevo.Device.Services.MultiSetService;
	using Fenvevo.Device.Services.MultiSetService.Exceptions;

    using System.Windows.Forms;
	/// <summary>
	/// Copies user list.
	/// </summary>
    public class UserListService : AddableSettingsServiceBase
    {
        #region Constants
        /// <summary>
        /// Progress units reserved for reading a source device. On a full successful read,
        /// SourceDeviceAuthentication adds 10+30+40+20 and GetDataFromDevice adds
        /// 10+10+15+15+15+15+10+10. Together that is 200, plus one parameterless IncrementProgress
        /// call.
        /// </summary>
        private const int SET_SOURCE_DEVICE_PROGRESS = 200;
        
		/// <summary>
		/// Returned by Name. The same string also serves as a localization key in the progress
		/// messages built by the copy and write methods.
		/// </summary>
		private const string name = "DeviceUserList"; 
        
        private const string sourceFileFilter = "MsXmlCsvULFileFilter";  
        
		/// <summary>
		/// One of three root element names accepted as a user list. IsCorrectFileType,
		/// CheckSourceFile and ReadFromXml accept all three, but CreateBaseElement always writes
		/// the simple-logins root.
		/// </summary>
		private const string XML_MAIN_SECTION = "DeviceUserList";

		private const string XML_MAIN_SECTION_V5_2 = "DeviceUserList_v5_2";

        private const string XML_MAIN_SECTION_V5_2_SIMPLELOGINS = "DeviceUserList_v5_2_SimpleLogins";
        
		/// <summary>
		/// Per-user element of the two element-based formats. In ReadFromXml its start tag begins a
		/// new user and its end tag commits that user to the controller.
		/// </summary>
		private const string XML_USER_VALUE = "UserValue";

		/// <summary>
		/// In the element-based formats each field is a child element, and its value sits in an
		/// attribute with this name. AddElement writes the same shape.
		/// </summary>
		private const string XML_VALUE = "value"; 
        
		/// <summary>
		/// Carries the account name, not the code. In the simple-logins format, UserAccountID
		/// carries the code and this attribute carries the name shown for it.
		/// </summary>
		private const string XML_USER_ACCOUNT_CODE = "UserAccountCode"; 
        
        private const string XML_USER_ACCOUNT_ID = "UserAccountID";
        
		private const string XML_USER_AUTHORITY  = "UserAuthority"; 
        
		private const string XML_USER_EMAIL = "UserEmail";  

        /// <summary>
        /// UserEmail, UserLogin, UserName, UserNameKana and UserPassword must match UserValue
        /// property names. ReadFromXml sets them by reflection, using the element's local name as
        /// the property name.
        /// </summary>
        private const string XML_USER_LOGIN = "UserLogin";
        
		private const string XML_USER_NAME = "UserName"; 
        
		private const string XML_USER_NAME_KANA = "UserNameKana";

		private const string XML_USER_PASSWORD = "UserPassword"; 
        
        private const string XML_USER_LANGUAGE = "UserLanguage";

        private const string XML_USER_DEFAULT_OPERATION = "UserDefaultOperation";

        private const string XML_DEFAULT_APPLICATOIN_NAME = "UserDefaultApplicationName";

        private const string XML_USER_DEFAULT_SEND_OPERATION = "UserDefaultSendOperation";
        
        private const string XML_USER_DEFAULT_ADDRESS_BOOK = "UserDefaultAdressBookType";
        
        private const string XML_USER_ID_CARD_INFORMATION = "UserIdCardInformation";

        /// <summary>
        /// Most restriction attributes are read back with bool.Parse, so a file in the
        /// simple-logins format must contain them. The exceptions are duplex, combine and eco,
        /// which fall back to empty.
        /// </summary>
        private const string XML_USER_R_PRINT_BLACK_AND_WHITE = "UserRPrintBlackAndWhite";

        private const string XML_USER_R_PRINT_FULL_COLOR = "UserRPrintFullColor";

        private const string XML_USER_R_COPY_BLACK_AND_WHITE = "UserRCopyBlackAndWhite";
        
        private const string XML_USER_R_COPY_SINGLE_COLOR = "UserRCopySingleColor";

        private const string XML_USER_R_COPY_FULL_COLOR = "UserRCopyFullColor";

        private const string XML_USER_R_COPY_PRINT_DUPLEX = "UserRCopyPrintDuplex";
        
        private const string XML_USER_R_COPY_PRINT_COMBINE = "UserRCopyPrintCombine";

        private const string XML_USER_R_COPY_PRINT_ECO = "UserRCopyPrintEco";

        private const string XML_USER_R_FAX_TX = "UserRFaxTX";

        private const string XML_USER_R_SEND = "UserRSend";

        private const string XML_USER_R_STORE_IN_BOX = "UserRStoringInBox";

        private const string XML_USER_R_STORING_IN_MEMORY = "UserRStoringInMemory";
        
        /// <summary>
        /// Simple-login attributes. Number, icon, authentication mode and password-login flag are
        /// parsed strictly, so a missing or malformed value ends the whole file read.
        /// </summary>
        private const string XML_SIMPLELOGIN_NUMBER = "SimpleLoginNumber";
        
        private const string XML_SIMPLELOGIN_ICON = "SimpleLoginIcon";
        
        private const string XML_SIMPLELOGIN_NAME = "SimpleLoginName";
        
        private const string XML_SIMPLELOGIN_AUTHENTICATIONMODE = "SimpleLoginAuthenticationMode";
        
        private const string XML_SIMPLELOGIN_LOGINUSERNAME = "SimpleLoginLoginUserName";
        
        private const string XML_SIMPLELOGIN_LOGINPASSWORD = "SimpleLoginLoginPassword";
        
        private const string XML_SIMPLELOGIN_PASSWORDLOGIN = "SimpleLoginPasswordLogin";
        
        /// <summary>
        /// In the simple-logins format every entry is an Item element, and its Type attribute says
        /// whether it holds a user or a simple login.
        /// </summary>
        private const string XML_ITEM = "Item";

        private const string XML_TYPE = "Type";

        private const string XML_USER = "User";

        private const string XML_SIMPLELOGIN = "SimpleLogin";

		/// <summary>
		/// Appended to the directory of the executing assembly, so the leading backslash is the
		/// path separator.
		/// </summary>
		private const string SCHEMA_FILE_NAME = @"\XmlSchemas\UserListXMLSchema.xsd"; 
        
		#endregion
		#region Variables
		/// <summary>
		/// Cached result of IsSupportedSource. It is only recomputed while isCheckSource is true.
		/// </summary>
		private bool isSupportedBySource;

		private bool isSupportedByDestination;
		
		/// <summary>
		/// Only one of sourceDeviceID and sourceFilePath is non-empty, because SetSourceDevice and
		/// SetSourceFile each clear the other. IsSupportedSource and StartCopy use this to tell
		/// which kind of source is set.
		/// </summary>
		private string sourceDeviceID;

		private string sourceFilePath;

		private bool _isDataChanged = false;

		/// <summary>
		/// Set by SetDestinationType. It drives CreateUserModel, CreateEmptyController, the CSV
		/// reader and the destination support check, so a source read before it is set builds its
		/// model from the old value.
		/// </summary>
		private string targetModelName;

		private List<string> targetDeviceIDs;

		private string targetFilePath;

		/// <summary>
		/// Copied from the update parameters in SetSourceFile. CheckSourceFile shows validation
		/// messages only when this equals sourceFilePath.
		/// </summary>
		private string originFilePath;

		/// <summary>
		/// Set to true whenever the source changes, so the next read of IsSupportedBySource
		/// recomputes the cached value.
		/// </summary>
		private bool isCheckSource;

		/// <summary>
		/// Holds the list read from the source. Null means no source has been read yet, or the read
		/// failed or was cancelled. IsInitialized and StartCopy depend on that.
		/// </summary>
		private FakeUserController fakeUserController;

		/// <summary>
		/// Live controller for the source device. It is only used while GetDataFromDevice reads
		/// from it, and the cancel handler there calls CancelCurrentOperation on it.
		/// </summary>
		private IUserController sourceDeviceUserController;

		/// <summary>
		/// Shared XML document. CheckSourceFile loads the source into it for validation, and
		/// CreateDocument replaces it with the output tree that WriteToXml saves.
		/// </summary>
		private XmlDocument document;

		/// <summary>
		/// Taken in GetCopyUserController so that clones of fakeUserController are made one at a
		/// time by the concurrent writer threads.
		/// </summary>
		private Mutex mUserController;

        /// <summary>
        /// Static, so source reads are serialized across every instance of the service. The nested
        /// locks on it in SourceDeviceAuthentication re-enter, because Monitor locks are reentrant
        /// for the owning thread.
        /// </summary>
        private static object _staticObject = new object();
		#endregion

		/// <summary>
		/// isCheckSource starts true so that the first read of IsSupportedBySource computes
		/// support. The mutex is created without an owner.
		/// </summary>
		public UserListService()
		{
			isCheckSource            = true;
			targetDeviceIDs          = new List<string>();
			mUserController          = new Mutex(false);
		}
		#region Properties
		/// <summary>
		/// Gets the name of the service.
		/// </summary>
		public override string Name
		{
			get
			{
                return name;
			}
		}
		/// <summary>
		/// Gets the status of source support of <see cref="IMultiSetService"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if source support specified <see cref="IMultiSetService"/>; otherwise, <c>false</c>.
		/// </value>
		public override bool IsSupportedBySource
		{
			get
			{
				// Support is computed lazily, on the first read after a source change, and then
				// served from the cache.
				if (isCheckSource) IsSupportedSource();
				return isSupportedBySource;
			}
		}
		/// <summary>
		/// Determines whether the device supports the current <see cref="IMultiSetService"/>.
		/// </summary>
		/// <param name="deviceId">The device id.</param>
		/// <returns>
		///     <c>true</c> if the specified device is supported as source; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			// Any exception, such as a device missing from the info database, makes the device
			// count as unsupported instead of propagating.
			try
			{
                // A flag test. The model's generation must share at least one bit with WC2, WC3 or
                // UnifiedScan, otherwise the device cannot be a source.
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
                if ((deviceGeneration & (DeviceGeneration.WC2 | DeviceGeneration.WC3 | DeviceGeneration.UnifiedScan )) == 0)
                {
                    return false;
                }

                // The device column only has to contain "Yes" somewhere. A null, empty or
                // non-string value returns false.
                string value = DeviceInfoMemoryDB.GetPropertyByColumnName( deviceId, "SUPPORT_USER_LIST") as string;
                if (!String.IsNullOrEmpty(value) && value.Contains("Yes")) return true;
                return false;
			}
			catch (Exception) { return false; }
		}
		/// <summary>
		/// Gets the status of destination support of <see cref="IMultiSetService"/>.
		/// </summary>
		/// <value>
		/// <c>true</c> if destination support specified <see cref="IMultiSetService"/>; otherwise, <c>false</c>.
		/// </value>
		public override bool IsSupportedByDestination
		{
			get
			{
                // Unlike the source check, UnifiedScan is not accepted here, and the check works
                // from the model name rather than a device id. Exceptions from the controller are
                // not caught.
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(targetModelName);
                if ((deviceGeneration & (DeviceGeneration.WC2 | DeviceGeneration.WC3)) == 0)
                {
                    return false;
                }
                else
                {
                    IDeviceController deviceController;
                    deviceController = DeviceController.GetController(targetModelName, null);
                    // Asks the device controller of the target model for a numeric property. Only
                    // an exact "Yes" string value allows the model as a destination.
                    Fenvevo.Device.Controllers.DeviceController.RequestResult result = deviceController.GetProperty(2104325) as Fenvevo.Device.Controllers.DeviceController.RequestResult;
                    return (result != null) && (result.StringValue != null) && (result.StringValue.Equals("Yes"));
                }
			}
		}
		/// <summary>
		/// Gets the destination device ids.
		/// </summary>
		/// <value>The destination device ids.</value>
		public override IEnumerable<string> DestinationDeviceIds
		{
			get
			{
				// Returns the live list rather than a copy, so AddDestinationDevice and
				// ClearDestinationDevices change what an earlier caller sees.
				// SetDestinationDevices does not, because it swaps in a new list.
				return targetDeviceIDs;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is initialized (source is set).
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is initialized; otherwise, <c>false</c>.
		/// </value>
		public override bool IsInitialized
		{
			get
			{
				// True only once a source read has produced a controller, or StartCopy has created
				// an empty one. Failed and cancelled reads leave it false.
				return fakeUserController != null;
			}
		}

		/// <summary>
		/// Gets the source device id.
		/// </summary>
		public string SourceDeviceID
		{
			get
			{
				return sourceDeviceID;
			}
		}

		/// <summary>
		/// Gets the source file path.
		/// </summary>
		public string SourceFilePath
		{
			get
			{
				return sourceFilePath;
			}
		}

		/// <summary>
		/// Gets the user controller holding the read data.
		/// </summary>
		public FakeUserController FakeUserController
		{
			get
			{
				return fakeUserController;
			}
		}

		/// <summary>
		/// Gets the name of the target model.
		/// </summary>
		public string TargetModelName
		{
			get
			{
				return targetModelName;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the data was changed.
		/// </summary>
		public override bool isDataChanged
		{
			get
			{
				return _isDataChanged;
			}
			set
			{
				_isDataChanged = value;
			}
		}
		#endregion
		#region Methodes
		/// <summary>
		/// Gets the number of operations required for the copy process.
		/// </summary>
		/// <returns>
		/// Number of operations required for the copy process.
		/// </returns>
		public override int GetRequiredCopyProgress()
		{
            try
            {
                if (fakeUserController != null)
                {
                    // Budget that matches the per-item increments: one unit per user and per
                    // simple login for each destination device, plus the same again for a file.
                    // For example, 3 devices with 50 users and 4 simple logins and a target file
                    // give 3*54 + 54 = 216.
                    int progress = targetDeviceIDs.Count * (fakeUserController.GetUserList().Users.Count + fakeUserController.GetSimpleLoginsCount());
                    if (!string.IsNullOrEmpty(targetFilePath))
                        progress += fakeUserController.GetUserList().Users.Count + fakeUserController.GetSimpleLoginsCount();
                    // An empty list still reports one unit. StartCopy adds exactly that one
                    // increment when the user list is empty.
                    if (progress == 0)
                        progress++;
                    return progress;
                }
                return 0;
            }
            catch
            {
                // Any failure while counting reports zero units instead of throwing.
                return 0;
            }
		}
		/// <summary>
		/// Gets the required progress for set source device.
		/// </summary>
		/// <returns>
		/// Required progress for set source device.
		/// </returns>
		public override int GetRequiredSetSourceDeviceProgress()
		{
			return SET_SOURCE_DEVICE_PROGRESS;
		}
		/// <summary>
		/// Gets the required progress for set source file.
		/// </summary>
		/// <returns>
		/// Required progress for set source file.
		/// </returns>
		public override int GetRequiredSetSourceFileProgress()
		{
			return base.GetRequiredSetSourceFileProgress();
		}
		/// <summary>
		/// Sets the source device.
		/// </summary>
		/// <param name="deviceId">The device id.</param>
		/// <param name="updateParams">The update params.</param>
		public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
		{
			// Resets all source state before reading. Clearing fakeUserController makes
			// IsInitialized false until the background read finishes.
			sourceDeviceID                  = deviceId;
			sourceFilePath                  = string.Empty;
			fakeUserController              = null;
			isCheckSource                   = true;
			sourceDeviceUserController      = null;
			// With no device there is nothing to read, so FinishEvent is set at once and the
			// caller is not left waiting.
			if (string.IsNullOrEmpty(deviceId))
			{
				updateParams.FinishEvent.Set();
				return;
			}
			Hashtable hashtable           = new Hashtable();
			hashtable["updateProgressParams"] = updateParams;
			hashtable["deviceId"]             = deviceId;
			// The read runs on its own thread, and this call returns immediately.
			// SourceDeviceAuthentication sets FinishEvent in its finally block when it is done.
			Thread thread					= new Thread(SourceDeviceAuthentication);
			thread.Start(hashtable);
		}
		/// <summary>
		/// Sets the source file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="updateParams">The update params.</param>
		public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
		{
			// Same reset as SetSourceDevice, but the file is checked and read synchronously on the
			// calling thread.
			sourceFilePath               = fileName;
			sourceDeviceID               = string.Empty;
			fakeUserController           = null;
			isCheckSource                = true;
			sourceDeviceUserController   = null;
			if (string.IsNullOrEmpty(fileName))
			{
				updateParams.FinishEvent.Set();
				return;
			}
			try
			{
				originFilePath            = updateParams.OriginFilePath;
				Hashtable hashtable     = new Hashtable();
				hashtable["updateProgressParams"] = updateParams;
				// CheckSourceFile handles most failures itself and sets progressSender.Result.
				// Only exceptions escaping it reach the catch below.
				CheckSourceFile(hashtable);
			}
			catch 
			{
				fakeUserController           = null;
				sourceDeviceUserController   = null;
				// An escaping exception is reported as a communication failure. The finally block
				// still sets FinishEvent on this path.
				updateParams.ProgresssSender.Result = new SourceCommunicationException(); 
				return;
			}
			finally
			{
				updateParams.FinishEvent.Set();
			}
		}
		/// <summary>
		/// Determines whether the file name is correct for current service.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>
		/// 	<c>true</c> if the file name is correct for current service; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsCorrectFileType(string fileName)
		{
            // Only the extension picks the format. A .csv file is accepted without being opened,
            // while an .xml file is loaded and accepted only if its root is one of the three
            // user-list roots.
            string extension = Path.GetExtension(fileName).ToLower();
            if (extension == ".xml")
            {
                CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Started: " + fileName);
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external resources that the file
                    // refers to.
                    doc.XmlResolver = null;
                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        doc.Load(fs);
                    }
                    XmlElement root = doc.DocumentElement;
                    if (root != null)
                    {
                        CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: rootName: " + root.Name);
                        if (root.Name == XML_MAIN_SECTION
                            || root.Name == XML_MAIN_SECTION_V5_2
                            || root.Name == XML_MAIN_SECTION_V5_2_SIMPLELOGINS) return true;
                    }
                }
                catch (Exception ex)
                {
                    // Load errors are logged and make the file count as the wrong type. They are
                    // not passed on to the caller.
                    CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Ex.Nessage: " + ex.Message);
                    CoperUtilites.WriteDebugLog("MultiSet: Users: IsCorrectFileType: Ex.StackTrace: " + ex.StackTrace);
                }
                return false;
            }
            else if (extension == ".csv") return true;
            else return false;
		}
		/// <summary>
		/// Sets the type of the destination.
		/// </summary>
		/// <param name="modelName">Name of the model.</param>
		public override void SetDestinationType(string modelName)
		{
			// Only records the model. CreateUserModel reads it at the time a source is read, so
			// the destination type needs setting before the source.
			targetModelName             = modelName;
		}
		/// <summary>
		/// Clears the destination devices.
		/// </summary>
		public override void ClearDestinationDevices()
		{
			targetDeviceIDs.Clear();
		}
		/// <summary>
		/// Adds the destination device.
		/// </summary>
		/// <param name="devieceId">The device id.</param>
		public override void AddDestinationDevice(string devieceId)
		{
			// Duplicates are not filtered. Each entry gets its own writer thread in StartCopy.
			targetDeviceIDs.Add(devieceId);
		}
		/// <summary>
		/// Sets the destination devices.
		/// </summary>
		/// <param name="deviceIds">The device ids.</param>
		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{
			// Replaces the list instead of clearing it, so an enumeration obtained earlier from
			// DestinationDeviceIds keeps the old contents.
			targetDeviceIDs             = new List<string>();
			foreach(string id in deviceIds)
				targetDeviceIDs.Add(id);
		}
		/// <summary>
		/// Sets the destination file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		public override void SetDestinationFile(string fileName)
		{
			// A null or empty path turns file output off. In StartCopy, the extension of this path
			// picks the CSV or the XML writer.
			targetFilePath              = fileName;
		}
		/// <summary>
		/// Copies the settings to destination devices and (or) to destination xml file.
		/// </summary>
		/// <param name="updateParams">The update params.</param>
		public override void Copy(UpdateProgressParams updateParams)
		{
			Hashtable hashtable;
			Thread thread;
			hashtable                   = new Hashtable();
			hashtable["updateParams"]       = updateParams;
			// Copy returns immediately. StartCopy sets FinishEvent when every writer has finished.
			thread                      = new Thread(StartCopy);
			thread.Start(hashtable);

		}

        public override GuiCheckLogin.LoginLevel GetLoginLevelForSourceDevice(String deviceId)
        {
            // The source device always requires an administrator login, whatever the device id.
            // SourceDeviceAuthentication logs in at the same level.
            return GuiCheckLogin.LoginLevel.Admin;
        }

		public int getDestDeviceCount()
		{
           if (targetDeviceIDs != null) return targetDeviceIDs.Count;
		   else return 0;
		}
		#endregion
        		#region Local methodes
		private void IsSupportedSource()
		{
			// The flag is cleared first, so this runs once per source change. A file source, or no
			// source at all, counts as supported; only a device is checked.
			isCheckSource          = false;
			if (!string.IsNullOrEmpty(sourceFilePath)) 
			{
				isSupportedBySource = true;
			}
			else if (!string.IsNullOrEmpty(sourceDeviceID))
			{
				isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
			}
			else isSupportedBySource = true;
		}

		private void IsSupportedDestination()
		{
			if (targetDeviceIDs.Count != 0)
			{
				// Applies the source-device rules to the first destination only. The rest of the
				// list is not checked.
				isSupportedByDestination = IsSupportedAsSourceDevice(targetDeviceIDs[0]);
			}
			else
			{
				isSupportedByDestination = false;
			}
		}

		private UserValue RequestUser()
		{
			// Shows a modal login dialog and returns its credentials, or null when the user does
			// not press OK.
			LoginDialog loginDialog     = new LoginDialog();
			loginDialog.HeaderText      = LocalizeManager.GetLocalized("loginUserWindowCaption");
			DialogResult result         = loginDialog.ShowDialog();
			if (result == DialogResult.OK)
				return new UserValue(loginDialog.Login, loginDialog.Password);
			else return null;
		}

		private DialogResult ShowPaaswordWarning()
		{
			// OK/Cancel question about passwords. SourceDeviceAuthentication aborts the read when
			// Cancel is chosen.
			return MessageBox.Show(LocalizeManager.GetLocalized("cantGetPassword"), LocalizeManager.GetLocalized("tool_multiset_prop"),MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}
		#region Thread Operation
		#region Source device authentication
		/// <summary>
		/// Authenticates at the source device and reads its user list.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		private void SourceDeviceAuthentication(object threadData)
		{

			UpdateProgressParams updateParams         = null;
			IProgressSender progressSender              = null;
			if (threadData != null)
			{
				// The thread data is the hashtable built in SetSourceDevice. Its
				// "updateProgressParams" entry carries the sender and the FinishEvent.
				updateParams                             = ((Hashtable)threadData)["updateProgressParams"] as UpdateProgressParams;
				progressSender                           = updateParams.ProgresssSender;
				if (updateParams.UpdateProgressSenderHeader)
					progressSender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
			}
			else return;
			try
			{
				// The whole read, login included, runs under the static lock, so two services
				// never read source devices at the same time.
				lock (_staticObject)
				{
					// An unsupported device ends the read with no Result set and
					// fakeUserController left null. The finally block still signals FinishEvent.
					if (!IsSupportedAsSourceDevice(sourceDeviceID)) return;
					progressSender.IncrementProgress( 10 );
					sourceDeviceUserController          = null;
					// Administrator login through the shared login helper. On success, the
					// device's primary connection supplies the adaptor parameters and stored
					// access credentials used to build the source controller.
					if( GuiCheckLogin.Login( progressSender, sourceDeviceID, GuiCheckLogin.LoginLevel.Admin ) )
					{
						progressSender.IncrementProgress(30); 
						try
						{
							DeviceConnection deviceConnection   = DeviceConnection.Instance;
							ConnectionInfo sourceConnectInfo    = deviceConnection.GetPrimaryConnection(sourceDeviceID);
							AdaptorParams sourceAdaptorParams   = sourceConnectInfo.GetAdaptorParams();
							UserValue sourceUserValue           = new UserValue(sourceConnectInfo.Login.UserAccessLogin, sourceConnectInfo.Login.UserAccessPassword);
							string deviceModel                  = DeviceInfoMemoryDB.GetCorrectModelName(sourceDeviceID);
							sourceDeviceUserController          = UserController.GetController(sourceUserValue,sourceAdaptorParams, deviceModel);
							progressSender.IncrementProgress(40);
						}
						catch (Exception)
						{
							sourceDeviceUserController = null;
							if(updateParams.UpdateProgressSenderHeader)
							  progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
							sourceDeviceUserController = null;
							CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
							CoperUtilites.AddExtendedMessage(progressSender, sourceDeviceID, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.error, false);
							progressSender.OpenDetails();
							progressSender.Result = new SourceCommunicationException();
							return;
						}
					}
					else
					{
						sourceDeviceUserController = null;
						// A cancel, or an earlier communication failure, ends quietly. Otherwise
						// the reported reason is taken from Result: an Exception's message, a
						// plain string, or the default authentication error text.
						if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException)
						{
							progressSender.Result = new SourceCommunicationException();
							return;
						}
						if(updateParams.UpdateProgressSenderHeader)
						  progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
						string reason                   = LocalizeManager.GetLocalized("authenticationError");
						if (progressSender.Result is Exception)
						reason = ((Exception)progressSender.Result).Message;
						else if (progressSender.Result is string)
						reason = (string)progressSender.Result;
						CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
						CoperUtilites.AddExtendedMessage(progressSender, sourceDeviceID, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), reason, ProgressSenderIconList.error, false);
						progressSender.OpenDetails();
						progressSender.Result = new SourceCommunicationException();
						return;
					}
					lock (_staticObject)
					{
						if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException)
						{
							progressSender.Result = new SourceCommunicationException();
							return;
						}
						// SNMP controllers get a one-time warning per LoadingWindow, tracked
						// through a parameter key. A run that shares one window asks only once.
						// Choosing Cancel closes the window with a Cancel result.
						if (sourceDeviceUserController is SNMPUserController)
						{
							if (progressSender is LoadingWindow)
							{
								LoadingWindow loadingWindow = progressSender as LoadingWindow;
								if (!loadingWindow.Parameters.ContainsKey("UserListService_MessageShown"))
								{
									loadingWindow.Parameters["UserListService_MessageShown"] = true;
									if (progressSender.IsCanceled)
									{
										progressSender.Result = new SourceCommunicationException();
										return;
									}
									// The warning dialog runs through the sender's InvokeMethod,
									// which returns the user's choice as a DialogResult.
									DialogResult result = (DialogResult)progressSender.InvokeMethod(new ShowPaaswordWarningDelegate(ShowPaaswordWarning));
									if (result == DialogResult.Cancel)
									{
										progressSender.Result = new SourceCommunicationException();
										loadingWindow.DialogResult = DialogResult.Cancel;
										return;
									}
									if (progressSender.IsCanceled)
									{
										progressSender.Result = new SourceCommunicationException();
										return;
									}
								}
							}
						}
					}
					lock (_staticObject)
					{
						if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException)
						{
							progressSender.Result = new SourceCommunicationException();
							return;
						}
						// The read reuses the same thread data, so GetDataFromDevice reports to
						// the same sender and header settings.
						GetDataFromDevice(threadData);
					}
					progressSender.IncrementProgress(20);
					// A cancel during the read drops both controllers, so IsInitialized stays
					// false.
					if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException)
					{
						sourceDeviceUserController = null;
						fakeUserController = null;
						return;
					}	
					// A null controller without a cancel means GetDataFromDevice failed; it has
					// already added its own detail message.
					if (fakeUserController == null)
					{
						if(updateParams.UpdateProgressSenderHeader)
						  progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
						progressSender.OpenDetails();
						progressSender.Result = new SourceCommunicationException();
						return;
					}
				}
			}
			finally
			{
				// Runs on every exit from the try block, including the early returns, so the
				// waiting caller is always released.
				updateParams.FinishEvent.Set();
			}

		}
		/// <summary>
		/// Reads the user list from the source device.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		private void GetDataFromDevice(object threadData)
		{
			UpdateProgressParams updateParams			= null;
			IProgressSender sender						= null;
			if (threadData != null)
			{
				updateParams							= ((Hashtable)threadData)["updateProgressParams"] as UpdateProgressParams;
				sender									= updateParams.ProgresssSender;
				if (updateParams.UpdateProgressSenderHeader)
					sender.SetHeaderText(LocalizeManager.GetLocalized("readingUserList"));
			}
			else return;
			sender.IncrementProgress(10);
			// The controller is created before any data is fetched. Every cancel check below
			// resets it to null, so a partial read never counts as initialized.
			fakeUserController							= new FakeUserController();
			if (sender != null)
			{
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
				if (updateParams.UpdateProgressSenderHeader)
					sender.SetHeaderText(LocalizeManager.GetLocalized("readingUserList"));

				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
				sender.IncrementProgress();
			}
            sender.IncrementProgress(10);
			IEventManager eventManager        = EventManagerFactory.GetEventManager();
			// While a device call is running, a LOADING_WINDOW_CANCELED event that finds the
			// sender cancelled broadcasts a cancel event for this device and stops the
			// controller's current operation. The handler is removed in the finally block.
			GlobalEventHandler handler        = delegate(object senderE, GlobalEventArgs e)
			{
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					GlobalEventArgs args2     = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
					args2["device_id"] = sourceDeviceID;
					EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, args2 );
					sourceDeviceUserController.CancelCurrentOperation();
				}
			};
			eventManager.AddHandler("LOADING_WINDOW_CANCELED", handler);
			try
			{
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
				// Reads in a fixed order: account codes, a user model for the target, users,
				// simple logins, then languages and operations. A cancel check sits between the
				// steps, so a cancel takes effect at the next boundary.
				fakeUserController.AccountCodes = sourceDeviceUserController.GetAccountCodes();
				sender.IncrementProgress(15);
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
				CreateUserModel();
				sender.IncrementProgress(15);
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
				fakeUserController.Users = sourceDeviceUserController.GetUserList();
				sender.IncrementProgress(15);
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
                // Simple logins are copied only when both the source device's model and the target
                // model support them.
                if (sourceDeviceUserController.GetUserModel().IsSimpleLoginsSupported()
                    && fakeUserController.GetUserModel().IsSimpleLoginsSupported())
				{
					List<SimpleLoginValue> simpleLogins = sourceDeviceUserController.GetSimpleLoginList(null);
					if (simpleLogins != null)
					{
						// Drops the first local default-admin entry. Breaking right after Remove
						// keeps the loop from advancing an enumerator over the changed list, so at
						// most one entry is removed.
						foreach (SimpleLoginValue login in simpleLogins)
							if (login.AuthenticationMode == AuthenticationTypes.Local && login.IsLocalDefaultAdmin)
							{
								simpleLogins.Remove(login);
								break;
							}
						fakeUserController.SimpleLogins = simpleLogins;
					}
				}
				sender.IncrementProgress(15);
				fakeUserController.AllLanguages = sourceDeviceUserController.AllLanguages;
				fakeUserController.AllOperations = sourceDeviceUserController.AllOperations;
				sender.IncrementProgress(10);
			}
			catch (Exception ex)
			{
				// Failures after a cancel are silent. Any other failure discards the partial data,
				// logs it, adds a failure detail and marks Result as a communication failure.
				if (sender != null)
				{
					if (sender.IsCanceled || sender.Result is SourceCommunicationException)
					{
						fakeUserController = null;
						return;
					}
					fakeUserController = null;
					if(updateParams.UpdateProgressSenderHeader)
					  sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("cantReadUserList"), CoperUtilites.GetDeviceInformation(sourceDeviceID)));
					CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
					CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
					CoperUtilites.AddExtendedMessage(sender, sourceDeviceID, LocalizeManager.GetLocalized("cantReadUserList"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, false);
					sender.Result = new SourceCommunicationException();
					sender.OpenDetails();
				}
				return;
			}
			finally
			{
				// Runs whether the read succeeded or failed, so later cancel events do not reach
				// this source controller.
				eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", handler);
			}
			sender.IncrementProgress(10);
			if (threadData != null)
			{
				if (sender.IsCanceled || sender.Result is SourceCommunicationException)
				{
					fakeUserController = null;
					return;
				}
			}
            CoperUtilites.WriteLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("readUserList"));
		}
		#endregion
		#region Set Progress To All Devices
		/// <summary>
		/// Writes the user list to a destination device.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		public void SetDataToDevice(object threadData)
		{
			// Runs on its own thread, once per destination device. The thread data holds
			// "progress-sender", "device-id" and "updateHeader"; the last one is unboxed as a
			// bool, so it must be present.
			if (fakeUserController == null || threadData == null) return;
			IProgressSender sender							= (IProgressSender)((Hashtable)threadData)["progress-sender"];
            string deviceID                                 = (string)((Hashtable)threadData)["device-id"];
			bool updateHeader								= (bool)((Hashtable)threadData)["updateHeader"];
            string primaryServer = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "DISPLAY_NAME") as string;
            string ipAddress = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "IP_ADDRESS") as string;
            string hostname = Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "HOST_NAME") as string;
            if (updateHeader)
                sender.SetHeaderText(LocalizeManager.GetLocalized("settingData"));
            // Set by the result handlers and the catch blocks below, and read at the end to choose
            // the final success or failure message for this device.
            bool isError = false;
            // Set by the AUTH_USER_UPDATED_EVENT_NAME handler when the event names this device.
            // The next user in the loop rebuilds the controller and then clears the flag.
            bool isNeedToReinitControler = false;
            FakeUserController copyUserController = null;
            IUserController userController = null;

            GlobalEventHandler handler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs args2 = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
                    args2["device_id"] = deviceID;
                    EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, args2);
                }
            };

            // Handles results of the clear step. It reports only failures for this device, and
            // only when the run is not cancelled, naming the user when the result carries one.
            GlobalEventHandler deleteHandler = delegate(object senderE, GlobalEventArgs e)
            {
                UserControllerResult result = e["USER_CONTROLLER_RESULT"] as UserControllerResult;
                if (result != null)
                {
                    if (result.DeviceID.Equals(deviceID) && !sender.IsCanceled && !result.Result)
                    {
                        if (result.User != null)
                        {
                            CoperUtilites.AddExtendedMessage(sender, result.DeviceID, String.Format(LocalizeManager.GetLocalized("users_cannot_operate"), LocalizeManager.GetLocalized("users_oper_remove"), result.User.UserLogin),
                                LocalizeManager.GetLocalized("Failed"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams), ProgressSenderIconList.error, false);
                        }
                        else
                        {
                            CoperUtilites.AddExtendedMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("users_cannot_remove"),
                                LocalizeManager.GetLocalized("Failed"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams), ProgressSenderIconList.error, false);
                        }
                        if (!result.Result)
                            isError = true;
                    }
                }
            };

            // The handlers capture the userController variable, not its value, so they cancel
            // whichever controller is current when the event fires.
            GlobalEventHandler clearSimpleLoginsCanceledHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled) userController.CancelCurrentOperation();
            };

            // Handles results of adding users. It reports each result for this device and advances
            // progress by result.Count, so progress follows the one-unit-per-user budget from
            // GetRequiredCopyProgress.
            GlobalEventHandler addHandler = delegate(object senderE, GlobalEventArgs e)
            {
                UserControllerResult result = e["USER_CONTROLLER_RESULT"] as UserControllerResult;
                if (result != null)
                {
                    if (result.DeviceID.Equals(deviceID) && !sender.IsCanceled)
                    {
                        if (result.User != null)
                        {
                            CoperUtilites.AddExtendedMessage(sender, result.DeviceID, result.Result ? string.Format(LocalizeManager.GetLocalized("userSet"), result.User.UserLogin) : string.Format(LocalizeManager.GetLocalized("canNotSetUset"), result.User.UserLogin),
                                result.Result ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams), result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error, false);
                        }
                        else
                        {
                            CoperUtilites.AddExtendedMessage(sender, result.DeviceID, LocalizeManager.GetLocalized("Submitting users to device"), result.Result ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams), result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error, false);
                        }
                        if (!result.Result)
                            isError = true;
                        sender.IncrementProgress(result.Count);
                    }
                }
            };

            GlobalEventHandler addCanceledHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled)
                {
                    GlobalEventArgs args2 = new GlobalEventArgs("USER_CONTROLLER_CANCLE_EVENT");
                    args2["device_id"] = deviceID;
                    EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_CANCLE_EVENT", this, args2);
                }
            };

            GlobalEventHandler addSimpleLoginCanceledHandler = delegate(object senderE, GlobalEventArgs e)
            {
                if (sender.IsCanceled) userController.CancelCurrentOperation();
            };

            String operationMessage = LocalizeManager.GetLocalized("users_sl_copying_simple_login_template");
            // Passed straight to AddSimpleLogins. Each result adds one detail line, formatted with
            // the simple login's ID, and one progress unit.
            UserControllerResultDelegate addSimpleLoginResultDelegate = delegate(object senderE, UserControllerResult result)
            {
                if (sender.IsCanceled) userController.CancelCurrentOperation();
                if (result != null)
                {
                    string errorMessage = "";
                    string message = String.Format(operationMessage, result.SimpleLogin.ID);

                    if (!result.Result)
                    {
                        isError = true;
                        errorMessage = CommonOperations.GetReasonMessage(result.Reason, result.FormatParams);
                    }

                    CoperUtilites.AddExtendedMessage(
                        sender,
                        deviceID,
                        message,
                        CommonOperations.GetResultMessage(result.Result),
                        errorMessage,
                        result.Result ? ProgressSenderIconList.successfully : ProgressSenderIconList.error,
                        false
                        );

                    sender.IncrementProgress();
                }
            };

            if (sender.IsCanceled) return;

            // The device must accept an administrator login before anything is written. A failure
            // marks Result with CopySettingsException and skips this device.
            if( !CoperUtilites.CheckLoginWithStandardDeviceColumns( sender, deviceID, GuiCheckLogin.LoginLevel.Admin, Name ) )
            {
                sender.Result = new CopySettingsException();

                CoperUtilites.AddExtendedMessage( sender, deviceID, LocalizeManager.GetLocalized( Name ), "Failed", string.Empty, ProgressSenderIconList.error, false );
                return;
            }

            if (sender.IsCanceled) return;

            DeviceConnection connection;
            ConnectionInfo connectionInfo;
            AdaptorParams adaptorParams;
            UserValue userValue;
            string m;
            try
            {
                #region Authorization

                // The writer works on a clone taken under the mutex, not on the shared controller.
                // The account-code rewrites further down therefore go to the clone's users.
                copyUserController = GetCopyUserController();
                connection = DeviceConnection.Instance;
                connectionInfo = connection.GetPrimaryConnection(deviceID);
                adaptorParams = connectionInfo.GetAdaptorParams();
                userValue = new UserValue(connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword);
                m = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceID);
                userController = UserController.GetController(userValue, adaptorParams, m);

                // DeviceID is set by reflection, and only when the controller type has such a
                // property. For any other controller this is a no-op.
                PropertyInfo property = userController.GetType().GetProperty( "DeviceID" );
                if( property != null )
                    property.SetValue( userController, deviceID, null );

                #endregion
            }
            catch (Exception ex)
            {
                // After a cancel, connection errors are ignored. Otherwise ConnectException and
                // DeviceControllerTimeoutException are reported as a failed connection and all
                // other exceptions as an authentication error. Result is not set on this path.
                if (sender.IsCanceled)
                {
                    return; // Cancel requested, no further processing
                }

                if(updateHeader)
                  sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                string reason = LocalizeManager.GetLocalized("authenticationError");
                if (ex is ConnectException || ex is DeviceControllerTimeoutException)
                {
                    reason = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
                }
                CoperUtilites.WriteLog(String.Format(LocalizeManager.GetLocalized("cantConnect"), CoperUtilites.GetDeviceInformation(deviceID)));
                CoperUtilites.AddExtendedMessage(sender, deviceID, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), reason, ProgressSenderIconList.error, false);
                sender.OpenDetails();
                return;
            }

            if (sender.IsCanceled) return;

            CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("connectedToDevice"), CoperUtilites.GetDeviceInformation(deviceID)));
            if (updateHeader)
            {
                CoperUtilites.AddExtendedMessage(sender, deviceID, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.successfully, false);
            }
            IEventManager eventManager = EventManagerFactory.GetEventManager();
            if (DeletePreviousSettings)
            {
                // The cancel and result handlers are registered only for the clear step and
                // removed in its finally block.
                eventManager.AddHandler("LOADING_WINDOW_CANCELED", handler);
                eventManager.AddHandler("USER_CONTROLLER_RESULT", deleteHandler);
                try
                {
                    if (DeletePreviousSettings)
                    {
                        if (userController.GetUserModel().IsSimpleLoginsSupported())
                        {
                            // get so that device can update simple logins on user in it(if need to)
                            userController.GetUserList();
                        }
                    }
                    // A failure to clear users is logged and marks the device as failed, but the
                    // copy still goes on.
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
                    eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", handler);
                    eventManager.RemoveHandler("USER_CONTROLLER_RESULT", deleteHandler);
                }
            }
            if (DeletePreviousSettings)
            {
                // Simple logins are cleared separately, after users, and only when the
                // destination's model supports them. Success and failure each add a detail line.
                if (userController.GetUserModel().IsSimpleLoginsSupported())
                {
                    eventManager.AddHandler("LOADING_WINDOW_CANCELED", clearSimpleLoginsCanceledHandler);
                    try
                    {
                        userController.ClearSimpleLogins();

                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("users_sl_ms_clear_simple_logins"), LocalizeManager.GetLocalized("Success"), "", ProgressSenderIconList.successfully, false);
                    }
                    catch (Exception ex)
                    {
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.ClearSimpleLogins()");
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);

                        CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("users_sl_ms_clear_simple_logins"), LocalizeManager.GetLocalized("Failed"), ex is UserControllerException ? ex.Message : LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, false);

                        isError = true;
                    }
                    finally
                    {
                        eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", clearSimpleLoginsCanceledHandler);
                    }
                }
            }
            List<AccountValue> accountCodes;
            try
            {
                // The destination's own account list is needed to map each copied user's account
                // onto it. A UserControllerException here skips the device, with only a connection
                // failure detail added.
                accountCodes = userController.GetAccountCodes();
            }
            catch (UserControllerException ex)
            {
                CoperUtilites.WriteLog("MultiSet: UserListCopier: userController.GetAccountCodes()");
                CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.Message);
                CoperUtilites.WriteLog("MultiSet: UserListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender, deviceID, String.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), ex.Message, ProgressSenderIconList.error, false);
                return;
            }
            UserListValue users = copyUserController.GetUserList();

            GlobalEventHandler UpdateAuthUserEventHandler = delegate(object senderE, GlobalEventArgs e)
            {
                // Compares the event's device id with this writer's device, so only the matching
                // writer rebuilds its controller.
                string EDeviceId = e["device_id"] as string;
                if (EDeviceId.Equals(deviceID))
                    isNeedToReinitControler = true;

            };
            eventManager.AddHandler("AUTH_USER_UPDATED_EVENT_NAME", UpdateAuthUserEventHandler);

            eventManager.AddHandler("USER_CONTROLLER_RESULT", addHandler);
            eventManager.AddHandler("LOADING_WINDOW_CANCELED", addCanceledHandler);
            List<UserValue> operationUsers = new List<UserValue>();
            // Counts the users processed so far, so the final, partly filled batch is flushed when
            // it reaches the total.
            int i = 0;
            try
            {
                foreach (UserValue user in users.Users)
                {
                    i++;
                    // Reinitialize the controller to refresh the connection to the device (it was dropped after xmldb of authUser account update)
                    if (isNeedToReinitControler)
                    {
                        connection = DeviceConnection.Instance; //get connection to device
                        connectionInfo = connection.GetPrimaryConnection(deviceID);
                        adaptorParams = connectionInfo.GetAdaptorParams();
                        userValue = new UserValue(connectionInfo.Login.UserAccessLogin, connectionInfo.Login.UserAccessPassword);
                        m = Fenvevo.Device.Data.DeviceInfoData.DeviceInfoMemoryDB.GetCorrectModelName(deviceID);
                        userController = UserController.GetController(userValue, adaptorParams, m);

                        if (userController is UserController)
                            ((UserController)userController).DeviceID = deviceID;
                    }
                    isNeedToReinitControler = false;
                    // Copy users
                    List<AccountValue> accountCodesTemp = copyUserController.GetAccountCodes();
                    String accountName = null;
                    String accountId = null;
                    foreach (AccountValue accountCode in accountCodesTemp)
                    {
                        if (accountCode.Code == user.UserAccountCode)
                        {
                            accountName = accountCode.Name;

                            int id = 0;
                            if (int.TryParse(accountCode.Code, out id))
                            {
                                accountId = accountCode.Code;
                            }
                            break;
                        }

                        // After a non-matching entry, and while nothing has matched yet, the name
                        // falls back to "Other". A later match overwrites it. When nothing
                        // matches, the name search below looks for an account named Other.
                        if (accountName == null && accountId == null)
                            accountName = "Other";
                    }
                    if (sender.IsCanceled)
                    {
                        return; // Cancel requested, no further processing
                    }
                    bool isFindCode = false;
                    if (accountId != null)
                    {
                        foreach (AccountValue accountCode in accountCodes)
                        {
                            if (accountCode.Code == accountId)
                            {
                                user.UserAccountCode = accountCode.Code;
                                isFindCode = true;
                                break;
                            }
                        }
                    }
                    else // accountId == null
                    {
                        foreach (AccountValue accountCode in accountCodes)
                        {
                            if (accountCode.Name == accountName)
                            {
                                user.UserAccountCode = accountCode.Code;
                                isFindCode = true;
                                break;
                            }
                        }
                    }
                    // A user whose account is found neither by code nor by name is assigned to the
                    // "Other" account.
                    if (!isFindCode)
                        user.UserAccountCode = "Other";

                    if (sender.IsCanceled)
                    {
                        return; // Cancel requested, no further processing
                    }
                    operationUsers.Add(user);

                    // Users are sent in batches of 1000. For example, 2500 users go out as 1000,
                    // 1000 and 500, the last batch flushed when i reaches 2500. SetUsers is used
                    // when previous settings are being replaced, AddUsers otherwise.
                    if (operationUsers.Count == 1000 || i == users.Users.Count)
                    {
                        try
                        {
                            if (DeletePreviousSettings) 
                                userController.SetUsers(operationUsers.ToArray());
                            else
                                userController.AddUsers(operationUsers.ToArray());
                        }
                        catch (Exception ex)
                        {

                            CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: I hope I'll not see this in log");
                            CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.Message);
                            CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.StackTrace);
                            if (sender.IsCanceled)
                            {
                                return; // Cancel requested, no further processing
                            }
                            isError = true;
                        }
                        // The batch is cleared even after a failure, so failed users are not
                        // retried with the next batch.
                        operationUsers.Clear();
                    }
                }
            }
            catch (Exception ex)
            {

                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: I hope I'll not see this in log");
                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.Message);
                CoperUtilites.WriteErrorLog("DeviceMultiSet: UserListCopier: " + ex.StackTrace);
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("DeviceUserList"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, false);

                isError = true;
            }
            finally
            {
                // Removed on every exit, including cancel returns from inside the loop, so these
                // handlers do not outlive this device's copy.
                eventManager.RemoveHandler("AUTH_USER_UPDATED_EVENT_NAME", UpdateAuthUserEventHandler);
                eventManager.RemoveHandler("USER_CONTROLLER_RESULT", addHandler);
                eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", addCanceledHandler);
            }

            CoperUtilites.WriteLog("MultiSet: UserListCopier: " + String.Format(LocalizeManager.GetLocalized("userListSet"), CoperUtilites.GetDeviceInformation( deviceID ) ) );
            
            // Simple logins come from the clone. When the destination cannot take them, progress
            // is still advanced by their count, so the total matches GetRequiredCopyProgress.
            List<SimpleLoginValue> simpleLogins = copyUserController.GetSimpleLoginList(null);
            if (userController.GetUserModel().IsSimpleLoginsSupported())
            {
                eventManager.AddHandler("LOADING_WINDOW_CANCELED", addSimpleLoginCanceledHandler);
                try
                {
                    userController.AddSimpleLogins(simpleLogins.ToArray(), addSimpleLoginResultDelegate);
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
                    eventManager.RemoveHandler("LOADING_WINDOW_CANCELED", addSimpleLoginCanceledHandler);
                }
            }
            else 
                sender.IncrementProgress(simpleLogins.Count);

            // One summary line per device, based on isError. A failure also opens the details
            // view.
            if (!isError)
            {
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("DeviceUserList"), LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.successfully, false);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(sender, deviceID, LocalizeManager.GetLocalized("DeviceUserList"), LocalizeManager.GetLocalized("Failed"), String.Empty, ProgressSenderIconList.error, false);
                sender.OpenDetails();
            }
		}
		#endregion
		#region Start Copy
		/// <summary>
		/// Starts the copy.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		private void StartCopy(object threadData)
		{
			UpdateProgressParams updateParams			= null;
			IProgressSender sender						= null;
			if (threadData != null)
			{
				updateParams = ((Hashtable)threadData)["updateParams"] as UpdateProgressParams;
				sender	 = updateParams.ProgresssSender;
			}
			else return;
			try
			{
				// With no read result and no source configured, an empty controller is created, so
				// the copy writes a default list. When a source is configured but its read failed,
				// the controller stays null and the copy aborts below.
				if (fakeUserController == null)
				{
					if (!string.IsNullOrEmpty(sourceFilePath))
					{
					}
					else if (!string.IsNullOrEmpty(sourceDeviceID))
					{
					}
					else
					{
                        CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Creates new controller");
						CreateEmptyController();
					}
				}
				if (sender != null)
				{
					if (sender.IsCanceled)
					{
						sender.Result = new SourceCommunicationException();
						return;
					}
					if (fakeUserController == null)
					{

						CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Reads from source faild. fakeUserController = null");
						if (updateParams.UpdateProgressSenderHeader)
						  sender.SetHeaderText(LocalizeManager.GetLocalized("error"));
						sender.OpenDetails();
						return;
					}
				}
				List<Thread> writerThreads		= new List<Thread>();
				if (targetDeviceIDs.Count != 0)
				{
					UserListValue copyUserListValue	= null;
					copyUserListValue				= fakeUserController.GetUserList();
					// Every user in the read list is flagged for a password change before the
					// writer threads take their clones.
					foreach (UserValue user in copyUserListValue.Users)
						user.IsChangePassword		= true;
					foreach (string deviceID in targetDeviceIDs)
					{
						CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to device " + CoperUtilites.GetDeviceInformation(deviceID));
						// One writer thread per destination device. They all run at the same time
						// and share one progress sender.
						Thread thread				= new Thread(SetDataToDevice);
						Hashtable hashtable			= new Hashtable();
						hashtable["progress-sender"]	= updateParams.ProgresssSender;
						hashtable["device-id"]			= deviceID;
						hashtable["updateHeader"]       = updateParams.UpdateProgressSenderHeader;
						thread.Start(hashtable);
						writerThreads.Add(thread);
					}
				}
				Thread writeToFileThread            = null;
				if (!string.IsNullOrEmpty(targetFilePath))
				{
					CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + targetFilePath);
					// A .csv target goes to WriteToCSV, and every other extension to WriteToXml.
					// This thread data has no "fakeUserController" entry, so WriteToCSV falls back
					// to the shared controller.
					writeToFileThread                 = new Thread(Path.GetExtension(targetFilePath).ToLower() == ".csv" ? WriteToCSV : WriteToXml);
					Hashtable hashtable				  = new Hashtable();
					hashtable["progress-sender"]	      = updateParams.ProgresssSender;    
					hashtable["updateHeader"]             = updateParams.UpdateProgressSenderHeader;
					hashtable["originFilePath"]           = updateParams.OriginFilePath;
					writeToFileThread.Start(hashtable);
				}
				// Waits for every writer before updating the header and signalling completion. The
				// order in which they finish does not matter.
				foreach (Thread thread in writerThreads)
				{
					thread.Join();
					CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to device ends");
				}
				if (writeToFileThread != null)
				{
					writeToFileThread.Join();
					CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
				}
				if(updateParams.UpdateProgressSenderHeader)
				  sender.SetHeaderText(LocalizeManager.GetLocalized("userListSentToAll"));
				// The single increment for an empty list matches the minimum of one unit from
				// GetRequiredCopyProgress.
				if (fakeUserController.GetUserList().Users.Count == 0)
					sender.IncrementProgress();
				CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Copy ends");
			}
			catch (Exception ex)
			{
				// Exceptions here are only logged. The finally block still sets FinishEvent, so
				// the caller waits no longer.
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier exception: " + ex.Message);
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier exception: " + ex.StackTrace);
			}
			finally
			{
				updateParams.FinishEvent.Set();
			}
		}
		#endregion
		#region File Operation
		/// <summary>
		/// Gets copy user controller
		/// </summary>
        private FakeUserController GetCopyUserController()
        {
            // Every writer thread calls this. The mutex keeps clones from being taken at the same
            // moment.
            mUserController.WaitOne();
            FakeUserController userController = (FakeUserController)fakeUserController.Clone();
            mUserController.ReleaseMutex();
            return userController;
        }

		/// <summary>
		/// Writes to XML file.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		public void WriteToXml(object threadData)
		{

			// Runs on the file-writer thread that StartCopy starts. The output tree is built in
			// the shared document field and then saved over targetFilePath.
			if (fakeUserController == null || threadData == null) return;
			IProgressSender sender						= (IProgressSender)((Hashtable)threadData)["progress-sender"];
			bool updateHeader							= (bool)((Hashtable)threadData)["updateHeader"];
			string originFilePath						= (string)((Hashtable)threadData)["originFilePath"];
			CreateDocument(threadData);
			try
			{
				if (sender.IsCanceled) return;
				document.Save( targetFilePath );
				// The checksum is added only after a successful save.
				CoperUtilites.AddChecksum(targetFilePath);
			}
			catch (XmlException ex)
			{
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, this.originFilePath, LocalizeManager.GetLocalized("CreateFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
				sender.OpenDetails();
				return;
			}
			catch (IOException ex)
			{
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + LocalizeManager.GetLocalized("cantCreateFile"));
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
				CoperUtilites.AddExtendedMessage(sender, this.originFilePath, LocalizeManager.GetLocalized("CreateFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
				sender.OpenDetails();
				return;
			}
			CoperUtilites.AddExtendedMessage(sender, originFilePath, LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.successfully, true);
		}
		/// <summary>
		/// Writes the user list to a CSV file, in the columns CsvUsersReader reads back.
		/// </summary>
		/// <param name="threadData">The thread data (a caller's own controller under "fakeUserController").</param>
		public void WriteToCSV(object threadData)
		{
			Hashtable data = (Hashtable)threadData;
			// A controller passed in under "fakeUserController" takes precedence, otherwise the
			// shared one is used. With neither, nothing is written.
			FakeUserController users = data["fakeUserController"] as FakeUserController ?? fakeUserController;
			if (users == null) return;
			IProgressSender sender = (IProgressSender)data["progress-sender"];
			// targetFilePath is used when set, otherwise the "originFilePath" entry of the thread
			// data.
			string filePath = string.IsNullOrEmpty(targetFilePath) ? (string)data["originFilePath"] : targetFilePath;
			// Eight columns in fixed order, with CRLF line endings.
			System.Text.StringBuilder csv = new System.Text.StringBuilder("Login user name,Subname,User name,Password,E-mail address,Account ID,Access level,ID card information\r\n");
			foreach (UserValue user in users.GetUserList().Users)
			{
				// Authority 1 is written as "Administrator" and any other value as "User".
				string[] fields = { user.UserLogin, user.UserNameKana, user.UserName, user.UserPassword, user.UserEmail, user.UserAccountCode, user.UserAuthority == 1 ? "Administrator" : "User", user.UserIdCardInformation };
				// Every field is quoted, and embedded quotes are doubled. For example, He said
				// "hi" becomes "He said ""hi""", and a null field becomes "".
				for (int i = 0; i < fields.Length; i++)
					csv.Append(i == 0 ? "" : ",").Append('"').Append((fields[i] ?? string.Empty).Replace("\"", "\"\"")).Append('"');
				csv.Append("\r\n");
			}
			try
			{
				if (sender.IsCanceled) return;
				// The whole file is written at once in the system default encoding, replacing any
				// existing file.
				File.WriteAllText(filePath, csv.ToString(), System.Text.Encoding.Default);
			}
			catch (IOException ex)
			{
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
				CoperUtilites.AddExtendedMessage(sender, filePath, LocalizeManager.GetLocalized("CreateFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
				sender.OpenDetails();
				return;
			}
			CoperUtilites.AddExtendedMessage(sender, filePath, LocalizeManager.GetLocalized(Name), LocalizeManager.GetLocalized("Success"), String.Empty, ProgressSenderIconList.successfully, true);
		}
		/// <summary>
		/// Reads from xml.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		private void ReadFromXml(object threadData)
		{
            CoperUtilites.WriteLog("MultiSet: UserListCopier: Read from file starts");
			bool success				= false;
			if (threadData == null) return;
			// Called from CheckSourceFile with the same thread data. The sender comes from its
			// "updateProgressParams" entry.
			IProgressSender progressSender	= (((Hashtable)threadData)["updateProgressParams"] as UpdateProgressParams).ProgresssSender;
			XmlReader reader = null;

            CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: ReadFromXml: Create " + sourceFilePath);

            try
			{
				// A forward-only reader over the same file that CheckSourceFile has already loaded
				// and validated as a document.
				reader = XmlReader.Create(sourceFilePath);
			}
			catch (InvalidOperationException)
			{
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
				progressSender.OpenDetails();
				progressSender.Result   = false;
				return;
			}
			UserListValue userList      = null;
			UserValue user				= null;
			AccountValue accountCode	= null;
            SimpleLoginValue simpleLogin = null;

            if (reader == null)
			{
                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
				progressSender.OpenDetails();
				progressSender.Result = false;
			}
            else
            {
                CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: ReadFromXml: start read");
                String rootSection = "";
                try
                {
                    // Nodes are ignored until the first one named like a root. From then on, the
                    // branch taken depends on which root was seen.
                    while (reader.Read())
                    {
                        if (!success)
                        {
                            if (reader.LocalName == XML_MAIN_SECTION || reader.LocalName == XML_MAIN_SECTION_V5_2 || reader.LocalName == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                            {
                                rootSection = reader.LocalName;
        						// Each read starts a new controller holding only the "Other"
        						// account, so users without an account still have one to point to.
        						fakeUserController  = new FakeUserController();
	        					userList            = new UserListValue();
		        				fakeUserController.Users = userList;
			        			success             = true;
				        		List<AccountValue> list = new List<AccountValue>();
					        	AccountValue defaultValue = new AccountValue("Other", "Other");
						        list.Add(defaultValue);
    						    fakeUserController.AccountCodes = list;
	    					}
		    			}
			    		else
				    	{
                            // Element-based formats. Each field arrives as a child element whose
                            // value attribute is applied to the current user.
                            if (rootSection == XML_MAIN_SECTION || rootSection == XML_MAIN_SECTION_V5_2)
                            {
                                switch (reader.LocalName)
                                {
                                    case XML_USER_VALUE:
                                        // The start tag of a UserValue opens a new user and
                                        // account. The end tag commits the pair to the controller.
                                        if (reader.IsStartElement())
                                        {
                                            user = new UserValue();
                                            accountCode = new AccountValue();
                                        }
                                        else if (user != null && accountCode != null)
                                        {
                                            // An account with only a name gets the code "a" plus
                                            // the name, so "Sales" becomes "aSales". An account is
                                            // added to the list only once per code. A user with
                                            // neither code nor name ends up on "Other".
                                            if (string.IsNullOrEmpty(accountCode.Code) && string.IsNullOrEmpty(accountCode.Name))
                                            {
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(accountCode.Code))
                                                    accountCode.Code = "a" + accountCode.Name;
                                                List<AccountValue> AccountCodes = fakeUserController.GetAccountCodes();
                                                bool isContains = false;
                                                foreach (AccountValue code in AccountCodes)
                                                {
                                                    if (code.Code.Equals(accountCode.Code))
                                                    {
                                                        isContains = true;
                                                        break;
                                                    }
                                                }
                                                if (!isContains)
                                                    AccountCodes.Add(accountCode);
                                            }
                                            user.UserAccountCode = accountCode.Code;
                                            if (string.IsNullOrEmpty(user.UserAccountCode))
                                                user.UserAccountCode = "Other";
                                            accountCode = null;
                                            fakeUserController.AddUser(user);
                                            user = null;
                                        }
                                        break;

                                    // The account element's value is the account name. It is also
                                    // put in the user's code for now, which is overwritten when
                                    // the user is committed.
                                    case XML_USER_ACCOUNT_CODE:
                                        if (user != null && accountCode != null && (fakeUserController != null))
                                        {
                                            string key                  = reader.LocalName;
                                            string val = reader.GetAttribute(XML_VALUE);
                                            if (val == null) break;
                                            accountCode.Name             = val;
                                            user.UserAccountCode             = val;
                                        }
                                        break;

                                    case XML_USER_ACCOUNT_ID:
                                        if (user != null && accountCode != null && (fakeUserController != null))
                                        {
                                            string key = reader.LocalName;
                                            string val = reader.GetAttribute(XML_VALUE);
                                            if (val == null) break;
                                            accountCode.Code = val;
                                        }
                                        break;

                                    case "DeviceUserList":
                                    case XML_USER_EMAIL:
                                    case XML_USER_LOGIN:
                                    case XML_USER_NAME:
                                    case XML_USER_NAME_KANA:
                                    case XML_USER_PASSWORD:
                                        if (user != null)
                                        {
                                            string key = reader.LocalName;
                                            string val = reader.GetAttribute(XML_VALUE);
                                            if (val == null) break;
                                            // Stored passwords are protected. One that cannot be
                                            // unprotected is logged and loaded as empty, so the
                                            // user is still imported.
                                            if (key == XML_USER_PASSWORD)
                                            {
                                                try
                                                {
                                                    if (val != null && !val.Equals("")) val = ProtectionService.Instance.PasswordProtector.Unprotect(val);
                                                }
                                                catch (ProtectionException ex)
                                                {
                                                    CoperUtilites.WriteErrorLog(string.Format("User {0} password cannot be protected. Reason: {1}", user.UserLogin, ex.Message));
                                                    val = string.Empty;
                                                }
                                            }
                                            // Sets the UserValue property whose name equals the
                                            // element name.
                                            typeof(UserValue).GetProperty(key).SetValue(user, val, null);
                                        }
                                        break;
                                    case XML_USER_AUTHORITY:
                                        if (user != null)
                                        {
                                            string val = reader.GetAttribute(XML_VALUE);
                                            if (val == null) break;
                                            int intVal = 0;
                                            // A non-numeric authority value is ignored, and the
                                            // user keeps its default authority.
                                            if (int.TryParse(val, out intVal))
                                                user.UserAuthority = intVal;
                                        }
                                        break;
                                    default: break;
                                }
                            }
                            else if (rootSection == XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                            {

                                // Simple-logins format. Each Item start tag carries a whole user
                                // or simple login in its attributes, so no end tag is handled.
                                if ((reader.LocalName == XML_ITEM) &&
                                    (reader.IsStartElement()))
                                {
                                    string type = reader.GetAttribute(XML_TYPE);

                                    if (type == XML_USER)
                                    {
                                        user = new UserValue();
                                        accountCode = new AccountValue();

                                        accountCode.Code = reader.GetAttribute(XML_USER_ACCOUNT_ID);
                                        user.UserAccountCode = accountCode.Name = this.GetAttributeValue(reader, XML_USER_ACCOUNT_CODE, String.Empty);
                                        // int.Parse throws on a non-numeric value. That is not an
                                        // XmlException, so it leaves this method, the finally
                                        // block still closes the reader, and CheckSourceFile's
                                        // catch discards the read.
                                        user.UserAuthority = int.Parse(this.GetAttributeValue(reader, XML_USER_AUTHORITY, "0"));
                                        user.UserEmail = this.GetAttributeValue(reader, XML_USER_EMAIL, String.Empty);
                                        user.UserLogin = this.GetAttributeValue(reader, XML_USER_LOGIN, String.Empty);
                                        user.UserName = this.GetAttributeValue(reader, XML_USER_NAME, String.Empty);
                                        user.UserNameKana = this.GetAttributeValue(reader, XML_USER_NAME_KANA, String.Empty);
                                        user.UserPassword = UnprotectPassword(reader.GetAttribute(XML_USER_PASSWORD));
                                        user.UserLanguage = this.GetAttributeValue(reader, XML_USER_LANGUAGE, String.Empty);
                                        user.UserDefaultOperation = this.GetAttributeValue(reader, XML_USER_DEFAULT_OPERATION, String.Empty);
                                        user.UserSendDefaultOperation = this.GetAttributeValue(reader, XML_USER_DEFAULT_SEND_OPERATION, String.Empty);
                                        user.UserIdCardInformation = this.GetAttributeValue(reader, XML_USER_ID_CARD_INFORMATION, String.Empty);
                                        user.UserDefaultAdressBook = this.GetAttributeValue(reader, XML_USER_DEFAULT_ADDRESS_BOOK, String.Empty);

                                        // bool.Parse needs the attribute to be present and to read
                                        // "True" or "False", case-insensitive, which is what
                                        // CreateBaseElement writes. A missing attribute ends the
                                        // read through the same path.
                                        user.RestrPrintBlackAndWhite = bool.Parse(reader.GetAttribute(XML_USER_R_PRINT_BLACK_AND_WHITE));
                                        user.RestrPrintFullColor = bool.Parse(reader.GetAttribute(XML_USER_R_PRINT_FULL_COLOR));
                                        user.RestrCopyBlackAndWhite = bool.Parse(reader.GetAttribute(XML_USER_R_COPY_BLACK_AND_WHITE));
                                        user.RestrCopySingleColor = bool.Parse(reader.GetAttribute(XML_USER_R_COPY_SINGLE_COLOR));
                                        user.RestrCopyFullColor = bool.Parse(reader.GetAttribute(XML_USER_R_COPY_FULL_COLOR));
                                        user.RestrFaxTX = bool.Parse(reader.GetAttribute(XML_USER_R_FAX_TX));
                                        user.RestrSend = bool.Parse(reader.GetAttribute(XML_USER_R_SEND));
                                        user.RestrStoreInBox = bool.Parse(reader.GetAttribute(XML_USER_R_STORE_IN_BOX));
                                        user.RestrStoringInMemory = bool.Parse(reader.GetAttribute(XML_USER_R_STORING_IN_MEMORY));
                                        user.RestrDuplex = this.GetAttributeValue(reader, XML_USER_R_COPY_PRINT_DUPLEX, String.Empty);
                                        user.RestrEcoPrint = this.GetAttributeValue(reader, XML_USER_R_COPY_PRINT_ECO, String.Empty);
                                        user.RestrCombine = this.GetAttributeValue(reader, XML_USER_R_COPY_PRINT_COMBINE, String.Empty);
                                        user.UserDefaultApplication = this.GetAttributeValue(reader, XML_DEFAULT_APPLICATOIN_NAME, String.Empty);

                                        if (string.IsNullOrEmpty(accountCode.Code) && string.IsNullOrEmpty(accountCode.Name))
                                        {
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(accountCode.Code))
                                                accountCode.Code = "a" + accountCode.Name;
                                            List<AccountValue> AccountCodes = fakeUserController.GetAccountCodes();
                                            bool isContains = false;
                                            foreach (AccountValue code in AccountCodes)
                                            {
                                                if (code.Code.Equals(accountCode.Code))
                                                {
                                                    isContains = true;
                                                    break;
                                                }
                                            }
                                            if (!isContains)
                                                AccountCodes.Add(accountCode);
                                        }
                                        user.UserAccountCode = accountCode.Code;
                                        if (string.IsNullOrEmpty(user.UserAccountCode))
                                            user.UserAccountCode = "Other";
                                        accountCode = null;
                                        fakeUserController.AddUser(user);
                                        user = null;
                                    }
                                    else if (type == XML_SIMPLELOGIN)
                                    {
                                        simpleLogin = new SimpleLoginValue();

                                        // The number and icon must be integers, and the
                                        // authentication mode must be an enum name as written by
                                        // ToString in CreateBaseElement. Otherwise the read ends
                                        // through the same path.
                                        simpleLogin.ID = int.Parse(reader.GetAttribute(XML_SIMPLELOGIN_NUMBER));
                                        simpleLogin.IconID = int.Parse(reader.GetAttribute(XML_SIMPLELOGIN_ICON));
                                        simpleLogin.Name = reader.GetAttribute(XML_SIMPLELOGIN_NAME);
                                        simpleLogin.AuthenticationMode = (AuthenticationTypes)Enum.Parse(typeof(AuthenticationTypes), reader.GetAttribute(XML_SIMPLELOGIN_AUTHENTICATIONMODE));
                                        simpleLogin.LoginUserName = reader.GetAttribute(XML_SIMPLELOGIN_LOGINUSERNAME);
                                        simpleLogin.LoginPassword = UnprotectPassword(reader.GetAttribute(XML_SIMPLELOGIN_LOGINPASSWORD));
                                        simpleLogin.PasswordLogin = bool.Parse(reader.GetAttribute(XML_SIMPLELOGIN_PASSWORDLOGIN));

                                        fakeUserController.SimpleLogins.Add(simpleLogin);
                                        simpleLogin = null;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // Malformed XML discards everything read so far. Result is set to false, not
                    // to an exception.
                    fakeUserController = null;
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    return;
                }
                finally
                {
                    reader.Close();
                }
                if (fakeUserController != null)
                {
                    // The user model is built for the current target model after the reader is
                    // closed.
                    CreateUserModel();
                }
                // Success only means that a root element was found. A file with no users still
                // succeeds.
                if (success)
                {
                    CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Success"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.successfully, true);
                    CoperUtilites.WriteLog("MultiSet: UserListCopier: Read from file Success");
                }
                else
                {
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                    CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
                    progressSender.OpenDetails();
                    progressSender.Result = false;
                    CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Read from file faild");
                }
            } 
		}

		/// <summary>
		/// Creates the empty controller.
		/// </summary>
		public void CreateEmptyController()
		{
			// An empty list holding only the "Other" account.
			fakeUserController = new FakeUserController();
			List<AccountValue> accountCodes		= new List<AccountValue>();
			AccountValue otherCode				= new AccountValue("Other", "Other");
			accountCodes.Add(otherCode);
			fakeUserController.AccountCodes    = accountCodes;
			fakeUserController.Users			= new UserListValue();
			CreateUserModel();
			DeviceGeneration generation			= PropertyControllerBase.GetDeviceGeneration(targetModelName);
			// When the target model cannot delete its default administrator and allows exactly one
			// user, an administrator entry is added. UnifiedScan gets the variant with "N/A"
			// fields.
			if (!fakeUserController.UserModel.IsDeleteDefaultAdmin && fakeUserController.UserModel.MaxUsers == 1)
			{
				UserValue admin;
			    // An exact generation comparison, unlike the flag tests in the support checks.
			    if (generation.Equals(DeviceGeneration.UnifiedScan))
				{
					admin  = new UserValue("N/A", "Admin", "Admin", "N/A", 1, "N/A", "N/A",true, true);
					fakeUserController.AddUser(admin);
				}
				else
				{
					admin  = new UserValue("Admin", "Admin", "Admin", "", 1, "", "Admin", true, true);
					fakeUserController.AddUser(admin);
				}
			}
		}

		/// <summary>
		/// Creates the user model.
		/// </summary>
		private void CreateUserModel()
		{
            if (fakeUserController == null) return;
			// Prefers the model the user controller knows for the target. Otherwise it builds a
			// default with 1000 users and fixed field limits.
			UserModel userModel             = UserController.GetDeviceUserModel(targetModelName);
			if (userModel != null)
			{
                fakeUserController.UserModel = userModel;
			}
			else
			{
				userModel					= new UserModel();
				userModel.MaxUsers			= 1000;
				userModel.ModelName			= targetModelName;
                DeviceGeneration generation             = PropertyControllerBase.GetDeviceGeneration(targetModelName);
                // Only an exact WC2 generation counts as "WC2". Every other generation,
                // UnifiedScan included, gets "WC3".
                if (generation == DeviceGeneration.WC2) userModel.ModelType = "WC2";
                else userModel.ModelType    = "WC3";
				FieldDescription fieldDescr = new FieldDescription();
				fieldDescr.CharacterSet		= "U1";
				fieldDescr.Length			= 8;
				userModel.UserAccountCode = fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "A2";
				fieldDescr.Length			= 1;
				userModel.UserAuthority		= fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "A1";
                if (userModel.ModelType == "WC2") fieldDescr.Length = 126;
                if (userModel.ModelType == "WC2") fieldDescr.Length = 128;

				userModel.UserEmail			= fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "A1";
				// Login and password allow up to 64 characters, name and kana 32, account code 8
				// and authority 1.
				fieldDescr.Length			= 64;
				userModel.UserLogin			= fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "U1";
				fieldDescr.Length			= 32;
				userModel.UserName			= fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "U1";
				fieldDescr.Length			= 32;
				userModel.UserNameKana		= fieldDescr;
				fieldDescr					= new FieldDescription();
				fieldDescr.CharacterSet		= "A1";
				fieldDescr.Length			= 64;
				userModel.UserPassword		= fieldDescr;
                fakeUserController.UserModel = userModel;
			}
		}
		/// <summary>
		/// Checks the source file.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
		private void CheckSourceFile(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: UserListCopier: Validate starts");
			UpdateProgressParams updateParams			= ((Hashtable)threadData)["updateProgressParams"] as UpdateProgressParams;
			IProgressSender progressSender				= updateParams.ProgresssSender;
			try
			{
				CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks exist");
				// A missing file always sets Result. The detail message and header change appear
				// only for the file the user chose, with header updates enabled.
				if (!File.Exists(sourceFilePath))
				{
					CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not exist");
					if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
					{
						CoperUtilites.AddExtendedMessage(progressSender, originFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.error, true);
						if(updateParams.UpdateProgressSenderHeader)
						  progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
						progressSender.OpenDetails();
					}
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks extention");
				// The upper-cased extension picks the branch, so ".Xml" and ".xml" are treated
				// alike.
				string exstention = Path.GetExtension(sourceFilePath).ToUpper();
				switch (exstention)
				{
                    case ".XML":
                        string tempPath = Assembly.GetExecutingAssembly().Location;
                        System.IO.FileInfo info = new System.IO.FileInfo(tempPath);
                        string schemaFilePath = info.Directory.FullName + SCHEMA_FILE_NAME;

                        // Schema validation runs before any load. On failure only Result is set
                        // here.
                        if (!CoperUtilites.ValidateXml(sourceFilePath, schemaFilePath, progressSender))
                        {
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                        try
                        {
                            // Loaded with the resolver off, only to check that the file is well
                            // formed and has a known root. ReadFromXml then parses the file again.
                            document = new XmlDocument();
                            document.XmlResolver = null;
                            CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks load document");

                            using (FileStream fs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
                            {
                                document.Load(fs);
                            }
                        }
                        catch (IOException)
                        {
                            CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Cant load file " + sourceFilePath);
                            if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                            {
                                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("cantReadFile"), ProgressSenderIconList.error, true);
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                progressSender.OpenDetails();
                            }
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                        catch (Exception)
                        {
                            CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: Cant load file " + sourceFilePath);
                            if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                            {
                                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                progressSender.OpenDetails();
                            }
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                        CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks DeviceUserList");
                        try
                        {
                            XmlElement root = document.DocumentElement;
                            // A root outside the three known names means the file holds no user
                            // list.
                            if (root.Name != XML_MAIN_SECTION && root.Name != XML_MAIN_SECTION_V5_2 && root.Name != XML_MAIN_SECTION_V5_2_SIMPLELOGINS)
                            {
                                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users");
                                if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                                {
                                    CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
                                    progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                    progressSender.OpenDetails();
                                }
                                progressSender.Result = new SourceCommunicationException();
                                return;
                            }
                        }
                        catch (Exception)
                        {
                            CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users");
                            if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                            {
                                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                progressSender.OpenDetails();
                            }
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                        CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Checks read");
                        ReadFromXml(threadData);
                        // ReadFromXml leaves the controller null on malformed XML. Setting Result
                        // here makes SetSourceFile's caller see the failure.
                        if (fakeUserController == null)
                        {
                            if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                            {
                                CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does have users (read)");
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                progressSender.OpenDetails();
                            }
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                        CoperUtilites.WriteLog("MultiSet: UserListCopier: Validate end Success");
                        break;
                    case ".CSV":
                        // The CSV reader is given the target model. Only a file with at least one
                        // user produces a controller.
                        CsvUsersReader reader = new CsvUsersReader(sourceFilePath, targetModelName);
                        reader.ReadFile();
                        
                        bool isMessageNotImported = false;
                        
                        if (reader.Users.Users.Count > 0)
                        {
                            fakeUserController = new FakeUserController();
                            fakeUserController.Users = reader.Users;
                            fakeUserController.AccountCodes = reader.Accounts;

                            CreateUserModel();

                            // Partly imported data still leaves the controller in place. Warnings
                            // are shown only for the file the user chose.
                            if (reader.IsInvalidDataMessage)
                            {
                                if (originFilePath == sourceFilePath)
                                {
                                    CoperUtilites.AddExtendedMessage(
                                        progressSender,
                                        sourceFilePath,
                                        LocalizeManager.GetLocalized("valideteSourceFile"),
                                        LocalizeManager.GetLocalized("Failed"),
                                        LocalizeManager.GetLocalized("informationNotImported"),
                                        ProgressSenderIconList.error,
                                        true
                                        );
                                }
                            }

                            if (reader.IsIdCardInfoSupportMessage)
                            {
                                if (originFilePath == sourceFilePath)
                                {
                                    CoperUtilites.AddExtendedMessage(
                                        progressSender,
                                        sourceFilePath,
                                        LocalizeManager.GetLocalized("readUserList"),
                                        LocalizeManager.GetLocalized("Failed"),
                                        LocalizeManager.GetLocalized("idCardInformatinoNotImported"),
                                        ProgressSenderIconList.error,
                                        true
                                        );
                                }
                            }

                            if (originFilePath == sourceFilePath)
                            {
                                CoperUtilites.AddExtendedMessage(
                                    progressSender,
                                    sourceFilePath,
                                    LocalizeManager.GetLocalized("msGetDeviceInformationFromSourceFile"),
                                    LocalizeManager.GetLocalized("Success"),
                                    String.Empty,
                                    ProgressSenderIconList.successfully,
                                    true
                                    );
                            }
                        }
                        else
                        {
                            isMessageNotImported = true;

                            CoperUtilites.AddExtendedMessage(
                                progressSender,
                                sourceFilePath,
                                LocalizeManager.GetLocalized("valideteSourceFile"),
                                LocalizeManager.GetLocalized("Failed"),
                                LocalizeManager.GetLocalized("allInformationNotImported"),
                                ProgressSenderIconList.error,
                                true
                                );
                        }

                        // Any CSV warning, or an empty import, sets a NotificationUserException as
                        // the Result, not a communication failure.
                        if (reader.IsInvalidDataMessage || reader.IsIdCardInfoSupportMessage || isMessageNotImported)
                        {
                            if (updateParams.UpdateProgressSenderHeader)
                            {
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                            }
                            progressSender.OpenDetails();
                            progressSender.Result = new NotificationUserException(String.Empty);
                        }
                        break;
                    // Extensions other than XML and CSV are rejected with a format error.
                    default:
                        {
                            CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " does not XML file");
                            if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
                            {
                                CoperUtilites.AddExtendedMessage(progressSender, sourceFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("MsCsvFormatUndefined"), ProgressSenderIconList.error, true);
                                progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
                                progressSender.OpenDetails();
                            }
                            progressSender.Result = new SourceCommunicationException();
                            return;
                        }
                }
			}
			catch (Exception ex)
			{
				// Any unexpected error discards the read. It also catches the parse errors that
				// escape ReadFromXml.
				fakeUserController = null;
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: File " + sourceFilePath + " unknown exeption");
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.Message);
				CoperUtilites.WriteErrorLog("MultiSet: UserListCopier: " + ex.StackTrace);
				if (originFilePath == sourceFilePath && updateParams.UpdateProgressSenderHeader)
				{
					CoperUtilites.AddExtendedMessage(progressSender, originFilePath, LocalizeManager.GetLocalized("valideteSourceFile"), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("fileHasWrongFormate"), ProgressSenderIconList.error, true);
					progressSender.OpenDetails();
				}
				if(updateParams.UpdateProgressSenderHeader)
				  progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
				progressSender.Result			= new SourceCommunicationException();
				return;
			}
			finally
			{
				// One progress step for the whole check, on every path.
				progressSender.IncrementProgress();
			}
		}
		/// <summary>
		/// Creates the document.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
        private void CreateDocument(object threadData)
        {
            if (fakeUserController == null || threadData == null) return;
            // Replaces the shared document field with a new tree: an XML 1.0 declaration with no
            // encoding or standalone value, followed by the root.
            document = new XmlDocument();

            XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(xmldecl);
            XmlElement baseElement = this.CreateBaseElement(threadData);
            document.AppendChild(baseElement);
        }
		/// <summary>
		/// Creates the base element.
		/// </summary>
		/// <param name="threadData">The thread data.</param>
        private XmlElement CreateBaseElement(object threadData)
        {
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            bool updateHeader = (bool)((Hashtable)threadData)["updateHeader"];

            // Always writes the simple-logins root with one Item per entry, so the output is read
            // back through that branch of ReadFromXml.
            XmlElement root = document.CreateElement(XML_MAIN_SECTION_V5_2_SIMPLELOGINS);

            UserListValue userList;
            FakeUserController fakeuserController = null;
            // Like the device writers, this builds from a clone taken under the mutex.
            fakeuserController = GetCopyUserController();
            userList = fakeuserController.GetUserList();

            List<AccountValue> accountCodes = fakeuserController.GetAccountCodes();
            foreach (UserValue user in userList.Users)
            {

                XmlElement currentElement = this.document.CreateElement(XML_ITEM);
                AddAttribute(XML_TYPE, XML_USER, currentElement);

                String oldCode = null;
                // Looks up the account name for the user's code; the last matching entry wins and
                // "Other" is never looked up. For example, code "aSales" with an entry whose Name
                // is "Sales" writes UserAccountCode "Sales" and UserAccountID "aSales".
                foreach (AccountValue code in accountCodes)
                {
                    if (!user.UserAccountCode.Equals("Other") && code.Code.Equals(user.UserAccountCode))
                        oldCode = code.Name;
                }

                if (oldCode != null)
                    AddAttribute(XML_USER_ACCOUNT_CODE, oldCode, currentElement);
                else
                    AddAttribute(XML_USER_ACCOUNT_CODE, "Other", currentElement);
                AddAttribute(XML_USER_ACCOUNT_ID, user.UserAccountCode, currentElement);

                AddAttribute(XML_USER_AUTHORITY, user.UserAuthority.ToString(), currentElement);
                AddAttribute(XML_USER_EMAIL, user.UserEmail, currentElement);
                AddAttribute(XML_USER_LOGIN, user.UserLogin, currentElement);
                AddAttribute(XML_USER_NAME, user.UserName, currentElement);
                AddAttribute(XML_USER_NAME_KANA, user.UserNameKana, currentElement);
                // Passwords are written protected, and an empty password is written as an empty
                // attribute.
                AddAttribute(XML_USER_PASSWORD, ProtectPassword(user.UserPassword), currentElement);
                AddAttribute(XML_USER_LANGUAGE, user.UserLanguage, currentElement);
                AddAttribute(XML_USER_DEFAULT_OPERATION, user.UserDefaultOperation, currentElement);
                AddAttribute(XML_USER_DEFAULT_SEND_OPERATION, user.UserSendDefaultOperation, currentElement);
                AddAttribute(XML_USER_DEFAULT_ADDRESS_BOOK, user.UserDefaultAdressBook, currentElement);
                AddAttribute(XML_USER_ID_CARD_INFORMATION, user.UserIdCardInformation, currentElement);

                // bool.ToString gives "True" or "False", the form bool.Parse expects when the file
                // is read back.
                AddAttribute(XML_USER_R_PRINT_BLACK_AND_WHITE, user.RestrPrintBlackAndWhite.ToString(), currentElement);
                AddAttribute(XML_USER_R_PRINT_FULL_COLOR, user.RestrPrintFullColor.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_BLACK_AND_WHITE, user.RestrCopyBlackAndWhite.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_SINGLE_COLOR, user.RestrCopySingleColor.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_FULL_COLOR, user.RestrCopyFullColor.ToString(), currentElement);
                AddAttribute(XML_USER_R_FAX_TX, user.RestrFaxTX.ToString(), currentElement);
                AddAttribute(XML_USER_R_SEND, user.RestrSend.ToString(), currentElement);
                AddAttribute(XML_USER_R_STORE_IN_BOX, user.RestrStoreInBox.ToString(), currentElement);
                AddAttribute(XML_USER_R_STORING_IN_MEMORY, user.RestrStoringInMemory.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_PRINT_DUPLEX, user.RestrDuplex.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_PRINT_COMBINE, user.RestrCombine.ToString(), currentElement);
                AddAttribute(XML_USER_R_COPY_PRINT_ECO, user.RestrEcoPrint.ToString(), currentElement);
                AddAttribute(XML_DEFAULT_APPLICATOIN_NAME, user.UserDefaultApplication.ToString(), currentElement);

                root.AppendChild(currentElement);

                // One progress unit per user and per simple login, matching the file share of
                // GetRequiredCopyProgress.
                progressSender.IncrementProgress();
            }

            List<SimpleLoginValue> simpleLogins = fakeuserController.GetSimpleLoginList(null);
            foreach (SimpleLoginValue sl in simpleLogins)
            {
                XmlElement currentElement = this.document.CreateElement(XML_ITEM);
                AddAttribute(XML_TYPE, XML_SIMPLELOGIN, currentElement);

                AddAttribute(XML_SIMPLELOGIN_NUMBER, sl.ID.ToString(), currentElement);
                AddAttribute(XML_SIMPLELOGIN_ICON, sl.IconID.ToString(), currentElement);
                AddAttribute(XML_SIMPLELOGIN_NAME, sl.Name, currentElement);
                AddAttribute(XML_SIMPLELOGIN_AUTHENTICATIONMODE, sl.AuthenticationMode.ToString(), currentElement);
                AddAttribute(XML_SIMPLELOGIN_LOGINUSERNAME, sl.LoginUserName, currentElement);
                AddAttribute(XML_SIMPLELOGIN_LOGINPASSWORD, ProtectPassword(sl.LoginPassword), currentElement);
                AddAttribute(XML_SIMPLELOGIN_PASSWORDLOGIN, sl.PasswordLogin.ToString(), currentElement);

                root.AppendChild(currentElement);

                progressSender.IncrementProgress();
            }

            return root;
        }

		/// <summary>
		/// Protects the password.
		/// </summary>
		/// <param name="passwrod">The passwrod.</param>
		private static string ProtectPassword(string passwrod)
		{
			string protectedPassword = "";
			try
			{
				// Null or empty input returns an empty string without calling the protector. A
				// protection failure is logged and also yields an empty string.
				if (passwrod != null && !passwrod.Equals("")) protectedPassword = ProtectionService.Instance.PasswordProtector.Protect(passwrod);
			}
			catch (ProtectionException ex)
			{
				CoperUtilites.WriteErrorLog(string.Format("password: {0} cannot be protected. Reason: {1}", protectedPassword, ex.Message));
				protectedPassword = string.Empty;
			}
			return protectedPassword;
		}
		/// <summary>
		/// Unprotects the password.
		/// </summary>
		/// <param name="protectedPassword">The protected password.</param>
		private static string UnprotectPassword(string protectedPassword)
		{
			string password = string.Empty;
			try
			{
				// The reverse of ProtectPassword. Missing, empty or unreadable input yields an
				// empty password instead of an exception.
				if (protectedPassword != null && !protectedPassword.Equals("")) password = ProtectionService.Instance.PasswordProtector.Unprotect(protectedPassword);
			}
			catch (ProtectionException ex)
			{
				CoperUtilites.WriteErrorLog(string.Format("ProtectedPassword cannot be unprotected. Reason: {0}", ex.Message));
				password = string.Empty;
			}
			return password;
		}
		/// <summary>
		/// Adds the element.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <param name="child">The child.</param>
		private void AddElement(string name, string value, XmlElement child)
		{
			// Builds one field in the element-based format: a child element named after the field,
			// with its value in a value attribute.
			XmlElement element       = document.CreateElement(name);
			XmlAttribute attribute  = document.CreateAttribute(XML_VALUE);
			attribute.Value         = value;
			element.Attributes.Append(attribute);
			child.AppendChild(element);
		}
		/// <summary>
		/// Adds the attribute.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="value">The value.</param>
		/// <param name="child">The child.</param>
		private void AddAttribute(string name, string value, XmlElement child)
		{
			// The attribute is created by the shared document field, so child must belong to that
			// document.
			XmlAttribute attribute = document.CreateAttribute(name);
			attribute.Value        = value;
			child.Attributes.Append(attribute);
		}

        private string GetAttributeValue(XmlReader reader, string attributeName, string defaultValue)
        {
            // Only a missing attribute falls back to the default. An attribute that is present but
            // empty stays empty.
            String attributeValue = reader.GetAttribute(attributeName);
            if (attributeValue == null)
                attributeValue = defaultValue;
            return attributeValue;
        }

		#endregion
		#endregion
		#endregion
		private delegate UserValue RequestUserDelegate();

		/// <summary>
		/// Lets the warning dialog run through the progress sender's InvokeMethod, which returns
		/// the chosen DialogResult.
		/// </summary>
		private delegate DialogResult ShowPaaswordWarningDelegate();
	}
}
