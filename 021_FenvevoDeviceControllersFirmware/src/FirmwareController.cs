using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.FirmwareController.Upgraders;
using log4net;

namespace Fenvevo.Device.Controllers.FirmwareController
{
    /// <summary>
    /// What a firmware file parsed to. VALID_FIRMWARE is the name the wizard tests for Ok.
    /// </summary>
    public enum FirmwareStatus
    {
        Ok = 0,
        VALID_FIRMWARE = Ok,
        FileDoesNotExist,
        InputStreamError,
        InvalidFile
    }

    /// <summary>
    /// Result of one upgrade: Result 0 is success, any other value a failure told by Message.
    /// </summary>
    public class UpgradeResult
    {
        public const int SUCCEEDED = 0;
        public const int GENERAL_ERROR = 1;

        /// <summary>The same codes as an enum.</summary>
        public enum UPGRADE_RESULT
        {
            OK = SUCCEEDED,
            NG = GENERAL_ERROR
        }

        private int result;
        private string message = string.Empty;
        private string deviceVersion;

        public int Result
        {
            get { return result; }
            set { result = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>The version the device reports after the upgrade.</summary>
        public string DeviceVersion
        {
            get { return deviceVersion; }
            set { deviceVersion = value; }
        }
    }

    /// <summary>
    /// Reads firmware files and upgrades devices with them, each target on its own thread.
    /// </summary>
    public interface IFirmwareController
    {
        event FirmwareController.ProgressEventHandler ProgressReport;

        event FirmwareController.FinishEventHandler FinishReport;

        Firmware GetFirmware(UpgradeSource source);

        Firmware GetFirmware(UpgradeSource source, string elatecFirmwareVersion, string elatecApplicationVersion);

        void Upgrade(Firmware firmware, UpgradeTarget[] targets);
    }

    /// <summary>
    /// The facade of the firmware controller: GetController gives the one instance, which parses
    /// firmware files (FirmwareSource) and starts the upgrader of the firmware's type for each
    /// target (FirmwareUpgrader.Create), passing its reports on.
    /// </summary>
    public class FirmwareController : IFirmwareController
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log." + typeof(FirmwareController));
        private static readonly object instanceLock = new object();
        private static FirmwareController instance;

        /// <summary>Notifies the progress of one target's upgrade.</summary>
        public delegate void ProgressEventHandler(Firmware firmware, UpgradeTarget target, UpgradeProgress progress);

        /// <summary>Notifies the result of one target's upgrade.</summary>
        public delegate void FinishEventHandler(Firmware firmware, UpgradeTarget target, UpgradeResult result);

        public event ProgressEventHandler ProgressReport;

        public event FinishEventHandler FinishReport;

        public static IFirmwareController GetController()
        {
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new FirmwareController();
                }
                return instance;
            }
        }

        public Firmware GetFirmware(UpgradeSource source)
        {
            Firmware firmware = FirmwareSource.Create(source).ObtainFirmware();
            if (firmware == null)
            {
                // A file that matches no known layout is invalid.
                firmware = new Firmware();
                firmware.Status = FirmwareStatus.InvalidFile;
            }
            log.Debug("GetFirmware(" + source.Location + "): " + firmware);
            return firmware;
        }

        /// <summary>
        /// A card-reader file keeps the versions read from the device beside the parsed firmware.
        /// </summary>
        public Firmware GetFirmware(UpgradeSource source, string elatecFirmwareVersion, string elatecApplicationVersion)
        {
            Firmware firmware = GetFirmware(source);
            firmware.ElatecFirmwareVersion = elatecFirmwareVersion;
            firmware.ElatecApplicationVersion = elatecApplicationVersion;
            return firmware;
        }

        public void Upgrade(Firmware firmware, UpgradeTarget[] targets)
        {
            if (firmware == null)
            {
                throw new ArgumentNullException("firmware");
            }

            foreach (UpgradeTarget target in targets)
            {
                FirmwareUpgrader upgrader = FirmwareUpgrader.Create(firmware, target.ModelName, false);
                if (upgrader == null)
                {
                    // No upgrader for this type: the target fails at once.
                    UpgradeResult result = new UpgradeResult();
                    result.Result = 1;
                    result.Message = Resources.StringResources.UnknownErr;
                    OnFinish(firmware, target, result);
                    continue;
                }
                upgrader.ProgressReport += OnProgress;
                upgrader.FinishReport += OnFinish;
                upgrader.UpgradeAsync(target);
            }
        }

        private void OnProgress(Firmware firmware, UpgradeTarget target, UpgradeProgress progress)
        {
            ProgressEventHandler handler = ProgressReport;
            if (handler != null)
                handler(firmware, target, progress);
        }

        private void OnFinish(Firmware firmware, UpgradeTarget target, UpgradeResult result)
        {
            FinishEventHandler handler = FinishReport;
            if (handler != null)
                handler(firmware, target, result);
        }
    }
}
