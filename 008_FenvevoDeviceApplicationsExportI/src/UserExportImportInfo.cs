/*
 * Copies a device's users to an XML or CSV file, or reads such a file back and sends it to the
 * device, with the work on worker threads under a LoadingWindow progress dialog. A constructor
 * snapshots the users and user model into a FakeUserController, adding simple logins and account
 * codes where the model supports them. It also records the device ID, model name and file path.
 * IntializeLoadingwindow hands StartCopy to the window; StartCopy picks WriteToXml or WriteToCSV
 * by extension, runs it on a second thread and waits. IntializeLoadingwindowForReadingXML does the
 * same with StartReading, which runs ReadFromXML or ReadFromCSV. Both readers load the file into
 * userService, swap in the service's controller and send the data to the device, the CSV path
 * sometimes through the mapping window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using log4net;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Applications.ExportImportUsers;
using SourceCommunicationException = Fenvevo.Device.Services.MultiSetService.SourceCommunicationException;

///<summary>
///Defines the <see cref="UserExportImportInfo" />
///</summary>
namespace Fenvevo.Device.Applications.ExportImportUsers
{
    ///<summary>
    ///Defines the <see cref="UserExportImportInfo"/> class.
    ///</summary>
    public class UserExportImportInfo
    {
        /// <summary>
        /// The delegate of invokeprogress
        /// </summary>
        /// <param name="userService">The userService<see cref="UserListService"/></param>
        /// <param name="_filepath">The _filepath<see cref="string"/></param>
        /// <returns>The <see cref="UserListService"/></returns>
        public delegate UserListService InvokeProgressDelegate(UserListService userService, string _filepath);

        /// <summary>
        /// Defines the <see cref="UserListService"/>
        /// </summary>
        public UserListService userService = new UserListService();

        /// <summary>
        /// Gets the GetFakeUserController
        /// </summary>
        public FakeUserController GetFakeUserController
        {
            get
            {
                // After an import, this returns the controller taken from userService, not the
                // device snapshot built by the constructor.
                return _fakeusercontroller;
            }
            
        }

        /// <summary>
        /// Gets or sets the Parentform
        /// </summary>
        public Form Parentform { get { return parentform; } set { parentform = value; } }

        /// <summary>
        ///Defines the <see cref="ShowLoadingWindow" />
        /// </summary>
        /// <param name="window"></param>
        public delegate void ShowLoadingWindow(LoadingWindow window);

        /// <summary>
        /// Defines the <see cref="SendingDataToDevice"/>
        /// </summary>
        /// <param name="threadData"></param>
        public delegate void SendingDataToDevice(object threadData);

        /// <summary>
        /// Defines the logger
        /// </summary>
        private ILog logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Defines the _fakeusercontroller
        /// </summary>
        FakeUserController _fakeusercontroller = new FakeUserController();

        /// <summary>
        /// Defines the _deviceID
        /// </summary>
        string _deviceID = "";

        /// <summary>
        /// Defines the _filepath
        /// </summary>
        string _filepath = "";

        /// <summary>
        /// Defines the modelName
        /// </summary>
        string modelName = "";

        /// <summary>
        /// Defines the sendToDeviceFailed
        /// </summary>
        private bool sendToDeviceFailed = false;

        /// <summary>
        /// Defines the parentform
        /// </summary>
        private Form parentform = new Form();

        ///<summary>
        ///Initializes a new instance of the <see cref="UserExportImportInfo"/> class.
        ///</summary>
        ///<param name="usercontroller">The usercontroller<see cref="UserController"/></param>
        ///<param name="filename">The filename<see cref="string"/></param>
        public UserExportImportInfo(UserController usercontroller, string filename)
        {
            // Snapshots the device's current users. Simple logins and account codes are fetched
            // only if the user model reports support for them; otherwise the controller keeps its
            // defaults. The model name is resolved from the device ID and later used as the import
            // destination type.
            _fakeusercontroller.Users = usercontroller.GetUserList();
            _fakeusercontroller.UserModel = usercontroller.GetUserModel();
            if (_fakeusercontroller.UserModel.IsSimpleLoginsSupported())
            {
                _fakeusercontroller.SimpleLogins = usercontroller.GetSimpleLoginList(null);
            }
            if (_fakeusercontroller.UserModel.IsAccountCodeSupported())
            {
                _fakeusercontroller.AccountCodes = usercontroller.GetAccountCodes();
            }
            modelName = DeviceInfoMemoryDB.GetCorrectModelName(usercontroller.DeviceID);
            // The device ID is passed to the readers under "device-id".
            _deviceID = usercontroller.DeviceID;
            this._filepath = filename;
        }

        ///<summary>
        ///Initializes a new instance of the <see cref="UserExportImportInfo"/> class.
        ///</summary>
        ///<param name="UserList">The UserList<see cref="List{UserValue}"/></param>
        ///<param name="usercontroller">The usercontroller<see cref="UserController"/></param>
        ///<param name="filename">The filename<see cref="string"/></param>
        public UserExportImportInfo(List<UserValue> UserList, UserController usercontroller, string filename)
        {
            // Builds the same snapshot as the other constructor, but the users come from the given
            // list instead of the device. The model is set first, and then the list is stored with
            // SetUsers.
            _fakeusercontroller.UserModel = usercontroller.GetUserModel();
            if (_fakeusercontroller.UserModel.IsSimpleLoginsSupported())
            {
                _fakeusercontroller.SimpleLogins = usercontroller.GetSimpleLoginList(null);
            }
            if (_fakeusercontroller.UserModel.IsAccountCodeSupported())
            {
                _fakeusercontroller.AccountCodes = usercontroller.GetAccountCodes();
            }
            _fakeusercontroller.SetUsers(UserList.ToArray());
            modelName = DeviceInfoMemoryDB.GetCorrectModelName(usercontroller.DeviceID);
            _deviceID = usercontroller.DeviceID;
            this._filepath = filename;
        }

        /// <summary>
        /// The InitCopyLoadingWindow
        /// </summary>
        /// <param name="loadingWindow">The loadingWindow<see cref="LoadingWindow"/></param>
        protected virtual void InitCopyLoadingWindow(LoadingWindow loadingWindow)
        {
            // Shared setup for both dialogs: a block-style bar, an initializing header, and
            // closing the window when the user cancels.
            loadingWindow.Text = (LocalizeManager.GetLocalized("settingDataToFile"));
            loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
            loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
            loadingWindow.IsCloseOnCancel(true);
        }

        /// <summary>
        /// The IntializeLoadingwindow
        /// </summary>
        public void IntializeLoadingwindow()
        {
            // The window is disposed when ShowDialog returns. StartCopy is handed to it as its
            // process thread rather than started here. StartCopy expects a Hashtable holding the
            // IProgressSender under "progress-sender".
            using (LoadingWindow myWindow = new LoadingWindow())
            {
                this.InitCopyLoadingWindow(myWindow);
                myWindow.EnanleDetails = true;
                CoperUtilites.SetProgressFileColumns(myWindow);
                myWindow.ProcessTread = new System.Threading.Thread(StartCopy);
                myWindow.ShowDialog();
            }
        }

        /// <summary>
        /// The IntializeLoadingwindowForReadingXML
        /// </summary>
        public void IntializeLoadingwindowForReadingXML()
        {
            using (LoadingWindow myWindow = new LoadingWindow())
            {
                this.InitCopyLoadingWindow(myWindow);
                // Set after InitCopyLoadingWindow, so this title replaces the one set there.
                myWindow.Text = "Reading from file";
                myWindow.EnanleDetails = true;
                CoperUtilites.SetProgressFileColumns(myWindow);
                myWindow.ProcessTread = new System.Threading.Thread(StartReading);
                myWindow.ShowDialog();
            }
        }

        /// <summary>
        /// The StartReading
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        public void StartReading(object threadData)
        {
            // The progress maximum is 1 here, unlike StartCopy, which sizes it by record count.
            UpdateProgressParams updateProgressParams = new UpdateProgressParams();
            try
            {
                updateProgressParams.ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                //wait handle
                updateProgressParams.FinishEvent = new ManualResetEvent(false);
                updateProgressParams.OriginFilePath = _filepath;
                updateProgressParams.UpdateProgressSenderHeader = true;
                updateProgressParams.ProgresssSender.SetProgressMaximum(1);
                Thread th = null;
                // Only .xml and .csv, in any letter case, start a reader. Any other extension
                // leaves th null, so nothing is read, yet the success header is still set below.
                string fileExtension = (Path.GetExtension(_filepath).ToLower());

                switch (fileExtension)
                {

                    case ".xml":
                        
                        CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + _filepath);
                        th = new Thread(new ParameterizedThreadStart(ReadFromXML));
                        Hashtable threadDatax = new Hashtable();
                        threadDatax["progress-sender"] = updateProgressParams.ProgresssSender;
                        threadDatax["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
                        threadDatax["originFilePath"] = updateProgressParams.OriginFilePath;
                        threadDatax["device-id"] = this._deviceID;
                        // Only the read path passes the UpdateProgressParams object itself, which
                        // the readers hand to SetSourceFile.
                        threadDatax["updateProgressParams"] = updateProgressParams;
                        th.Start(threadDatax);
                        break;
                    case ".csv":
                        th = new Thread(new ParameterizedThreadStart(ReadFromCSV));
                        Hashtable threadDatam = new Hashtable();
                        threadDatam["progress-sender"] = updateProgressParams.ProgresssSender;
                        threadDatam["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
                        threadDatam["originFilePath"] = updateProgressParams.OriginFilePath;
                        threadDatam["device-id"] = this._deviceID;
                        threadDatam["updateProgressParams"] = updateProgressParams;
                        th.Start(threadDatam);
                        break;
                }

                if (th != null)
                {
                    // Join blocks until the reader finishes, so sendToDeviceFailed holds its final
                    // value before the header check below.
                    th.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
                }

                // sendToDeviceFailed is reset and set only by ReadFromCSV, so after an XML read it
                // keeps the value left by any earlier CSV read on this instance.
                if (updateProgressParams.UpdateProgressSenderHeader && !sendToDeviceFailed)
                {
                    updateProgressParams.ProgresssSender.SetHeaderText("User list read from a file");
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                // Runs whether or not an exception was caught, so the finish event is signalled
                // and the window is told the thread ended.
                updateProgressParams.FinishEvent.Set();
                updateProgressParams.ProgresssSender.ThreadFinished(true);
            }

        }

        /// <summary>
        /// The StartCopy
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        public void StartCopy(object threadData)
        {
            UpdateProgressParams updateProgressParams = new UpdateProgressParams();
            try
            {
                updateProgressParams.ProgresssSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                //wait handle
                updateProgressParams.FinishEvent = new ManualResetEvent(false);
                updateProgressParams.OriginFilePath = _filepath;
                updateProgressParams.UpdateProgressSenderHeader = true;
                // Sized as users plus simple logins, with a minimum of 1; for example, 4 users and
                // 2 simple logins give 6.
                updateProgressParams.ProgresssSender.SetProgressMaximum(this.GetRequiredCopyProgress());
                Thread th = null;
                string fileExtension = (Path.GetExtension(_filepath).ToLower());

                switch (fileExtension)
                {

                    case ".xml":
                        
                        CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Start write to file " + _filepath);
                        th = new Thread(new ParameterizedThreadStart(WriteToXml));
                        Hashtable threadDatax = new Hashtable();
                        threadDatax["progress-sender"] = updateProgressParams.ProgresssSender;
                        threadDatax["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
                        threadDatax["originFilePath"] = updateProgressParams.OriginFilePath;
                        // Writers get the controller snapshot through the Hashtable under
                        // "fakeUserController" rather than through UpdateProgressParams.
                        threadDatax["fakeUserController"] = _fakeusercontroller;
                        th.Start(threadDatax);
                        break;
                    case ".csv":
                        th = new Thread(new ParameterizedThreadStart(WriteToCSV));
                        Hashtable threadDatam = new Hashtable();
                        threadDatam["progress-sender"] = updateProgressParams.ProgresssSender;
                        threadDatam["updateHeader"] = updateProgressParams.UpdateProgressSenderHeader;
                        threadDatam["originFilePath"] = updateProgressParams.OriginFilePath;
                        threadDatam["fakeUserController"] = _fakeusercontroller;
                        th.Start(threadDatam);
                        break;
                }

                if (th != null)
                {
                    // StartCopy waits here for the writer, so the saved header appears only after
                    // writing ends.
                    th.Join();
                    CoperUtilites.WriteDebugLog("MultiSet: UserListCopier: Write to file ends");
                }

                if (updateProgressParams.UpdateProgressSenderHeader)
                {
                    updateProgressParams.ProgresssSender.SetHeaderText("User list saved to a file");
                }
            }
            catch (Exception e)
            {
                // Exceptions from the dispatch are logged and dropped; the finally block still
                // closes out the progress.
                logger.Debug("Exception occured during User inofrmation Export in singleset" + e.Message + "   " + e.StackTrace);
            }
            finally
            {
                updateProgressParams.FinishEvent.Set();
                updateProgressParams.ProgresssSender.ThreadFinished(true);
            }
        }

        /// <summary>
        /// The ReadFromCSV
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        private void ReadFromCSV(object threadData)
        {
            // Reads the UpdateProgressParams and the progress sender that StartReading placed in
            // the Hashtable.
            UpdateProgressParams updateProgressParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
            IProgressSender ps = (IProgressSender)((Hashtable)threadData)["progress-sender"];
            bool IsCorrectCsvFormate = false;
            // Cleared at the start of each CSV read and set only if sending to the device throws.
            sendToDeviceFailed = false;
            try
            {
                // Load errors are swallowed here; the outcome is checked afterwards through
                // ps.Result.
                userService.SetDestinationType(modelName);
                userService.SetSourceFile(_filepath, updateProgressParams);
            }
            catch (Exception e)
            {
            }
            // IsCorrectCsvFormate becomes true only in this branch, when loading reported a
            // SourceCommunicationException and the path ends in .csv. That is the only case that
            // opens the mapping window below.
            if (ps.Result is SourceCommunicationException)
            {
                IsCorrectCsvFormate = false;
                if (_filepath != "")
                {
                    IsCorrectCsvFormate = Path.GetExtension(_filepath).ToLower().Equals(".csv");
                }
                FileInfo csvFile = new FileInfo(_filepath);
                // A zero-length .csv also gets a warning, but processing still goes on to the
                // mapping step.
                if (csvFile.Length == 0 && Path.GetExtension(_filepath).ToLower().Equals(".csv"))
                {
                    // Right-to-left UI cultures get the same message with right alignment and RTL
                    // reading.
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles"), "Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("msNoAppropriateFiles"), "Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // A null controller only produces an information message; the import continues.
            if (_fakeusercontroller == null)
            {
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"), "Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"), "Device Users List", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (IsCorrectCsvFormate)
            {
                try
                {
                    // Progress is reset before the mapping dialog, which is shown through
                    // ps.InvokeMethod with the service and path as its arguments.
                    ps.ResetProgress();
                    InvokeProgressDelegate invoker = new InvokeProgressDelegate(ShowMappingWindow);
                    object[] arg ={ userService, _filepath };
                    // If the user cancels the dialog, null comes back and the import stops here.
                    UserListService mappedService = (UserListService)ps.InvokeMethod(invoker, arg);
                    if (mappedService == null)
                    {
                        return;
                    }
                    // The service returned by the mapping window replaces the field, so the
                    // controller swap and the device send below use the mapped data.
                    userService = mappedService;

                }
                catch (Exception e)
                {
                }
            }

            try
            {
                // Swaps in the controller the service built from the file. It then sends to the
                // device through ps.InvokeMethod with the original Hashtable. If this throws,
                // sendToDeviceFailed is set, so StartReading skips its success header.
                _fakeusercontroller = userService.FakeUserController;
                SendingDataToDevice invokerRev = new SendingDataToDevice(DataToDevice);
                object[] arg1 ={ threadData };
                ps.InvokeMethod(invokerRev, arg1);
            }
            catch (Exception e)
            {
                sendToDeviceFailed = true;
                logger.Debug("Exception occured during User inofrmation Import in singleset" + e.Message + "   " + e.StackTrace);
            }
        }

        /// <summary>
        /// The DataToDevice
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        private void DataToDevice(object threadData)
        {
            // Wraps the service call so it matches the SendingDataToDevice delegate that
            // ReadFromCSV passes to InvokeMethod.
            userService.SetDataToDevice(threadData);
        }

        /// <summary>
        /// The ShowMappingWindow
        /// </summary>
        /// <param name="userService">The userService<see cref="UserListService"/></param>
        /// <param name="_filepath">The _filepath<see cref="string"/></param>
        /// <returns>The <see cref="UserListService"/></returns>
        private UserListService ShowMappingWindow(UserListService userService, string _filepath)
        {
            // The window receives the service by ref along with the path. The dialog's owner is
            // Parentform, which is a new Form unless one was assigned.
            MappingWindow mw = new MappingWindow(ref userService, _filepath);
            // The mapping service is used only when the dialog returns OK; any other result returns
            // null.
            DialogResult result = mw.ShowDialog(this.Parentform);
            if (result == DialogResult.OK)
            {
                // The as cast yields null when the window's service is not a UserListService, and
                // ReadFromCSV treats that like a cancel.
                userService = mw.GetCurrentService as UserListService;
            }
            else
            {
                return null;
            }
            return userService;
        }

        /// <summary>
        /// The ReadFromXML
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        private void ReadFromXML(object threadData)
        {
            // Runs the same steps as ReadFromCSV without the mapping dialog or result checks, in
            // this order: destination type, source file, controller swap, device send. Nothing
            // here is caught, and sendToDeviceFailed is left untouched.
            UpdateProgressParams updateProgressParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
            userService.SetDestinationType(modelName);
            userService.SetSourceFile(_filepath, updateProgressParams);
            _fakeusercontroller = userService.FakeUserController;
            userService.SetDataToDevice(threadData);
        }

        /// <summary>
        /// The WriteToXml
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        private void WriteToXml(object threadData)
        {
            // Hands the Hashtable built by StartCopy, including the controller snapshot under
            // "fakeUserController", to the service's XML writer.
            userService.WriteToXml(threadData);
        }

        /// <summary>
        /// The WriteToCSV
        /// </summary>
        /// <param name="threadData">The threadData<see cref="object"/></param>
        public void WriteToCSV(object threadData)
        {
            // The CSV counterpart of WriteToXml, given the same Hashtable.
            userService.WriteToCSV(threadData);
        }

        /// <summary>
        /// The GetRequiredCopyProgress
        /// </summary>
        /// <returns>The <see cref="int"/></returns>
        public int GetRequiredCopyProgress()
        {
            // Returns 0 when the controller is null or when any count throws. Records are counted
            // only when a file path is set; an empty path gives 0, which is then raised to 1
            // below.
            try
            {
                if (_fakeusercontroller != null)
                {
                    int requiredProgress = 0;

                    if (!String.IsNullOrEmpty(this._filepath))
                    {
                        requiredProgress += _fakeusercontroller.GetUserList().Users.Count;
                        requiredProgress += _fakeusercontroller.GetSimpleLoginsCount();
                    }

                    // if all copiers did not copy anything, requireProgress will equal to 0.
                    // all copiersjust increment progress, so we have  to give to the loading window 
                    // not-null progress bar maximum
                    if (requiredProgress == 0)
                    {
                        requiredProgress += 1;
                    }

                    return requiredProgress;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
            }
            return 0;
        }
    }
}
