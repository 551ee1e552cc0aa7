/*
 * Runs one multi-set job for device groups (PAC): InitSourceController reads the source once into
 * a MultiSetPACController, and CopyRoutine hands one PACCopyTask per destination device, plus one
 * for a destination file, to a PACCopyTaskManager. The source controller is the shared state:
 * IsInitialized, the progress total and the copy all depend on it, and ResetSourceController drops
 * it so the next run reads the source again. Source access needs an administrator login.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using static Fenvevo.Device.Applications.CommonDeviceProperties.GuiCheckLogin;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    /// <summary>
    /// Copies the device groups (PAC) and the group authorization on/off from one source (device,
    /// file or an empty list) to every destination device and an optional destination file, one
    /// parallel task per destination.
    /// </summary>
    public class PACService : CommonServiceBase
    {
        #region private fields
        private bool _isDataChanged = false;
        private MultiSetPACController sourceController;

        static readonly object SourceControllerCounterSync = new object();
        /// <summary>
        /// Shared by all PACService instances under the lock above, so each loaded source
        /// controller gets its own increasing id.
        /// </summary>
        static int SourceControllerCounter;
        #endregion

        #region public properties
        public override bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        public MultiSetPACController SourceController
        {
            get { return sourceController; }
        }

        public override bool IsInitialized
        {
            get { return sourceController != null; }
        }
        #endregion

        #region overriden members
        /// <summary>
        /// Sums the progress units of a fresh task list; before a source is loaded the total is 0.
        /// With two devices and a file, it is the sum over three tasks.
        /// </summary>
        public override int GetRequiredCopyProgress()
        {
            int result = 0;
            if (sourceController != null)
            {
                foreach (PACCopyTask task in CreateTasks())
                    result += task.GetProgressCount();
            }
            return result;
        }

        public override int GetRequiredSetSourceDeviceProgress()
        {
            // The source controller's five steps of 40 while it reads a device.
            return 200;
        }

        public override string Name
        {
            get { return "PAC"; }
        }

        /// <summary>
        /// Any failure while looking up the model or checking it, such as an unknown device,
        /// reports the device as unsupported.
        /// </summary>
        public override bool IsSupportedAsSourceDevice(string deviceId)
        {
            try
            {
                return SNMPPACController.CheckSupportedModel(DeviceInfoMemoryDB.GetCorrectModelName(deviceId));
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool IsSupportedByDestination
        {
            // False while no destination model is known.
            get { return destinationModel != null && SNMPPACController.CheckSupportedModel(destinationModel); }
        }

        public override bool IsCorrectFileType(string fileName)
        {
            return MultiSetPACController.IsCorrectFileType(fileName);
        }

        protected override void CopyRoutine(UpdateProgressParams updateParams)
        {
            // Returns at once when a source controller already exists, so a copy after an earlier
            // load reuses it.
            InitSourceController(updateParams);
            if (sourceController != null)
            {
                // Tasks are built anew here, from the same source controller and the
                // DeletePreviousSettings flag.
                PACCopyTaskManager copyTaskManager = new PACCopyTaskManager(CreateTasks(), this);
                copyTaskManager.StartCopy(updateParams);
            }
        }

        public override LoginLevel GetLoginLevelForSourceDevice(string deviceId)
        {
            return LoginLevel.Admin;
        }

        protected override void ResetSourceController()
        {
            this.sourceController = null;
        }

        /// <summary>
        /// Reads the source once: the device, else the file, else an empty list for the
        /// destination model.
        /// </summary>
        public override void InitSourceController(UpdateProgressParams updateParams)
        {
            // A loaded controller is kept until ResetSourceController clears it.
            if (this.sourceController != null)
                return;
            MultiSetPACController controller;
            try
            {
                if (this.sourceDeviceId != null)
                {
                    IPACController deviceController = null;
                    // A refused login and a controller that cannot be created are treated alike:
                    // the device id is cleared and a SourceCommunicationException is thrown.
                    if (GuiCheckLogin.Login(updateParams.ProgresssSender, sourceDeviceId, LoginLevel.Admin))
                        deviceController = GetPACController(sourceDeviceId, null);
                    if (deviceController == null)
                    {
                        this.sourceDeviceId = null;
                        throw new SourceCommunicationException();
                    }
                    controller = new MultiSetPACController(deviceController, destinationModel, sourceDeviceId);
                }
                else if (this.sourceFile != null)
                    controller = new MultiSetPACController(this.sourceFile, destinationModel);
                else
                    controller = new MultiSetPACController(destinationModel);
                // The controller is stored only after LoadAll succeeds, so a failed read leaves
                // IsInitialized false.
                controller.LoadAll(updateParams);
                this.sourceController = controller;
                // The lock keeps parallel services from taking the same id.
                lock (SourceControllerCounterSync)
                    currentControllerId = SourceControllerCounter++;
            }
            catch (SourceCommunicationException)
            {
                // On a communication failure both source choices are cleared before rethrowing;
                // other exceptions pass through with the source fields unchanged.
                this.sourceFile = null;
                this.sourceDeviceId = null;
                throw;
            }
        }

        /// <summary>
        /// The SNMP PAC controller of a device, its groups read. A null lp means the login stored
        /// on the device's primary connection.
        /// </summary>
        internal static SNMPPACController GetPACController(string deviceId, LoginParams lp)
        {
            string modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            ConnectionInfo conInfo = DeviceConnection.DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            if (lp == null)
                lp = conInfo.getLoginParams();
            // The group access is passed as a two-item array: login first, then password.
            string[] accessPac = new string[2] { lp.UserAccessLogin, lp.UserAccessPassword };
            SnmpParams snmp = conInfo.getSnmpParams();
            return (SNMPPACController)SNMPPACController.GetController(snmp, modelName, accessPac, conInfo.GetAdaptorParams());
        }
        #endregion

        /// <summary>
        /// Destination devices come first in list order, then the file task, flagged by the last
        /// argument true.
        /// </summary>
        private List<PACCopyTask> CreateTasks()
        {
            List<PACCopyTask> tasks = new List<PACCopyTask>();
            foreach (string deviceId in destinationDeviceIds)
                tasks.Add(new PACCopyTask(deviceId, sourceController, DeletePreviousSettings, false));
            if (destinationFile != null)
                tasks.Add(new PACCopyTask(destinationFile, sourceController, DeletePreviousSettings, true));
            return tasks;
        }
    }
}
