/*
 * Copies an address book from one source, which is a device, a file, or an empty book for the
 * destination model, to a list of destination devices and optionally to a destination file.
 * Setting a source drops the cached MultiSetAddressBookController and rebuilds it through
 * InitSourceController. For a device, that rebuild logs in and connects through the static
 * InitController path, which returns its outcome in ProgresssSender.Result. Copy starts a thread
 * that builds one AddressBookCopyTask per destination and hands them to
 * AddressBookCopyTaskManager, which queues them on the thread pool and waits on their events. Each
 * worker routine sets the caller's FinishEvent in a finally block, and source failures are
 * reported by placing a SourceCommunicationException in ProgresssSender.Result.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceMultiSetService.Utilities;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceMultiSetService.FormatConverter.AddressBook;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.Exceptions;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Services.DeviceConnection;
using System.IO;
using Fenvevo.Device.Services.MultiSetService.Exceptions;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Keeps one loaded source controller at a time, and all destinations are copied from that
    /// controller.
    /// </summary>
    public class AddressBookService : AddableSettingsServiceBase
    {
        /// <summary>
        /// Fixed number of progress units reported for loading a source device, whatever the
        /// device.
        /// </summary>
        private const int INCREMENT_CALL_COUNT = 200;

        /// <summary>
        /// This is the live list returned by DestinationDeviceIds. Duplicates are not filtered, so
        /// an id added twice gets two copy tasks.
        /// </summary>
        private List<string> destinationDeviceIds = new List<string>();

        /// <summary>
        /// Taken from the static counter each time a source controller is built, so successive
        /// controllers get distinct ids.
        /// </summary>
        private int currentControllerId;

        /// <summary>
        /// At most one of sourceDeviceId and sourceFile is non-null, because each setter nulls the
        /// other. When both are null, InitSourceController builds an empty book for
        /// destinationModel.
        /// </summary>
        private string sourceDeviceId;
        private string sourceFile;
        private string destinationModel;
        private string destinationFile;

        /// <summary>
        /// A null value means no source is loaded, and IsInitialized reports exactly this.
        /// </summary>
        private MultiSetAddressBookController sourceController;

        public override CompositeSettingsService Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                // Re-points the existing controller's ParentService at this service whenever the
                // parent changes, before the base class stores the new parent.
                if (sourceController != null)
                    sourceController.ParentService = this;

                base.Parent = value;
            }
        }

        private bool _isDataChanged = false;
        public override bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        public override IEnumerable<string> DestinationDeviceIds
        {
            get { return destinationDeviceIds; }
        }


        public override bool IsInitialized
        {
            get
            {
                return sourceController != null;
            }
        }

        public override int GetRequiredSetSourceDeviceProgress()
        {
            return INCREMENT_CALL_COUNT;
        }

        public override int GetRequiredSetSourceFileProgress()
        {
            return base.GetRequiredSetSourceFileProgress();
        }

        /// <summary>
        /// Builds the same task list that CopyRoutine would build, without running it, and sums
        /// each task's progress count. For example, two devices plus a destination file make three
        /// tasks. With no source controller, the result is 0.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            int count = 0;

            if (sourceController != null)
            {
                List<AddressBookCopyTask> tasks = new List<AddressBookCopyTask>();


                foreach (string id in destinationDeviceIds)
                    tasks.Add(new AddressBookCopyTask(id, sourceController, DeletePreviousSettings, false, id));

                if (destinationFile != null)
                    tasks.Add(new AddressBookCopyTask(destinationFile, sourceController, DeletePreviousSettings, true, destinationFile));


                foreach (AddressBookCopyTask task in tasks)
                    count += task.GetProgressCount();
            }

            return count;
        }


        public override string Name
        {
            get { return "AddressBook"; }
        }

        public override bool IsSupportedBySource
        {
            get
            {
                // A file source is accepted without inspection. A device source goes through the
                // generation and property checks.
                if (sourceFile != null)
                    return true;
                else
                    return IsSupportedAsSourceDevice(sourceDeviceId);
            }
        }

        /// <summary>
        /// A device qualifies only if its model has the New generation flag and its
        /// SUPPORT_ADDRESS_BOOK property contains "Yes". Any exception, for example on an unknown
        /// id, yields false.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
                DeviceGeneration deviceGeneration = PropertyControllerBase.GetDeviceGeneration(model);

                // DeviceGeneration is tested bitwise, so a model whose value has New among other
                // flags still passes.
                if ((deviceGeneration & DeviceGeneration.New) == 0)
                    return false;

                string result = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_ADDRESS_BOOK") as string;

                // Contains is used, so any value with "Yes" inside it counts. The destination
                // check below requires an exact match.
                if (!string.IsNullOrEmpty(result) && result.Contains("Yes"))
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
            }

            return false;
        }

        public override bool IsSupportedByDestination
        {
            get
            {
                // Requires SetDestinationType to have been called first. With no model set, the
                // destination is unsupported.
                if (destinationModel != null)
                {
                    DeviceGeneration destGeneration = PropertyControllerBase.GetDeviceGeneration(destinationModel);
                    // The generations this copy writes (YG, KM, mopria, OC3) are declared nowhere: the
                    // newer generation, of which a model reports its list of flags, stands for them.
                    if ((destGeneration & DeviceGeneration.New) == 0)
                        return false;

                    // The controller is created from the model name alone, with no device, and the
                    // property value must equal "Yes" exactly.
                    IDeviceController controller = DeviceController.GetController(destinationModel, null);
                    RequestResult result = controller.GetProperty(2104323) as RequestResult;

                    return (result != null && result.StringValue != null && result.StringValue.Equals("Yes"));
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns at once. The caller learns of completion only through updateParams.FinishEvent,
        /// which the worker thread sets.
        /// </summary>
        public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams)
        {
            Hashtable threadParams = new Hashtable();
            threadParams["updateProgressParams"] = updateParams;
            threadParams["deviceId"] = deviceId;

            Thread thread = new Thread(SetSourceDeviceRoutine);
            thread.Start(threadParams);
        }

        private void SetSourceDeviceRoutine(object threadData)
        {
            UpdateProgressParams updateParams;
            string deviceId;

            // Without thread data there is no event to signal, so the routine just ends.
            if (threadData != null)
            {
                updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateProgressParams"];
                deviceId = (string)((Hashtable)threadData)["deviceId"];
            }
            else
                return;

            try
            {
                // An unsupported device leaves the current source untouched and only signals
                // finish. A null id skips this check.
                if (deviceId != null && !IsSupportedAsSourceDevice(deviceId))
                    return;

                // Rebuilds only when the source really changes. Selecting the same device twice
                // keeps the already loaded book.
                if (sourceDeviceId != deviceId || sourceFile != null)
                {
                    sourceDeviceId = deviceId;
                    sourceFile = null;

                    // The reset is required because InitSourceController does nothing while a
                    // controller exists.
                    ResetSourceController();
                    InitSourceController(updateParams);
                }
            }
            catch
            {
                // Any failure, including the rethrow from InitSourceController, ends as a
                // SourceCommunicationException in Result.
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
            }
            finally
            {
                updateParams.FinishEvent.Set();
            }
        }

        /// <summary>
        /// Runs on the caller's thread, unlike SetSourceDevice, but keeps the same FinishEvent
        /// convention.
        /// </summary>
        public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
        {
            try
            {
                // Switching from a device source to a file always rebuilds, even if fileName
                // equals the previous file.
                if (sourceFile != fileName || sourceDeviceId != null)
                {
                    sourceFile = fileName;
                    sourceDeviceId = null;


                    ResetSourceController();

                    InitSourceController(updateParams);
                }
            }
            catch
            {
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
            }
            finally
            {
                updateParams.FinishEvent.Set();
            }

        }

        public override bool IsCorrectFileType(string fileName)
        {
            // The file type is judged by extension, compared in lower case. Only .xml files get a
            // content check, and the other listed extensions are accepted as they are. A name
            // without an extension gives an empty string and returns false.
            string extension = Path.GetExtension(fileName).ToLower();
            if (extension == ".xml")
                return XMLFileReaderWriter.IsCorrectFileType(fileName);
            else if (extension == ".csv")
                return true;
            else if (extension == ".abf")
                return true;
            else if (extension == ".aed")
                return true;
            else if (extension == ".fed")
                return true;
            else if (extension == ".fdt")
                return true;
            else
                return false;
        }

        public override void SetDestinationType(string modelName)
        {
            // Only stores the model. A controller that is already loaded keeps the model it was
            // built with until the source is set again.
            destinationModel = modelName;
        }

        public override void ClearDestinationDevices()
        {
            destinationDeviceIds.Clear();
        }

        public override void AddDestinationDevice(string deviceId)
        {
            destinationDeviceIds.Add(deviceId);
        }

        public override void SetDestinationDevices(IEnumerable<string> deviceIds)
        {
            // Replaces the whole list and keeps the order of the given ids.
            ClearDestinationDevices();

            foreach (string id in deviceIds)
                AddDestinationDevice(id);
        }

        public override void SetDestinationFile(string fileName)
        {
            // A null value means no file task is created in CopyRoutine or counted in
            // GetRequiredCopyProgress.
            destinationFile = fileName;
        }

        public override void Copy(UpdateProgressParams updateParams)
        {
            Hashtable threadParams = new Hashtable();
            threadParams["updateParams"] = updateParams;

            Thread thread = new Thread(CopyRoutine);
            thread.Start(threadParams);
        }

        /// <summary>
        /// A missing source leaves nothing to copy, and the thread just signals completion.
        /// Exceptions from InitSourceController are reported to the progress sender as a source
        /// communication problem before FinishEvent is set.
        /// </summary>
        private void CopyRoutine(object threadData)
        {
            UpdateProgressParams updateParams;

            if (threadData != null)
            {
                updateParams = (UpdateProgressParams)((Hashtable)threadData)["updateParams"];
            }
            else
                return;

            try
            {
                // Normally does nothing, because a source is already loaded. If none is loaded,
                // one is built here from the current fields, which is an empty book when both
                // source fields are null.
                InitSourceController(updateParams);

                if (sourceController != null)
                {
                    List<AddressBookCopyTask> tasks = new List<AddressBookCopyTask>();


                    foreach (string id in destinationDeviceIds)
                        tasks.Add(new AddressBookCopyTask(id, sourceController, DeletePreviousSettings, false, id));

                    if (destinationFile != null)
                        tasks.Add(new AddressBookCopyTask(destinationFile, sourceController, DeletePreviousSettings, true, updateParams.OriginFilePath));

                    // manager.Copy blocks until every task event is set, so FinishEvent in the
                    // finally below comes after all copies.
                    AddressBookCopyTaskManager manager = new AddressBookCopyTaskManager(tasks, this, updateParams);
                    manager.Copy();
                }
            }
            catch
            {
                updateParams.ProgresssSender.Result = new SourceCommunicationException();
            }
            finally
            {
                updateParams.FinishEvent.Set();
            }
        }

        //neutralizowanie intrukcji ifa w srodku, zeby byla mozliwosc ponownej inicjalizacji w inny zrodlem danych

        private void ResetSourceController()
        {
            // Clearing the field is what lets the next InitSourceController call build a new
            // controller.
            sourceController = null;
        }

        /// <summary>
        /// Does nothing while a controller is loaded. Otherwise the source is chosen in this order:
        /// sourceDeviceId, then sourceFile, then an empty book for destinationModel.
        /// </summary>
        public void InitSourceController(UpdateProgressParams updateParams)
        {
            if (sourceController == null)
            {
                IDeviceAddressBookController deviceController = null;
                MultiSetAddressBookController setAddressBookController = null;
                Object syncObject = null;
                bool taken = false;

                try
                {
                    if (sourceDeviceId != null)
                    {
                        // Passes retry as true, so InitController shows the admin login before
                        // connecting.
                        deviceController = CreateControllerByDeviceId(sourceDeviceId, true, updateParams);
                        if (deviceController != null)
                            setAddressBookController = new MultiSetAddressBookController(deviceController, destinationModel, sourceDeviceId);
                        else
                        {
                            sourceDeviceId = null; // ma byc tak
                            // Result is set and the exception is thrown, and the catch below then
                            // clears both source fields and rethrows.
                            updateParams.ProgresssSender.Result = new SourceCommunicationException();
                            throw new SourceCommunicationException();
                        }
                    }
                    else if (sourceFile != null)
                        setAddressBookController = new MultiSetAddressBookController(sourceFile, updateParams.OriginFilePath, destinationModel);
                    else
                        setAddressBookController = new MultiSetAddressBookController(destinationModel);


                    // The load runs before the assignment, so a failed load leaves
                    // sourceController null and IsInitialized false.
                    setAddressBookController.LoadAll(updateParams);


                    sourceController = setAddressBookController;

                    sourceController.ParentService = this;

                    try
                    {
                        // The counter is static and shared by all instances. The lock gives each
                        // controller a distinct id, for example 0 for the first and 1 for the
                        // next. The ref taken flag makes the finally call Exit only if the lock
                        // was acquired.
                        Monitor.Enter(syncObject = SourceControllerCounterSync, ref taken);
                        currentControllerId = SourceControllerCounter++;
                    }
                    finally
                    {
                        if (taken)
                            Monitor.Exit(syncObject);
                    }
                }
                catch (SourceCommunicationException)
                {
                    // Only SourceCommunicationException clears the source fields. Other exceptions
                    // propagate with the fields left as they are.
                    sourceFile = null;
                    sourceDeviceId = null;
                    throw;
                }
            }
        }
        private static object SourceControllerCounterSync = new object(); //obj uzyty do syncrhonizacji dostepu do source controller counter
        private static int SourceControllerCounter = 0;

        #region static

        internal static IDeviceAddressBookController CreateControllerByDeviceId(string deviceId, bool retry, UpdateProgressParams updateParams)
        {
            // InitController returns nothing. It leaves either the controller or a
            // SourceCommunicationException in ProgresssSender.Result, and that is read back here.
            InitController(updateParams, new Object[] { deviceId, retry });

            if (updateParams.ProgresssSender.Result is SourceCommunicationException)
                throw new SourceCommunicationException();

            // Any other value in Result, such as a DialogResult left by a canceled login, gives
            // null. InitSourceController treats null as a failure.
            return updateParams.ProgresssSender.Result as IDeviceAddressBookController;
        }

        /// <summary>
        /// Reports all errors through ProgresssSender rather than throwing, and the final outcome
        /// is always left in Result.
        /// </summary>
        internal static void InitController(UpdateProgressParams updateParams, object[] prms)
        {
            try
            {
                // Aligns the worker thread's UI culture with its culture before localized strings
                // are looked up.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                string deviceId = prms[0] as string;
                bool retry = (bool)prms[1];
                LoginParams loginParams = prms.Length > 1 ? prms[1] as LoginParams : null;

                string errorMsg = null;
                try
                {
                    // On retry, an admin login runs through GuiCheckLogin. A failed login is
                    // turned into errorMsg according to the type of value the login left in
                    // Result.
                    if (retry)
                    {
                        if (!GuiCheckLogin.Login(updateParams.ProgresssSender, deviceId, GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
                        {
                            if (updateParams.ProgresssSender.Result is Exception)
                                errorMsg = ((Exception)updateParams.ProgresssSender.Result).Message;
                            else if (updateParams.ProgresssSender.Result is String)
                                errorMsg = (String)updateParams.ProgresssSender.Result;
                            else if (updateParams.ProgresssSender.Result is DialogResult && (DialogResult)updateParams.ProgresssSender.Result == DialogResult.Cancel)
                                errorMsg = "Canceled";
                            else
                                errorMsg = LocalizeManager.GetLocalized("authenticationError");
                        }
                        else
                        {
                            try
                            {
                                // After a successful login, the credentials are read from the
                                // device's primary connection.
                                ConnectionInfo ci = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                                loginParams = ci.getLoginParams();
                            }
                            catch
                            {
                                errorMsg = LocalizeManager.GetLocalized("authenticationError");
                            }
                        }
                    }

                    if (errorMsg == null)
                    {
                        // Without retry, loginParams is still null here, so
                        // CreateControllerNoProgress reads the credentials from the connection.
                        Object result = CreateControllerNoProgress(deviceId, loginParams);

                        // A SourceCommunicationException already in Result is kept instead of
                        // being replaced by the controller.
                        if (updateParams.ProgresssSender.Result is SourceCommunicationException)
                        {
                            return;
                        }
                        updateParams.ProgresssSender.Result = result;
                    }
                }
                catch (AddressBookControllerException abe)
                {
                    errorMsg = abe.Message;
                }
                catch (Exception ex)
                {
                    errorMsg = ex.Message;
                }
                finally
                {
                    // Every error except a cancel adds a failed-connection line for the device,
                    // optionally sets the header to the error text, and marks Result as a source
                    // failure.
                    if (errorMsg != null && errorMsg != "Canceled")
                    {
                        CoperUtilites.AddExtendedMessage(updateParams.ProgresssSender, deviceId,
                                                                string.Format(LocalizeManager.GetLocalized("msConnectionFailedStringFormat"),
                                                                                LocalizeManager.GetLocalized("AddressBook"), LocalizeManager.GetLocalized("connectingToDevice")),
                                                                                LocalizeManager.GetLocalized("Failed"), errorMsg, ProgressSenderIconList.error, false);

                        if (updateParams.UpdateProgressSenderHeader)
                            updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));

                        updateParams.ProgresssSender.Result = new SourceCommunicationException();
                    }
                }
            }
            catch (Exception ex)
            {
                // Last resort. A failure while reporting is swallowed, and Result is still set in
                // the finally block.
                try
                {
                    updateParams.ProgresssSender.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.error);

                    if (updateParams.UpdateProgressSenderHeader)
                        updateParams.ProgresssSender.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                }
                catch
                {
                }
                finally
                {
                    updateParams.ProgresssSender.Result = new SourceCommunicationException();
                }
            }
        }

        internal static IDeviceAddressBookController CreateControllerNoProgress(string deviceId, LoginParams lp)
        {
            // Connects without showing any progress. When no login params are given, the
            // credentials come from the primary connection and are passed as a login/password
            // pair.
            string model = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);

            DeviceConnection.DeviceConnection connection = DeviceConnection.DeviceConnection.Instance;

            ConnectionInfo ci = connection.GetPrimaryConnection(deviceId);
            if (lp == null)
                lp = ci.getLoginParams();
            string[] loginParams = new string[] { lp.UserAccessLogin, lp.UserAccessPassword };
            AdaptorParams ap = ci.GetAdaptorParams();
            SnmpParams snmpParams = ci.getSnmpParams();
            return DeviceAddressBookController.GetNecessaryController(snmpParams, ap, model, loginParams);
        }
        #endregion

        public MultiSetAddressBookController SourceController
        {
            get { return sourceController; }
        }

        /// <summary>
        /// Lets callers tell whether the loaded source controller has been replaced since they last
        /// read it.
        /// </summary>
        public int CurrentControllerId
        {
            get { return currentControllerId; }
        }

        public string DestinationModel
        {
            get { return destinationModel; }
        }

    }


    /// <summary>
    /// Runs all copy tasks at once on the thread pool. Each finished task is reported, and the
    /// header is updated when the count of unfinished tasks reaches zero.
    /// </summary>
    internal class AddressBookCopyTaskManager
    {
        private List<AddressBookCopyTask> tasks;
        /// <summary>
        /// Starts at the task count and is decremented under syncObject by each ThreadFinished
        /// call.
        /// </summary>
        private int activeTasksCount;
        public readonly IProgressSender progSender;

        private AddressBookService _copier;
        private UpdateProgressParams updateParams;
        private object syncObject = new Object();

        public AddressBookCopyTaskManager(IEnumerable<AddressBookCopyTask> tasks, AddressBookService copier, UpdateProgressParams updateParams)
        {
            this._copier = copier;
            this.tasks = new List<AddressBookCopyTask>(tasks);
            this.activeTasksCount = this.tasks.Count;
            this.updateParams = updateParams;
            this.progSender = updateParams.ProgresssSender;
        }

        public void Copy()
        {
            // With no tasks, returns at once without waiting.
            if (activeTasksCount != 0)
            {
                List<ManualResetEvent> events = new List<ManualResetEvent>();

                // Every event is created and attached before any task is queued, so no task can
                // start without its FinishEvent. The same list is then handed to
                // CoperUtilites.WaitAll.
                foreach (AddressBookCopyTask task in tasks)
                {
                    AddressBookCopyTask t = task;
                    ManualResetEvent e = new ManualResetEvent(false);
                    events.Add(e);
                    t.FinishEvent = e;
                }

                foreach (AddressBookCopyTask task in tasks)
                {
                    AddressBookCopyTask t = task;
                    // The manager is passed as the work item state, which gives each task access
                    // to ThreadFinished.
                    ThreadPool.QueueUserWorkItem(t.Run, this);
                }

                CoperUtilites.WaitAll(events);
            }
        }

        internal void ThreadFinished(string deviceId, bool success, bool isCanceled, bool isFile)
        {
            // Outcomes map as follows. Success without cancel gives "Success". A failure gives
            // "Failed". Success with cancel gives "msCanceled" with "msCanceledOnTheWay". The icon
            // depends on success alone.
            string message = (success && !isCanceled) ? "Success" : "Failed";
            string specMessage = string.Empty;

            if (isCanceled && success)
            {
                message = "msCanceled";
                specMessage = "msCanceledOnTheWay";
            }

            ProgressSenderIconList icon = (success == true) ? ProgressSenderIconList.successfully : ProgressSenderIconList.error;
            string functionalityType = LocalizeManager.GetLocalized(_copier.Name);

            // File tasks are reported under OriginFilePath, and device tasks under their device
            // id.
            if (isFile)
                CoperUtilites.AddExtendedMessage(progSender, updateParams.OriginFilePath, functionalityType, message, specMessage, icon, isFile);
            else
                CoperUtilites.AddExtendedMessage(progSender, deviceId, functionalityType, message, specMessage, icon, isFile);


            // Each failure opens the details view and stores a fresh CopySettingsException in
            // Result.
            if (!success)
            {
                progSender.OpenDetails();
                progSender.Result = new CopySettingsException();
            }

            bool taken = false;
            Object syncObject = null;
            try
            {
                Monitor.Enter(syncObject = this.syncObject, ref taken);

                activeTasksCount--;

                // The final header is set only when the count reaches zero, which requires exactly
                // one call per task.
                if (activeTasksCount == 0)
                {
                    if (updateParams.UpdateProgressSenderHeader)
                        progSender.SetHeaderText(LocalizeManager.GetLocalized("addressBookSentToAll"));
                }
            }
            finally
            {
                if (taken)
                    Monitor.Exit(syncObject);
            }
        }
    }
}
