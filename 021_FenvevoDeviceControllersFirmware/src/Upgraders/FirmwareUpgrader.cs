/*
 * Defines the base for firmware upgraders: static factories pick a concrete upgrader from the
 * firmware type or the model, and subclasses implement Upgrade, which may run on its own thread
 * through UpgradeAsync. While upgrading, subclasses report steps through WriteLog, which logs and
 * raises ProgressReport, and end with Finish, which stores the result in the firmware's Results
 * table and raises FinishReport at most once per instance. Shared helpers query the device over
 * SNMP for status, write access and firmware versions. ObtainPreUpgradeVersions must run before
 * VersionChanged so that the pre-upgrade versions are there to compare. Receive reads a fixed
 * number of bytes from a socket under a time limit.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
    using Fenvevo.Device.Controllers.FirmwareController.Resources;
    using log4net;
    using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;

    /// <summary>
    /// Generic Upgrader Class.</summary>
    internal abstract class FirmwareUpgrader
    {
        #region Fields
        /// <summary>Notifies the progress of firmware upgrading.</summary>
        public event FirmwareController.ProgressEventHandler ProgressReport;

        /// <summary>Notifies result of firmware upgrading </summary>
        public event FirmwareController.FinishEventHandler FinishReport;

        /// <summary>
        /// Firmware to be upgraded.</summary>
        protected readonly Firmware firmware;

        /// <summary>
        /// Logger.</summary>
        protected readonly ILog log;

        /// <summary>
        /// Whether upgrade is finished.</summary>
        protected bool isFinished;

        /// <summary>
        /// Whether use IPv4 as the IP address used for the internal http server.</summary>
        protected readonly bool isForceIPv4;
        /// <summary>
        /// Firmware versions before upgrading. Key is firmware type, value is its version.</summary>
        protected readonly Dictionary<string, string> preUpgradeVersions = new Dictionary<string, string>();
        #endregion

        #region Public Methods
        /// <summary>
        /// initiates upgrade of firmware</summary>
        /// <param name="target">Information of Upgrade target</param>
        /// <returns>Result of the upgrade</returns>
        public abstract UpgradeResult Upgrade(UpgradeTarget target);

        /// <summary>
        /// Factory method</summary>
        public static FirmwareUpgrader Create(Firmware firmware)
        {
            // Delegates with IPv4 forcing turned off.
            return Create(firmware, false);
        }
        public static FirmwareUpgrader Create(Firmware firmware, bool forceIPv4)
        {
            // A null firmware or type yields null, as does any type that matches none of the cases
            // below. Comparisons are exact and case-sensitive, so callers must check for null.
            if (firmware == null || firmware.Type == null) return null;

            if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_IB2X))
                return new IB2XFirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_ONECPU))
                return new OneCpuFirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_WISECORE_PRN))
                return new WiseCorePrnFirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_WISECORE_FAX))
                return new WiseCoreFaxFirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_WISECORE2))
                return new WiseCore2FirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_WISECORE3))
                return new WiseCore3FirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_AQUARIUS))
                return new AquariusFirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_WISECORE3_ALPHARD2))
                return new WiseCore3Alphard2FirmwareUpgrader(firmware, forceIPv4);
            else if (firmware.Type.Equals(Firmware.FIRMWARE_TYPE_KIZUNA))
                return new KizunaFirmwareUpgrader(firmware, forceIPv4);
            return null;
        }

        /// <summary>
        /// When the model supports upgrade by SOAP, the WiseCore3Alphard2 upgrader is used whatever
        /// the firmware type, with the requested IPv4 setting. Otherwise the type-based factory is
        /// called with IPv4 forcing off, so forceIPv4 has no effect on that path.
        /// </summary>
        public static FirmwareUpgrader Create(Firmware firmware, string modelName, bool forceIPv4)
        {
            FirmwareUpgrader upgrader;

            if (ModelHandler.Instance.DoesModelSupportUpgradeBySoap(modelName))
            {
                upgrader = new WiseCore3Alphard2FirmwareUpgrader(firmware, forceIPv4);
            }
            else
            {
                upgrader = Create(firmware, false);
            }
            return upgrader;
        }

        /// <summary>
        /// Execute upgrade in new thread</summary>
        /// <param name="target">Information of Upgrade target.</param>
        public void UpgradeAsync(UpgradeTarget target)
        {
            // The thread is created with default settings and its result is dropped, so callers
            // learn the outcome only through FinishReport or the firmware's Results.
            Thread t = new Thread(new ParameterizedThreadStart(UpgradeThread));
            t.Start(target);
        }

        private void UpgradeThread(object parameter)
        {
            // Sets the worker's UI culture to match its culture before any resource strings are
            // read on this thread.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            this.Upgrade((UpgradeTarget)parameter);
        }
        #endregion

        /// <summary>
        /// Both constructors name the logger after the runtime type, so each subclass logs under
        /// its own name; this one always leaves IPv4 forcing off.
        /// </summary>
        protected FirmwareUpgrader(Firmware firmware) 
        {
            this.firmware = firmware;
            this.isForceIPv4 = false;
            this.log = LogManager.GetLogger("fenvevo.log." + this.GetType());
        }
        protected FirmwareUpgrader(Firmware firmware, bool forceIPv4)
        {
            this.firmware = firmware;
            this.isForceIPv4 = forceIPv4;
            this.log = LogManager.GetLogger("fenvevo.log." + this.GetType());
        }

        /// <summary>
        /// The shorter overloads raise ProgressReport by default and pass -1 as the percentage when
        /// none is given.
        /// </summary>
        protected void WriteLog(UpgradeTarget target, string message, int percentage)
        {
            this.WriteLog(target, message, true, percentage);
        }
        protected void WriteLog(UpgradeTarget target, string message)
        {
            this.WriteLog(target, message, true, -1);
        }
        protected void WriteLog(UpgradeTarget target, string message, bool raiseEvent)
        {
            this.WriteLog(target, message, raiseEvent, -1);
        }
        /// <summary>
        /// Always writes an Info line prefixed with the upgrader type, model name and address;
        /// ProgressReport is raised only when requested and someone has subscribed.
        /// </summary>
        protected void WriteLog(UpgradeTarget target, string message, bool raiseEvent, int percentage)
        {
            log.Info(this.GetType().Name + ": " + target.ModelName + "(" + target.Address + "): " + message);
            if (raiseEvent && ProgressReport != null)
                ProgressReport(firmware, target, new UpgradeProgress(message, percentage));
        }

        /// <summary>
        /// Create result of the upgrade.</summary>
        /// <param name="target">Upgrade target.</param>
        /// <param name="message">Massage appended to the result.</param>
        /// <param name="resultCode">Upgrade result code.</param>
        /// <returns>Result of the upgrade.</returns>
        protected UpgradeResult Finish(UpgradeTarget target, string message, int resultCode)
        {
            // One result object is shared by every category entry recorded below.
            UpgradeResult rs = new UpgradeResult();
            rs.Result = resultCode;
            rs.Message = message;
            // The category is split on colons with empty parts dropped; for example "System:Panel"
            // gives keys (address, "System", 0) and (address, "Panel", 1). An entry already
            // present for a key is kept, so the first finish recorded per key wins.
            string[] keys = this.firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < keys.Length; i++)
            {
                FirmwareResultKey k = new FirmwareResultKey(target.Address, keys[i], i);
                if (!this.firmware.Results.ContainsKey(k))
                    this.firmware.Results.Add(k, rs);
            }

            // Code 0 is labelled as success and every other code as failure; this log line raises
            // no progress event and carries 100 percent.
            string resultKey = this.GetType().Name + " " + (resultCode == 0 ? StringResources.Succeeded : StringResources.Failed);
            WriteLog(target, resultKey + StringResources.Reason + message, false, 100);

            // raise FinishReport event once
            lock (this)
            {
                // Checking and setting isFinished under the lock lets only the first Finish call
                // raise FinishReport. The flag is never cleared, so later calls on the same
                // instance return a result without raising it.
                if (FinishReport != null && isFinished == false)
                    FinishReport(this.firmware, target, rs);
                isFinished = true;
            }

            return rs;
        }

        /// <summary>
        /// Check whether write community is correct.</summary>
        /// <param name="snmpParams">Snmp parameter.</param>
        /// <returns>Check result.</returns>
        protected static bool IsWriteCommnutyCorrect(Fenvevo.Core.Adaptors.Snmp.SnmpParams snmpParams)
        {
            // Tests write access by reading sysLocation, writing a marker string, reading it back,
            // and writing the old value back before comparing, so the original location is
            // restored whether or not the marker matched. A null original reading or any exception
            // counts as not writable.
            try
            {
                IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();
                string oldSysLocation = accessor.SnmpGetSysLocation(snmpParams);
                if (oldSysLocation == null)
                    return false;
                accessor.SnmpSetSysLocation(snmpParams, "Testing write community...");
                string readBack = accessor.SnmpGetSysLocation(snmpParams);
                accessor.SnmpSetSysLocation(snmpParams, oldSysLocation);
                if (readBack == null || !readBack.Equals("Testing write community..."))
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check whether the current device status is valid for upgrading.
        /// Upgrade target's status will be:<br/>
        /// <ul>"Ready", "Low Paper", "Low Toner"</ul></summary>
        /// <param name="snmpParams">Snmp Params</param>
        /// <param name="status">Status string.</param>
        /// <returns>True:valid, false:invalid.</returns>
        protected static bool IsStatusUpgradable(Fenvevo.Core.Adaptors.Snmp.SnmpParams snmpParams, out string status)
        {
            try
            {
                // Only the exact strings Ready, Low Paper and Low Toner pass. If the query throws,
                // or returns null so that Equals throws, status is set to null, letting callers
                // tell a failed query from an unsuitable status.
                status = DeviceCommunicatorFactory.GetDeviceAccessor().SnmpGetStatus(snmpParams);
                return status.Equals("Ready") || status.Equals("Low Paper") || status.Equals("Low Toner");
            }
            catch (Exception)
            {
                status = null;
                return false;
            }
        }

        /// <summary>
        /// Get first IP version 4 address which is in UP status.</summary>
        /// <returns>IP address.</returns>
        protected string GetFirstIPv4()
        {
            // Scans interfaces in the order the system lists them and returns the first IPv4
            // unicast address of any interface that is not loopback or tunnel and supports IPv4;
            // with none found it returns "localhost".
            NetworkInterface[] allInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface interfaceInfo in allInterfaces)
            {
                // 除外するインタフェース
                if ((interfaceInfo.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        || (interfaceInfo.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                        || !interfaceInfo.Supports(NetworkInterfaceComponent.IPv4))
                {
                    continue;
                }

                IPInterfaceProperties ipInterfaceProperties = interfaceInfo.GetIPProperties();

                // 見つかったら返す
                foreach (UnicastIPAddressInformation addr in ipInterfaceProperties.UnicastAddresses)
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                        return addr.Address.ToString();
            }

            return "localhost";
        }

        protected string GetFirmwareVersion(string firmwareType, string firmwareVersion, Fenvevo.Core.Adaptors.Snmp.SnmpParams snmpParams, UpgradeTarget target)
        {
            // Maps a firmware type name to its SNMP getter; the first group needs only the SNMP
            // parameters, the rest also the model name. A type matching no branch yields null.
            IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();
            string version = null;

            if (firmwareType.Equals("System")) version = accessor.SnmpGetSystemFirmware(snmpParams);
            else if (firmwareType.Equals("Fax")) version = accessor.SnmpGetFaxSystemFirmware(snmpParams);
            else if (firmwareType.Equals("Engine")) version = accessor.SnmpGetEngineSystemFirmware(snmpParams);
            else if (firmwareType.Equals("Scanner")) version = accessor.SnmpGetScannerSystemFirmware(snmpParams);
            else if (firmwareType.Equals("Panel")) version = accessor.SnmpGetPanelSystemFirmware(snmpParams);
            else if (firmwareType.Equals("Motor")) version = accessor.SnmpGetMotorFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("HighVolt")) version = accessor.SnmpGetHighVoltFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Mailbox")) version = accessor.SnmpGetMailbox3000Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Finisher 1000")) version = accessor.SnmpGetFinisher1000Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Finisher 3000 Main")) version = accessor.SnmpGetFinisher3000MainframeFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Sleep CPU")) version = accessor.SnmpGetSleepFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Optional Language")) version = accessor.SnmpGetPanelOptionalLanguageFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Dictionary")) version = accessor.SnmpGetPanelDictionaryFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Feeder 500")) version = accessor.SnmpGetFeeder500Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Finisher 3000 Middle")) version = accessor.SnmpGetFinisher3000MiddleFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Browser")) version = accessor.SnmpGetPanelBrowserFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Document Processor")) version = accessor.SnmpGetDocumentProcessorFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Feeder 500 ex")) version = accessor.SnmpGetFeeder500ExFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Optional Cassette 2")) version = accessor.SnmpGetOptionalCassette2Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Optional Cassette 3")) version = accessor.SnmpGetOptionalCassette3Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Optional Cassette 4")) version = accessor.SnmpGetOptionalCassette4Firmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Solution")) version = accessor.SnmpGetSolutionFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("Sub Panel")) version = accessor.SnmpGetSubPanelFirmware(target.ModelName, snmpParams);
            else if (firmwareType.Equals("OCR")) version = accessor.SnmpGetOCRFirmware(target.ModelName, snmpParams);
            else if (firmwareType.StartsWith("Color Table"))
            {
                // Exactly "Color Table 2" reads the second table, and any other name starting with
                // "Color Table" reads the first. The printer branch below uses the same two
                // getters.
                version = firmwareType.Equals("Color Table 2") ?
                    accessor.SnmpGetColorTable2Firmware(target.ModelName, snmpParams) : accessor.SnmpGetColorTableFirmware(target.ModelName, snmpParams);
            }
            else if (firmwareType.StartsWith("Printer Color Table"))
            {
                version = firmwareType.Equals("Printer Color Table 2") ?
                    accessor.SnmpGetColorTable2Firmware(target.ModelName, snmpParams) : accessor.SnmpGetColorTableFirmware(target.ModelName, snmpParams);
            }
            else if (firmwareType.StartsWith("Copy Color Table"))
            {
                version = firmwareType.Equals("Copy Color Table 2") ?
                    accessor.SnmpGetColorTable2ForCopyFirmware(target.ModelName, snmpParams) : accessor.SnmpGetColorTable1ForCopyFirmware(target.ModelName, snmpParams);
            }
            else if (ModelHandler.Instance.KmFirmwareInfoTypes.ContainsKey(firmwareType))
            {
                // Types known to the model handler are read from the firmware table. A non-empty
                // mapped value selects the entry directly, while an empty one with a given
                // firmwareVersion reads the whole table instead. With both empty, version stays
                // null.
                if (!string.IsNullOrEmpty(ModelHandler.Instance.KmFirmwareInfoTypes[firmwareType]))
                {
                    version = accessor.SnmpGetFirmwareFromTable(target.ModelName, snmpParams, ModelHandler.Instance.KmFirmwareInfoTypes[firmwareType]);
                }
                else if (!string.IsNullOrEmpty(firmwareVersion))
                {
                    // Returns null when the table is empty; otherwise it returns firmwareVersion
                    // if the table text contains it in brackets, and an empty string if not. For
                    // example, "1.2" is found only when "[1.2]" appears.
                    string allFirmwares = accessor.SnmpGetFirmwareFromTable(target.ModelName, snmpParams, null);
                    WriteLog(target, "allFirmwares is " + (allFirmwares ?? "<null>"), false);
                    if (string.IsNullOrEmpty(allFirmwares))
                    {
                        return null;
                    }
                    return (allFirmwares.Contains("[" + firmwareVersion + "]"))
                        ? firmwareVersion
                            : "";
                }
            }
            return version;
        }

        protected void ObtainPreUpgradeVersions(string[] firmwareTypes, UpgradeTarget target)
        {
            // Any type starting with "Optional Cassette" records all three cassettes at once,
            // while other types record their own version. firmwareVersion is passed as null, so
            // table types with no mapped value store null. The indexer overwrites, so repeated
            // types are harmless.
            foreach (string firmwareType in firmwareTypes)
            {
                if (firmwareType.StartsWith("Optional Cassette"))
                {
                    this.preUpgradeVersions["Optional Cassette 2"] = this.GetFirmwareVersion("Optional Cassette 2", null, target.SnmpParams, target);
                    this.preUpgradeVersions["Optional Cassette 3"] = this.GetFirmwareVersion("Optional Cassette 3", null, target.SnmpParams, target);
                    this.preUpgradeVersions["Optional Cassette 4"] = this.GetFirmwareVersion("Optional Cassette 4", null, target.SnmpParams, target);
                }
                else this.preUpgradeVersions[firmwareType] = this.GetFirmwareVersion(firmwareType, null, target.SnmpParams, target);
            }
        }

        /// <summary>
        /// Check whether firmware version has changed after upgrading.
        /// <remarks>
        /// When newVersion is null, returns false.
        /// If can't find pre-update version, always returns true. (Ex. OCR Firmware when OCR is not included.)</remarks></summary>
        /// <param name="firmwareType">Type of target device.</param>
        /// <param name="newVersion">New firmware version.</param>
        /// <returns>Whether version has changed.</returns>
        protected bool VersionChanged(string firmwareType, string newVersion)
        {
            // A type with no recorded pre-upgrade version counts as changed. Otherwise an empty or
            // null new version counts as unchanged, and any other value is compared by string
            // value, so a stored null against a non-empty reading counts as changed.
            if (preUpgradeVersions.ContainsKey(firmwareType))
            {
                if (string.IsNullOrEmpty(newVersion)) return false;
                else return preUpgradeVersions[firmwareType] != newVersion;
            }
            else return true;
        }


        /// <summary>
        /// Wait until packet reach requested size. </summary>
        /// <param name="socket">Receiving socket.</param>
        /// <param name="buffer">Buffer to keep received packet.</param>
        /// <param name="offset">Offset in buffer to keep received packet.</param>
        /// <param name="size">Packet size to receive.</param>
        /// <param name="timeout">Timeout time (millisecond).</param>
        /// <param name="received">Received packet size.</param>
        protected static void Receive(Socket socket, byte[] buffer, int offset, int size, int timeout, out int received)
        {
            // Before each attempt the elapsed TickCount is checked against timeout. For example,
            // with timeout 5000 and start 1000, the first check made after tick 6000 throws,
            // carrying the bytes gathered so far.
            int start = Environment.TickCount;
            received = 0;
            do
            {
                if (Environment.TickCount > start + timeout)
                    throw new ReceiveTimeoutException("Timeout.", received);
                try
                {
                    // Each read asks only for the bytes still missing and writes them after those
                    // already received. A read returning zero bytes adds nothing, so the loop
                    // continues until the size is reached or the timeout fires.
                    received += socket.Receive(buffer, offset + received, size - received, SocketFlags.None);
                }
                catch (SocketException se)
                {
                    // These three errors mean no data yet rather than a failure, so the loop
                    // pauses 30 ms and tries again; any other socket error is rethrown to the
                    // caller.
                    if (se.SocketErrorCode == SocketError.WouldBlock // No input received yet.
                        || se.SocketErrorCode == SocketError.IOPending //  Operation in progress
                        || se.SocketErrorCode == SocketError.NoBufferSpaceAvailable /* Out of Socket buffer */)
                    {
                        Thread.Sleep(30);
                    }
                    else
                        throw;
                }
            }
            while (received < size);
        }



        /// <summary> Timeout Exception with the length of received packet.</summary>
        protected class ReceiveTimeoutException : Exception
        {
            /// <summary>
            /// Bytes received before the timeout, so a caller can use or report a partial read.
            /// </summary>
            readonly private int received;

            public ReceiveTimeoutException(string message, int received)
                : base(message)
            {
                this.received = received;
            }

            public int Received
            {
                get { return received; }
            }
        }
    }

}
