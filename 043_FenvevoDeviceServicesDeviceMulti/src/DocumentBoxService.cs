/*
 * Copies document box settings (boxes, their users and the fax polling box flags) from one source
 * into one or more targets. The source is either a device read over SOAP or an XML file, and it is
 * loaded into a single FakeDocBoxController snapshot held in fakeBoxController. Copy then replays
 * that snapshot: each target device gets its own SetDataToDevice thread, and an optional target
 * file gets a WriteToXml thread. Every one of those threads takes its data from a clone made under
 * a mutex. Support checks are cached behind the isCheckSource and isCheckTarget flags, which every
 * setter raises again. Set the destination type before the source is read, because the fax box
 * limit is looked up for that model.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors.Soap;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Security.Protection;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using ICSharpCode.Core;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
	/// <summary>
	/// Drives one copy job through its stages. A source setter fills fakeBoxController, either
	/// synchronously from a file or on a worker thread from a device. Copy then runs StartCopy on a
	/// worker thread. Callers learn a stage has ended through UpdateProgressParams.FinishEvent and
	/// read the outcome from ProgresssSender.Result.
	/// </summary>
	public class DocumentBoxService : AddableSettingsServiceBase
	{
		/// <summary>
		/// Property id passed to the device controller's GetProperty in GetMaximumNumberOfFaxBox.
		/// When the query yields no usable value, that method falls back to 100.
		/// </summary>
		private const int MAXIMUM_NUMBER_OF_FAX_BOX_VALUE = 2104345;
		public const int FLAG_PARAM = 2097152;
		/// <summary>
		/// Returned by Name and also passed through LocalizeManager.GetLocalized(this.Name), so the
		/// same text serves as the localization key in progress messages.
		/// </summary>
		private const string name = "Device Document Box";
		
		/// <summary>
		/// Both root names are accepted by IsCorrectFileType and CheckSourceFile, but WriteToXml
		/// only ever writes the v5_2 name.
		/// </summary>
		private const string XML_MAIN_SECTION = "BoxMultiSet";
		private const string XML_MAIN_SECTION_V5_2 = "BoxMultiSet_v5_2";
		private const string XML_BOX_LIST_VALUE = "BoxListValue";
		private const string XML_BOX_VALUE = "BoxValue";
		/// <summary>
		/// Several of these element names are also BoxValue property names. ReadFromXml passes the
		/// element name to GetType().GetProperty(name), so renaming a constant changes both the XML
		/// tag and the property it sets.
		/// </summary>
		private const string XML_BOX_NUMBER = "BoxNumber";
		private const string XML_BOX_NAME = "BoxName";
		private const string XML_BOX_OWNER = "BoxOwner";
		private const string XML_BOX_PERMISSION = "BoxPermission";
		private const string XML_BOX_TYPE = "BoxType";
		private const string XML_BOX_CAPACITY = "BoxCapacity";
		private const string XML_BOX_FILE_DELETE = "BoxFileDeletion";
		private const string XML_BOX_PASSWORD = "BoxPassword";
		private const string XML_BOX_OVERWRITE_SETTING = "OverWrite";
		private const string XML_BOX_SUBADDRESS = "SubAddress";
		private const string XML_BOX_OWNER_SETTING = "BoxOwnerType";
		private const string XML_BOX_DOMAIN_SETTING = "NWDomain";
		private const string XML_BOX_DELETE_AFTER_PRINT = "BoxDeleteAfterPrint";
		/// <summary>
		/// The element is written and read with exactly this spelling, so WriteToXml, ReadFromXml
		/// and files already saved must all agree on it.
		/// </summary>
		private const string XML_USER_LIST_VALUE = "UesrListValue";
		private const string XML_USER_VALUE = "UserValue";
		private const string XML_USER_NAME = "UserName";
		private const string XML_USER_ID = "UserID";
		private const string XML_USER_LOGIN = "UserLogin";
		private const string XML_USER_NAME_KANA = "UserNameKana";
		/// <summary>
		/// Values for these two elements are kept on the controller (FaxPollingBoxDeleteDocument,
		/// FaxPollingBoxOverwrite), not on the polling BoxValue, even though they are written
		/// inside its element.
		/// </summary>
		private const string XML_BOX_POLLING_BOX_DELETE_DOCUMENT = "FaxPollingBoxDeleteDocument";
		private const string XML_BOX_POLLING_BOX_OVERWRITE_SETTING = "FaxPollingBoxOverwriteSetting";
		
		/// <summary>
		/// Appended directly to the assembly directory path in CheckSourceFile, which is why it
		/// starts with a backslash.
		/// </summary>
		private const string SCHEMA_FILE_NAME = @"\XmlSchemas\DeviceDocumentBoxXMLSchema.xsd";

		private bool _isDataChanged = false;
		/// <summary>
		/// Cached results. They are only valid while isCheckSource or isCheckTarget is false, and
		/// the IsSupportedBy getters recompute them otherwise.
		/// </summary>
		private bool isSupportedBySource;
		private bool isSupportedByDestination;
		/// <summary>
		/// Only one of the source device id and the source file path is set at a time.
		/// SetSourceDevice and SetSourceFile each clear the other.
		/// </summary>
		private string sourceDeviceID;
		private string sourceFilePath;
		/// <summary>
		/// Path shown in progress messages about the source or target file. It is taken from
		/// updateParams in SetSourceFile, so it can differ from sourceFilePath.
		/// </summary>
		private string originFilePath;
		private string targetModelName;
		private List<string> targetDeviceIDs;
		private string targetFilePath;
		private bool isCheckSource;//checks seted source
		private bool isCheckTarget;//checks seted target
		private bool isSourceCommunicationFaild; // помечает, что source недоступен
		/// <summary>
		/// Source snapshot that every copy reads from. Null means no source has been loaded;
		/// IsInitialized reports this, and both source setters reset it. ReadFromXml,
		/// GetDataFromDevice and CreateEmptyController create it.
		/// </summary>
		private FakeDocBoxController fakeBoxController;
		/// <summary>
		/// Live controller for the source device. It is connected and used only inside
		/// SourceDeviceAuthentication and the GetDataFromDevice call made from there, and it is
		/// logged out before that thread ends.
		/// </summary>
		private IDocumentBoxController sourceDeviceDocBoxController;
		/// <summary>
		/// Written by every call to GetMaximumNumberOfFaxBox, including each concurrent
		/// SetDataToDevice thread. It supplies the limit shown in "maximum fax box" error messages.
		/// </summary>
		private int maximumNumberOfFaxBox;
		/// <summary>
		/// Shared XmlDocument. CheckSourceFile creates and loads it, ReadFromXml reloads and parses
		/// it, WriteToXml replaces it with the document being built, and AddElement creates its
		/// nodes from it.
		/// </summary>
		private XmlDocument document;
		/// <summary>
		/// Serialises cloning of fakeBoxController in GetCopyBoxController, so concurrent target
		/// threads each get their own copy.
		/// </summary>
		private Mutex mBoxController;
		
		public DocumentBoxService()
		{
			// Both checks start pending, so the first read of IsSupportedBySource or
			// IsSupportedByDestination computes a value instead of returning false by default.
			isCheckSource = true;
			isCheckTarget = true;
			isSourceCommunicationFaild = false;
			targetDeviceIDs = new List<string>();
			mBoxController = new Mutex( false );
		}
		
		public override string Name { get { return name; } }

		public override bool isDataChanged {
			set { _isDataChanged = value; }
			get { return _isDataChanged; }
		}

		#region Табличные свойства source и target
		#region Source-Device properties
		public override bool IsSupportedBySource {
			get {
				// Recomputes only when a setter has marked the source as changed; otherwise the
				// cached result is returned.
				if (isCheckSource)
					IsSupportedSource();
				return isSupportedBySource;
			}
		}
		
		/// <summary>
		/// Определяет, является ли указанный аппарат поддерживаемым как source для данной службы.
		/// </summary>
		/// <param name="deviceId">Id-аппарата, который нужно проверить.</param>
		/// <returns>true - поддерживается, false - нет.</returns>
		public override bool IsSupportedAsSourceDevice(string deviceId)
		{
			try {
				// The model name is resolved from the device id, and its generation decides the
				// first gate. Any exception from these lookups ends in the catch below and returns
				// false.
				DeviceGeneration dG = PropertyControllerBase.GetDeviceGeneration(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
				// The generation is tested as a bit set. If none of the bits of the two accepted
				// generations is present, the AND is zero and the device is rejected.
				if( (  (int)dG & (int)( DeviceGeneration.Gen5_0_And_Less | DeviceGeneration.Gen5_1_6_0 ) )  == 0 ) {
					return false;
				}
				string supportsHDD = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_HARD_DISK") as string;
				// A device is rejected here only when both hard disk and fax support are missing
				// or "No". For example, a hard disk value of "No" with fax "Yes" still passes on
				// to the document box check.
				if( string.IsNullOrEmpty( supportsHDD ) || supportsHDD.Equals( "No" ) ) {
					string supportsFAX = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX") as string;
					if( string.IsNullOrEmpty( supportsFAX ) || supportsFAX.Equals( "No" ) ){
						return false;
					}
				}
				string supportDocumentBox = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_DOCUMENT_BOX") as string;
				// Contains is used rather than equality, so any value that includes "Yes" or "5.1"
				// is accepted. An empty or missing value is rejected.
				if (!String.IsNullOrEmpty(supportDocumentBox) && (supportDocumentBox.Contains("Yes") || supportDocumentBox.Contains("5.1")))
					return true;
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

		#region Destination-Device properties
		public override bool IsSupportedByDestination {
			get {
				// Same lazy pattern as the source: the destination check reruns only after a
				// destination setter has raised isCheckTarget.
				if (isCheckTarget)
					IsSupportedDestination();
				return isSupportedByDestination;
			}
		}
		
		/// <summary>
		/// Returns the live list. SetDestinationDevices replaces the list instance, so an
		/// enumerable obtained earlier keeps pointing at the old list.
		/// </summary>
		public override IEnumerable<string> DestinationDeviceIds { get { return this.targetDeviceIDs; } }
		#endregion
		
		public override bool IsInitialized {
			get { return !( this.fakeBoxController == null); }
		}
		#endregion
		
		#region Progress bar operations
		public override int GetRequiredSetSourceDeviceProgress()
		{
			// Fixed budget of 200 units for reading a source device. GetDataFromDevice tracks its
			// own share in prog against this 200.
			return 100 + 100;
		}
		
		/// <summary>
		/// One unit per box per target device, at least 1, plus one per box when a file target is
		/// set. For example, 2 devices and 3 boxes give 6; with no devices and a file target the
		/// result is 1 + 3 = 4.
		/// </summary>
		public override int GetRequiredCopyProgress()
		{
			try {
				if( fakeBoxController != null ) {
					int baseProgress = 0;
					// Boxes.Boxes.Count is the total number of boxes in the snapshot.
					if( this.targetDeviceIDs != null )//add for XML target file
						baseProgress = this.targetDeviceIDs.Count * fakeBoxController.Boxes.Boxes.Count;
					if (baseProgress == 0)
					{
						// Ensures at least one unit, so the progress bar has a non-zero range when
						// there are no device targets or no boxes.
						baseProgress++;
					}
					if(!string.IsNullOrEmpty(targetFilePath))//add for device target
						baseProgress += this.fakeBoxController.Boxes.Boxes.Count;
					return baseProgress;
				}
			} catch {
				return 0;
			}
			return 0;
		}
		
		public override int GetRequiredSetSourceFileProgress()
		{
			return base.GetRequiredSetSourceFileProgress();
		}
		#endregion
		
		#region Функции установки source и destination
		
		/// <summary>
		/// Устанавливает устройство-источник.
		/// </summary>
		/// <param name="deviceId">Id устройства-источника.</param>
		/// <param name="updateParams">Параметры отображения процесса.</param>
		public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
		{
			// Clears all source state first, so a failed or cancelled read leaves no stale
			// snapshot behind.
			sourceDeviceID = deviceId;
			sourceFilePath = string.Empty;
			fakeBoxController = null; // сброс
			isCheckSource = true;
			sourceDeviceDocBoxController = null;
			// An empty id means no source. FinishEvent is set at once so a waiting caller does not
			// block.
			if (String.IsNullOrEmpty(deviceId)) {
				updateParams.FinishEvent.Set();
				return;
			}
			Hashtable threadData = new Hashtable();
			threadData["updateProgressParams"] = updateParams;
			threadData["deviceId"] = deviceId;

			// Returns immediately. SourceDeviceAuthentication does the login and read on the new
			// thread and sets FinishEvent in its finally block.
			Thread thr = new Thread(this.SourceDeviceAuthentication);
			thr.Start(threadData);
		}
		
		public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
		{
			// Unlike SetSourceDevice, this runs on the caller's thread, and the finally below sets
			// FinishEvent on every path, including the early return.
			sourceFilePath = fileName;
			sourceDeviceID = String.Empty;
			fakeBoxController = null; // сброс
			isCheckSource = true;
			sourceDeviceDocBoxController = null;
			if( string.IsNullOrEmpty( fileName ) ) {
				updateParams.FinishEvent.Set();
				return;
			}
			
			try {
				// originFilePath must be set before CheckSourceFile, because the file validation
				// messages use it as their label.
				originFilePath = updateParams.OriginFilePath;
				Hashtable threadData = new Hashtable();
				threadData["updateProgressParams"] = updateParams;
				CheckSourceFile(threadData);
			}
			catch {
				fakeBoxController = null;
				sourceDeviceDocBoxController = null;
				// Any exception that escapes the checks discards the partial snapshot and reports
				// the source as failed.
				updateParams.ProgresssSender.Result = new SourceCommunicationException();
			}
			finally {
				updateParams.FinishEvent.Set();
			}
		}
		
		/// <summary>
		/// Устанавливает тип (модель) аппарата, к источнику которого намерены подключиться.
		/// Полезно когда в данный момент не подключено пока к источнику.
		/// </summary>
		public override void SetDestinationType(string modelName)
		{
			// Only marks the destination check as pending. The stored model name is used later
			// when the fax box limit is read.
			targetModelName = modelName;
			isCheckTarget = true;
		}
		
		/// <summary>
		/// Определяет, является ли указанный файл правильным.
		/// </summary>
		/// <param name="fileName">Имя проверяемого файла.</param>
		/// <returns>true - файл правильный, false - если нет.</returns>
		public override bool IsCorrectFileType(string fileName)
		{
			// Only the root element name is checked here; schema validation happens later in
			// CheckSourceFile. Setting XmlResolver to null keeps the load from resolving external
			// resources.
			try {
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: IsCorrectFileType: Started: " + fileName);
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
					xDoc.Load(fs);
				}
				XmlElement root = xDoc.DocumentElement;
				if (root != null) {
					CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: IsCorrectFileType: rootName: " + root.Name);
					if (root.Name == XML_MAIN_SECTION || root.Name == XML_MAIN_SECTION_V5_2) {
						return true;
					}
				}
			} catch (System.Exception exc) {
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: IsCorrectFileType: Ex.Nessage: " + exc.Message);
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: IsCorrectFileType: Ex.StackTrace: " + exc.StackTrace);				
			}
			return false;
		}
		
		public override void ClearDestinationDevices()
		{
			// Every destination mutator raises isCheckTarget so that IsSupportedByDestination
			// reevaluates the new set.
			targetDeviceIDs.Clear();
			isCheckTarget = true;
		}
		
		public override void AddDestinationDevice(string devieceId)
		{
			targetDeviceIDs.Add(devieceId);
			isCheckTarget = true;
		}
		
		public override void SetDestinationDevices(IEnumerable<string> deviceIds)
		{
			// Builds a new list instead of clearing the old one, so the caller's sequence is
			// copied item by item.
			targetDeviceIDs = new List<string>();
			foreach (string deviceId in deviceIds)
				targetDeviceIDs.Add(deviceId);
			isCheckTarget = true;
		}
		
		public override void SetDestinationFile(string fileName)
		{
			targetFilePath = fileName;
			isCheckTarget = true;
		}
		#endregion
		/// <summary>
		/// Returns at once. StartCopy runs on the new thread, waits for all target threads and sets
		/// FinishEvent in its finally block.
		/// </summary>
		public override void Copy(UpdateProgressParams updateParams) {
			Hashtable threadData = new Hashtable();
			threadData["updateProgressParams"] = updateParams;
			Thread thr = new Thread(this.StartCopy);
			thr.Start(threadData);
		}
		
		private void IsSupportedSource()
		{
			// Clears the flag first, so a later read returns this result until a setter marks the
			// source as changed again.
			isCheckSource = false;
			// A file source counts as supported here because its content is checked separately in
			// CheckSourceFile. Having no source at all also counts as supported.
			if (!String.IsNullOrEmpty(sourceFilePath))
				isSupportedBySource = true;
			else
				if (!String.IsNullOrEmpty(sourceDeviceID)) {
					isSupportedBySource = IsSupportedAsSourceDevice(sourceDeviceID);
				} else
					isSupportedBySource = true;
		}

		private void IsSupportedDestination()
		{
			isCheckTarget = false;
			
			// A destination is supported if at least one target device passes the same check used
			// for source devices; the loop stops at the first that does. An empty list gives
			// false, and a file target alone is not considered.
			if (targetDeviceIDs.Count != 0)
			{
				foreach (string deviceId in targetDeviceIDs)
				{
					isSupportedByDestination = IsSupportedAsSourceDevice(deviceId);
					if (isSupportedByDestination)
					{
						break;
					}
				}	
			}
			else
			{
				isSupportedByDestination = false;
			}
		}

		/// <summary>
		/// Shows a modal login dialog. It returns the entered login and password, or null when the
		/// dialog closes with anything other than OK.
		/// </summary>
		private UserValue RequestBox() {
			Applications.CommonDeviceProperties.LoginDialog ld = new Fenvevo.Device.Applications.CommonDeviceProperties.LoginDialog();
			ld.HeaderText = Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("loginDocumentBoxWindowCaption");
			DialogResult dr = ld.ShowDialog();

			if (dr == DialogResult.OK)
				return new UserValue(ld.Login, ld.Password);
			else
				return null;
		}

		
		/// <summary>
		/// Worker-thread body started by SetSourceDevice. The order is: support check, admin login
		/// check, opening a SOAP session to the source, reading the snapshot, then logout. The
		/// finally block sets FinishEvent on every path after threadData is unpacked.
		/// </summary>
		private void SourceDeviceAuthentication(object threadData)
		{
			isSourceCommunicationFaild = false; // сброс

			UpdateProgressParams updateParams = null;
			IProgressSender progressSender = null;
			
			if (threadData != null) {
				updateParams = (UpdateProgressParams)((Hashtable)threadData)[ "updateProgressParams" ];
				progressSender = updateParams.ProgresssSender;
			} else
				return;
			
			try {
				
				// An unsupported source ends quietly, without a Result. The caller sees only
				// FinishEvent and an uninitialised service.
				if( !IsSupportedAsSourceDevice( sourceDeviceID ) )
					return;
				if( updateParams.UpdateProgressSenderHeader ) {
					progressSender.SetHeaderText( LocalizeManager.GetLocalized( "connectingToDevice" ) );
				}
				
				sourceDeviceDocBoxController = null;
				
				
				// The admin login is checked before any SOAP connection is made. On failure, the
				// message uses the text of an exception already stored in progressSender.Result if
				// there is one, otherwise a generic authentication error.
				if( !GuiCheckLogin.Login( progressSender, sourceDeviceID, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized( "loginDocumentBoxWindowCaption" ) ) ) {
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					isSourceCommunicationFaild = true;
					sourceDeviceDocBoxController = null;
					CoperUtilites.WriteLog( "MultiSet: DocumentBoxCopier: " + string.Format( LocalizeManager.GetLocalized( "cantConnect" ), CoperUtilites.GetDeviceInformation( sourceDeviceID ) ) );
					string faultString = LocalizeManager.GetLocalized("authenticationError");
					Exception e = progressSender.Result as Exception;
					if (e != null)
						faultString = e.Message;
					CoperUtilites.AddExtendedMessage(progressSender, sourceDeviceID, string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), faultString, ProgressSenderIconList.error, false );
					progressSender.OpenDetails();
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				
				
				// The session uses the stored primary connection, with its SNMP parameters and the
				// user access login and password.
				Fenvevo.Device.Services.DeviceConnection.DeviceConnection dcInstance = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
				ConnectionInfo connInfo = dcInstance.GetPrimaryConnection( sourceDeviceID );
				SnmpParams snmpParams = connInfo.getSnmpParams();
				UserValue sourceUserValue = new UserValue(connInfo.Login.UserAccessLogin, connInfo.Login.UserAccessPassword);
				string sourceModelName = DeviceInfoMemoryDB.GetCorrectModelName( sourceDeviceID );
				sourceDeviceDocBoxController = DocumentBoxController.GetController( sourceModelName, snmpParams );
				
				// The session tries SSL or plain according to the SOAP parameters. Any failure
				// triggers one more attempt over SSL, and a second failure is swallowed, so the
				// later reads are what surface the error.
				try {
					SoapParams sparam = connInfo.getSoapParams();
					if (sparam.IsUseSSL) {
						sourceDeviceDocBoxController.setServerSsl( sourceModelName, connInfo.IpAddress );
					} else {
						sourceDeviceDocBoxController.setServer( sourceModelName, connInfo.IpAddress );
					}
					sourceDeviceDocBoxController.login( sourceUserValue.UserLogin, sourceUserValue.UserPassword, connInfo.Login.AuthenticateMode == ConnectionLoginInfo.AuthenticateModeValues.USER );
				} catch (System.Exception) {
					try {
						sourceDeviceDocBoxController.setServerSsl( sourceModelName, connInfo.IpAddress );
						sourceDeviceDocBoxController.login( sourceUserValue.UserLogin, sourceUserValue.UserPassword, connInfo.Login.AuthenticateMode == ConnectionLoginInfo.AuthenticateModeValues.USER );
					} catch (Exception) {
					}
				}
				
				// SetSourceDevice has already cleared fakeBoxController and sourceFilePath, so
				// this normally takes the GetDataFromDevice branch.
				if( fakeBoxController == null ) {
					if( !string.IsNullOrEmpty( sourceFilePath ) ) {
						ReadFromXml( threadData );
					} else if( !string.IsNullOrEmpty( sourceDeviceID ) ) {
						GetDataFromDevice( threadData );
					} else {
						CreateEmptyController();
					}
				}
				
				// No snapshot, or the user cancelled: the session is closed with errors ignored.
				// No Result is set here, apart from what GetDataFromDevice already stored.
				if( this.fakeBoxController == null || ( progressSender != null && progressSender.IsCanceled ) ) {
					// сброс seted source device
					try { sourceDeviceDocBoxController.logout(); } catch ( Exception ) {}
					return;
				}
				
				// A SourceCommunicationException stored by GetDataFromDevice means the read failed
				// partway. Both controllers are dropped so IsInitialized reports false.
				if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException)
				{// пользователь отменил операцию или был пойман exception при чтении с устройства-источника
					sourceDeviceDocBoxController.logout();
					isSourceCommunicationFaild = true;
					sourceDeviceDocBoxController = null;
					fakeBoxController = null; // сброс
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				
				if( fakeBoxController == null ) {
					sourceDeviceDocBoxController.logout();
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText( LocalizeManager.GetLocalized( "error" ) );
					progressSender.OpenDetails();
					return;
				}
				
				// Stops the controller's login thread before logout. The snapshot stays in
				// fakeBoxController for a later Copy.
				sourceDeviceDocBoxController.stop_login_thread_func();
				sourceDeviceDocBoxController.logout();
			} finally {
				updateParams.FinishEvent.Set();
			}
		}
		
		/// <summary>
		/// Fills a fresh snapshot from sourceDeviceDocBoxController. It reads the box and user
		/// lists, then rereads each non-polling box's attributes. When the device has the fax
		/// option, it adds one polling pseudo-box carrying the polling flags.
		/// </summary>
		private void GetDataFromDevice(object threadData)
		{
			IProgressSender progressSender = null;
			UpdateProgressParams updateParams = null;
			if( threadData != null ) {
				updateParams = (UpdateProgressParams)((Hashtable)threadData)[ "updateProgressParams" ];
				progressSender = updateParams.ProgresssSender;
				if( updateParams.UpdateProgressSenderHeader ) {
					progressSender.SetHeaderText( LocalizeManager.GetLocalized( "connectingToDevice" ) );
				}
			}
			
			fakeBoxController = new FakeDocBoxController();
			// The fax box limit is looked up for the destination model set by SetDestinationType,
			// not for the source model.
			fakeBoxController.GetMaxFaxBox = GetMaximumNumberOfFaxBox(this.targetModelName);
			
			IDocumentBoxController controller = this.sourceDeviceDocBoxController;
			if (threadData != null) {
				// Cancellation or an earlier failure stops the read before any SOAP call, leaving
				// fakeBoxController null.
				if (progressSender.IsCanceled || progressSender.Result is SourceCommunicationException) {
					fakeBoxController = null;
					progressSender.Result = new SourceCommunicationException();
					return;
				}

				if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText( LocalizeManager.GetLocalized( "readingDocumentBox" ) );
				CoperUtilites.WriteLog( string.Format( LocalizeManager.GetLocalized( "connectedToDevice" ), CoperUtilites.GetDeviceInformation( sourceDeviceID ) ) );
				progressSender.IncrementProgress(40);
			}
			// Running progress for this read, out of the 200 units announced by
			// GetRequiredSetSourceDeviceProgress. It starts at 99 after the 40- and 49-unit steps
			// around it.
			int prog = 99;
			int counter = 0;
			
			try
			{
				// The lists are cleared and then replaced by the device's own lists. The box list
				// is replaced again at the end by boxList.
				fakeBoxController.Boxes.RemoveAllBox();
				fakeBoxController.Users.RemoveAllUser();
				
				fakeBoxController.Boxes = controller.getBoxList();
				fakeBoxController.Users = controller.getUserList();
				
				progressSender.IncrementProgress(49);
				
				BoxListValue boxList = new BoxListValue();
				if (fakeBoxController.Boxes.Boxes.Count != 0)
				{
					foreach ( BoxValue boxValue in fakeBoxController.Boxes.Boxes)
					{
						// Polling boxes returned in the list are skipped here. A single pseudo-box
						// for them is added below if the device has the fax option.
						if( !boxValue.BoxType.Equals( BoxKind.FAX_POLLING_BOX ) ) {
							try
							{
								// Every box is re-read, a box with a password with it, so the
								// returned attributes carry that password into the copy.
								BoxValue boxAttribute = controller.getBoxAttribute(boxValue.BoxType, boxValue.BoxNumber.ToString(), boxValue.BoxPassword);
								boxList.Addbox( boxAttribute );
							}
							catch (SoapClientException exc)
							{
								string opName = LocalizeManager.GetLocalized("msReadingProperties");
								CoperUtilites.AddExtendedMessage(progressSender, sourceDeviceID, opName + ":" + boxValue.BoxType + ":" + boxValue.BoxNumber.ToString() + ":" + boxValue.BoxName, LocalizeManager.GetLocalized("Failed"), exc.FaulString, ProgressSenderIconList.noIcon, false );
							}
							counter++;
							// counter cancels out, leaving 110 / box count in integer division.
							// For example, with 3 boxes each step adds 36, and with 4 boxes each
							// adds 27.
							int increment = counter*110/(counter*fakeBoxController.Boxes.Boxes.Count);
							prog += increment;
							progressSender.IncrementProgress(increment);
						}
					}
				}

				// The polling box is read with the fixed number "0001". Only its delete and
				// overwrite settings are kept on the controller, and the pseudo-box added to the
				// list carries just its type and number 1.
				if (controller.IsFaxOption()) { // fax polling box, add pseudobox
					
					BoxValue faxBoxValue = new BoxValue();
					PollingBoxValue faxBoxList = controller.getBoxAttribute( BoxKind.FAX_POLLING_BOX,"0001");
					// A value other than ON or OFF leaves the controller flag at its current
					// value.
					switch( faxBoxList.DeleteSetting ) {
						case ON_OFF_TYPE.ON:
							fakeBoxController.FaxPollingBoxDeleteDocument = true;
							break;
						case ON_OFF_TYPE.OFF:
							fakeBoxController.FaxPollingBoxDeleteDocument = false;
							break;
					}
					switch( faxBoxList.OverWrite ) {
						case ON_OFF_TYPE.ON:
							fakeBoxController.FaxPollingBoxOverwrite = true;
							break;
						case ON_OFF_TYPE.OFF:
							fakeBoxController.FaxPollingBoxOverwrite = false;
							break;
					}
					faxBoxValue.BoxType = BoxKind.FAX_POLLING_BOX;
					faxBoxValue.BoxNumber = 1;
					boxList.Addbox( faxBoxValue );
					
					counter++;
					int increment = 0;
					// With an empty box list, prog jumps straight to 200 and no increment is sent.
					// Otherwise prog is capped at 200, and when the cap is hit this step's
					// increment is not sent.
					if (fakeBoxController.Boxes.Boxes.Count != 0)
					{
						increment = counter*110/(counter*fakeBoxController.Boxes.Boxes.Count);
						prog += increment;
					}
					else
					{
						prog = 200;
					}
					if (prog > 200)
					{
						prog = 200;
					}
					else
					{
						progressSender.IncrementProgress(increment);
					}
				}
				
				// Only boxes whose attributes were read back, plus the polling pseudo-box, are
				// kept. A box whose attributes could not be read never reaches boxList and so is
				// not copied.
				fakeBoxController.Boxes = boxList;
			} catch ( Exception ) {
				if( threadData != null || progressSender.IsCanceled ) {
					
					fakeBoxController = null;
				
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText( LocalizeManager.GetLocalized( "error" ) );
				
					CoperUtilites.WriteLog( string.Format( LocalizeManager.GetLocalized( "cantReadDocumentBox" ), CoperUtilites.GetDeviceInformation( sourceDeviceID ) ) );

					progressSender.OpenDetails();
				
					progressSender.Result = new SourceCommunicationException();
					return;
				}
			}
			
			// After a successful read, progress is topped up by 200 - prog so this stage ends at
			// its announced total. Cancellation or an earlier failure discards the snapshot
			// instead.
			if( threadData != null ) {
				if( progressSender.IsCanceled || progressSender.Result is SourceCommunicationException ) {
					fakeBoxController = null;
					progressSender.Result = new SourceCommunicationException();
				} else {
					CoperUtilites.WriteLog("readDocumentBox");
					int increment = 200 - prog;
					progressSender.IncrementProgress(increment);
				}
			}
		}
		
		/// <summary>
		/// Queries the given model's controller for the limit. It parses the first string of the
		/// vector result, falls back to 100 on an error or empty result, and stores the value in
		/// maximumNumberOfFaxBox as well as returning it. A non-numeric first value makes int.Parse
		/// throw.
		/// </summary>
		public int GetMaximumNumberOfFaxBox( string modelName ) {
			IDeviceController controller = DeviceController.GetController( modelName, null );
			List<string> maxFaxBoxValues = null;
			RequestResult result = (RequestResult)controller.GetProperty(MAXIMUM_NUMBER_OF_FAX_BOX_VALUE, null);
			if( !result.isError() && result.VectorValue != null && result.VectorValue.Count > 0 ) {
				maxFaxBoxValues = new List<string>( (string[])result.VectorValue.ToArray(Type.GetType("System.String")));
			}
			if (maxFaxBoxValues != null)
			{
				maximumNumberOfFaxBox = int.Parse(maxFaxBoxValues[0]);
			}
			else
			{
				// неверное максимальное количество подчиненных ящиков для устройства {0}
				maximumNumberOfFaxBox = 100;
			}
			
			return maximumNumberOfFaxBox;
		}
		
		/// <summary>
		/// Per-target thread body started by StartCopy for one device id. It checks the admin
		/// login, clones the snapshot and connects. It requires admin level when authentication is
		/// on, finds the target user to own boxes, optionally removes existing boxes, then creates
		/// each box and reports per box. Failures set CopySettingsException as the Result.
		/// </summary>
		private void SetDataToDevice(object threadData)
		{
			bool errors = false;
			string opName = string.Empty;
			string boxTypeName = string.Empty;
			string boxName = string.Empty;
			
			// Without a snapshot there is nothing to write, and no message is added for this
			// device.
			if (this.fakeBoxController == null || threadData == null)
				return;

			UpdateProgressParams updateParams = (UpdateProgressParams)((Hashtable)threadData)[ "updateProgressParams" ];
			
			IProgressSender progressSender = updateParams.ProgresssSender;

			// The "device-id" key is put into the per-thread table by StartCopy.
			string deviceId = (string)((Hashtable)threadData)["device-id"];
			string deviceName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "DISPLAY_NAME") as string;
			string ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS") as string;
			string hostName = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "HOST_NAME") as string;
		    
		    // Reread for each target and written to the shared field, so concurrent threads all
		    // store the value for the same destination model.
		    maximumNumberOfFaxBox = GetMaximumNumberOfFaxBox(this.targetModelName);
		    
			if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText(LocalizeManager.GetLocalized("Setting multiple devices..."));
			
			// creation operations
			FakeDocBoxController BoxController = null;
		    IDocumentBoxController controller = null;
			UserValue currentUserValue = new UserValue();
			UserLevelType currentUserLevelType = UserLevelType.USER_LEVEL_NONE;
			
			if (progressSender.IsCanceled)
				return;

			// Login is checked against the stored device columns before any connection, so wrong
			// credentials fail without a SOAP session.
			if (!CoperUtilites.CheckLoginWithStandardDeviceColumns( progressSender, deviceId, GuiCheckLogin.LoginLevel.Admin, this.Name )) {
				progressSender.Result = new CopySettingsException();
				CoperUtilites.AddExtendedMessage(progressSender, deviceId, LocalizeManager.GetLocalized(this.Name), "Failed", string.Empty, ProgressSenderIconList.error, false );
				return;
			}

			if (progressSender.IsCanceled)
				return;
				
			try {
				// Boxes for this target come from a clone taken under the mutex, not from
				// fakeBoxController itself. The owner and capacity changes below are made on this
				// copy.
				BoxController = GetCopyBoxController();
					Fenvevo.Device.Services.DeviceConnection.DeviceConnection dcInstance = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
					ConnectionInfo connInfo = dcInstance.GetPrimaryConnection( deviceId );
					SnmpParams snmpParams = connInfo.getSnmpParams();
					UserValue userValue = new UserValue(connInfo.Login.UserAccessLogin, connInfo.Login.UserAccessPassword);
					string modelName = DeviceInfoMemoryDB.GetCorrectModelName( deviceId );
					controller = DocumentBoxController.GetController( modelName, snmpParams );
					
					// Same SSL-then-retry connection as for the source, but here a second failure
					// is reported and this target is abandoned.
					try {
						SoapParams sparam = connInfo.getSoapParams();
						if (sparam.IsUseSSL) {
							controller.setServerSsl( modelName, connInfo.IpAddress );
						} else {
							controller.setServer( modelName, connInfo.IpAddress );
						}
						controller.login( userValue.UserLogin, userValue.UserPassword, connInfo.Login.AuthenticateMode == ConnectionLoginInfo.AuthenticateModeValues.USER );
					} catch (System.Exception) {
						try {
							controller.setServerSsl( modelName, connInfo.IpAddress );
							controller.login( userValue.UserLogin, userValue.UserPassword, connInfo.Login.AuthenticateMode == ConnectionLoginInfo.AuthenticateModeValues.USER );
						} catch (System.Exception) {
							string lastError = LocalizeManager.GetLocalized("deviceStatusErrorConnectionFailed");
							CoperUtilites.WriteLog( string.Format( LocalizeManager.GetLocalized( "cantConnect" ), CoperUtilites.GetDeviceInformation( deviceId ) ));
							CoperUtilites.AddExtendedMessage(progressSender, deviceId, string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), lastError, ProgressSenderIconList.error, false );
							progressSender.OpenDetails();
							progressSender.Result = new CopySettingsException();
							return;
						}
					}
					currentUserValue = userValue;
					currentUserLevelType = controller.GetUserLevel();
					// With authentication enabled, only an admin session may write boxes. Any
					// other level logs out and fails this target.
					if (controller.IsAuthenticationMode () && currentUserLevelType != UserLevelType.USER_LEVEL_ADMIN)
					{
						controller.logout();
						CoperUtilites.AddExtendedMessage(progressSender, deviceId, string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.error, false );
						progressSender.Result = new CopySettingsException();
						return;
					}
			} catch (System.Exception) {
				// A failure during setup after the user cancelled is not reported, only logged
				// out.
				if( progressSender.IsCanceled ) {
					if (controller != null)
						controller.logout();
					return;
				}
				
				CoperUtilites.WriteLog( string.Format( LocalizeManager.GetLocalized( "cantConnect" ), CoperUtilites.GetDeviceInformation( deviceId ) ));
				CoperUtilites.AddExtendedMessage(progressSender, deviceId, string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"), LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("connectingToDevice")), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authenticationError"), ProgressSenderIconList.error, false );
				progressSender.OpenDetails();
				progressSender.Result = new CopySettingsException();
				if (controller != null)
					controller.logout();
				return;
			}
			
			if (progressSender.IsCanceled) {
				if (controller != null)
					controller.logout();
				return;
			}
			
			CoperUtilites.WriteLog( string.Format( LocalizeManager.GetLocalized( "connectedToDevice" ), CoperUtilites.GetDeviceInformation( deviceId ) ));
			
			// operations
			
			UserListValue currentUserListValue = new UserListValue();
			UserValue deviceUserValue = new UserValue();
			
			try {
				// The anonymous user is appended so that the fallback below can borrow its ID.
				currentUserListValue = controller.getUserList();
				UserValue anonymousValue = controller.GetAnonymousUser ();
				currentUserListValue.AddUser (anonymousValue);
				foreach (UserValue userValue in currentUserListValue.Users) {
					UserValue user = userValue;
					
					// An admin session uses the target user whose login matches its own. With no
					// user level, the session user takes the anonymous user's ID. In any other
					// case deviceUserValue stays empty.
					if ((user.UserLogin == currentUserValue.UserLogin && currentUserLevelType == UserLevelType.USER_LEVEL_ADMIN)) {
						deviceUserValue = user;
						break;
					}
					if (currentUserLevelType == UserLevelType.USER_LEVEL_NONE)
					{
						currentUserValue.UserID = anonymousValue.UserID;
						deviceUserValue = currentUserValue; 
						break;
					}
				}
			} catch ( SoapClientException ) {
			}
			
			BoxListValue currentBoxListValue = new BoxListValue();
			// When previous settings are to be deleted, all existing target boxes are
			// force-removed first, then the list is reread for reporting.
			if (this.DeletePreviousSettings) {
				
				DoCallBack doCallBack = new DoCallBack();
				CallBack cBack;
				cBack = new CallBack(this.ForceRemoveCallBack);
				// the fax polling box is not removed from the target
				foreach ( BoxValue removeFixupValue in BoxController.Boxes.Boxes ) {
					if (removeFixupValue.BoxType == BoxKind.FAX_POLLING_BOX) {
						BoxController.Boxes.Removebox (removeFixupValue);
						break;
					}
				}
				try {
					currentBoxListValue = controller.getBoxList();
					foreach(BoxValue rbl in currentBoxListValue.Boxes) {
						// Passwords on the listed boxes are blanked before the list is handed to
						// forceRemoveAllBox.
						rbl.BoxPassword = string.Empty;
					}								
					
					BOX_REMOVED_LIST removedList = controller.forceRemoveAllBox(currentBoxListValue, null);
					
					IDeviceController BoxRemoval = DeviceController.GetController(DeviceInfoMemoryDB.GetCorrectModelName(deviceId),null);
					// Another property id queried on the target model. When its first value is
					// "Yes", removed fax boxes are labelled as subaddress boxes in the messages.
					RequestResult res = (RequestResult)BoxRemoval.GetProperty(2104343, null);
					List<string> subAddressBoxValues = null;
					if( !res.isError() && res.VectorValue != null && res.VectorValue.Count > 0 ) {
						subAddressBoxValues = new List<string>( (string[])res.VectorValue.ToArray(Type.GetType("System.String")));
					}
					
					// Rereading after removal leaves only boxes that survived, so remove results
					// can be matched to a box name for the message.
					currentBoxListValue = controller.getBoxList();
					
					if ( removedList.RemoveInfo != null){
						foreach ( REMOVE_INFO removeinfo in removedList.RemoveInfo ){
							
							// A null entry ends the processing of the remove results.
							if (removeinfo == null){
								break;
							}
							
							opName = LocalizeManager.GetLocalized("remove_box");
														
							boxTypeName = string.Empty;
							switch (removeinfo.BoxBaseInfo.BoxKind)
							{
								case BoxKind.USER_BOX:
									boxTypeName = LocalizeManager.GetLocalized("custom_box");
									break;
								case BoxKind.FAX_BOX:
									if (subAddressBoxValues != null && subAddressBoxValues[0] == "Yes"){
										boxTypeName = LocalizeManager.GetLocalized("subaddress_box");
									}
									else{
										boxTypeName = LocalizeManager.GetLocalized("fax_box");
									}
									break;
							}
							
							foreach ( BoxValue boxValue in currentBoxListValue.Boxes ) {
								
								// A remove result is matched to a surviving box by number text and
								// kind. Only a match produces a possible message.
								if(boxValue.BoxNumber.ToString().Equals (removeinfo.BoxBaseInfo.BoxNumber) && 
								   boxValue.BoxType == removeinfo.BoxBaseInfo.BoxKind){
									
								   string errorMes = string.Empty;

								   // Only the single result code handled here produces a message.
								   // Any other code leaves errorMes empty and nothing is reported
								   // for that box.
								   switch ( removeinfo.RemoveResult) {
										case "35":
									   		errorMes = LocalizeManager.GetLocalized ("mes_error_box_cannot_removed_due_to_password");
									    	break;
									    	}
								
								if(!string.IsNullOrEmpty(errorMes)){			
							    CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + removeinfo.BoxBaseInfo.BoxNumber + ":" + boxValue.BoxName,
							                                     LocalizeManager.GetLocalized ("msNotSet"), errorMes, ProgressSenderIconList.error, false );
								}
								
								}
								
							}
							
						}
					}
				}
				catch (SoapClientException)
				{
					Debug.WriteLine("Remove Box is failed");
				}
			}
			else
			{
				try {
					// Without deletion, the current list is still needed to detect boxes that
					// already exist. On failure it stays empty, so every box is created without
					// that check.
					currentBoxListValue = controller.getBoxList();
				}
				catch (SoapClientException)
				{
					Debug.WriteLine("Get box list is failed");
				}
			}
			
			
			// Read once per target. It decides whether fax boxes can be created and whether
			// polling settings are applied.
			bool isFax = controller.IsFaxOption();
			BoxListValue setBoxListValue = BoxController.Boxes;
			if (setBoxListValue.Boxes.Count == 0)
			{
				// An empty snapshot still advances progress by one unit for this target, so the
				// bar moves even when nothing is written.
				progressSender.IncrementProgress();
			}
			
			foreach (BoxValue boxValue in setBoxListValue.Boxes)
			{
				// Cancellation is checked before each box. The session is closed and the remaining
				// boxes are skipped.
				if (progressSender.IsCanceled)
				{
					controller.logout();
					return;
				}
				
				boxTypeName = string.Empty;
				string resultString = string.Empty;
				boxName = string.Empty;
				try
				{
					switch (boxValue.BoxType)
					{
						case BoxKind.USER_BOX:
							boxTypeName = LocalizeManager.GetLocalized("custom_box");
							break;
						case BoxKind.FAX_BOX:
							if (!string.IsNullOrEmpty(boxValue.SubAddress))
							{
								boxTypeName = LocalizeManager.GetLocalized("subaddress_box");
							}
							else
							{
								boxTypeName = LocalizeManager.GetLocalized("fax_box");
							}
							break;
						case BoxKind.FAX_POLLING_BOX:
							boxTypeName = LocalizeManager.GetLocalized("fax_polling_box");
							break;
					}
					boxName = boxValue.BoxName;
					
					// A fax box on a target without the fax option is reported as failed. A
					// polling box in that case matches neither branch, is skipped silently and
					// still counts one progress unit.
					if (boxValue.BoxType == BoxKind.FAX_BOX && isFax == false)
					{
						opName = LocalizeManager.GetLocalized("add_box");
						CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + boxValue.BoxNumber.ToString() + ":" + boxName, LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("noFaxBoard"), ProgressSenderIconList.error, false );
						errors = true;
					}
					else if ( boxValue.BoxType != BoxKind.FAX_POLLING_BOX || isFax )
					{
						resultString = string.Empty;
						

						if (boxValue.BoxType != BoxKind.FAX_POLLING_BOX)
						{
							// A local owner is remapped by login: source owner ID, then the source
							// user, then that user's login, then the target user with the same
							// login. For example, owner "12" whose source login is "sales" becomes
							// the ID of the target user "sales". Network-user owners are kept as
							// they are.
							if ( boxValue.BoxOwnerType != OWNER_TYPE.NETWORK_USER) {
								bool ownerFind = false;
								
								if ( string.IsNullOrEmpty( boxValue.BoxOwner ) ) {
									ownerFind = true;
								}
								UserValue sourceBoxOwner = new UserValue();
								foreach ( UserValue userValue in fakeBoxController.Users.Users ) {
									if ( userValue.UserID == boxValue.BoxOwner ) {
										sourceBoxOwner = userValue;
										break;
									}
								}
								foreach (UserValue userValue in currentUserListValue.Users ) {
									if ( userValue.UserLogin == sourceBoxOwner.UserLogin ) {
										boxValue.BoxOwner = userValue.UserID;
										ownerFind = true;
										break;
									}
								}
								
								// With no match and a known device user, the owner becomes that
								// user's ID, except for the one literal owner value tested here.
								// That owner is cleared to empty when it differs from the device
								// user's ID.
								if ( !ownerFind && !string.IsNullOrEmpty( deviceUserValue.UserID ) ) {

									if (boxValue.BoxOwner.Equals("6001") && !boxValue.BoxOwner.Equals(deviceUserValue.UserID))
									{
										boxValue.BoxOwner = "";
									}
									else
									{
										boxValue.BoxOwner = deviceUserValue.UserID;
									}								
								}
							}
							
							// An empty current list means no conflicts are possible, so the box is
							// created without the existence check below.
							if (currentBoxListValue.Boxes.Count == 0)
							{
								opName = LocalizeManager.GetLocalized("add_box");
								// A user box fails when the quota is 0. Otherwise the capacity of
								// any box is clamped to the quota; for example, a capacity of 500
								// with a quota of 300 becomes 300.
								int sqBoxQuota = controller.getUserBoxMaxQuotaSize("0000");
								if (boxValue.BoxType == BoxKind.USER_BOX && sqBoxQuota == 0)
								{
									resultString = LocalizeManager.GetLocalized("mes_error_no_more_box_memory");
								}
								else
								{
									if (boxValue.BoxCapacity > sqBoxQuota)
									{
										boxValue.BoxCapacity = sqBoxQuota;
									}

									int boxMinNo = 0;
									// Box number 0 means automatic, so the device's lowest free
									// number is used. Messages then show the "check_automatic"
									// text instead of 0.
									if ( boxValue.BoxNumber == 0 ) {
										boxMinNo = controller.getBoxMinNo( boxValue.BoxType );
									} else {
										boxMinNo = boxValue.BoxNumber;
									}
									

									// BoxName is passed for both name arguments.
									controller.createBox(boxValue.BoxType, boxValue.BoxName, boxValue.BoxName, boxMinNo.ToString(), boxValue.BoxOwner, boxValue.BoxPermission,
									                     boxValue.BoxPassword, boxValue.BoxFileDeletion, boxValue.BoxCapacity,
									                     boxValue.OverWrite, boxValue.BoxOwnerType, boxValue.SubAddress,
									                     boxValue.BoxDeleteAfterPrint, boxValue.BoxDeleteAfterPrintSpecified, boxValue.NWDomain);
								}
							}
							else
							{
								bool boxExist = false;
								
								foreach (BoxValue currentBoxValue in currentBoxListValue.Boxes)
								{
									// A box of the same type and number already on the target is
									// not overwritten; it is reported as already existing. The
									// password on the target's listed entry is blanked.
									if (currentBoxValue.BoxType == boxValue.BoxType
									    && currentBoxValue.BoxNumber == boxValue.BoxNumber)
									{currentBoxValue.BoxPassword = string.Empty;
										opName = LocalizeManager.GetLocalized("add_box");
										resultString = LocalizeManager.GetLocalized("mes_error_box_already_exist");
										boxExist = true;
										break;
									}
								}
								if (!boxExist)
								{
									opName = LocalizeManager.GetLocalized("add_box");
									int sqBoxQuota = controller.getUserBoxMaxQuotaSize("0000");
									if (boxValue.BoxType == BoxKind.USER_BOX && sqBoxQuota == 0)
									{
										resultString = LocalizeManager.GetLocalized("mes_error_no_more_box_memory");
									}
									else
									{
										if (boxValue.BoxCapacity > sqBoxQuota)
										{
											boxValue.BoxCapacity = sqBoxQuota;
										}
										
										int boxMinNo = 0;
										if ( boxValue.BoxNumber == 0 ) {
											boxMinNo = controller.getBoxMinNo( boxValue.BoxType );
										} else {
											boxMinNo = boxValue.BoxNumber;
										}
										
										controller.createBox(boxValue.BoxType, boxValue.BoxName, boxValue.BoxName, boxMinNo.ToString(), boxValue.BoxOwner, boxValue.BoxPermission,
										                     boxValue.BoxPassword, boxValue.BoxFileDeletion, boxValue.BoxCapacity,
										                     boxValue.OverWrite, boxValue.BoxOwnerType, boxValue.SubAddress,
										                     boxValue.BoxDeleteAfterPrint, boxValue.BoxDeleteAfterPrintSpecified,
										                     boxValue.NWDomain);
									}
								}
							}
						}
						else // box polling box
						{
							// The polling box is never created, only modified, using the flags
							// from this thread's cloned controller.
							opName = LocalizeManager.GetLocalized("edit_box");
							PollingBoxValue box = new PollingBoxValue();
							box.DeleteSetting = ( BoxController.FaxPollingBoxDeleteDocument ) ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
							box.OverWrite = ( BoxController.FaxPollingBoxOverwrite ) ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
							controller.modifyFaxSendBox( BoxKind.FAX_POLLING_BOX, box );
						}
	 					// A non-empty resultString means a check above refused the box. Otherwise
	 					// the box was created or modified and is reported as a success.
	 					if (!string.IsNullOrEmpty(resultString))
						{
							errors = true;
							if (boxValue.BoxType == BoxKind.FAX_POLLING_BOX)
							{
								CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
							}
							else
							{
								if (boxValue.BoxNumber != 0)
								{
									CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + boxValue.BoxNumber.ToString() + ":" + boxName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
								}
								else
								{
									CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + ResourceService.GetString("check_automatic") + ":" + boxName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
								}
							}
						}
						else
						{
							if (boxValue.BoxType == BoxKind.FAX_POLLING_BOX)
							{
								CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName, LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.noIcon, false );
							}
							else
							{
								if (boxValue.BoxNumber != 0)
								{
									CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + boxValue.BoxNumber.ToString() + ":" + boxName, LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.noIcon, false );
								}
								else
								{
									CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + ResourceService.GetString("check_automatic") + ":" + boxName, LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.noIcon, false );
								}
							}
						}
					}
					
				}
				catch (SoapClientException exc)
				{
					// A SOAP error after cancellation ends the target quietly.
					if (progressSender.IsCanceled)
					{
						controller.logout();
						return;
					}
					
					errors = true;
					
					resultString = exc.Message;
					// The SOAP error code is mapped to a result type. Known types replace the raw
					// exception message with localized text, and unknown types keep exc.Message.
					RESULT_CODE_TYPE errorCodeType = controller.get_result_code(exc.ErrorCode);
					switch (errorCodeType)
					{
						case RESULT_CODE_TYPE.BOX_IS_MAXIMUM:
							switch (boxValue.BoxType)
							{
								case BoxKind.USER_BOX:
									// The custom box limit in this message is the fixed number
									// 1000. The fax box messages use maximumNumberOfFaxBox
									// instead.
									resultString = String.Format(LocalizeManager.GetLocalized("mes_error_maximum_custom_box_exist"), 1000);
									break;
								case BoxKind.FAX_BOX:
									if (!string.IsNullOrEmpty(boxValue.SubAddress))
									{
										resultString = string.Format(LocalizeManager.GetLocalized("mes_error_maximum_subaddress_box_exist"), maximumNumberOfFaxBox);
									}
									else
									{
										resultString = string.Format(LocalizeManager.GetLocalized("mes_error_maximum_fax_box_exist"), maximumNumberOfFaxBox);
									}
									break;
							}
							break;
						case RESULT_CODE_TYPE.AUTHENTICATION_ERR:
							resultString = LocalizeManager.GetLocalized("authSettDoneWithErrors");
							break;
						case RESULT_CODE_TYPE.OVERLAPPED_NAME:
							resultString = LocalizeManager.GetLocalized("mes_error_box_already_exist");
							break;
						case RESULT_CODE_TYPE.INVALID_PARAMETER:
							resultString = LocalizeManager.GetLocalized("mes_error_invalid_parameter");
							break;
						case RESULT_CODE_TYPE.SUB_ADDRESS_ALREADY_EXIST:
							resultString = LocalizeManager.GetLocalized("mes_error_sub_address_already_exist");
							break;
						case RESULT_CODE_TYPE.CANNOT_EXECUTE:
							resultString = LocalizeManager.GetLocalized("mes_error_box_in_use");
							break;
						case RESULT_CODE_TYPE.NO_SUPPORT:
							resultString = LocalizeManager.GetLocalized("msNotSupported");
							break;
						default:
							Debug.WriteLine("Error");
							break;
					}
					if (boxValue.BoxType == BoxKind.FAX_POLLING_BOX)
					{
						CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
					}
					else
					{
						if (boxValue.BoxNumber != 0)
						{
							CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + boxValue.BoxNumber.ToString() + ":" + boxName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
						}
						else
						{
							CoperUtilites.AddExtendedMessage(progressSender, deviceId, opName + ":" + boxTypeName + ":" + ResourceService.GetString("check_automatic") + ":" + boxName, LocalizeManager.GetLocalized("Failed"), resultString, ProgressSenderIconList.error, false );
						}
					}
				}
				if (progressSender.IsCanceled)
				{
					controller.logout();
					return;
				}
				
				// One unit per box, matching the per-target share counted in
				// GetRequiredCopyProgress.
				progressSender.IncrementProgress();
			}
			CoperUtilites.WriteLog(String.Format("DocumentBoxSet", CoperUtilites.GetDeviceInformation(deviceId)));
			// A single summary line per target. Any per-box failure turns it into a failure and
			// sets CopySettingsException as the Result.
			if (!errors)
			{
				CoperUtilites.AddExtendedMessage(progressSender, deviceId, LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.noIcon, false );
			}
			else
			{
				CoperUtilites.AddExtendedMessage(progressSender, deviceId, LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("authSettDoneWithErrors"), ProgressSenderIconList.error, false );
				
				progressSender.OpenDetails();
				progressSender.Result = new CopySettingsException();
			}
			
			controller.logout();
		}
		
		/// <summary>
		/// Only writes the totals to the debug output.
		/// </summary>
		public void ForceRemoveCallBack( int totalBox , int removedBox )
		{
			Debug.WriteLine( "finish remove all box  " + totalBox.ToString() + "  " + removedBox.ToString() );
		}
		
		/// <summary>
		/// Worker-thread body started by Copy. It loads the snapshot if it is missing, starts one
		/// SetDataToDevice thread per target device and one WriteToXml thread for a target file,
		/// and joins all of them. The header is updated, and the finally block sets FinishEvent on
		/// every path once threadData is unpacked.
		/// </summary>
		private void StartCopy(object threadData)
		{
			UpdateProgressParams updateParams = null;
			IProgressSender progressSender = null;
			if( threadData != null ) {
				updateParams = (UpdateProgressParams)((Hashtable)threadData)[ "updateProgressParams" ];
				progressSender = updateParams.ProgresssSender;
			} else return;
			
			try {
				// Normally the snapshot already exists from the source setter. This reads it again
				// only when it was discarded or never loaded.
				if (fakeBoxController == null)
				{
					if (!string.IsNullOrEmpty(sourceFilePath))
					{
						ReadFromXml(threadData);
					}
					else if (!string.IsNullOrEmpty(sourceDeviceID))
					{
						if (progressSender != null)
						{
							// connecting icon
							if (updateParams.UpdateProgressSenderHeader) progressSender.SetHeaderText(LocalizeManager.GetLocalized("connectingToDevice"));
						}
						GetDataFromDevice(threadData);
					}
				}
				
				if (progressSender != null)
				{
					// Cancellation is reported as a source failure. A missing snapshot ends the
					// copy without setting a Result here.
					if (progressSender.IsCanceled)
					{
						progressSender.Result = new SourceCommunicationException();
						return;
					}
					if (fakeBoxController == null)
					{
						return;
					}
				}
				
				List<Thread> threads = new List<Thread>();
				
				if (this.targetDeviceIDs.Count != 0)
				{
					// Each target gets its own Hashtable so that "device-id" differs per thread.
					// updateParams, and with it the progress sender, is shared by all of them.
					foreach (string deviceId in this.targetDeviceIDs)
					{
						Thread newThread = new Thread(this.SetDataToDevice);
						Hashtable threadData1 = new Hashtable();
						threadData1["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
						threadData1["updateProgressParams"] = updateParams;
						threadData1["device-id"] = deviceId;
						newThread.Start(threadData1);
						threads.Add(newThread);
					}
				}
				
				Thread newThread1 = null;
				
				// The file target runs in parallel with the device targets, also from its own
				// clone.
				if( !string.IsNullOrEmpty( targetFilePath ) ) {
					
					newThread1 = new Thread(WriteToXml);
					Hashtable threadData1 = new Hashtable();
					threadData1["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
					threadData1["updateProgressParams"] = updateParams;
					
					newThread1.Start(threadData1);
				}
				
				// All device threads are joined before the file thread, and FinishEvent is only
				// set after every thread has ended.
				foreach (Thread thr in threads)
					thr.Join();
				
				if (newThread1 != null)
					newThread1.Join();
				
				if( updateParams.UpdateProgressSenderHeader ) {
					// When a file target is set, the file message is shown even if device targets
					// were also written.
					if (!String.IsNullOrEmpty(targetFilePath)) {
						progressSender.SetHeaderText( LocalizeManager.GetLocalized( "mes_box_list_sent_to_xml_file" ) );
					}
					else
						progressSender.SetHeaderText( LocalizeManager.GetLocalized( "mes_box_list_sent_to_all_devices" ) );
				}
			} 
			finally {
				updateParams.FinishEvent.Set();
			}
		}
		
		/// <summary>
		/// Every writer (each SetDataToDevice thread and WriteToXml) takes its copy through this
		/// method, so the snapshot is never read while another thread is cloning it.
		/// </summary>
		private FakeDocBoxController GetCopyBoxController() {
			mBoxController.WaitOne();
			FakeDocBoxController result = (FakeDocBoxController)fakeBoxController.Clone();
			mBoxController.ReleaseMutex();
			return result;
		}
		
		/// <summary>
		/// Thread body that serialises a cloned snapshot to targetFilePath. Users are written
		/// first, then boxes, under the v5_2 root. Passwords are encrypted with the password
		/// protector, and AddChecksum is called on the saved file.
		/// </summary>
		private void WriteToXml(object threadData)
		{
			if (fakeBoxController == null || threadData == null)
				return;
			
			UpdateProgressParams updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
			
			IProgressSender progressSender = updateParams.ProgresssSender;
			
			FakeDocBoxController BoxController = null;
			BoxListValue setBoxListValue;
			UserListValue setUserListValue;
			
			try {
				BoxController = GetCopyBoxController();
				setBoxListValue = BoxController.Boxes;
				setUserListValue = BoxController.Users;
			} catch (Exception) { // на случай ошибки деивации
						
				CoperUtilites.WriteLog( LocalizeManager.GetLocalized( "cantCreateFile" ) );
				
				CoperUtilites.AddExtendedMessage(progressSender, originFilePath, LocalizeManager.GetLocalized( "CreateFile" ), LocalizeManager.GetLocalized( "Failed" ), LocalizeManager.GetLocalized("authSettDoneWithErrors"), ProgressSenderIconList.error, true );
				
				progressSender.Result = new CopySettingsException();
				
				progressSender.OpenDetails();
				return;
			}
						
			if( progressSender.IsCanceled ) {
				return;
			}
			
			// Replaces the shared document field, which AddElement uses to create every node
			// below.
			document = new XmlDocument();
			XmlDeclaration xmlDeclaration = document.CreateXmlDeclaration("1.0", null, null);
			document.AppendChild( xmlDeclaration );
			XmlElement root = document.CreateElement(XML_MAIN_SECTION_V5_2);
			XmlElement uList = document.CreateElement(XML_USER_LIST_VALUE);
			XmlElement child;
			XmlElement currentChild = null;
			foreach (UserValue user in setUserListValue.Users)
			{
				if( progressSender.IsCanceled ) {
					return;
				}
				child = document.CreateElement(XML_USER_VALUE);
				AddElement(XML_USER_NAME, user.UserName, child);
				AddElement(XML_USER_NAME_KANA, user.UserNameKana, child);
				AddElement(XML_USER_ID, user.UserID, child);
				AddElement(XML_USER_LOGIN, user.UserLogin, child);
				uList.AppendChild(child);
			}
			root.AppendChild(uList);

			XmlElement bList = document.CreateElement(XML_BOX_LIST_VALUE);
			string encryptedPassword;
			foreach (BoxValue box in setBoxListValue.Boxes)
			{
				if( progressSender.IsCanceled ) {
					return;
				}
				
				currentChild = document.CreateElement(XML_BOX_VALUE);
				// The polling box is written only as type, number "1" and the two controller
				// flags. It does not advance progress, unlike the other boxes.
				if(box.BoxType == BoxKind.FAX_POLLING_BOX) {
					AddElement(XML_BOX_TYPE, "fax_polling_box", currentChild);
					AddElement(XML_BOX_NUMBER, "1", currentChild);
					
					AddElement(XML_BOX_POLLING_BOX_DELETE_DOCUMENT, BoxController.FaxPollingBoxDeleteDocument.ToString(), currentChild);
					AddElement(XML_BOX_POLLING_BOX_OVERWRITE_SETTING, BoxController.FaxPollingBoxOverwrite.ToString(), currentChild);
					bList.AppendChild(currentChild);
				} else {
					// Kinds other than user and fax boxes are written with the enum's ToString.
					// ReadFromXml does not recognise those and reads them back as user boxes.
					AddElement(XML_BOX_TYPE, box.BoxType == BoxKind.USER_BOX ? "user_box" : box.BoxType == BoxKind.FAX_BOX ? "fax_box" : box.BoxType.ToString(), currentChild);
					AddElement(XML_BOX_NUMBER, box.BoxNumber.ToString(), currentChild);
					AddElement(XML_BOX_NAME, box.BoxName, currentChild);
					AddElement(XML_BOX_OWNER, box.BoxOwner, currentChild);
					AddElement(XML_BOX_OWNER_SETTING, box.BoxOwnerType.ToString(), currentChild);
					AddElement(XML_BOX_DOMAIN_SETTING, box.NWDomain, currentChild);
					AddElement(XML_BOX_PERMISSION, box.BoxPermission == BoxSecurity.PUBLIC ? "public" : "private", currentChild);
					AddElement(XML_BOX_CAPACITY, box.BoxCapacity.ToString(), currentChild);
					AddElement(XML_BOX_FILE_DELETE, box.BoxFileDeletion.ToString(), currentChild);
					
					try {
						// A non-empty password is encrypted before writing. An empty password, or
						// a ProtectionException, writes an empty element.
						if ( box.BoxPassword != null && !"".Equals(box.BoxPassword) ) encryptedPassword = ProtectionService.Instance.PasswordProtector.Protect(box.BoxPassword);
						else encryptedPassword = string.Empty;
					} catch (ProtectionException) {
						encryptedPassword = string.Empty;
					}
					
					AddElement(XML_BOX_PASSWORD, encryptedPassword, currentChild);
					
					// These three elements are optional. OverWrite is written for user boxes,
					// SubAddress for fax boxes that have one, and delete-after-print only when its
					// Specified flag is set.
					if (box.BoxType == BoxKind.USER_BOX){
						AddElement(XML_BOX_OVERWRITE_SETTING, box.OverWrite == ON_OFF_TYPE.ON ? "ON" : "OFF", currentChild);
					}
					if (box.BoxType == BoxKind.FAX_BOX && !string.IsNullOrEmpty(box.SubAddress)){
						AddElement(XML_BOX_SUBADDRESS, box.SubAddress.ToString(), currentChild);
					}
					if (box.BoxDeleteAfterPrintSpecified)
					    AddElement(XML_BOX_DELETE_AFTER_PRINT, box.BoxDeleteAfterPrint == ON_OFF_TYPE.ON ? "ON" : "OFF", currentChild);
					
					bList.AppendChild(currentChild);
					progressSender.IncrementProgress();
				}
			}
			root.AppendChild(bList);
			
			document.AppendChild(root);
			// The file is saved before AddChecksum is called on it, and only then is success
			// reported.
			document.Save(targetFilePath);
			CoperUtilites.AddChecksum(targetFilePath);
			CoperUtilites.AddExtendedMessage(progressSender, updateParams.OriginFilePath, LocalizeManager.GetLocalized(this.Name), LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.noIcon, true );
		}
		
		/// <summary>
		/// Builds fakeBoxController from the XML in sourceFilePath. Elements are matched by name at
		/// each of the three levels, unknown names are ignored, and most values are assigned by
		/// reflection using the element name as the property name. Bad numbers or booleans throw
		/// out of this method.
		/// </summary>
		private void ReadFromXml(object threadData)
		{
			bool errors = false;
			if (threadData == null)
				return;
			
			UpdateProgressParams updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
			
			IProgressSender progressSender = updateParams.ProgresssSender;
			
			XmlDocument xDoc = new XmlDocument();
			
			using (FileStream fs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read))
			{
				// Loads into the shared document field, which must already exist. CheckSourceFile
				// creates it before calling this.
				document.XmlResolver = null;
				document.Load(fs);
			}
			
			BoxListValue setBoxListValue = null;
			UserListValue setUserListValue = null;
			BoxValue setBoxValue = null;
			UserValue setUserValue = null;
			XmlElement docRoot = document.DocumentElement;
			// A document without a root returns without creating a snapshot, so fakeBoxController
			// stays null.
			if( docRoot != null ) {
				fakeBoxController = new FakeDocBoxController();
				// As in GetDataFromDevice, the limit is taken for the destination model.
				fakeBoxController.GetMaxFaxBox = GetMaximumNumberOfFaxBox(this.targetModelName);
				setBoxListValue = new BoxListValue();
				setUserListValue = new UserListValue();
				fakeBoxController.Boxes = setBoxListValue;
				fakeBoxController.Users = setUserListValue;
			} else {//ошибка чтения
				return;
			}
			
			foreach (XmlNode xN in docRoot.ChildNodes)
			{
				string name = xN.Name;
				string value = xN.InnerText;
				switch (name)
				{
					case XML_BOX_LIST_VALUE:
						foreach (XmlNode xNBoxValue in xN.ChildNodes)
						{
							name = xNBoxValue.Name;
							value = xNBoxValue.InnerText;
							switch (name)
							{
								case XML_BOX_VALUE:
									setBoxValue = new BoxValue();
									foreach (XmlNode xNBoxes in xNBoxValue.ChildNodes)
									{
										name = xNBoxes.Name;
										value = xNBoxes.InnerText;
										switch (name)
										{
											case XML_BOX_NAME:
											case XML_BOX_OWNER:
											case XML_BOX_PASSWORD:
											case XML_BOX_SUBADDRESS:
												if (setBoxValue != null)
												{
													// The password is decrypted before it is assigned. A
													// ProtectionException leaves it empty instead of
													// failing the whole file.
													if (name == XML_BOX_PASSWORD) {
														try {
															if ( value != null && !"".Equals(value) ) value = ProtectionService.Instance.PasswordProtector.Unprotect(value);
														} catch (ProtectionException) {
															value = string.Empty;
														}
													}
													
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, value, null);
												}
												break;
											case XML_BOX_PERMISSION:
												if (setBoxValue != null)
												{
													BoxSecurity boxPermission = BoxSecurity.PRIVATE;
													// An unrecognised permission value falls back to
													// PRIVATE.
													switch ( value ) {
														case "public":
															boxPermission = BoxSecurity.PUBLIC;
															break;
														case "private":
															boxPermission = BoxSecurity.PRIVATE;
															break;
													}
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, boxPermission, null);
												}
												break;
											case XML_BOX_OVERWRITE_SETTING:
												if (setBoxValue != null)
												{
													ON_OFF_TYPE deleteSetting = ON_OFF_TYPE.OFF;
													// An unrecognised value falls back to OFF.
													switch ( value ) {
														case "OFF":
															deleteSetting = ON_OFF_TYPE.OFF;
															break;
														case "ON":
															deleteSetting = ON_OFF_TYPE.ON;
															break;
													}
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, deleteSetting, null);
												}
												break;
											case XML_BOX_NUMBER:
											case XML_BOX_CAPACITY:
											case XML_BOX_FILE_DELETE:
												if (setBoxValue != null)
												{
													// int.Parse throws on a non-numeric value. When
													// called from CheckSourceFile, its outer catch turns
													// that into a SourceCommunicationException.
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, int.Parse(value), null);
												}
												break;
											case XML_BOX_TYPE:
												if (setBoxValue != null)
												{
													BoxKind boxk = BoxKind.USER_BOX;
													// An unrecognised type, including enum names written
													// by WriteToXml for other kinds, becomes USER_BOX.
													switch ( value ) {
														case "user_box":
															boxk = BoxKind.USER_BOX;
															break;
														case "fax_box":
															boxk = BoxKind.FAX_BOX;
															break;
														case "fax_polling_box":
															boxk = BoxKind.FAX_POLLING_BOX;
															break;
													}
													setBoxValue.GetType().GetProperty(XML_BOX_TYPE).SetValue(setBoxValue, boxk, null);
												}
												break;
											case XML_BOX_POLLING_BOX_DELETE_DOCUMENT:
												if (setBoxValue != null)
												{
													// Boolean.Parse accepts the "True" and "False" text
													// that WriteToXml produces with bool.ToString,
													// ignoring case. Any other text throws.
													fakeBoxController.FaxPollingBoxDeleteDocument = Boolean.Parse(value);
												}
												break;
											case XML_BOX_POLLING_BOX_OVERWRITE_SETTING:
												if (setBoxValue != null)
												{
													fakeBoxController.FaxPollingBoxOverwrite = Boolean.Parse(value);
												}
												break;
											case XML_BOX_OWNER_SETTING:
												if (setBoxValue != null)
												{
													OWNER_TYPE ownerType = OWNER_TYPE.OFF;
													// Both "OFF" and "LOCAL_USER" map to OFF, and any
													// unrecognised value also ends as OFF.
													switch ( value ) {
														case "OFF":
														case "LOCAL_USER":
															ownerType = OWNER_TYPE.OFF;
															break;
														case "NETWORK_USER":
															ownerType = OWNER_TYPE.NETWORK_USER;
															break;
													}
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, ownerType, null);
												}
												break;
											case XML_BOX_DOMAIN_SETTING:
												if (setBoxValue != null)
												{
													if (value != null)
														setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, value, null);
												}
												break;
											
											case XML_BOX_DELETE_AFTER_PRINT:
												if (setBoxValue != null)
												{
													ON_OFF_TYPE deleteSetting = ON_OFF_TYPE.OFF;
													switch ( value ) {
														case "OFF":
															deleteSetting = ON_OFF_TYPE.OFF;
															break;
														case "ON":
															deleteSetting = ON_OFF_TYPE.ON;
															break;
													}
													setBoxValue.GetType().GetProperty(name).SetValue(setBoxValue, deleteSetting, null);
													// The Specified flag is set only when the element is
													// present, so a missing element keeps
													// delete-after-print out of createBox and out of a
													// rewritten file.
													setBoxValue.GetType().GetProperty("BoxDeleteAfterPrintSpecified").SetValue(setBoxValue, true, null);
												}
												break;
										}
									}
									// The polling box element also becomes a BoxValue here, with
									// its type and number from the file and all other fields left
									// at their defaults.
									fakeBoxController.AddBox(setBoxValue);
									setBoxValue = null;
									break;
							}
						}
						break;
					case XML_USER_LIST_VALUE:
						foreach (XmlNode xNUserValue in xN.ChildNodes)
						{
							name = xNUserValue.Name;
							value = xNUserValue.InnerText;
							switch (name)
							{
								case XML_USER_VALUE:
									setUserValue = new UserValue();
									foreach (XmlNode xNUsers in xNUserValue.ChildNodes)
									{
										name = xNUsers.Name;
										value = xNUsers.InnerText;
										switch (name)
										{
											case XML_USER_NAME:
											case XML_USER_NAME_KANA:
											case XML_USER_ID:
											case XML_USER_LOGIN:
												if (setUserValue != null)
												{
													setUserValue.GetType().GetProperty(name).SetValue(setUserValue, value, null);
												}
												break;
										}
									}
									fakeBoxController.Users.AddUser(setUserValue);
									setUserValue = null;
									break;
							}
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Used when neither a file nor a device is the source. It gives an empty snapshot with fax
		/// enabled and polling overwrite on, so a copy can still run.
		/// </summary>
		public void CreateEmptyController() {
			fakeBoxController = new FakeDocBoxController();
			fakeBoxController.GetMaxFaxBox = GetMaximumNumberOfFaxBox(this.targetModelName);
			fakeBoxController.IsFax = true;
			fakeBoxController.FaxPollingBoxOverwrite = true;
		}
		
		/// <summary>
		/// Validates a source file in a fixed order: existence, extension, schema, load, root name,
		/// and finally a full ReadFromXml. Each failure sets SourceCommunicationException and
		/// stops. Success advances progress by one unit and leaves fakeBoxController filled.
		/// </summary>
		private void CheckSourceFile(object threadData)
		{
			CoperUtilites.WriteLog("MultiSet: DocumentBoxCopier: Validate starts");
			UpdateProgressParams updateParams = (UpdateProgressParams)((Hashtable)threadData)[ "updateProgressParams" ];
			IProgressSender progressSender = updateParams.ProgresssSender;
			
			try {
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: Checks exist");
				
				if (!File.Exists(sourceFilePath))
				{
					CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " does not exist");
					CoperUtilites.AddExtendedMessage(progressSender, originFilePath, LocalizeManager.GetLocalized( "valideteSourceFile" ), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("wrongSourceFile"), ProgressSenderIconList.error, true );
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					progressSender.OpenDetails();
					progressSender.Result = new SourceCommunicationException();
					
					return;
				}
				
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: Checks extention");
				
				// Compares the last four characters with ".XML" after upper-casing them. A path
				// shorter than four characters makes Substring throw, which the outer catch turns
				// into a source failure.
				if (!sourceFilePath.Substring(sourceFilePath.Length - 4, 4).ToUpper().Equals(".XML")) {
					CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " does not XML file");
					CoperUtilites.AddExtendedMessage(progressSender, originFilePath, LocalizeManager.GetLocalized( "valideteSourceFile" ), LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("MsCsvFormatUndefined"), ProgressSenderIconList.error, true );
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					progressSender.OpenDetails();
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				
				string file = Assembly.GetExecutingAssembly().Location;
				FileInfo fI = new FileInfo(file);
				
				// The schema is looked up next to the executing assembly, not next to the data
				// file.
				string schemaPath = fI.Directory.FullName + SCHEMA_FILE_NAME;
				if (!CoperUtilites.ValidateXml(sourceFilePath, schemaPath, progressSender)) {
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				
				// loading
				
				try
				{
					document = new XmlDocument();
					document.XmlResolver = null;
					
					CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: Checks load document");
					
					using (FileStream fs = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read)) {
						document.Load(fs);
					}
					
				} catch (System.Exception) {
					
					CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: Cant load file " + sourceFilePath);
					
					progressSender.Result = new SourceCommunicationException();
					
					return;
				}
				
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: Checks BoxMultiSet");
				
				try {
					// A document without a root gives a null root here. The resulting exception is
					// caught below and handled like a wrong root name.
					XmlElement root = document.DocumentElement;
					if (root.Name != XML_MAIN_SECTION && root.Name != XML_MAIN_SECTION_V5_2)
					{
						CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " does have users");
						
						progressSender.Result = new SourceCommunicationException();
						return;
					}
				}
				catch (System.Exception)
				{
					CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " does have users");
					
					progressSender.Result = new SourceCommunicationException();
					return;
				}
				
				// здесь проверяются cписки ящиков и пользователей на внутренние ошибки (в случае ошибки считается, что файл был неверен).
				
				CoperUtilites.WriteDebugLog("MultiSet: DocumentBoxCopier: Checks read");
				
				// ReadFromXml reloads the same file into the document field and fills the
				// snapshot. A null snapshot afterwards means the document had no root.
				ReadFromXml(threadData);
				if (fakeBoxController == null)
				{
					CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " does have users (read)");
					if( updateParams.UpdateProgressSenderHeader ) progressSender.SetHeaderText(LocalizeManager.GetLocalized("error"));
					progressSender.Result = new SourceCommunicationException();
				}
				else
				{
					CoperUtilites.WriteLog("MultiSet: DocumentBoxCopier: Validate end Success");
					progressSender.IncrementProgress();
				}
			} catch (System.Exception exc) {
				
				CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: File " + sourceFilePath + " unknown exeption");
				
				CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: " + exc.Message);
				
				CoperUtilites.WriteErrorLog("MultiSet: DocumentBoxCopier: " + exc.StackTrace);
				
				progressSender.Result = new SourceCommunicationException();
			}
		}
		
		private void AddElement(string name, string value, XmlElement child)
		{
			// Creates the node from the shared document field, so it must only be called while
			// that field holds the document being built by WriteToXml.
			XmlNode node = document.CreateNode("element", name, "");
			node.InnerText = value;
			child.AppendChild(node);
		}

		#region Fields
		public string SourceDeviceID {
			get { return sourceDeviceID; }
		}
		
		public string SourceFilePath {
			get { return sourceFilePath; }
		}
		
		/// <summary>
		/// Returns the live snapshot, not a clone, so callers see later reloads or resets.
		/// </summary>
		public FakeDocBoxController FakeBoxController {
			get { return fakeBoxController; }
		}
		
		public string TargetModelName {
			get { return targetModelName; }
		}
		
		public List<string> TargetDeviceIDs {
			get { return targetDeviceIDs; }
		}
		#endregion
		
		#region Delegates
		/// <summary>
		/// Matches the signature of RequestBox.
		/// </summary>
		private delegate UserValue RequestDocBoxDelegate();
		#endregion
	}
}
