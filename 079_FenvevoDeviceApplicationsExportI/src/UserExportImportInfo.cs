/*
 * Runs a user-list export or import for one file path behind a modal LoadingWindow. For export,
 * IntializeLoadingwindow sets StartCopy as the window's worker, passing a UserController and
 * optionally a user list. StartCopy fills _fakeusercontroller from the device, sets the progress
 * maximum, then writes XML or CSV on a second thread chosen by file extension and joins it. For
 * import, IntializeLoadingwindowForReadingXML runs StartReading, which dispatches to ReadFromXML
 * or ReadFromCSV the same way. Those methods load the file into userService, take its
 * FakeUserController and send the data to the device. modelName and _deviceID are set only by
 * IntializeUsercontroller; otherwise they keep their initial values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.ExportImportUsers {
	public class UserExportImportInfo {
		/// <summary>
		/// ReadFromCSV can replace this service with the result of the mapping delegate it invokes.
		/// </summary>
		public UserListService userService = new UserListService();

		/// <summary>
		/// Matches ShowMappingWindow, which ReadFromCSV runs through progressSender.InvokeMethod.
		/// </summary>
		public delegate UserListService InvokeProgressDelegate(UserListService userService, string _filepath);

		public delegate void ShowLoadingWindow(LoadingWindow window);

		ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Export fills this controller from the device, and an import replaces it with the one
		/// held by userService.
		/// </summary>
		FakeUserController _fakeusercontroller = new FakeUserController();

		string _deviceID = "";

		string _filepath = "";
		string modelName = "";
		/// <summary>
		/// Set only by ReadFromCSV. StartReading reads it to decide whether to show the saved
		/// header.
		/// </summary>
		bool sendToDeviceFailed = false;

		Form parentform = new Form();

		public UserExportImportInfo(string filename) {
			this._filepath = filename;
		}

		/// <summary>
		/// Sets the window's title, header, block progress style and close-on-cancel. Callers run
		/// it first and can override the title afterwards.
		/// </summary>
		protected virtual void InitCopyLoadingWindow(LoadingWindow loadingWindow) {
			loadingWindow.Text = LocalizeManager.GetLocalized("settingDataToFile");
			loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
			loadingWindow.SetProgressType(ProgressBarStyle.Blocks);

			loadingWindow.IsCloseOnCancel(true);
		}

		/// <summary>
		/// ShowDialog blocks until the window closes, and the using block then disposes the window.
		/// The parameter key must match the "usercontroller" key that StartCopy reads; with no
		/// "userList" key, StartCopy fetches users from the device.
		/// </summary>
		public void IntializeLoadingwindow(UserController usercontroller) {
			using (LoadingWindow window = new LoadingWindow())
			{
				this.InitCopyLoadingWindow(window);
				window.EnanleDetails = true;

				CoperUtilites.SetProgressFileColumns((IProgressSender)window);

				// StartCopy casts its argument to a Hashtable and needs a "progress-sender" entry
				// as well as the controller.
				window.ProcessTread = new Thread(new ParameterizedThreadStart(this.StartCopy));
				window.Parameters["usercontroller"] = usercontroller;
				window.ShowDialog();
			}
		}

		/// <summary>
		/// A non-empty list passed here replaces the user list otherwise fetched from the device,
		/// while the model, simple logins and account codes still come from the controller.
		/// </summary>
		public void IntializeLoadingwindow(List<UserValue> UserList, UserController usercontroller) {
			using (LoadingWindow window = new LoadingWindow()) {
				this.InitCopyLoadingWindow(window);
				window.EnanleDetails = true;

				CoperUtilites.SetProgressFileColumns((IProgressSender)window);

				window.ProcessTread = new Thread(new ParameterizedThreadStart(this.StartCopy));
				window.Parameters["usercontroller"] = usercontroller;
				window.Parameters["userList"] = UserList;
				window.ShowDialog();
			}
		}

		public void IntializeLoadingwindowForReadingXML() {
			using (LoadingWindow window = new LoadingWindow())
			{
				this.InitCopyLoadingWindow(window);
				// The title is set after InitCopyLoadingWindow, which would otherwise overwrite
				// it.
				window.Text = "Reading from file";
				window.EnanleDetails = true;

				CoperUtilites.SetProgressFileColumns((IProgressSender)window);

				window.ProcessTread = new Thread(new ParameterizedThreadStart(this.StartReading));
				window.ShowDialog();
			}
		}

		/// <summary>
		/// Uses a progress maximum of 1 and picks a reader by extension. Any exception is
		/// swallowed. The finally block always signals FinishEvent and reports the thread finished,
		/// so the window can close.
		/// </summary>
		public void StartReading(object threadData) {
			UpdateProgressParams updateProgressParams = new UpdateProgressParams();
			try {
				updateProgressParams.ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
				updateProgressParams.FinishEvent = new ManualResetEvent(false);
				updateProgressParams.OriginFilePath = this._filepath;
				updateProgressParams.UpdateProgressSenderHeader = true;
				updateProgressParams.ProgresssSender.SetProgressMaximum(1);

				Thread _threadWrite = null;

				// Lowercasing lets ".XML" and ".CSV" match. Any other extension, or none, starts
				// no thread and goes straight to the header step.
				string fileExtention = Path.GetExtension(this._filepath).ToLower();
				switch (fileExtention) {
					case ".xml":
						CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + this._filepath);
						_threadWrite = new Thread(new ParameterizedThreadStart(this.ReadFromXML));

						// ReadFromXML takes "updateProgressParams" from this table and passes the
						// whole table on to SetDataToDevice.
						Hashtable threadData1 = new Hashtable();
						threadData1["progress-sender"] = updateProgressParams.ProgresssSender;
						threadData1["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
						threadData1["originFilePath"] = updateProgressParams.OriginFilePath;
						threadData1["updateProgressParams"] = updateProgressParams;
						threadData1["device-id"] = _deviceID;
						_threadWrite.Start(threadData1);
						break;
					case ".csv":
						_threadWrite = new Thread(new ParameterizedThreadStart(this.ReadFromCSV));

						Hashtable threadData2 = new Hashtable();
						threadData2["progress-sender"] = updateProgressParams.ProgresssSender;
						threadData2["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
						threadData2["originFilePath"] = updateProgressParams.OriginFilePath;
						threadData2["updateProgressParams"] = updateProgressParams;
						threadData2["device-id"] = _deviceID;
						_threadWrite.Start(threadData2);
						break;
				}
				// Join holds this worker until the reader ends, so the header and ThreadFinished
				// come only after the file is processed.
				if (_threadWrite != null) {
					_threadWrite.Join();
					CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
				}

				// Only the CSV path sets sendToDeviceFailed, so the saved header is skipped only
				// when sending CSV data fails.
				if (updateProgressParams.UpdateProgressSenderHeader && !sendToDeviceFailed) {
					updateProgressParams.ProgresssSender.SetHeaderText(
						LocalizeManager.GetLocalized("user_list_saved"));
				}
			}
			catch (Exception) {
			}
			finally {
				updateProgressParams.FinishEvent.Set();
				updateProgressParams.ProgresssSender.ThreadFinished(true);
			}
		}

		/// <summary>
		/// The controller is filled before the progress maximum is set, because
		/// GetRequiredCopyProgress counts the users and simple logins it holds.
		/// </summary>
		public void StartCopy(object threadData) {
			UpdateProgressParams updateProgressParams = new UpdateProgressParams();
			try {
				updateProgressParams.ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
				updateProgressParams.FinishEvent = new ManualResetEvent(false);
				UserController usercontroller = (UserController)((Hashtable)threadData)["usercontroller"];
				List<UserValue> UserList = (List<UserValue>)((Hashtable)threadData)["userList"];
				// A null or empty list falls back to reading the users from the device.
				if (UserList != null && UserList.Count > 0)
					this.IntializeUsercontroller(UserList, usercontroller);
				else
					this.IntializeUsercontroller(usercontroller);

				updateProgressParams.OriginFilePath = this._filepath;
				updateProgressParams.UpdateProgressSenderHeader = true;
				updateProgressParams.ProgresssSender.SetProgressMaximum(this.GetRequiredCopyProgress());

				Thread _threadWrite = null;

				string fileExtention = Path.GetExtension(this._filepath).ToLower();
				switch (fileExtention) {
					case ".xml":
						CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + this._filepath);
						_threadWrite = new Thread(new ParameterizedThreadStart(this.WriteToXml));

						Hashtable threadData1 = new Hashtable();
						threadData1["progress-sender"] = updateProgressParams.ProgresssSender;
						threadData1["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
						threadData1["originFilePath"] = updateProgressParams.OriginFilePath;
						// WriteToXml and WriteToCSV pass this whole table on to userService,
						// controller included.
						threadData1["fakeUserController"] = this._fakeusercontroller;
						_threadWrite.Start(threadData1);
						break;
					case ".csv":
						_threadWrite = new Thread(new ParameterizedThreadStart(this.WriteToCSV));

						Hashtable threadData2 = new Hashtable();
						threadData2["progress-sender"] = updateProgressParams.ProgresssSender;
						threadData2["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
						threadData2["originFilePath"] = updateProgressParams.OriginFilePath;
						threadData2["fakeUserController"] = this._fakeusercontroller;
						_threadWrite.Start(threadData2);
						break;
				}
				if (_threadWrite != null) {
					_threadWrite.Join();
					CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
				}

				// UpdateProgressSenderHeader is always true here, so the saved header appears
				// after any non-throwing run, even when an unknown extension wrote nothing.
				if (updateProgressParams.UpdateProgressSenderHeader) {
					updateProgressParams.ProgresssSender.SetHeaderText(
						LocalizeManager.GetLocalized("user_list_saved"));
				}
			}
			catch (Exception ex) {
				// A failure while filling the controller lands here, so no writer thread starts.
				// The finally block still ends the window's progress.
				logger.Debug("Exception occured during User inofrmation Export in singleset" + ex.Message + "   " + ex.StackTrace);
			}
			finally {
				updateProgressParams.FinishEvent.Set();
				updateProgressParams.ProgresssSender.ThreadFinished(true);
			}
		}

		/// <summary>
		/// Copies users, model and optional lists from the device. Simple logins and account codes
		/// are fetched only when the model supports them. Otherwise they keep their earlier values.
		/// An exception stops the fill and goes to the caller, which then writes no file.
		/// </summary>
		private void IntializeUsercontroller(UserController usercontroller) {
			try {
				_fakeusercontroller.Users = usercontroller.GetUserList();
				_fakeusercontroller.UserModel = usercontroller.GetUserModel();

				if (_fakeusercontroller.UserModel.IsSimpleLoginsSupported()) {
					_fakeusercontroller.SimpleLogins = usercontroller.GetSimpleLoginList(null);
				}

				if (_fakeusercontroller.UserModel.IsAccountCodeSupported()) {
					_fakeusercontroller.AccountCodes = usercontroller.GetAccountCodes();
				}
				_fakeusercontroller.IsFaxBoardInstalled = usercontroller.IsFaxBoardInstalled;
				modelName = DeviceInfoMemoryDB.GetCorrectModelName(usercontroller.DeviceID);
				_deviceID = usercontroller.DeviceID;
			}
			catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Unlike the other overload, it does not call GetUserList. The users come from the given
		/// list via SetUsers, after the model, simple logins, account codes and fax-board flag are
		/// read.
		/// </summary>
		private void IntializeUsercontroller(List<UserValue> UserList, UserController usercontroller) {
			try {
				_fakeusercontroller.UserModel = usercontroller.GetUserModel();

				if (_fakeusercontroller.UserModel.IsSimpleLoginsSupported()) {
					_fakeusercontroller.SimpleLogins = usercontroller.GetSimpleLoginList(null);
				}

				if (_fakeusercontroller.UserModel.IsAccountCodeSupported()) {
					_fakeusercontroller.AccountCodes = usercontroller.GetAccountCodes();
				}
				_fakeusercontroller.IsFaxBoardInstalled = usercontroller.IsFaxBoardInstalled;
				_fakeusercontroller.SetUsers(UserList.ToArray<UserValue>());
				modelName = DeviceInfoMemoryDB.GetCorrectModelName(usercontroller.DeviceID);
				_deviceID = usercontroller.DeviceID;
			}
			catch (Exception) {
				throw;
			}
		}


		#region UserExchangeProperty

		/// <summary>
		/// After an import this returns the controller taken from userService, not the one filled
		/// during export.
		/// </summary>
		public FakeUserController GetFakeUserController {
			get {
				return _fakeusercontroller;
			}
		}

		#endregion

		#region Read and Write data

		/// <summary>
		/// Errors from loading the file are swallowed. The method then reads progressSender.Result
		/// to decide on the empty-file warning and the mapping step, and finally sends the data.
		/// Only a failure in that sending step sets sendToDeviceFailed.
		/// </summary>
		private void ReadFromCSV(object threadData) {
			UpdateProgressParams param = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
			IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
			bool hasCosumedFile = false;
			// Reset on each read so a failure from an earlier import does not suppress this run's
			// saved header.
			sendToDeviceFailed = false;
			try {
				this.userService.SetDestinationType(this.modelName);
				this.userService.SetSourceFile(this._filepath, param);

			}
			catch (Exception) {
			}

			// hasCosumedFile can become true only in this branch, and only for a ".csv" path.
			if (progressSender.Result is SourceCommunicationException) {
				hasCosumedFile = false;
				if (this._filepath != "") {
					hasCosumedFile = Path.GetExtension(this._filepath).ToLower().Equals(".csv");
				}
				FileInfo fileinfo = new System.IO.FileInfo(_filepath);
				long filesize = fileinfo.Length;
				if (filesize == 0 && Path.GetExtension(this._filepath).ToLower().Equals(".csv")) {
					// Right-to-left UI cultures get RightAlign and RtlReading so the message box
					// text reads correctly.
					if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles"),
							"Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					else
						MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles"),
							"Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			if (_fakeusercontroller == null) {
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"),
						"Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else
					MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"),
						"Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			if (hasCosumedFile) {
				try {
					progressSender.ResetProgress();
					// The progress is reset first. InvokeMethod then runs the mapping delegate
					// with the current service and path, and its return value replaces
					// userService.
					this.userService = (UserListService)progressSender.InvokeMethod(new InvokeProgressDelegate(ShowMappingWindow), new object[] { this.userService, this._filepath });
				}
				catch (Exception) {
				}
			}

			try {
				this._fakeusercontroller = this.userService.FakeUserController;
				// DataToDevice receives the same Hashtable, so SetDataToDevice sees the
				// "device-id" and "updateProgressParams" entries set in StartReading.
				progressSender.InvokeMethod(new SendingDataToDevice(this.DataToDevice), new object[] { threadData });
			}
			catch (Exception ex) {
				sendToDeviceFailed = true;
				logger.Debug("Exception occured during User inofrmation Import in singleset" + ex.Message + "   " + ex.StackTrace);
			}
		}

		public delegate void SendingDataToDevice(object threadData);

		/// <summary>
		/// A wrapper that fits the SendingDataToDevice delegate for InvokeMethod.
		/// </summary>
		private void DataToDevice(object threadData) {
			this.userService.SetDataToDevice(threadData);
		}

		private UserListService ShowMappingWindow(UserListService userService, string _filepath) {
			return null;
		}

		/// <summary>
		/// Follows the CSV path without the mapping or failure flag, and has no try block of its
		/// own. The controller is taken before sending, so GetFakeUserController reflects the
		/// file's data.
		/// </summary>
		private void ReadFromXML(object threadData) {
			UpdateProgressParams param = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];

			this.userService.SetDestinationType(this.modelName);
			this.userService.SetSourceFile(this._filepath, param);
			this._fakeusercontroller = this.userService.FakeUserController;
			this.userService.SetDataToDevice(threadData);
		}

		private void WriteToXml(Object threadData) {
			userService.WriteToXml(threadData);
		}

		/// <summary>
		/// Forwards the Hashtable from StartCopy unchanged, like WriteToXml.
		/// </summary>
		public void WriteToCSV(Object threadData) {
			userService.WriteToCSV(threadData);
		}


		#endregion
		#region CalculateProgressCopy

		/// <summary>
		/// Counts users plus simple logins; for example, 5 users and 2 simple logins give 7. An
		/// empty path or a zero count gives 1, so the maximum is never zero. A null controller or
		/// any exception gives 0.
		/// </summary>
		public int GetRequiredCopyProgress() {
			try {
				if (this._fakeusercontroller != null) {
					int nPos = 0;
					if (!string.IsNullOrEmpty(this._filepath)) {
						nPos = this._fakeusercontroller.GetUserList().Users.Count + this._fakeusercontroller.GetSimpleLoginsCount();
					}
					if (nPos == 0)
						nPos++;

					return nPos;
				}

				return 0;
			}
			catch { }

			return 0;
		}

		#endregion

		public Form Parentform {
			get { return this.parentform; }
			set { this.parentform = value; }
		}
	}
}
