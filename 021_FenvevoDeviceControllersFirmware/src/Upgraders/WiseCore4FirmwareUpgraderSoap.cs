/*
 * Upgrades a device by serving the firmware file from a local HTTP server and asking the device
 * over SOAP to fetch it, then waits for the reboot through SNMP sysUpTime and checks each firmware
 * type's version. Upgrade drives the sequence. SendUpgradeCommand2 sends the request and polls the
 * download status. SoapFirmwareUpdateParams2 carries the server host, port, file path and master
 * file name into that request. Versions are used as given, one per type, and before the check an
 * EstablishConnection call runs whose outcome is only logged.
 */
using Fenvevo.Core.Services.Soap.FeatureExtention;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Uses the inherited helpers such as WriteLog, IsStatusUpgradable, checkResult,
    /// EstablishConnection and Finish, and overrides only Upgrade.
    /// </summary>
    internal sealed class WiseCore4SoapFirmwareUpgrader : WiseCore3FirmwareUpgrader
    {
        public WiseCore4SoapFirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {
        }

        public WiseCore4SoapFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }


        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted, 0);

            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            // Version is split without merging Optional Language entries, so the version check
            // pairs firmwareVersions[i] with firmwareTypes[i] for i below count.
            string[] firmwareVersions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            var count = Math.Min(firmwareTypes.Length, firmwareVersions.Length);

            // Print firmware list for check.
            for (var i = 0; i < count; ++i)
            {
                WriteLog(target, firmwareTypes[i] + " : " + firmwareVersions[i], false);
            }

            // WCP has patch for this function.
            ObtainPreUpgradeVersions(firmwareTypes, target);

            var server = HttpServerAgentFactory.GetHttpServerAgent();
            var strErrMsg = string.Empty;
            var deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();

            UpgradeResult upgradeResult;

            bool isSendSucceeded;
            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);

                // Check the device status.
                string status;
                // A non-upgradable state stops the upgrade only when a status string came back; a
                // null status lets the upgrade go on.
                if (!IsStatusUpgradable(target.SnmpParams, out status) && status != null)
                {
                    return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(status)), 1);
                }
                WriteLog(target, StringResources.StatusOK, 20);
                Thread.Sleep(800);

                // Start HttpServer
                string masterFile;
                SoapFirmwareUpdateParams2 soapParams;
                try
                {
                    masterFile = firmware.FirmwareFileInfo.Name;
                    var deviceAddress = IPAddress.Parse(target.Address);
                    if (deviceAddress.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        // For V6 addresses, it needs to send IPv4 address to device for firmware update of Color Table.
                        var addrparams = new HttpServerBindingParams
                                                             {
                                                                 Address = GetFirstIPv4()
                                                             };
                        server.StartServer(addrparams, deviceAddress);
                    }
                    else
                    {
                        server.StartServer(deviceAddress);
                    }

                    var serverUrl = server.GetServerUrl();
                    var serverFilePath = server.GetServerFilePath(firmware.FirmwareFileInfo.FullName);

                    // The server URL is split at its last ':' into host and port. A URL with a
                    // scheme would give the wrong host.
                    int portSeparator = serverUrl.LastIndexOf(':');
                    // For a URL such as host:8080 this gives host and port 8080. If there is no
                    // ':' or the port is not a number, Substring or int.Parse throws, and the
                    // outer catch stops the server and ends the upgrade with UnknownErr.
                    var splittedUrl = new[] { serverUrl.Substring(0, portSeparator), serverUrl.Substring(portSeparator + 1) };
                    // The host part of the URL goes into Ipv4Address; HostName and Ipv6Address
                    // stay empty.
                    soapParams = SoapFirmwareUpdateParams2.Create(
                        splittedUrl[0],
                        int.Parse(splittedUrl[1]),
                        serverFilePath,
                        masterFile
                        );
                }
                catch (HttpServerException ex)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                // Send Soap command
                isSendSucceeded = SendUpgradeCommand2(target, soapParams, ref strErrMsg);

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);
                WriteLog(target, StringResources.Upgrading___, 30);
            }
            catch (Exception ex)
            {
                // Stop HttpServer
                server.StopServer();

                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                // An exception whose message is exactly auth_fail is reported as
                // AuthenticationError, and any other as UnknownErr.
                return Finish(target, ex.Message.Equals("auth_fail") ? StringResources.AuthenticationError : StringResources.UnknownErr, 1);
            }

            if (!isSendSucceeded)
            {
                // strErrMsg may already hold StoringFirmwareErrorOnDevice from
                // SendUpgradeCommand2; otherwise UnknownErr is used.
                if (strErrMsg.Length == 0)
                {
                    strErrMsg = StringResources.UnknownErr;
                }

                // Stop HttpServer
                server.StopServer();

                return Finish(target, strErrMsg, 1);
            }

            // A new SnmpParams built from the target's settings gets a 2000 ms timeout and one
            // retry, so each reboot poll returns quickly.
            var sysUpTimeParams = new SnmpParams(target.SnmpParams.ToHashtable());
            sysUpTimeParams.Timeout = 2000;
            sysUpTimeParams.Retry = 1;

            // Waiting the results.
            var prevSysUpTime = -1L;

            // The wait ends when sysUpTime drops below the last reading, when SNMP gives no reply,
            // or at the 3600- or 360-pass cap. For example, readings 5000, 5050, 120 end it on the
            // third pass.
            for (var i = 0; ; i++)
            {
                WriteLog(target, "Waiting device reboot..." + i + " iteration", false);

                var sysUpTimeStr = deviceAccessor.SnmpGetSysUpTime(sysUpTimeParams);

                if (sysUpTimeStr != null)
                {
                    long sysUpTime;
                    if (long.TryParse(sysUpTimeStr, out sysUpTime))
                    {
                        if (sysUpTime < prevSysUpTime)
                        {
                            WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", sysUpTime, prevSysUpTime), false);
                            break;
                        }
                        prevSysUpTime = sysUpTime;
                    }

                    if (isDolphinNet(target) || isCassiopea(target) || is5thPlus(target))
                    {
                        if (i > 3600) // 3600 * 0.5sec = 1800sec = 30 min
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 30 minutes. Breaking...", false);
                            break;
                        }
                    }
                    else
                    {
                        if (i > 360) // 360 * 0.5sec = 180sec = 3 min
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 3 minutes. Breaking...", false);
                            break;
                        }
                    }

                    WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", sysUpTimeStr), false);
                    Thread.Sleep(500);
                }
                else
                {
                    WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                    break;
                }
            }

            bool isFinishedSoap;
            lock (this)
            {
                isFinishedSoap = isFinished;
            }

            // A failed send has already returned by this point, so only isFinished can skip
            // verification. The EstablishConnection result is logged and does not change what
            // follows.
            if (isSendSucceeded && !isFinishedSoap) // not timeout
            {
                WriteLog(target, "Establishing connection with " + target.ModelName, false);
                var tsStart = DateTime.Now;
                var establishConnectionResult = EstablishConnection(target, deviceAccessor);
                var tsLocal = DateTime.Now - tsStart;
                WriteLog(target, string.Format("Connection with {0} is{1} established. Time span={2}", target.ModelName, establishConnectionResult ? string.Empty : " NOT", tsLocal), false);

                WriteLog(target, StringResources.VerifyingResults, 80);

                // Confirm updated version.
                // Merged Soap and Snmp checking.
                UpgradeResult result = new UpgradeResult();
                result.Result = 0;
                result.Message = string.Empty;

                // For performance
                for (int i = 0; i < count; i++)
                {
                    // Optional Cassette entries go through checkOptionalCassettesVersion, which
                    // updates result directly. This loop does not store them into
                    // firmware.Results.
                    if (firmwareTypes[i].Equals("Optional Cassette"))
                    {
                        // Optional cassette
                        checkOptionalCassettesVersion(target, firmwareVersions[i], ref result, i);
                    }
                    else
                    {
                        upgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], firmwareVersions[i], target);

                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + upgradeResult.Message, false);
                        // Keys combine address, type and position i. An existing key is
                        // overwritten, under a lock on the shared dictionary.
                        FirmwareResultKey resultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);
                        lock (firmware.Results)
                        {
                            if (firmware.Results.ContainsKey(resultKey))
                            {
                                firmware.Results[resultKey] = upgradeResult;
                            }
                            else
                            {
                                firmware.Results.Add(resultKey, upgradeResult);
                            }
                        }

                        // The overall result keeps the code and message of the last failing type.
                        // A NoResponse failure stops checking the remaining types.
                        if (upgradeResult.Result != 0)
                        {
                            result.Result = upgradeResult.Result;
                            result.Message = upgradeResult.Message;

                            // Stop if no response
                            if (StringResources.NoResponse.Equals(upgradeResult.Message))
                            {
                                break;
                            }
                            else
                            {
                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] + StringResources.VersionCheckFailed, false);
                            }
                        }
                    }
                }

                // Stop HttpServer
                server.StopServer();

                return Finish(target, result.Message, result.Result);
            }

            // Stop HttpServer
            server.StopServer();
            // Reached only when isFinished was set during the reboot wait; the upgrade ends as
            // NoResponse.
            return Finish(target, StringResources.NoResponse, 1);
        }

        /// <summary>
        /// Returns true only when the update request's Result2 is RSP000 and no later status poll
        /// returns a result other than RSP000. After acceptance it polls CheckDownloadStatus with
        /// the request's Id once a second, up to 60 times. Status CPL stops the polling early, and
        /// if 60 polls pass without CPL the method still returns true. A WAC20008 poll result sets
        /// strErrMsg to StoringFirmwareErrorOnDevice; other failing results leave it unchanged.
        /// </summary>
        private bool SendUpgradeCommand2(UpgradeTarget target, SoapFirmwareUpdateParams2 firmwareUpdateParams, ref string strErrMsg)
        {
            WriteLog(target,
                "Sending command to device. Command: " + firmwareUpdateParams, false);

            var updateCommunicator = new SoapFirmwareUpdateCommunicator2(target.SoapParams);

            var soapUpdateResult = updateCommunicator.SendUpdateRequest2(firmwareUpdateParams);

            bool finished = soapUpdateResult.Result2 == FirmwareUpgrade.RESULT_CODE_TYPE.RSP000;

            if (finished)
            {
                for (int i = 0; i < 60; i++)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(1));

                    WriteLog(target,
                        "Waiting device completes preparation..." + i +
                        " iteration", false);

                    DownloadStatusResult soapDownloadResult =
                        updateCommunicator.CheckDownloadStatus(
                        soapUpdateResult.Id);

                    if (soapDownloadResult.Result != FirmwareUpgrade.RESULT_CODE_TYPE.RSP000)
                    {
                        WriteLog(target,
                            "Skipping to check download status. Download result " +
                            soapDownloadResult.Result, false);

                        if (soapDownloadResult.Result == FirmwareUpgrade.RESULT_CODE_TYPE.WAC20008)
                        {
                            strErrMsg = StringResources.StoringFirmwareErrorOnDevice;
                        }
                        finished = false;
                        break;
                    }

                    if (soapDownloadResult.Status == FirmwareUpgrade.STATUS_TYPE.CPL)
                    {
                        WriteLog(target,
                            "Preparation is completed successfuly. Download result " +
                            soapDownloadResult.Result, false);
                        break;
                    }
                }
            }

            return finished;
        }
    }

    /// <summary>
    /// Holds where the device should fetch the firmware for the SOAP update request. Instances come
    /// only from Create, since every constructor is private.
    /// </summary>
    public sealed class SoapFirmwareUpdateParams2
    {
        private String _hostName;
        private String _ipv4Address;
        private String _ipv6Address;
        private int _portNumber;
        private String _path;
        private String _masterFileName;

        public String HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        public String Ipv4Address
        {
            get { return _ipv4Address; }
            set { _ipv4Address = value; }
        }

        public String Ipv6Address
        {
            get { return _ipv6Address; }
            set { _ipv6Address = value; }
        }

        public int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        public String Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public String MasterFileName
        {
            get { return _masterFileName; }
            set { _masterFileName = value; }
        }

        /// <summary>
        /// Chains down to the six-argument constructor, so every string field starts empty and the
        /// port starts at 0 before Create's initializer runs.
        /// </summary>
        private SoapFirmwareUpdateParams2():this(string.Empty,0,string.Empty,string.Empty)
        {
        }

        private SoapFirmwareUpdateParams2(String hostName,int portNumber, String path, String masterFileName):this (string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty)
        {
        }

        private SoapFirmwareUpdateParams2(String hostName, String ipv4, String ipv6,
                               int portNumber, String path,
                               String masterFileName):base()
        {
            HostName = hostName;
            Ipv4Address = ipv4;
            Ipv6Address = ipv6;
            PortNumber = portNumber;
            Path = path;
            MasterFileName = masterFileName;
        }

        /// <summary>
        /// Sets Ipv4Address, PortNumber, Path and MasterFileName through the initializer. HostName
        /// and Ipv6Address stay empty strings.
        /// </summary>
        public static SoapFirmwareUpdateParams2 Create(string ipv4, int portNumber, string path, string masterFileName)
        {
            return new SoapFirmwareUpdateParams2()
                       {
                           Ipv4Address = ipv4,
                           PortNumber = portNumber,
                           Path = path,
                           MasterFileName = masterFileName
                       };
        }

        /// <summary>
        /// Builds a one-line, semicolon-separated dump of every field for the send log, printing
        /// null for any string property that is null.
        /// </summary>
        public override String ToString()
        {
            var result = new System.Text.StringBuilder();

            result.AppendFormat(" HostName: {0};", HostName ?? "null");
            result.AppendFormat(" Ipv4Address: {0};", Ipv4Address ?? "null");
            result.AppendFormat(" Ipv6Address: {0};", Ipv6Address ?? "null");
            result.AppendFormat(" PortNumber: {0};", PortNumber);
            result.AppendFormat(" Path: {0};", Path ?? "null");
            result.AppendFormat(" MasterFileName: {0};", MasterFileName ?? "null");

            return result.ToString();
        }
    }
}
