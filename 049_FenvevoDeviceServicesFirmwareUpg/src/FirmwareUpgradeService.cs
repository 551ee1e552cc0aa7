/*
 * Runs firmware upgrades for a batch of devices on a thread-pool worker and reports each device's
 * progress and outcome through OnUpgradeProgress, OnUpgradeFinish and a global completion event.
 * UpgradeDevices queues Upgrade. Upgrade copies the firmware into the local HTTP server
 * repository, logs into each device and hands it to the firmware controller, waiting whenever five
 * or more devices are registered in upgradingDevices. The controller's progress and finish
 * callbacks look devices up in that dictionary and rewrite result keys made under a substitute
 * IPv4 address. The finish that completes a batch empties the repository. The instance lock guards
 * isActive and isCancelling, the upgradingDevices lock guards the dictionary and
 * allDevicesStarted, and where both are held upgradingDevices is taken first. Separate helpers
 * read device firmware versions over SNMP and compare them with a package's version using one of
 * four schemes, A to D.
 */
namespace Fenvevo.Device.Services.FirmwareUpgradeService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using Fenvevo.Core.Adaptors;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Controllers.FirmwareController;
    using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
    using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
    using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
    using Fenvevo.Device.Controllers.LoginController;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Enum;
    using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
    using TELBELIA.DRTool.Common;
    using Fenvevo.Device.Services.DeviceConnection;
    using ModelHandler = Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler;
    using Fenvevo.Core.Services.Messaging;

    /// <summary>
    /// Service for firmware upgrade.
    /// </summary>
    public partial class FirmwareUpgradeService : IFirmwareUpgradeService
    {
        /// <summary>
        /// Concurrent upgrade restriction.
        /// </summary>
        private const int CONCURRENT_UPGRADE_LIMIT = 5;

        /// <summary>
        /// Sleep time when concurrent upgrade restriction is triggered.
        /// </summary>
        private const int CONCURRENT_CHECK_SLEEP_TIME = 10000;

        /// <summary>
        /// Firmware upgrade completed event.
        /// </summary>
        public const string FIRMWARE_UPGRADE_COMPLETED_EVENT = "FIRMWARE_UPGRADE_COMPLETED";

        /// <summary>
        /// Object for initial synchronization while instance creation.
        /// </summary>
        private static readonly object instanceLock = new object();

        /// <summary>
        /// FirmwareUpgradeService instance.
        /// </summary>
        private static FirmwareUpgradeService instance;

        /// <summary>
        /// Whether any upgrade is in progress.
        /// </summary>
        private bool isActive = false;

        /// <summary>
        /// Whether upgrade is being cancelled.
        /// </summary>
        private bool isCancelling = false;

        /// <summary>
        /// Collection of currently upgrading devices.
        /// </summary>
        private readonly Dictionary<FirmwareUpgradeModel, UpgradeTarget> upgradingDevices = new Dictionary<FirmwareUpgradeModel, UpgradeTarget>();

        /// <summary>
        /// Whether every device of the running batch has been started or finished. Guarded by upgradingDevices.
        /// </summary>
        private bool allDevicesStarted = false;

        /// <summary>
        /// Collection of alternative addresses for upgrading devices.
        /// </summary>
        private readonly Dictionary<string, string> alternativeAddresses = new Dictionary<string, string>();

        /// <summary>
        /// Prevents a default instance of the <see cref="FirmwareUpgradeService"/> class from being created. 
        /// So the only way to get instance of FirmwareUpgradeService is to use Instance.
        /// </summary>
        private FirmwareUpgradeService()
        {
            // Reached only through Instance, which calls it at most once under instanceLock.
            Logger.Log.Debug("FirmwareUpgradeService instantiated");
        }

        /// <summary>
        /// Event generates on every upgrade progress step.
        /// </summary>
        public event EventHandler<UpgradeEventArgs> OnUpgradeProgress;

        /// <summary>
        /// Event generates on every upgrade finish.
        /// </summary>
        public event EventHandler<UpgradeEventArgs> OnUpgradeFinish;

        /// <summary>
        /// Gets the static instance of the FirmwareUpgradeService.
        /// For retrieving instance of FirmwareUpgradeService use this property.
        /// So the only way to get instance of FirmwareUpgradeService is to use this property.
        /// </summary>
        public static IFirmwareUpgradeService Instance
        {
            get
            {
				// The lock is taken on every read, not only on first creation, so two concurrent
				// first callers cannot create two instances; once set, the instance is never
				// replaced.
				lock (instanceLock)
				{
                	if (instance == null)
                	{
                    	instance = new FirmwareUpgradeService();
                	}
				}

                return instance;
            }
        }

        /// <summary>
        /// Gets whether any upgrade is in progress.
        /// </summary>
        public bool AreAnyUpgradesInProgress
        {
            get
            {
                // Uses the same lock that Upgrade, UpgradeFinish and CancelUpgrade use for
                // isActive and isCancelling. The flag stays true after the batch loop ends while
                // asynchronous upgrades are still registered, and is cleared either in Upgrade's
                // finally block or when the last finish report of the batch empties the
                // repository.
                lock (this)
                {
                    return this.isActive;
                }
            }
        }

        /// <summary>
        /// Gets generation of device.
        /// </summary>
        /// <param name="modelName">Device's model name.</param>
        /// <param name="ip">Device's ip.</param>
        /// <returns>Device's generation.</returns>
        public static DeviceGeneration GetDeviceGeneration(string modelName, string ip)
        {
            // Unknown is returned whenever the property read fails, returns null, or has no vector
            // value; a fresh device controller is built for the given model and address on every
            // call.
            DeviceGeneration generation = DeviceGeneration.Unknown;
            IDeviceController deviceController = DeviceController.GetController(modelName, new AdaptorParams(ip));

            // The explicit cast throws if GetProperty returns an object of another type; a null
            // result passes the cast and is handled by the test below.
            RequestResult reqGeneration = (RequestResult)deviceController.GetProperty(DeviceProperty.KM_DEVICE_GENERATION);
            if (reqGeneration != null && !reqGeneration.isError())
            {
                if (reqGeneration.VectorValue != null)
                {
                    // Only the first vector element is used, and its text must match a
                    // DeviceGeneration member name or numeric value, otherwise Enum.Parse throws
                    // and the exception leaves this method.
                    string deviceGen = reqGeneration.VectorValue[0].ToString();

                    generation = (DeviceGeneration)Enum.Parse(typeof(DeviceGeneration), deviceGen);
                }
            }

            return generation;
        }
        
        /// <summary>
        /// Compares firmware with current device firmware
        /// </summary>
        /// <param name="compLogic">Comparision logic</param>
        /// <param name="currentVersion">Current device version</param>
        /// <param name="firmwareVersion">Firmware version</param>
        /// <returns>Integer value, indicating difference between given firmware and current device firmware:
        /// 0 - equal versions, 1 - firmware is higer, -1 - firmware is lower, or comparison is not possible.</returns>
        public int CompareFirmwareVersion(string compLogic, string currentVersion, string firmwareVersion)
        {
            // Passes isOptional as false; the four-argument overload never reads isOptional, so
            // both overloads always give the same result.
            return CompareFirmwareVersion(compLogic, currentVersion, firmwareVersion, false);
        }

        /// <summary>
        /// Compares firmware with current device firmware
        /// </summary>
        /// <param name="compLogic">Comparision logic</param>
        /// <param name="currentVersion">Current device version</param>
        /// <param name="firmwareVersion">Firmware version</param>
        /// <returns>Integer value, indicating difference between given firmware and current device firmware:
        /// 0 - equal versions, 1 - firmware is higer, -1 - firmware is lower, or comparison is not possible.</returns>
        public int CompareFirmwareVersion(string compLogic, string currentVersion, string firmwareVersion, bool isOptional)
        {
            // Null arguments are rejected up front because every scheme below calls instance
            // methods on them; an unknown compLogic falls through every branch to the -1 at the
            // end.
            if (compLogic == null)
            {
                throw new ArgumentNullException("compLogic");
            }

            if (currentVersion == null)
            {
                throw new ArgumentNullException("currentVersion");
            }

            if (firmwareVersion == null)
            {
                throw new ArgumentNullException("firmwareVersion");
            }

            Logger.Log.DebugFormat("FirmwareUpgradeService.CompareFirmwareVersion(): STARTED: [{0}] [{1}] [{2}]", compLogic, currentVersion, firmwareVersion);

            // In every scheme result follows the sign of device part minus package part: negative
            // when the device's value is lower, positive when higher, zero when equal. Values are
            // not limited to -1, 0 and 1, so callers have to test the sign, not compare with 1.
            int result = -1;

            // Scheme A compares dot-separated numeric fields that follow the IB-2 marker and an
            // optional 'Ver ' prefix in the device string; a device string without IB-2 returns -1
            // at once.
            if (compLogic.Equals("A", StringComparison.InvariantCultureIgnoreCase))
            {
                if (currentVersion.IndexOf("IB-2") < 0)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

                    return -1;
                }

                int currentEnd = 0;
                int firmwareEnd = 0;

                // Example: device text 'abc IB-2 Ver 3.1.05' becomes 'IB-2 Ver 3.1.05' here and
                // '3.1.05' on the next step. Without 'Ver ', the first field starts with 'I', is
                // trimmed to nothing and counts as -1.
                currentVersion = currentVersion.Substring(currentVersion.IndexOf("IB-2"));

                if (currentVersion.IndexOf("Ver ") >= 0)
                {
                    currentVersion = currentVersion.Substring(currentVersion.IndexOf("Ver ") + "Ver ".Length);
                }

                // Workaround for Beta custom firmware...
                currentVersion = currentVersion.Replace(" Beta", ".-2.");
                // A trailing ' Beta' becomes a field of -2 on both sides: '3.1 Beta' turns into
                // '3.1.-2.' and compares as 3, 1, -2, so against '3.1.0' the third field gives -2
                // - 0 = -2.
                firmwareVersion = firmwareVersion.Replace(" Beta", ".-2.");

                // The loop stops as soon as either string runs out, so extra trailing fields on
                // one side are ignored: '3.1' against '3.1.2' returns 0.
                while (!string.IsNullOrEmpty(currentVersion) && !string.IsNullOrEmpty(firmwareVersion))
                {
                    currentEnd = currentVersion.IndexOf('.');
                    firmwareEnd = firmwareVersion.IndexOf('.');

                    string currentDigit = currentVersion.Substring(0, currentEnd >= 0 ? currentEnd : currentVersion.Length);
                    string firmwareDigit = firmwareVersion.Substring(0, firmwareEnd >= 0 ? firmwareEnd : firmwareVersion.Length);

                    // Each field keeps only its leading run of '-' and digits, so '05a' becomes
                    // '05' and a field that starts with a letter becomes empty.
                    for (int i = 0; i < currentDigit.Length; i++)
                    {
                        if ("-0123456789".IndexOf(currentDigit[i]) < 0)
                        {
                            currentDigit = currentDigit.Substring(0, i);
                            break;
                        }
                    }

                    for (int i = 0; i < firmwareDigit.Length; i++)
                    {
                        if ("-0123456789".IndexOf(firmwareDigit[i]) < 0)
                        {
                            firmwareDigit = firmwareDigit.Substring(0, i);
                            break;
                        }
                    }

                    // An empty field counts as -1, below any non-negative number; int.Parse throws
                    // if the kept run is not a valid integer, such as a lone '-'.
                    int current = currentDigit.Length > 0 ? int.Parse(currentDigit) : -1;
                    int firmware = firmwareDigit.Length > 0 ? int.Parse(firmwareDigit) : -1;

                    // Example: fields 1 and 2 give 1 - 2 = -1, returned at once; fields 12 and 3
                    // give 9.
                    result = current - firmware;

                    if (result != 0)
                    {
                        Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                        return result;
                    }

                    // Moves past the dot; a field with no dot was the last one, so the string
                    // becomes empty and the loop ends.
                    currentVersion = currentEnd >= 0 ? currentVersion.Substring(currentEnd + 1) : string.Empty;
                    firmwareVersion = firmwareEnd >= 0 ? firmwareVersion.Substring(firmwareEnd + 1) : string.Empty;
                }

                // Reached when every compared field was equal, giving 0, or when either string was
                // empty from the start, in which case result is still the initial -1.
                Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);
                return result;
            }
            else if (compLogic.Equals("B", StringComparison.InvariantCultureIgnoreCase))
            {
                // Scheme B reads fixed columns, so both strings need at least 16 characters.
                // Zero-based columns 4-7, 9-11 and 13-15 form three parts, and the characters at 8
                // and 12 are skipped.
                if (currentVersion.Length < 16 || firmwareVersion.Length < 16)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

                    return -1;
                }

                // Parts are compared in the order control (9-11), data (13-15), then the
                // four-character part (4-7); the first non-zero difference decides.
                string curIor = currentVersion.Substring(4, 4);
                string curControl = currentVersion.Substring(9, 3);
                string curData = currentVersion.Substring(13, 3);

                string fwIor = firmwareVersion.Substring(4, 4);
                string fwControl = firmwareVersion.Substring(9, 3);
                string fwData = firmwareVersion.Substring(13, 3);

                // Workaround for 'A' control. Should be less than '0' and more than 'X'
                curControl = "0" + curControl.Substring(1, curControl.Length - 1);
                // The first character of each control part is forced to '0', so only its last two
                // characters affect the result: 'A10' and 'B10' both become '010' and compare
                // equal.
                fwControl = "0" + fwControl.Substring(1, fwControl.Length - 1);

                // string.Compare with ignoreCase true is culture-sensitive and may return any
                // negative or positive value, not only -1 or 1.
                if ((result = string.Compare(curControl, fwControl, true)) != 0)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                    return result;
                }

                if ((result = string.Compare(curData, fwData, true)) != 0)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                    return result;
                }

                result = string.Compare(curIor, fwIor, true);
                Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                return result;
            }

            // Scheme C ignores everything up to the first dot and compares the rest one character
            // at a time, so '2.5' and '1.5' compare as equal.
            if (compLogic.Equals("C", StringComparison.InvariantCultureIgnoreCase))
            {
                currentVersion = currentVersion.Trim();
                firmwareVersion = firmwareVersion.Trim();

                // Each trimmed string needs a dot that is not its last character; otherwise -1 is
                // returned before any comparison.
                if (currentVersion.IndexOf(".") < 0 || currentVersion.IndexOf(".") >= currentVersion.Length - 1)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

                    return -1;
                }

                if (firmwareVersion.IndexOf(".") < 0 || firmwareVersion.IndexOf(".") >= firmwareVersion.Length - 1)
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

                    return -1;
                }

                string curDotVal = currentVersion.Substring(currentVersion.IndexOf(".") + 1);
                string fwDotVal = firmwareVersion.Substring(firmwareVersion.IndexOf(".") + 1);

                // Runs over the longer remainder so that positions missing from the shorter one
                // still take part.
                int maxSearch = curDotVal.Length > fwDotVal.Length ? curDotVal.Length : fwDotVal.Length;

                for (int i = 0; i < maxSearch; i++)
                {
                    // A digit maps to 0-9, any other character to -1, and a position past the end
                    // to -2. Example: '1.25' against '1.3' gives 2 - 3 = -1 at the first position;
                    // '1.2' against '1.25' gives -2 - 5 = -7 at the second.
                    int curVal = i >= curDotVal.Length ? -2 : "0123456789".IndexOf(curDotVal[i]) < 0 ? -1 : curDotVal[i] - '0';
                    int fwVal = i >= fwDotVal.Length ? -2 : "0123456789".IndexOf(fwDotVal[i]) < 0 ? -1 : fwDotVal[i] - '0';

                    result = curVal - fwVal;

                    if (result != 0)
                    {
                        break;
                    }
                }

                // If every position matched, result is 0 from the last subtraction; the loop
                // always runs at least once because both remainders are non-empty here.
                Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                return result;
            }

            // Scheme D treats both strings as ':'-joined lists of parts in the fixed scheme B
            // layout, such as the joined value GetDeviceFirmwareVersion builds, and pairs them
            // position by position.
            if (compLogic.Equals("D", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only the device string is tested for emptiness here.
                if (string.IsNullOrEmpty(currentVersion))
                {
                    Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

                    return -1;
                }

                // firmVersion holds the device parts and firmIxdalin the package parts; index i of
                // one is paired with index i of the other, so the package list needs at least as
                // many ':' parts as the device list.
                string[] firmVersion = currentVersion.Split(new[] { ':' });
                string[] firmIxdalin = firmwareVersion.Split(new[] { ':' });
                string[] currVersion = new string[] {};
                string[] currIxdalin = new string[] {};

                // result starts at 0 and changes only under the rules below, so lists whose parts
                // all match return 0.
                result = 0;

                for (int i = 0; i < firmVersion.Length; i++)
                {
                    // A part containing ';' on either side is a list of sub-parts keyed by the two
                    // characters at columns 6-7 and is set aside for the matching loop after this
                    // one. Only the last such part is kept, because each later one overwrites
                    // currVersion and currIxdalin.
                    if (firmVersion[i].Contains(";") || firmIxdalin[i].Contains(";"))
                    {
                        currVersion = firmVersion[i].Split(new[] { ';' });
                        currIxdalin = firmIxdalin[i].Split(new[] { ';' });
                        continue;
                    }
                    ////Compare TRIM/DENT_ID
                    string dev = firmVersion[i].Substring(4, 4);
                    // Each plain part needs at least 16 characters or Substring throws; the
                    // columns are the same as in scheme B.
                    string devCtl = firmVersion[i].Substring(9, 3);
                    string devData = firmVersion[i].Substring(13, 3);
                    string bosh = firmIxdalin[i].Substring(4, 4);
                    string boshCtl = firmIxdalin[i].Substring(9, 3);
                    string boshData = firmIxdalin[i].Substring(13, 3);
                    // An 'X' anywhere in the package's three columns sets result to -1. A later
                    // positive difference can still replace that value, a negative one cannot.
                    if (bosh.Contains("X") || boshCtl.Contains("X") || boshData.Contains("X"))
                    {
                        result = -1;
                    }
                    // Workaround for 'A' control. Should be less than '0' and more than 'X'
                    devCtl = "0" + devCtl.Substring(1, devCtl.Length - 1);
                    boshCtl = "0" + boshCtl.Substring(1, boshCtl.Length - 1);
                    // Columns are compared control first, then data, then the four-character part,
                    // as in scheme B, giving one signed difference per part.
                    int boshResult = string.Compare(devCtl, boshCtl, true);
                    if (boshResult == 0)
                    {
                        boshResult = string.Compare(devData, boshData, true);
                    }
                    if (boshResult == 0)
                    {
                        boshResult = string.Compare(dev, bosh, true);
                    }
                    // Combining rule: the first non-zero difference is kept unless a later part
                    // gives a positive one, which replaces it. Example with three parts giving -3,
                    // 0 and 2: result goes from 0 to -3, stays there, then becomes 2.
                    if (boshResult != 0)
                    {
                        //Comparison is in reverse
                        if (result == 0 || boshResult > 0)
                        {
                            result = boshResult;
                        }
                    }
                }
                // Sub-parts are matched by their two-character key, compared without regard to
                // case; a device sub-part with no matching package key adds nothing, and every
                // matching pair feeds the same combining rule as the plain parts.
                foreach (string devNation in currVersion)
                {
                    string devCoun = devNation.Substring(6, 2);
                    foreach (string boshNation in currIxdalin)
                    {
                        string boshCoun = boshNation.Substring(6, 2);
                        if (devCoun.ToUpper() == boshCoun.ToUpper())
                        {
                            string dev = devNation.Substring(4, 4);
                            string devCtl = devNation.Substring(9, 3);
                            string devData = devNation.Substring(13, 3);
                            string bosh = boshNation.Substring(4, 4);
                            string boshCtl = boshNation.Substring(9, 3);
                            string boshData = boshNation.Substring(13, 3);
                            if (bosh.Contains("X") || boshCtl.Contains("X") || boshData.Contains("X"))
                            {
                                result = -1;
                            }
                            // Same first-character override on the control column as in the
                            // plain-part loop.
                            devCtl = "0" + devCtl.Substring(1, devCtl.Length - 1);
                            boshCtl = "0" + boshCtl.Substring(1, boshCtl.Length - 1);
                            int boshResult = string.Compare(devCtl, boshCtl, true);
                            if (boshResult == 0)
                            {
                                boshResult = string.Compare(devData, boshData, true);
                            }
                            if (boshResult == 0)
                            {
                                boshResult = string.Compare(dev, bosh, true);
                            }
                            if (boshResult != 0)
                            {
                                //Comparison is in reverse
                                if (result == 0 || boshResult > 0)
                                {
                                    result = boshResult;
                                }
                            }
                        }
                    }
                }
                Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: " + result);

                return result;
            }

            // Reached only for a compLogic other than A, B, C or D, compared without regard to
            // case.
            Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): RETURNING: -1");

            return -1;
        }

        /// <summary>
        /// Compares firmware with current device firmware
        /// </summary>
        /// <param name="firmware">Firmware</param>
        /// <param name="modelName">Device model name</param>
        /// <param name="snmpParams">SNMP parameters</param>
        /// <returns>Integer value, indicating difference between given firmware and current device firmware:
        /// 0 - equal versions, 1 - firmware is higer, -1 - firmware is lower, or comparison is not possible.</returns>
        public int CompareFirmwareVersion(Firmware firmware, string modelName, Fenvevo.Core.Adaptors.Snmp.SnmpParams snmpParams)
        {
            // Reads the device's current version with the same selection rules as
            // GetDeviceFirmwareVersion, then compares it using the package's CompLogic and
            // Version, so the sign convention is that of the string overload.
            Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): STARTED");

            string currentVersion = this.GetDeviceFirmwareVersion(firmware, modelName, snmpParams);

            Logger.Log.Debug("FirmwareUpgradeService.CompareFirmwareVersion(): Current version is " + currentVersion);

            return this.CompareFirmwareVersion(firmware.CompLogic, currentVersion, firmware.Version);
        }

        /// <summary>
        /// Gets device firmware version
        /// </summary>
        /// <param name="firmware">Firmware</param>
        /// <param name="modelName">Device model name</param>
        /// <param name="snmpParams">SNMP parameters</param>
        public string GetDeviceFirmwareVersion(Firmware firmware, string modelName, Fenvevo.Core.Adaptors.Snmp.SnmpParams snmpParams)
        {
            if (firmware == null)
            {
                throw new ArgumentNullException("firmware");
            }

            if (snmpParams == null)
            {
                throw new ArgumentNullException("snmpParams");
            }

            Logger.Log.Debug("FirmwareUpgradeService.GetDeviceFirmwareVersion(): STARTED");

            // version stays empty for any firmware type not handled below, and an empty device
            // version makes every comparison scheme return -1.
            string version = string.Empty;
            IDeviceCommunicator deviceCommunicator = DeviceCommunicatorFactory.GetDeviceAccessor();
            // The first four type checks each need a single SNMP read: IB2X reads the network
            // interface version, two types read the system firmware and one reads the fax
            // firmware.
            if (firmware.Type == Firmware.FIRMWARE_TYPE_IB2X)
            {
                version = deviceCommunicator.SnmpGetNICVersion(snmpParams);
            }
            else if (firmware.Type == Firmware.FIRMWARE_TYPE_ONECPU)
            {
                version = deviceCommunicator.SnmpGetSystemFirmware(snmpParams);
            }
            else if (firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE_PRN)
            {
                version = deviceCommunicator.SnmpGetSystemFirmware(snmpParams);
            }
            else if (firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE_FAX)
            {
                version = deviceCommunicator.SnmpGetFaxSystemFirmware(snmpParams);
            }
            else if (firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE2 || firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE3 || firmware.Type == Firmware.FIRMWARE_TYPE_AQUARIUS || firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE3_ALPHARD2 || firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE3_SIRIUS_LIBRA || firmware.Type == Firmware.FIRMWARE_TYPE_WISECORE4)
            {
                // Multi-part types list their parts in Category, separated by ':'. Empty entries
                // are dropped, and each remaining name is read separately and appended in the same
                // order. Example: Category 'System:Fax' yields the system value, a ':', then the
                // fax value.
                string[] categoryValues = firmware.Category.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                // Only the first Optional Language entry is read; later ones reach the continue
                // below and add nothing to version.
                bool isOptionalLanguage = true;

                for (int i = 0; i < categoryValues.Length; i++)
                {
                    string deviceFirmware = string.Empty;
                    // Names are matched without regard to case, except 'Sub Panel' and 'OCR'
                    // further down, which use the ordinal case-sensitive Equals. A name that
                    // matches no branch leaves deviceFirmware empty, which the placeholder step
                    // below fills.
                    if (categoryValues[i].Equals("System", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSystemFirmware(snmpParams);
                    }
                    else if (categoryValues[i].Equals("Fax", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFaxSystemFirmware(snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Network Interface", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetNICVersion(snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Scanner", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetScannerSystemFirmware(snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Panel", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPanelSystemFirmware(snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Engine", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetEngineSystemFirmware(snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Motor", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetMotorFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("HighVolt", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetHighVoltFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Mailbox", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetMailbox3000Firmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Finisher 1000", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFinisher1000Firmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Finisher 3000 Main", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFinisher3000MainframeFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Feeder 3000", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFeeder3000Firmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Sleep CPU", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSleepFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Optional Language", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!isOptionalLanguage)
                        {
                            continue;
                        }

                        // With no Optional value on the package the panel's language firmware is
                        // read; otherwise the list of optional languages is read.
                        if (string.IsNullOrEmpty(firmware.Optional))
                        {
                            deviceFirmware = deviceCommunicator.SnmpGetPanelOptionalLanguageFirmware(modelName, snmpParams);

                            isOptionalLanguage = false;
                        }
                        else
                        {
                            deviceFirmware = deviceCommunicator.SnmpGetOptionalLanguagesFirmware(modelName, snmpParams);

                            isOptionalLanguage = false;
                        }
                    }
                    else if (categoryValues[i].Equals("Dictionary", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPanelDictionaryFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Feeder 500", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFeeder500Firmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Finisher 3000 Middle", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFinisher3000MiddleFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Color Table", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetColorTableFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Color Table 2", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetColorTable2Firmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Copy Color Table 1", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetColorTable1ForCopyFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Copy Color Table 2", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetColorTable2ForCopyFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Browser", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPanelBrowserFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Solution", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSolutionFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Document Processor", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetDocumentProcessorFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Feeder 500 ex", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFeeder500ExFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Sub Panel"))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSubPanelFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("OCR"))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetOCRFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("ECM", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetECMFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Inner Finisher 300", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFinisher300InnerFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Common Paper Feeder", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFeederCommonFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Finisher 1000/3000 Main", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFinisher10003000MainFirmware(modelName, snmpParams);                        
                    }
                    else if (categoryValues[i].Equals("Optional Cassette", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Cassette objects are tried in the order 2, 3, 4, and the first non-empty
                        // value is kept.
                        deviceFirmware = deviceCommunicator.SnmpGetOptionalCassette2Firmware(modelName, snmpParams);
                        if (string.IsNullOrEmpty(deviceFirmware))
                        {
                            deviceFirmware = deviceCommunicator.SnmpGetOptionalCassette3Firmware(modelName, snmpParams);
                        }

                        if (string.IsNullOrEmpty(deviceFirmware))
                        {
                            deviceFirmware = deviceCommunicator.SnmpGetOptionalCassette4Firmware(modelName, snmpParams);
                        }
                    }
                    else if (categoryValues[i].Equals("Product Line Platform", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetProductLinePlatformFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Panel Control App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPanelControlSystemApp(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Extension Service Platform", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetExtensionServicePlatformFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Common Basic App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetCommonBasicAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("System Setting App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSystemSettingAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Maintenance App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetMaintenaceAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Copy App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetCopyAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Print App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPrintAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Send App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetSendAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Box App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetBoxAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Fax App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFaxAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Web Page App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetWebPageAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Auth App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetAUTHAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Service Cooperation App", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetServiceCooperationAppFirmware(modelName, snmpParams);
                    }
                    else if (categoryValues[i].Equals("Package version information", StringComparison.InvariantCultureIgnoreCase))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetPackageVersionInfo(modelName, snmpParams);
                    }

                    // When the model handler maps this part name to a non-empty key and the
                    // package has no Optional value, the generic table read replaces whatever the
                    // named branch returned above.
                    if (ModelHandler.Instance.KmFirmwareInfoTypes.ContainsKey(categoryValues[i]) && !string.IsNullOrEmpty(ModelHandler.Instance.KmFirmwareInfoTypes[categoryValues[i]]) && string.IsNullOrEmpty(firmware.Optional))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFirmwareFromTable(modelName, snmpParams, ModelHandler.Instance.KmFirmwareInfoTypes[categoryValues[i]]);
                    }

                    // Runs after the table read, so a detail-table mapping wins when both maps
                    // contain the part name.
                    if (ModelHandler.Instance.KmFirmwareInfoDetailTypes.ContainsKey(categoryValues[i]) && !string.IsNullOrEmpty(ModelHandler.Instance.KmFirmwareInfoDetailTypes[categoryValues[i]]) && string.IsNullOrEmpty(firmware.Optional))
                    {
                        deviceFirmware = deviceCommunicator.SnmpGetFirmwareDetailsFromTable(modelName, snmpParams, ModelHandler.Instance.KmFirmwareInfoDetailTypes[categoryValues[i]]);
                    }

                    // A missing value becomes a 16-character placeholder of zeros. This keeps the
                    // columns read by schemes B and D within range and keeps every part at its
                    // position in the joined string.
                    if (string.IsNullOrEmpty(deviceFirmware))
                    {
                        deviceFirmware = "000_0000.000.000";
                    }

                    // The separator goes before every value except the first.
                    if (version.Length > 0)
                    {
                        version += ":";
                    }

                    version += deviceFirmware;
                }
            }

            Logger.Log.Debug("FirmwareUpgradeService.GetDeviceFirmwareVersion(): RETURNING: " + version);

            return version;
        }

        /// <summary>
        /// Checks that the device is able to update firmware with given firmware.
        /// </summary>
        /// <param name="device">Device.</param>
        /// <param name="firmware">Firmware.</param>
        /// <returns>True device is able to update firmware with given firmware.</returns>
        public bool IsDeviceMatchesWithFirmware(FirmwareUpgradeModel device, Firmware firmware)
        {
            // Discards the version that the three-argument overload reads.
            string deviceVersion;
            return this.IsDeviceMatchesWithFirmware(device, firmware, out deviceVersion);
        }

        /// <summary>
        /// Checks that the device is able to update firmware with given firmware.
        /// </summary>
        /// <param name="device">Device.</param>
        /// <param name="firmware">Firmware.</param>
        /// <param name="deviceVersion">Acquired device firmware version.</param>
        /// <returns>True device is able to update firmware with given firmware.</returns>
        public bool IsDeviceMatchesWithFirmware(FirmwareUpgradeModel device, Firmware firmware, out string deviceVersion)
        {
            // A device without Properties is rejected the same way as a null device.
            if (device == null || device.Properties == null)
            {
                throw new System.ArgumentNullException("device");
            }

            Logger.Log.DebugFormat("IsDeviceMatchesWithFirmware(): STARTED, deviceID is {0}, modelName is [{1}]", device.DeviceId, device.AbsoluteModelName);
            Logger.Log.DebugFormat("IsDeviceMatchesWithFirmware(): firmware.Model is [{0}]", firmware.Model);

            // The device version is read first for every firmware type, so deviceVersion is filled
            // even when the model check below fails.
            deviceVersion = this.GetDeviceFirmwareVersion(firmware, device.AbsoluteModelName, device.AdaptorParams.AdaptorSnmpParams);

            if (firmware.Type == Firmware.FIRMWARE_TYPE_IB2X)
            {
                Logger.Log.Debug("IsDeviceMatchesWithFirmware(): IB2X case, deviceVersion is " + (deviceVersion ?? "<null>"));

                if (deviceVersion == null)
                {
                    return false;
                }

                // For IB2X the model check is a case-sensitive, culture-sensitive prefix match of
                // the read version against Model; a null version counts as no match.
                return deviceVersion.StartsWith(firmware.Model);
            }
            else
            {
                // For other types Model is a comma-separated list. Each entry is trimmed and must
                // equal the trimmed AbsoluteModelName exactly, including case: Model 'A1, B2'
                // matches a device named 'B2 ' but not 'b2'.
                List<string> firModels = new List<string>(firmware.Model.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                foreach (string firModel in firModels)
                {
                    Logger.Log.DebugFormat("IsDeviceMatchesWithFirmware(): Trying model [{0}]", firModel.Trim());

                    if (firModel.Trim().Equals(device.AbsoluteModelName.Trim()))
                    {
                        Logger.Log.DebugFormat("IsDeviceMatchesWithFirmware(): Match found. RETURNING True");

                        return true;
                    }
                }

                Logger.Log.DebugFormat("IsDeviceMatchesWithFirmware(): Match not found. RETURNING False");
                return false;
            }
        }

        /// <summary>
        /// Cancels the upgrade process.
        /// </summary>
        public void CancelUpgrade()
        {
            Logger.Log.Debug("Cancelling all waiting firmware upgrades");

            // Only sets the flag; upgrades already handed to the firmware controller keep running.
            // Upgrade tests the flag before and after waiting for a free slot and then starts no
            // further devices, which get no finish event.
            lock (this)
            {
                Logger.Log.Debug("Cancelling all waiting firmware upgrades (inside lock)");

                this.isCancelling = true;
            }
        }

        /// <summary>
        /// Upgrade devices with given firmware
        /// </summary>
        /// <param name="devices">Devices to upgrade</param>
        /// <param name="firmware">Firmware</param>
        public void UpgradeDevices(List<FirmwareUpgradeModel> devices, Firmware firmware)
        {
            // Arguments are checked on the caller's thread, so a bad call throws here and not
            // inside the worker.
            if (devices == null)
            {
                throw new ArgumentNullException("devices");
            }

            if (firmware == null)
            {
                throw new ArgumentNullException("firmware");
            }

            // The list is copied so later changes by the caller do not affect the running batch.
            // The call returns at once, and all results arrive through OnUpgradeProgress and
            // OnUpgradeFinish on other threads.
            System.Threading.ThreadPool.QueueUserWorkItem(this.Upgrade, new UpgradeParams(new List<FirmwareUpgradeModel>(devices), firmware));
        }

        /// <summary>
        /// Finish callback from the firmware controller. It finds the registered device by target
        /// equality and unregisters it, then rewrites result keys made under a substitute IPv4
        /// address back to the device's own address. It then raises OnUpgradeFinish and, for the
        /// last device of a fully started batch, clears the repository. A target that is not
        /// registered, for example one already reported, is ignored.
        /// </summary>
        private void FwControllerFinishReport(Firmware firmware, UpgradeTarget target, UpgradeResult result)
        {
            Logger.Log.DebugFormat("FirmwareUpgradeService.fwController_FinishReport(): STARTED: target = {0}, result = {1}", target.Address, result.Result);

            lock (this.upgradingDevices)
            {
                Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): Insinde lock (upgradingDevices)");

                // Removing from the dictionary inside this foreach works only because the method
                // returns right afterwards, before the enumerator advances; continuing the loop
                // after Remove would throw InvalidOperationException.
                foreach (KeyValuePair<FirmwareUpgradeModel, UpgradeTarget> pair in this.upgradingDevices)
                {
                    if (pair.Value.Equals(target))
                    {
                        this.upgradingDevices.Remove(pair.Key);

                        Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): device found and removed");

                        UpgradeEventArgs e = new UpgradeEventArgs();
                        e.Time = DateTime.Now;
                        e.Firmware = firmware;

                        // Keys to rewrite are gathered first and replaced in a second loop,
                        // because a Dictionary cannot change while it is enumerated. Each result
                        // stored under a substitute address moves to the original address with the
                        // same type and index.
                        lock (firmware.Results)
                        {
                            Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): changing firmware.Results STARTED");

                            List<FirmwareResultKey> keysToReplace = new List<FirmwareResultKey>();
                            foreach (KeyValuePair<FirmwareResultKey, UpgradeResult> r in firmware.Results)
                            {
                                if (this.alternativeAddresses.ContainsKey(r.Key.Address))
                                {
                                    keysToReplace.Add(r.Key);
                                }
                            }

                            foreach (FirmwareResultKey fwKey in keysToReplace)
                            {
                                UpgradeResult updRes = firmware.Results[fwKey];

                                firmware.Results.Remove(fwKey);

                                firmware.Results[new FirmwareResultKey(this.alternativeAddresses[fwKey.Address], fwKey.Type, fwKey.Index)] = updRes;
                            }

                            Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): changing firmware.Results FINISHED");
                        }

                        UpgradeResult modifiedResult = result;

                        // Only a Category of exactly 'Fax:Fax' (case-sensitive) takes this path:
                        // if any entry in Results has succeeded, the reported result becomes a
                        // fresh success with an empty message, even when this target failed.
                        if (firmware.Category.Equals("Fax:Fax"))
                        {
                            Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): This is dual fax case");

                            foreach (KeyValuePair<FirmwareResultKey, UpgradeResult> r in firmware.Results)
                            {
                                if (r.Value.Result == (int)ResultGlobal.SUCCESS)
                                {
                                    modifiedResult = new UpgradeResult();
                                    modifiedResult.Result = (int)ResultGlobal.SUCCESS;
                                    modifiedResult.Message = string.Empty;

                                    // It's enough to have one OK...
                                    break;
                                }
                            }
                        }

                        LogFirmwareResults("FirmwareUpgradeService.fwController_FinishReport()", firmware);

                        e.Target = target;
                        e.Result = modifiedResult;
                        e.Name = pair.Key.AbsoluteModelName;
                        e.Address = pair.Key.IpAddress;
                        e.ID = pair.Key.DeviceId;

                        // The substitute mapping for this target is dropped only after the keys
                        // are rewritten, because the rewrite above looks addresses up in it.
                        if (this.alternativeAddresses.ContainsKey(target.Address))
                        {
                            this.alternativeAddresses.Remove(target.Address);
                        }

                        Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): Releasing exclusive access");

                        Logger.Log.DebugFormat("FirmwareUpgradeService.fwController_FinishReport(): Firing upgradeFinish(): {0} {1} {2} {3}", target.Address, modifiedResult.Result, modifiedResult.Message, modifiedResult.DeviceVersion);

                        // Called while still holding the upgradingDevices lock, so OnUpgradeFinish
                        // handlers run under it, and the nested lock in UpgradeFinish is
                        // re-entered by this same thread. The device has already been removed, so
                        // the empty-dictionary test there can see that the batch is done.
                        this.UpgradeFinish(e);

                        Logger.Log.Debug("FirmwareUpgradeService.fwController_FinishReport(): FINISHED");

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Progress counterpart of FwControllerFinishReport: same lookup and key rewrite, but the
        /// device stays registered and OnUpgradeProgress is raised with the controller's message
        /// and percentage. Progress for an unregistered target is dropped.
        /// </summary>
        private void FwControllerProgressReport(Firmware firmware, UpgradeTarget target, UpgradeProgress progress)
        {
            Logger.Log.DebugFormat("FirmwareUpgradeService.fwController_ProgressReport(): STARTED: target = {0}, progress = {1}", target.Address, progress.Message);

            lock (this.upgradingDevices)
            {
                Logger.Log.Debug("FirmwareUpgradeService.fwController_ProgressReport(): Insinde lock (upgradingDevices)");

                foreach (KeyValuePair<FirmwareUpgradeModel, UpgradeTarget> pair in this.upgradingDevices)
                {
                    if (pair.Value.Equals(target))
                    {
                        Logger.Log.Debug("FirmwareUpgradeService.fwController_ProgressReport(): device found");

                        UpgradeEventArgs e = new UpgradeEventArgs();
                        e.Time = DateTime.Now;
                        e.Firmware = firmware;

                        lock (firmware.Results)
                        {
                            List<FirmwareResultKey> keysToReplace = new List<FirmwareResultKey>();
                            foreach (KeyValuePair<FirmwareResultKey, UpgradeResult> r in firmware.Results)
                            {
                                if (this.alternativeAddresses.ContainsKey(r.Key.Address))
                                {
                                    keysToReplace.Add(r.Key);
                                }
                            }

                            foreach (FirmwareResultKey fwKey in keysToReplace)
                            {
                                UpgradeResult updRes = firmware.Results[fwKey];

                                firmware.Results.Remove(fwKey);

                                firmware.Results[new FirmwareResultKey(this.alternativeAddresses[fwKey.Address], fwKey.Type, fwKey.Index)] = updRes;
                            }
                        }

                        LogFirmwareResults("FirmwareUpgradeService.fwController_ProgressReport()", firmware);

                        e.Target = target;
                        e.Message = progress.Message;
                        e.Name = pair.Key.AbsoluteModelName;
                        e.Address = pair.Key.IpAddress;
                        e.ID = pair.Key.DeviceId;
                        e.Percentage = progress.Percentage;

                        Logger.Log.DebugFormat("FirmwareUpgradeService.fwController_ProgressReport(): Firing upgradeProgress(): {0} {1} {2}% {3}", target.Address, e.Message, e.Percentage, e.Name);

                        // Raised under the upgradingDevices lock, so a slow handler holds up
                        // finish reports and the slot count read by Upgrade.
                        this.upgradeProgress(e);

                        Logger.Log.Debug("FirmwareUpgradeService.fwController_ProgressReport(): FINISHED");

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one debug line per entry of firmware.Results; both callers run it while holding
        /// the upgradingDevices lock.
        /// </summary>
        private static void LogFirmwareResults(string prefix, Firmware firmware)
        {
            foreach (KeyValuePair<FirmwareResultKey, UpgradeResult> result in firmware.Results)
            {
                Logger.Log.DebugFormat("{0}: FirmwareResult: {1} {2} {3} -> {4} {5} {6}", prefix, result.Key.Address, result.Key.Type, result.Key.Index, result.Value.Result, result.Value.Message, result.Value.DeviceVersion);
            }
        }

        /// <summary>
        /// Raises OnUpgradeProgress synchronously on the calling thread, which is either the
        /// Upgrade worker or the thread delivering the controller's callback.
        /// </summary>
        private void upgradeProgress(UpgradeEventArgs e)
        {
            if (this.OnUpgradeProgress != null)
            {
                this.OnUpgradeProgress(this, e);
            }
        }

        /// <summary>
        /// Used by finish reports. The clear flag is the current value of allDevicesStarted, so a
        /// device that finishes before the last one has started never clears the repository.
        /// </summary>
        private void UpgradeFinish(UpgradeEventArgs e)
        {
            this.UpgradeFinish(e, this.allDevicesStarted);
        }

        /// <summary>
        /// Raises OnUpgradeFinish, fires the global completion event on success, and empties the
        /// repository when clearRepository is set and no device is registered any more. Example:
        /// the first two of three devices start and the third fails at login. The third call passes
        /// true, sets allDevicesStarted and finds two registered, so nothing is cleared. Both later
        /// finish reports pass true from the flag, and the one that leaves the dictionary empty
        /// clears it.
        /// </summary>
        private void UpgradeFinish(UpgradeEventArgs e, bool clearRepository)
        {
            if (this.OnUpgradeFinish != null)
            {
                this.OnUpgradeFinish(this, e);
            }

            // Only a Result equal to ResultGlobal.SUCCESS fires FIRMWARE_UPGRADE_COMPLETED_EVENT,
            // which carries device id, display name, address and the firmware object.
            if (e.Result.Result == (int)ResultGlobal.SUCCESS)
            {
                // Fire global event (upgrade completed)...
                GlobalEventArgs args = new GlobalEventArgs(FIRMWARE_UPGRADE_COMPLETED_EVENT);
                args.GetProperties().Add("device-id", e.ID);
                args.GetProperties().Add("display-name", e.Name);
                args.GetProperties().Add("address", e.Address);
                args.GetProperties().Add("firmware", e.Firmware);
                EventManagerFactory.GetEventManager().FireEvent(FIRMWARE_UPGRADE_COMPLETED_EVENT, this, args);
            }

            bool clearNow;
            // The flag and count are read together under the upgradingDevices lock and acted on
            // after it is released, so the instance lock below is not nested inside it here.
            lock (this.upgradingDevices)
            {
                if (clearRepository)
                {
                    this.allDevicesStarted = true;
                }

                clearNow = clearRepository && this.upgradingDevices.Count == 0;
            }

            if (clearNow)
            {
                lock (this)
                {
                    this.isActive = false;
                }

                Logger.Log.DebugFormat("All active upgrades have finished");

                // The HTTP server is started on the loopback address only to learn the repository
                // path, then stopped again.
                IHttpServerAgent httpServerAgent = HttpServerAgentFactory.GetHttpServerAgent();
                httpServerAgent.StartServer(System.Net.IPAddress.Loopback);
                string repPath = httpServerAgent.GetServerRepositoryPath();

                httpServerAgent.StopServer();

                // delete all files/folders in FWRepository before next upgrade starting.
                if (repPath != null)
                {
                    try
                    {
                        DirectoryInfo dir = new DirectoryInfo(repPath);
                        if (dir.Exists)
                        {
                            // Attributes are reset first because a recursive Delete fails on
                            // read-only entries. The folder is then recreated empty, and any
                            // failure is only logged, not reported to listeners.
                            SetNormalAttributesRecursive(dir);
                            dir.Delete(true);
                        }

                        dir.Create();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log.ErrorFormat("Error clearing firmwares repository ({0}) after upgrade.", repPath);
                        Logger.Log.Error(string.Empty, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Looks for an IPv4 address of a device that was addressed by IPv6. The KM_MASK_ADDRESS
        /// value is the candidate when it parses as a non-IPv6 address, and a controller for that
        /// candidate must report the original's default gateway. Returns null when a read returns
        /// no value, the check fails or an exception is thrown; deviceID is not read.
        /// </summary>
        private static string FindAlternativeAddress(string deviceID, string ip, string modelName)
        {
            try
            {
                string alternativeIP = null;

                if (alternativeIP == null)
                {
                    // Both properties are read through a controller for the original address.
                    IDeviceController deviceController = DeviceController.GetController(modelName, new AdaptorParams(ip));
                    RequestResult maskResult = deviceController.GetProperty(DeviceProperty.KM_MASK_ADDRESS) as RequestResult;
                    RequestResult gatewayResult = deviceController.GetProperty(DeviceProperty.KM_DEFAULT_GATEWAY_ADDRESS) as RequestResult;

                    if (maskResult != null && maskResult.StringValue != null && gatewayResult != null && gatewayResult.StringValue != null)
                    {
                        // If we are here, then we have valid ipv6 IP and this device has a mask and a gateway

                        System.Net.IPAddress correspondingIPv4;
                        if (System.Net.IPAddress.TryParse(maskResult.StringValue, out correspondingIPv4) && correspondingIPv4.AddressFamily != AddressFamily.InterNetworkV6)
                        {
                            // If we are here, then this device have corresponding ipv4 address

                            IDeviceController newDeviceController = DeviceController.GetController(modelName, new AdaptorParams(maskResult.StringValue));
                            RequestResult gatewayResult2 = newDeviceController.GetProperty(DeviceProperty.KM_DEFAULT_GATEWAY_ADDRESS) as RequestResult;

                            // We condider IPv6 and IPv4 set to this single device only if they're have same default gateway
                            if (gatewayResult2 != null && gatewayResult2.StringValue != null && gatewayResult2.StringValue.Equals(gatewayResult.StringValue))
                            {
                                alternativeIP = maskResult.StringValue;
                            }
                        }
                    }
                }

                return alternativeIP;
            }
            catch (Exception ex)
            {
                Logger.Log.Error("FindAlternativeAddress caught exception: ", ex);

                return null;
            }
        }

        /// <summary>
        /// Worker body queued by UpgradeDevices with an UpgradeParams argument. It copies the
        /// firmware into the repository and attaches the controller callbacks. Then, for each
        /// device in order, it checks for cancellation, waits for a free slot, resolves an address,
        /// logs in and starts an asynchronous upgrade. A device that cannot start is reported
        /// through UpgradeFinish. Only a device equal to the last one passes clearRepository as
        /// true, and the finally block leaves the flags ready for the next batch.
        /// </summary>
        private void Upgrade(object arg)
        {
            // A new batch clears any earlier cancel request and marks the service active before
            // anything else runs.
            lock (this)
            {
                this.isActive = true;
                this.isCancelling = false;
            }

            lock (this.upgradingDevices)
            {
                this.allDevicesStarted = false;
            }

            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                // A wrong argument type throws here, and the finally block still runs.
                if (!(arg is UpgradeParams))
                {
                    throw new ArgumentException("Argument should be UpgradeParams object", "arg");
                }

                UpgradeParams param = arg as UpgradeParams;

                Logger.Log.DebugFormat("Upgrading {0} device(s)", param.Devices.Count);

                Firmware firmware = param.Firmware;
                //// Copy firmware to repository
                IHttpServerAgent httpServerAgent = HttpServerAgentFactory.GetHttpServerAgent();
                // As in UpgradeFinish, the server runs only long enough to report the repository
                // path. A null path skips copying, and the original firmware object is then used
                // unchanged.
                httpServerAgent.StartServer(System.Net.IPAddress.Loopback);
                string repPath = httpServerAgent.GetServerRepositoryPath();
                httpServerAgent.StopServer();

                bool fileCopyingToRepositoryFailed = false;

                if (repPath != null)
                {
                    try
                    {
                        System.IO.DirectoryInfo destFolder = firmware.FirmwareFileInfo.Directory;

                        //// if build device type is AQUARIUS, firmware binary file is .bin not .firmware
                        string firmwareFileOrDir = firmware.Type == "AQUARIUS" ? firmware.FirmwareBinaryFileInfo.Name : firmware.FirmwareFileInfo.Name;
                        DirectoryInfo destinationFolder = new DirectoryInfo(repPath + "\\" + firmwareFileOrDir);
                        Logger.Log.Info("destinationFolder is " + destinationFolder.FullName);
                        Logger.Log.Info("destinationFolder.Exists is " + destinationFolder.Exists);
                        // A folder left from an earlier run is cleared of attributes and deleted,
                        // so the copy starts in an empty folder.
                        if (destinationFolder.Exists)
                        {
                            Logger.Log.Info("Setting normal attributes recursively for " + destinationFolder.FullName + "...");
                            SetNormalAttributesRecursive(destinationFolder);
                            Logger.Log.Info("Deleting " + destinationFolder.FullName + "...");
                            destinationFolder.Delete(true);
                            Logger.Log.Info("Deleted " + destinationFolder.FullName);
                        }

                        Logger.Log.Info("Creating " + destinationFolder.FullName + "...");
                        destinationFolder.Create();
                        Logger.Log.Info("Created " + destinationFolder.FullName);

                        // newPath points at the copy inside the repository folder, and the
                        // firmware object is reloaded from it below.
                        string newPath = destinationFolder + "\\" + firmware.FirmwareFileInfo.Name;
                        Logger.Log.Info("newPath is " + newPath);
                        Logger.Log.Info("File.Copy(): " + firmware.FirmwareFileInfo + " to " + newPath);
                        File.Copy(firmware.FirmwareFileInfo.ToString(), newPath, true);
                        Logger.Log.Info("File.Copy(): " + firmware.FirmwareFileInfo + " to " + newPath + " [OK]");
                        //// Copy all previous version files
                        System.IO.FileInfo[] filesFromDir = firmware.FirmwareFileInfo.Directory.GetFiles();
                        foreach (System.IO.FileInfo fileFromDir in filesFromDir)
                        {
                            Logger.Log.Info("File.Copy(): " + destFolder + "\\" + fileFromDir.Name + " to " + destinationFolder + "\\" + fileFromDir.Name);
                            File.Copy(destFolder + "\\" + fileFromDir.Name, destinationFolder + "\\" + fileFromDir.Name, true);
                            Logger.Log.Info("File.Copy(): " + destFolder + "\\" + fileFromDir.Name + " to " + destinationFolder + "\\" + fileFromDir.Name + " OK");
                        }

                        // The firmware object is rebuilt from the copied file, so devices are
                        // upgraded from the repository copy and not from the original location.
                        firmware = FirmwareController.GetController().GetFirmware(new UpgradeSource(newPath));
                        Logger.Log.InfoFormat("Firmware file(s) copied from '{0}' to '{1}'", destFolder, newPath);
                    }
                    catch (Exception ex)
                    {
                        // The device loop still runs after a copy failure, but each device is then
                        // reported as failed without being contacted.
                        fileCopyingToRepositoryFailed = true;

                        Logger.Log.Error("Error copying firmware files to repository", ex);
                    }
                }

                Logger.Log.Debug("#region Initialize controller");

                // Handlers are attached before any device starts, so the first callbacks already
                // find their devices registered in upgradingDevices.
                IFirmwareController fwController = Controllers.FirmwareController.FirmwareController.GetController();
                fwController.ProgressReport += this.FwControllerProgressReport;
                fwController.FinishReport += this.FwControllerFinishReport;

                Logger.Log.Debug("#endregion Initialize controller");

                System.Threading.Thread.Sleep(1000);

                Logger.Log.Debug("#region Run upgrade for each device");

                // We need to send true flag to UpgradeFinish() for last data upgraded...
                FirmwareUpgradeModel lastDevice = param.Devices.LastOrDefault();

                // Devices are processed one after another on this single worker; only the
                // controller's upgrades run concurrently. With an empty list the loop is skipped
                // and only the finally block runs.
                foreach (FirmwareUpgradeModel device in param.Devices)
                {
                    // We need to send clear repository flag to UpgradeFinish
                    bool clearRepository = device.Equals(lastDevice);

                    // clearRepository uses Equals, so an earlier device equal to the last one also
                    // carries the flag.
                    Logger.Log.Debug("Run upgrade for each device. IP = " + device.IpAddress);

                    lock (this)
                    {
                        Logger.Log.Debug("#region Check cancel event: inside lock(this)");

                        // First cancel check, before waiting for a slot; breaking here leaves the
                        // remaining devices without any event.
                        if (this.isCancelling)
                        {
                            Logger.Log.Debug("#region Check cancel event: inside if (isCancelling)");

                            break;
                        }
                    }

                    Logger.Log.Debug("Upgrade(): before lock (this)");

                    lock (this)
                    {
                        Logger.Log.Debug("Upgrade(): inside lock (this)");

                        this.isActive = true;
                    }

                    int count;

                    Logger.Log.Debug("#region Wait for free upgrade slot");

                    lock (this.upgradingDevices)
                    {
                        Logger.Log.Debug("#region Wait for free upgrade slot. inside lock (upgradingDevices)");

                        // The slot count is read under the lock but acted on after it, polling
                        // every CONCURRENT_CHECK_SLEEP_TIME milliseconds (10 s) while five or more
                        // devices are registered. Example: with five running, the sixth device
                        // waits until a finish report drops the count to four.
                        count = this.upgradingDevices.Count;
                    }

                    Logger.Log.Debug("#region Wait for free upgrade slot. before while (count >= CONCURRENT_UPGRADE_LIMIT). count = " + count);

                    while (count >= CONCURRENT_UPGRADE_LIMIT)
                    {
                        Logger.Log.Debug("#region Wait for free upgrade slot. inside while (count >= CONCURRENT_UPGRADE_LIMIT). count = " + count);

                        System.Threading.Thread.Sleep(CONCURRENT_CHECK_SLEEP_TIME);
                        
                        Logger.Log.Debug("#region Wait for free upgrade slot. before lock (upgradingDevices). count = " + count);

                        lock (this.upgradingDevices)
                        {
                            Logger.Log.Debug("#region Wait for free upgrade slot. inside lock (upgradingDevices). count = " + count);

                            count = this.upgradingDevices.Count;
                        }
                    }

                    Logger.Log.Debug("#region Check cancel event: before lock (this)");

                    lock (this)
                    {
                        Logger.Log.Debug("#region Check cancel event: inside lock (this)");

                        // Second cancel check, so a cancel that arrives during the wait stops the
                        // batch before another device starts.
                        if (this.isCancelling)
                        {
                            Logger.Log.Debug("#region Check cancel event: inside if (isCancelling)");

                            break;
                        }
                    }

                    Logger.Log.Debug("Upgrade():  new AccessLevel: " + device.IpAddress);

                    UpgradeEventArgs e = new UpgradeEventArgs();
                    e.Time = DateTime.Now;
                    e.Firmware = firmware;
                    e.Message = string.Empty;
                    e.Name = device.AbsoluteModelName;
                    e.Address = device.IpAddress;
                    e.ID = device.DeviceId;
                    e.Percentage = -1;

                    // Announces the device with Percentage -1 and an empty message before any
                    // connection or login.
                    this.upgradeProgress(e);

                    Logger.Log.Debug("Upgrade():  new UpgradeTarget");

                    // The target starts with the device's own address and adaptor parameters; the
                    // controller callbacks later match devices by comparing with this target.
                    UpgradeTarget target = new UpgradeTarget(device.IpAddress);
                    target.SnmpParams = device.AdaptorParams.AdaptorSnmpParams;
                    target.TcpParams = device.AdaptorParams.AdaptorTcpParams;
                    target.FtpParams = device.AdaptorParams.AdaptorFtpParams;
                    target.SoapParams = device.AdaptorParams.AdaptorSoapParams;
                    target.ModelName = device.AbsoluteModelName;

                    // Each category index gets the failure result in firmware.Results, keyed by
                    // device address, category name and index, before the finish event fires.
                    if (fileCopyingToRepositoryFailed)
                    {
                        Logger.Log.DebugFormat("Error copying firmware files to repository. User doesn't have an appropriate access rights and permissions to perform this operation. Returning error.");
                        
                        UpgradeResult upgradeResult = new UpgradeResult();
                        upgradeResult.Result = 1;
                        upgradeResult.Message = "ERROR_COPYING_FIRMWARE_FILES_TO_REPOSITORY";

                        e = GetUpgradeEventArgs(firmware, target, device, upgradeResult);

                        string[] categoryValues = firmware.Category.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < categoryValues.Length; i++)
                        {
                            FirmwareResultKey key = new FirmwareResultKey(e.Address, categoryValues[i], i);
                            firmware.Results[key] = e.Result;
                        }

                        this.UpgradeFinish(e, clearRepository);
                    }
                    else
                    {
                        string alternativeIP = null;

                        // Check what firmware should be upgrade for devices that have IPv6 address. Because IPv6 is not supported on VM (ie Full Firmware etc)
                        System.Net.IPAddress correspondingIPv6;
                        // Only an address that parses as IPv6 triggers the search for an IPv4
                        // substitute. If none is found, the device fails with
                        // NoIPv4ConnectionAvailable and is never logged into.
                        if (System.Net.IPAddress.TryParse(device.IpAddress, out correspondingIPv6) && correspondingIPv6.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            Logger.Log.DebugFormat("Trying to find alternative IP address for {0}...", device.IpAddress);
                            alternativeIP = FindAlternativeAddress(device.DeviceId, device.IpAddress, device.AbsoluteModelName);
                            Logger.Log.DebugFormat("Alternative IP address is {0}...", alternativeIP != null ? alternativeIP : "<null>");

                            if (alternativeIP == null)
                            {
                                Logger.Log.DebugFormat("IPv6 firmware upgrade is not supported and IPv4 alternative is not found. Returning error.");
                                
                                e = new UpgradeEventArgs();
                                e.Time = System.DateTime.Now;
                                e.Firmware = firmware;
                                e.Target = target;
                                e.ID = device.DeviceId;
                                e.Name = device.AbsoluteModelName;
                                e.Address = device.IpAddress;

                                e.Result = new UpgradeResult();
                                e.Result.Result = 1;
                                e.Result.Message = "NoIPv4ConnectionAvailable";

                                this.UpgradeFinish(e, clearRepository);

                                // The finish event already carried clearRepository, so a last
                                // device that fails here can still clear the repository.
                                continue;
                            }
                        }

                        if (alternativeIP != null)
                        {
                            Logger.Log.Debug("Upgrade():  alternativeIP != null: " + alternativeIP);

                            // The map goes from substitute to original address, and the callbacks
                            // use it to move results back under the original address. SNMP, TCP
                            // and FTP parameters switch to the substitute; SOAP parameters keep
                            // their address.
                            this.alternativeAddresses[alternativeIP] = target.Address;
                            target.Address = alternativeIP;

                            target.SnmpParams.Address = alternativeIP;
                            target.TcpParams.Address = alternativeIP;
                            target.FtpParams.Address = alternativeIP;
                        }

                        Logger.Log.Debug("Upgrade():  before Thread.Sleep(1000);");
                        System.Threading.Thread.Sleep(1000);

                        Logger.Log.Debug("Upgrade():  before Application.DoEvents();");
                        // Processes pending Windows messages queued for the current thread, which
                        // here is the thread-pool worker.
                        Application.DoEvents();

                        Logger.Log.Debug("Upgrade():  after Application.DoEvents();");

                        FirmwareUpgradeModel prevDevice = null;

                        try
                        {
                            Logger.Log.Debug("Upgrade():  before RequestExclusiveAccess()");

                            prevDevice = device;

                            Logger.Log.Debug("Upgrade():  after RequestExclusiveAccess()");

                            System.Threading.Thread.Sleep(1000);

                            Logger.Log.Debug("Upgrade():  before Application.DoEvents() 2 ; ");

                            Application.DoEvents();

                            Logger.Log.Debug("Upgrade():  after Application.DoEvents() 2 ; ");

                            // Any cached session for the device address is destroyed first, so the
                            // login below starts a new session.
                            Fenvevo.Device.Controllers.DeviceController.Session.SessionCacheManager.Instance.DestroySession(prevDevice.IpAddress);

                            bool loginResult = false;

                            try
                            {
                                Logger.Log.Debug("Upgrade():  before LoginController.GetLoginController() ");

                                ILoginController loginController = LoginController.GetLoginController(prevDevice.AdaptorParams, prevDevice.AbsoluteModelName, prevDevice.DeviceId);

                                Logger.Log.Debug("Upgrade():  after LoginController.GetLoginController() ");

                                // Devices of generation GDI3 skip login, SF devices log in at
                                // administrative level and all others at factory level. Any
                                // exception during login counts as a failed login.
                                string gen = DeviceController.GetDeviceGeneration(device.AbsoluteModelName);
                                if ("GDI3".Equals(gen))
                                {
                                    loginResult = true;
                                }
                                else
                                {
                                    loginResult = DeviceController.GetDeviceGeneration(prevDevice.AbsoluteModelName).Equals("SF") ? loginController.Login(LoginController.LoginLevel.DEVICE_ADMINISTRATIVE_LEVEL) : loginController.Login(LoginController.LoginLevel.FACTORY_LEVEL);
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Log.Debug("Upgrade(): Exception: ", ex);
                                loginResult = false;
                            }

                            if (loginResult)
                            {
                                Logger.Log.DebugFormat("Access granted for {0}. Starting upgrade...", prevDevice.DeviceId);

                                Logger.Log.Debug("Upgrade():  before lock (upgradingDevices)");

                                // The device is registered before the controller is called, so a
                                // callback that arrives at once finds it. The last device also
                                // sets allDevicesStarted here, so its own later finish can trigger
                                // clearing.
                                lock (this.upgradingDevices)
                                {
                                    Logger.Log.Debug("Upgrade():  inside lock (upgradingDevices)");

                                    this.upgradingDevices.Add(prevDevice, target);

                                    if (clearRepository)
                                    {
                                        this.allDevicesStarted = true;
                                    }
                                }

                                try
                                {
                                    // Start asynchronous upgrade...
                                    fwController.Upgrade(firmware, new UpgradeTarget[] { target });
                                }
                                catch
                                {
                                    // If the controller throws synchronously the registration is
                                    // undone and the exception rethrown. ConnectException and
                                    // AccessDeniedException are reported below; other exception
                                    // types leave the loop through the finally block.
                                    lock (this.upgradingDevices)
                                    {
                                        this.upgradingDevices.Remove(prevDevice);
                                    }

                                    throw;
                                }
                            }
                            else
                            {
                                // A failed login becomes AccessDeniedException with the message
                                // AuthenticationError and is reported by the handler below like
                                // any other access denial.
                                throw new AccessDeniedException("AuthenticationError");
                            }
                        }
                        catch (ConnectException)
                        {
                            // A connection failure is reported with the message NoResponse; unlike
                            // the access-denied path, nothing is written to firmware.Results.
                            Logger.Log.Debug("FirmwareUpgradeService.Upgrade: Can't connect to " + device.IpAddress);

                            e = new UpgradeEventArgs();
                            e.Time = System.DateTime.Now;
                            e.Firmware = firmware;
                            e.Target = target;
                            e.ID = device.DeviceId;
                            e.Name = device.AbsoluteModelName;
                            e.Address = device.IpAddress;

                            e.Result = new UpgradeResult();
                            e.Result.Result = 1;
                            e.Result.Message = "NoResponse";

                            this.UpgradeFinish(e, clearRepository);
                        }
                        catch (AccessDeniedException ex)
                        {
                            // prevDevice is null only if the exception came before it was
                            // assigned; empty strings are then used for id, name and address.
                            Logger.Log.DebugFormat("FirmwareUpgradeService.Upgrade: Access denied for {0}. Reason: {1}", prevDevice != null ? prevDevice.DeviceId : string.Empty, ex.Message);

                            e = new UpgradeEventArgs();
                            e.Time = DateTime.Now;
                            e.Firmware = firmware;
                            e.Target = target;
                            e.ID = prevDevice != null ? prevDevice.DeviceId : string.Empty;
                            e.Name = prevDevice != null ? prevDevice.AbsoluteModelName : string.Empty;
                            e.Address = prevDevice != null ? prevDevice.IpAddress : string.Empty;

                            e.Result = new UpgradeResult();
                            e.Result.Result = 1;
                            e.Result.Message = ex.Message;

                            string[] categoryValues = firmware.Category.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < categoryValues.Length; i++)
                            {
                                FirmwareResultKey key = new FirmwareResultKey(e.Address, categoryValues[i], i);
                                firmware.Results[key] = e.Result;
                            }

                            this.UpgradeFinish(e, clearRepository);
                        }
                    }
                }
            }
            finally
            {
                // Both locks are taken in the order upgradingDevices, then this. isActive stays
                // true while asynchronous upgrades are still registered, and cancelling is cleared
                // so that the next batch starts uncancelled.
                lock (this.upgradingDevices)
                {
                    lock (this)
                    {
                        if (this.upgradingDevices.Count == 0)
                        {
                            this.isActive = false;
                        }

                        this.isCancelling = false;
                    }

                    // allDevicesStarted is set even after a cancel or an exception, so devices
                    // still running clear the repository when the last of them finishes.
                    this.allDevicesStarted = true;
                }
            }
        }

        /// <summary>
        /// Builds finish arguments from the device, target and given result, stamped with the
        /// current time; Message and Percentage are left unset.
        /// </summary>
        private static UpgradeEventArgs GetUpgradeEventArgs(Firmware firmware, UpgradeTarget target, FirmwareUpgradeModel device, UpgradeResult upgradeResult)
        {
            UpgradeEventArgs e = new UpgradeEventArgs();
            e.Time = System.DateTime.Now;
            e.Firmware = firmware;
            e.Target = target;
            e.ID = device.DeviceId;
            e.Name = device.AbsoluteModelName;
            e.Address = device.IpAddress;

            e.Result = upgradeResult;

            return e;
        }
        
        /// <summary>
        /// Sets Normal attributes on the folder, its files and every subfolder in turn, so a
        /// following recursive Delete is not blocked by read-only entries.
        /// </summary>
        private static void SetNormalAttributesRecursive(System.IO.DirectoryInfo destinationFolder)
        {
            destinationFolder.Attributes = System.IO.FileAttributes.Normal;

            System.IO.FileInfo[] filesFromDir = destinationFolder.GetFiles();
            foreach (System.IO.FileInfo fileFromDir in filesFromDir)
            {
                fileFromDir.Attributes = System.IO.FileAttributes.Normal;
            }

            System.IO.DirectoryInfo[] directoriesFromDir = destinationFolder.GetDirectories();
            foreach (System.IO.DirectoryInfo directoryFromDir in directoriesFromDir)
            {
                SetNormalAttributesRecursive(directoryFromDir);
            }
        }
    }
}
