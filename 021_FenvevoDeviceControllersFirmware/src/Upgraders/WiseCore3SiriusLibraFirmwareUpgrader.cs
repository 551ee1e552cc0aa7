/*
 * Upgrades a multifunction device by having it fetch firmware from a local HTTP server, then
 * confirms the new versions. Upgrade sends a text command over TCP, then waits for a reboot by
 * polling SNMP sysUpTime. A drop in uptime counts as a reboot, as does the device no longer
 * answering. For models outside the Cassiopea, DolphinNet and 5thPlus groups, Upgrade next
 * reconnects over TCP and reads XML replies until a result code of 2000 arrives. Finally it
 * compares each firmware type's version with the expected one and records each outcome in
 * firmware.Results. mergeOptionalLanguages collapses the version entries of repeated Optional
 * Language types so that version positions line up with the verification loop.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using log4net;
using Fenvevo.Core.Services.Soap.FeatureExtention;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using Fenvevo.Device.Controllers.FirmwareController.PingStatus;
using Fenvevo.Device.Controllers.FirmwareController.TcpStatus;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Proxy.Sockets;
using PasswordEncrypt;
using System.Net.NetworkInformation;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Diagnostics;

#endregion

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Inherits status checks, version checks, logging, Finish and the finished flag from
    /// WiseCore3FirmwareUpgrader. Only Upgrade is overridden here.
    /// </summary>
    internal sealed class WiseCore3SiriusLibraFirmwareUpgrader : WiseCore3FirmwareUpgrader
    {
        #region Constructors

        public WiseCore3SiriusLibraFirmwareUpgrader(Firmware firmware) : base(firmware,false) { }
        public WiseCore3SiriusLibraFirmwareUpgrader(Firmware firmware,bool forceIPv4) : base(firmware,forceIPv4) { }
        #endregion

        #region Public Methods

        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted, 0);

            // firmwareTypes keeps one entry per category, including repeated Optional Language
            // entries. typesVersions has all language versions merged into a single slot, so the
            // two arrays are matched by the index bookkeeping in the verification loop rather than
            // position by position.
            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            string[] typesVersions = mergeOptionalLanguages(firmware).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            bool isScanerIncluded = string.IsNullOrEmpty(firmware.Optional) ? false : true;

            // Only pairs that exist in both arrays are logged. The counts can differ once the
            // language versions are merged.
            int countTypes = Math.Min(firmwareTypes.Length, typesVersions.Length);
            for (int i = 0; i < countTypes; i++)
            {
                WriteLog(target, firmwareTypes[i] + " : " + typesVersions[i], false);
            }

            ObtainPreUpgradeVersions(firmwareTypes, target, isScanerIncluded);


            IHttpServerAgent agent = HttpServerAgentFactory.GetHttpServerAgent();


            bool result;

            string errMsg = "";
            var deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();
            try
            {

                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);



                string statusCode;
                // The upgrade aborts only when the check fails and also returns a status code. A
                // failed check with a null code lets it continue.
                if (!IsStatusUpgradable(target.SnmpParams, out statusCode))
                {
                    if (statusCode != null)
                    {
                        return Finish(target,
                            string.Format(StringResources.StatusError,
                                LocalizeManager.GetLocalized(statusCode)),
                            1);
                    }
                }

                WriteLog(target, StringResources.StatusOK, 20);
                Thread.Sleep(800);


                string param;
                string srcFileName;
                try
                {
                    srcFileName = firmware.FirmwareFileInfo.Name;

                    IPAddress address = IPAddress.Parse(target.Address);

                    // For an IPv6 target with forced IPv4, the server is bound to the first local
                    // IPv4 address.
                    if (address.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        var bindingParams = new HttpServerBindingParams();
                        bindingParams.Address = GetFirstIPv4();
                        agent.StartServer(bindingParams, address);
                    }
                    else
                    {
                        agent.StartServer(address);
                    }

                    // The device is told the server URL, the server-side file path and the source
                    // file name in one quoted, comma-separated command ending in EXIT.
                    param =
                        "!R! KCFG \"UPDT\", \"network\",\"mix\",\"" +
                        agent.GetServerUrl() + "\",\"" +
                        agent.GetServerFilePath(firmware.FirmwareFileInfo.FullName) + "\",\"" +
                        srcFileName + "\";EXIT;";
                }
                catch (HttpServerException ex)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                TcpParams tcpParams = target.TcpParams;
                tcpParams.Timeout = 12000;

                WriteLog(target, "Sending firmware update command to device. Master file: " + srcFileName, false);

                // Success of the send means only that the TCP write reported ErrorStatus 0. It
                // does not mean the device accepted the firmware.
                result = deviceAccessor.TcpWriteData(tcpParams, param).ErrorStatus == 0;

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);
                WriteLog(target, StringResources.Upgrading___, 30);
            }
            catch (Exception exc)
            {
                agent.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + exc.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            if (!result)
            {
                // errMsg has not been set by this point, so a failed send always finishes with
                // UnknownErr.
                if (errMsg.Length == 0)
                {
                    errMsg = StringResources.UnknownErr;
                }

                agent.StopServer();

                return Finish(target, errMsg, 1);
            }

            // Builds a separate SnmpParams from the target's values, with a 2 second timeout and
            // one retry, so each reboot probe returns quickly.
            SnmpParams snmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
            snmpParams.Timeout = 2000;
            snmpParams.Retry = 1;


            // Starting at -1 means the first reading can never look like a reboot. For example,
            // with readings 5000, 5050 and then 30, the drop to 30 is taken as the reboot.
            long previousSysUpTime = -1;
            bool deviceWasRestared = false;
            // The loop ends when uptime drops, when SNMP stops answering or reports another model
            // name, or when the iteration cap is reached.
            for (int counterUpTimeout = 0; true; counterUpTimeout++)
            {
                WriteLog(target, "Waiting device reboot..." + counterUpTimeout + " iteration", false);

                if (isDeviceUp(snmpParams, target))
                {
                    var sysUpTime = deviceAccessor.SnmpGetSysUpTime(snmpParams);

                    if (sysUpTime != null)
                    {
                        // try to parse sysUpTime
                        long long_sysUpTime;
                        // A value that does not parse neither counts as a reboot nor replaces the
                        // baseline. The loop keeps waiting.
                        if (long.TryParse(sysUpTime, out long_sysUpTime))
                        {
                            if (long_sysUpTime < previousSysUpTime)
                            {
                                WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", long_sysUpTime, previousSysUpTime), false);
                                deviceWasRestared = true;
                                previousSysUpTime = long_sysUpTime;
                                break;
                            }
                            //otherwise update sys uptime
                            previousSysUpTime = long_sysUpTime;
                        }


                        // With a 500 ms sleep per pass, 3600 passes is about 30 minutes and 720 is
                        // about 6 minutes, plus SNMP time. These match the log messages.
                        if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target))// MNet3 Dolphin, Cassiopea, Libra/Sirius 4th,5th
                        {
                            if (counterUpTimeout > 3600)
                            {
                                WriteLog(target, "Waiting device reboot...Device did not reboot during 30 minutes. Breaking...", false);
                                break;
                            }
                        }
                        else
                        {
                            if (counterUpTimeout > 720)
                            {
                                WriteLog(target, "Waiting device reboot...Device did not reboot during 6 minutes. Breaking...", false);
                                break;
                            }
                        }
                        WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", sysUpTime), false);

                        Thread.Sleep(500);
                    }
                    else
                    {
                        // A missing sysUpTime is treated like an unreachable device, that is, as
                        // the device going down to reboot.
                        WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                        break;
                    }
                }
                else
                {
                    WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                    break;
                }

            }


            // Only models outside these three groups wait for an XML result code over TCP. The
            // others go straight to verification.
            if (!isCassiopea(target) && !isDolphinNet(target) && !is5thPlus(target))// MNet3 Dolphin, Cassiopea, Libra/Sirius 4th,5th
            {

                int counter_2 = 0;

                bool success = false;
                errMsg = "";

                TcpParams tcpParams = target.TcpParams;
                tcpParams.Timeout = 10000;

                IPAddress ipaddress;
                if (!IPAddress.TryParse(tcpParams.Address, out ipaddress))
                {
                    result = false;
                }

                ProxySocket s = new ProxySocket(ipaddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                s.SendTimeout = tcpParams.Timeout;
                s.ReceiveTimeout = tcpParams.Timeout;

                int attempt_to_connect = 0;
                // Each attempt sleeps one second and then connects. The loop stops on the first
                // success, when the finished flag is set, or after 121 failures clear result.
                // Clearing result also skips the XML polling below.
                while (result)
                {
                    try
                    {
                        lock (this)
                        {
                            if (isFinished)
                                break;
                        }
                        WriteLog(target, "Establishing connection [Sleeping](" + (attempt_to_connect + 1) + ")...", false);
                        Thread.Sleep(1000);
                        WriteLog(target, "Establishing connection [Connecting](" + (attempt_to_connect + 1) + ")...", false);
                        s.Connect(ipaddress, tcpParams.Port);

                        WriteLog(target, "Connected...", false);
                    }
                    catch (Exception)
                    {
                        WriteLog(target, "Establishing connection [Exception](" + (attempt_to_connect + 1) + ")...", false);

                        if (++attempt_to_connect > 120)
                        {
                            result = false;
                        }
                        continue;
                    }

                    break;
                }

                byte[] bytes = new byte[65535];

                // After a reboot already seen in the first loop, the uptime baseline is refreshed.
                // A later drop then reveals only a second reboot.
                if (deviceWasRestared)
                {
                    if (isDeviceUp(snmpParams, target))
                    {
                        var sysUpTimeStr = deviceAccessor.SnmpGetSysUpTime(snmpParams);
                        long sysUpTime;
                        if (sysUpTimeStr != null && long.TryParse(sysUpTimeStr, out sysUpTime))
                        {
                            previousSysUpTime = sysUpTime;
                        }
                    }
                }



                // Up to 30 polls are made, each waiting up to the 10 second TCP timeout for data.
                while (result && counter_2 < 30)
                {
                    try
                    {
                        lock (this)
                        {
                            if (isFinished)
                                break;
                        }

                        DateTime dateBeforeReceiving = DateTime.Now;

                        Log.Debug("counter result" + counter_2);

                        WriteLog(target, "XML Check Result (Attempt No " + (counter_2 + 1) + "): Waiting for TCP response from device...", false);

                        int received;
                        try
                        {
                            WriteLog(target, "Waiting for data (" + (counter_2 + 1) + ")...", false);
                            // A receive timeout is not a failure. The exception carries the count
                            // of bytes already read, and that partial buffer is still searched.
                            Receive(s, bytes, 0, bytes.Length, tcpParams.Timeout, out received);

                            WriteLog(target, "Buffer filled (" + (counter_2 + 1) + ")...", false);
                        }
                        catch (ReceiveTimeoutException excpt)
                        {
                            received = excpt.Received;
                            WriteLog(target, "Waiting for data [timeout](" + (counter_2 + 1) + ")... received = " + received, false);
                            // Now we have partial buffer - maybe something for diagstaus is there, too.
                        }

                        String responseData = Encoding.ASCII.GetString(bytes, 0, received);

                        WriteLog(target, "Response recieved: " + responseData, false);
                        if (!string.IsNullOrEmpty(responseData))
                        {
                            WriteLog(target, responseData, false);
                            int index = 0;
                            int sLenM1 = responseData.Length;
                            // Scans for a <CODE>...</CODE> pair whose text is 2000. For
                            // "<CODE>1000</CODE><CODE>2000</CODE>", the first pair holds 1000, so
                            // the text is cut just past the first closing tag's '<'. On the next
                            // pass the 2000 pair is found. When no closing tag remains, index
                            // becomes -1 and the scan stops.
                            while (index < sLenM1 && index != -1)
                            {
                                int tagStart = responseData.IndexOf("<CODE>");

                                index = responseData.IndexOf("</CODE>");
                                if (tagStart >= 0 && // <CODE> tag was found
                                    index >= 0 && // </CODE> tag was found
                                    responseData.Substring(tagStart + 6, index - (tagStart + 6)).Equals("2000"))
                                {
                                    success = true;
                                    break;
                                }
                                responseData = responseData.Substring(index + 1, sLenM1 - (index + 1));
                                sLenM1 = responseData.Length;
                            }
                        }
                        //If there's nothing in the tcp packet but our approach is to wait 'timeout' anyway.
                        else
                        {
                            // An empty read sleeps for whatever is left of the timeout, so every
                            // poll lasts about the same time even when data comes back at once.
                            DateTime dateAfterReceiving = DateTime.Now;
                            TimeSpan waitingTime = dateAfterReceiving - dateBeforeReceiving;
                            if (waitingTime.TotalMilliseconds < tcpParams.Timeout)
                            {
                                try
                                {
                                    Thread.Sleep(System.Convert.ToInt32(tcpParams.Timeout - waitingTime.TotalMilliseconds));

                                }
                                catch (ThreadInterruptedException excpt)
                                {
                                    agent.StopServer();
                                    // An interrupted sleep ends the whole upgrade, using the
                                    // exception message and code 1.
                                    return Finish(target, excpt.Message, 1);
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Other exceptions during a poll are only logged. The poll is counted and
                        // the loop continues.
                        WriteLog(target, "WiseCore3FirmwareUpgrader caught exception.\n" + exc.Message, false);
                    }

                    if (success)
                    {
                        break;
                    }

                    if (errMsg.Length > 0)
                    {
                        agent.StopServer();
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + errMsg);
                        return Finish(target, StringResources.UnknownErr, 1);
                    }

                    // Maybe the printer is still upgrading teh firmware
                    // It looks like occasionally the printer will continue to spit out connect refused so...
                    // Before we move on to the next poll, lemme check firmware upgrade is really complete.

                    // If we are already done with the upgrade, there's no point of going through the rest.
                    lock (this)
                    {
                        if (isFinished)
                            break;
                    }


                    // MWG models skip the SNMP check and rely only on the XML replies.
                    if (!Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.isDeviceMwg(target.ModelName))
                    {
                        if (isDeviceUp(snmpParams, target))
                        {
                            var sysUpTime = deviceAccessor.SnmpGetSysUpTime(snmpParams);

                            if (sysUpTime != null)
                            {
                                WriteLog(target, string.Format("Checking device reboot (2nd time)...Device responded {0}", sysUpTime), false);

                                // If no reboot was seen earlier and the device answers with the
                                // right model name, waiting for XML stops here. Verification
                                // follows.
                                if (deviceWasRestared == false)
                                {
                                    WriteLog(target, "Checking device reboot (2nd time)...Device responded. Stop waiting XML status", false);
                                    break;
                                }
                                // try to parse sysUpTime
                                long long_sysUpTime;
                                if (long.TryParse(sysUpTime, out long_sysUpTime))
                                {
                                    // When a reboot was already seen, only a further drop in
                                    // uptime ends the XML wait.
                                    if (long_sysUpTime < previousSysUpTime)
                                    {
                                        WriteLog(target, string.Format("Waiting device reboot (2nd time)...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", long_sysUpTime, previousSysUpTime), false);
                                        break;
                                    }
                                    //otherwise update sys uptime
                                    previousSysUpTime = long_sysUpTime;
                                }

                            }
                        }

                        WriteLog(target, "Checking device reboot (2nd time)...Device did not respond. Continuing waiting XML status...", false);
                    }


                    counter_2++;

                    if (WiseCore3FirmwareUpgrader.isColorTableFirmware(firmware) && counter_2 > 60)
                    {
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
                        result = false;
                        break;
                    }
                    else if ((isDiscovery2(target) && counter_2 > 54) || counter_2 > 108)
                    {
                        break;
                    }
                }
            }

            bool finished;
            // isFinished is read under the same lock as the polling loops, so a finish recorded
            // elsewhere suppresses verification.
            lock (this)
            {
                finished = isFinished;
            }


            // Verification runs only if the send, the connection and the polling all kept result
            // true and the upgrade was not finished elsewhere. Otherwise the upgrade ends with
            // NoResponse.
            if (result && !finished)
            {
                WriteLog(target, StringResources.VerifyingResults, 80);

                DateTime beforeVerificationTime = DateTime.Now;
                EstablishConnection(target, deviceAccessor);
                DateTime afterVerificationTime = DateTime.Now;
                TimeSpan totalVerificationTime = afterVerificationTime - beforeVerificationTime;

                UpgradeResult upgradeResult;

                upgradeResult = new UpgradeResult();
                upgradeResult.Result = 0;
                upgradeResult.Message = "";

                // index2 is the next unused slot in typesVersions. index1 remembers the slot of
                // the merged language versions, so repeated Optional Language types all check
                // against that one slot.
                int index1 = -1;
                int index2 = 0;

                int failedCounter = 0;

                for (int i = 0; i < firmwareTypes.Length; i++)
                {
                    if (firmwareTypes[i].Equals("Optional Cassette"))
                    {
                        // An Optional Cassette type always takes the next slot and advances
                        // index2.
                        checkOptionalCassettesVersion(target, typesVersions[index2], ref upgradeResult, i);
                        index2++;
                    }
                    else
                    {
                        // On models flagged for slow boot-up, the Fax version is checked only
                        // after a one minute pause.
                        if (firmwareTypes[i].Equals("Fax") && (Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.isDeviceSupportsSlowDeviceBootup(target.ModelName)))
                        {
                            WriteLog(target, "Device supports slow bootup. Thread.Sleep for 1 minute.", false);
                            Thread.Sleep(60000);
                        }

                        int versionIndex = index2;
                        // Given types Main, Optional Language, Optional Language, Engine and
                        // versions 1.0, A;B, 2.0, the first language uses slot 1 and advances
                        // index2 to 2. The second language reuses slot 1, and Engine uses slot 2.
                        if (firmwareTypes[i].Equals("Optional Language") && index1 == -1)
                        {
                            index1 = index2;
                        }
                        else if (firmwareTypes[i].Equals("Optional Language") && index1 >= 0)
                        {
                            versionIndex = index1;
                        }


                        var result1 = checkResult(target.SnmpParams, firmwareTypes[i], typesVersions[versionIndex], target);

                        if (result1.Result != 0)
                        {
                            // verification failed. wait some time and retry
                            if (failedCounter < 3)
                            {
                                Thread.Sleep(30 * 1000);

                                // current firmware is verified again, in order to update 'DeviceVersion' of it
                                i--;

                                failedCounter++;

                                Log.Debug("Upgrade result failed. Retry count: " + failedCounter);
                                Log.Debug("Firmware type index: " + i);

                                continue;
                            }
                        }

                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + result1.Message, false);
                        FirmwareResultKey firmwareResultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);
                        // The key combines address, type and position. An existing entry is
                        // overwritten, so a re-check replaces the earlier result.
                        lock (firmware.Results)
                        {
                            if (firmware.Results.ContainsKey(firmwareResultKey))
                            {
                                firmware.Results[firmwareResultKey] = result1;
                            }
                            else
                            {
                                firmware.Results.Add(firmwareResultKey, result1);
                            }
                        }

                        // The last failing type sets the overall result. A NoResponse failure
                        // stops checking the remaining types. Any other failure is logged and the
                        // loop goes on.
                        if (result1.Result != 0)
                        {
                            upgradeResult.Result = result1.Result;
                            upgradeResult.Message = result1.Message;
                            if (StringResources.NoResponse.Equals(result1.Message))
                            {
                                break;
                            }
                            else
                            {
                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] + StringResources.VersionCheckFailed, false);
                            }
                        }
                        // index2 advances only when this type used its own slot. A repeated
                        // language type borrowing index1 leaves it unchanged.
                        if (versionIndex == index2)
                        {
                            index2++;
                        }
                    }
                }

                agent.StopServer();

                return Finish(target, upgradeResult.Message, upgradeResult.Result);
            }
            else
            {
                agent.StopServer();

                return Finish(target, StringResources.NoResponse, 1);
            }
        }

        /// <summary>
        /// Returns the version string with all Optional Language versions joined by ';' into one
        /// entry at the first language's position. Category "Main:Optional Language:Optional
        /// Language:Engine" with Version "1.0:A:B:2.0" gives "1.0:A;B:2.0".
        /// </summary>
        private string mergeOptionalLanguages(Firmware firm)
        {


            const string ISNSERTFIED_OPTIONAL_LANGUAGE = "Optional Language";
            if (!firm.Category.Contains(ISNSERTFIED_OPTIONAL_LANGUAGE))
            {
                // Without any Optional Language category, the version string is returned
                // unchanged.
                return firm.Version;
            }

            var category = firm.Category.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            var version = firm.Version.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            string newVersion = "";
            string newLanguageVersion = "";

            int index = -1;

            var normalList = new List<string>();

            for (int i = 0; i < category.Length; i++)
            {
                if (category[i].Equals(ISNSERTFIED_OPTIONAL_LANGUAGE, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (index == -1)
                    {
                        index = i;
                    }
                    newLanguageVersion += version[i] + ";";
                }
                else
                {
                    normalList.Add(version[i]);
                }
            }

            if (normalList.Count == 0)
            {
                // When every category is a language, the result is just the joined languages with
                // the trailing ';' removed.
                return newLanguageVersion.Substring(0, newLanguageVersion.Length - 1);
            }
            else
            {
                int counter = 0;
                foreach (string s in normalList)
                {
                    // index equals the number of normal entries before the first language, so the
                    // merged languages go in just before the normal entry at that count.
                    if (index == counter)
                    {
                        newVersion += newLanguageVersion.Substring(0, newLanguageVersion.Length - 1) + ":";
                    }

                    newVersion += s + ":";

                    counter++;
                }
                // When the first language comes after all normal entries, no slot matched inside
                // the loop. The merged entry is appended at the end, as for "Main:Optional
                // Language" giving "1.0:A".
                if (counter == index)
                {
                    newVersion += newLanguageVersion.Substring(0, newLanguageVersion.Length - 1) + ":";
                }
                newVersion = newVersion.Substring(0, newVersion.Length - 1);

                return newVersion;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The device counts as up only when SNMP returns a non-empty model name equal to the
        /// target's. Silence, an empty name or a different model all count as down.
        /// </summary>
        private bool isDeviceUp(SnmpParams myParams, UpgradeTarget target)
        {
            var deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();
            string modelName = deviceAccessor.SnmpGetAbsoluteName(myParams);

            if (!string.IsNullOrEmpty(modelName) && modelName.Equals(target.ModelName))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Fields
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");
        #endregion
    }
}
