/*
 * Pushes firmware to a device by serving the file from a local HTTP server and sending the device
 * a KCFG update command over TCP. It then waits for the device to reboot and checks each firmware
 * type's version over SNMP. Upgrade runs the whole sequence in one call: status check, server
 * start, command send, a sysUpTime reboot wait, an optional TCP wait for a CODE 2000 reply, and
 * the version check. mergeOptionalLanguages builds the version list that Upgrade indexes, with
 * every Optional Language entry folded into one slot. Results go into the shared firmware.Results
 * dictionary under its own lock, and isFinished is read under lock(this) at each waiting stage.
 */
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Proxy;
using Fenvevo.Core.Proxy.Sockets;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Relies on inherited helpers such as WriteLog, IsStatusUpgradable, checkResult,
    /// checkOptionalCassettesVersion and Finish, and overrides only Upgrade.
    /// </summary>
    internal sealed class WiseCore4FirmwareUpgrader : WiseCore3FirmwareUpgrader
    {
        /// <summary>
        /// Same as passing forceIPv4 = false, so the branch in Upgrade that binds the server to an
        /// IPv4 address for an IPv6 device is never taken.
        /// </summary>
        public WiseCore4FirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {
        }

        public WiseCore4FirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }


        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted, 0);

            // Both strings are split on ':' with empty entries dropped. When Optional Language
            // types exist, firmwareVersions has fewer entries than firmwareTypes, and the version
            // check at the end maps between them with optLangIndex.
            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            string[] firmwareVersions = mergeOptionalLanguages(firmware).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            // hasOptional is true when firmware.Optional is non-empty, and is only passed on to
            // ObtainPreUpgradeVersions.
            bool hasOptional = !string.IsNullOrEmpty(firmware.Optional);

            // Logging stops at the shorter array so neither index can run past its end.
            int count = Math.Min(firmwareTypes.Length, firmwareVersions.Length);

            // Print firmware list for check.
            for (int i = 0; i < count; i++)
            {
                WriteLog(target, firmwareTypes[i] + " : " + firmwareVersions[i], false);
            }

            // WCP has patch for this function.
            ObtainPreUpgradeVersions(firmwareTypes, target, hasOptional);

            // The server agent and device communicator come from factories and are used for the
            // whole upgrade. Every exit after the server has started calls StopServer before
            // Finish.
            IHttpServerAgent server = HttpServerAgentFactory.GetHttpServerAgent();
            string strErrMsg = "";
            IDeviceCommunicator deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor ();

            bool isSendSucceeded;
            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);
                System.Threading.Thread.Sleep(800);

                // Check the device status.
                string status;
                // A non-upgradable state stops the upgrade only when a status string came back; a
                // null status lets the upgrade go on.
                if (!IsStatusUpgradable(target.SnmpParams, out status) && status != null)
                {
                    return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(status)), 1);
                }
                WriteLog(target, StringResources.StatusOK, 20);
                System.Threading.Thread.Sleep(800);

                // Start HttpServer
                string fileName;
                string command;
                try
                {
                    fileName = firmware.FirmwareFileInfo.Name;
                    IPAddress deviceAddress = IPAddress.Parse(target.Address);
                    if (deviceAddress.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        // For V6 addresses, it needs to send IPv4 address to device for firmware update of Color Table.
                        HttpServerBindingParams addrparams = new HttpServerBindingParams();
                        addrparams.Address = GetFirstIPv4();
                        server.StartServer(addrparams, deviceAddress);
                    }
                    else
                    {
                        server.StartServer(deviceAddress);
                    }
                    // The command carries the server URL, the server-side path of the firmware
                    // file and its bare file name, ends with EXIT;, and is sent as a single TCP
                    // write.
                    command =   "!R! KCFG \"UPDT\", \"network\",\"mix\",\"" +
                                server.GetServerUrl() + "\",\"" + server.GetServerFilePath(firmware.FirmwareFileInfo.FullName) + "\",\"" + fileName + "\";EXIT;";
                }
                catch (HttpServerException ex)
                {
                    // An HttpServerException here ends the upgrade with the generic UnknownErr;
                    // the detail goes only to the log.
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                // Send command
                TcpParams tcpParams = target.TcpParams;

                // WCP needs the longer Timeout.(12000 msec)
                tcpParams.Timeout = 12000;

                WriteLog(target, "Sending firmware update command to device. Master file: " + fileName, false);

                // Success is judged only by the write's ErrorStatus being 0. No reply from the
                // device is read at this point.
                isSendSucceeded = deviceAccessor.TcpWriteData(tcpParams, command).ErrorStatus == 0;

                WriteLog (target, StringResources.SendingCommandOK, 25);
                Thread.Sleep (800);
                WriteLog (target, StringResources.Upgrading___, 30);
            }
            catch (Exception ex)
            {
                // Stop HttpServer
                server.StopServer ();

                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            if (!isSendSucceeded)
            {
                // strErrMsg is not assigned before this point, so a failed send always finishes
                // with UnknownErr.
                if (strErrMsg.Length == 0)
                {
                    strErrMsg = StringResources.UnknownErr;
                }

                // Stop HttpServer
                server.StopServer ();

                return Finish (target, strErrMsg, 1);
            }

            // A new SnmpParams built from target.SnmpParams.ToHashtable() gets a 2000 ms timeout
            // and one retry, so each reboot poll returns quickly.
            SnmpParams sysUpTimeParams = new SnmpParams (target.SnmpParams.ToHashtable());
            sysUpTimeParams.Timeout = 2000;
            sysUpTimeParams.Retry = 1;

            // Waiting the results.
            long prevSysUpTime = -1;

            // Each pass reads sysUpTime, and a value lower than the last reading means the counter
            // restarted, so the device rebooted. With prevSysUpTime starting at -1, the readings
            // 5000, 5050, 120 end the wait on the third pass. A null reply ends the wait at once.
            // An unparseable reply leaves prevSysUpTime unchanged but still counts toward the cap.
            for (int i = 0; ; i++)
            {
                WriteLog(target, "Waiting device reboot..." + i + " iteration", false);

                string sysUpTimeStr = deviceAccessor.SnmpGetSysUpTime(sysUpTimeParams);

                if (sysUpTimeStr != null)
                {
                    long sysUpTime;
                    if (long.TryParse(sysUpTimeStr, out sysUpTime))
                    {
                        if (sysUpTime < prevSysUpTime)
                        {
                            WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", sysUpTime, prevSysUpTime), false);
                            prevSysUpTime = sysUpTime;
                            break;
                        }
                        prevSysUpTime = sysUpTime;
                    }

                    // DolphinNet, Cassiopea and 5thPlus targets get a 3600-pass cap and all others
                    // 360. Each pass also spends the SNMP call's own time, so real waits run
                    // longer than the 0.5 s per pass the comments assume.
                    if (isDolphinNet(target) || isCassiopea(target) ||  is5thPlus(target))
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

                    WriteLog(target, "Waiting device reboot...Device responded " + sysUpTimeStr + ". Waiting...", false);
                    Thread.Sleep (500);
                }
                else
                {
                    WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                    break;
                }
            }

            // immediateAction skips the TCP status phase below for the three long-wait families.
            // It also shortens the pause before the version check from 40 s to 5 s.
            bool immediateAction = false;
            if (isDolphinNet(target) || isCassiopea(target) || is5thPlus(target) )
            {
                immediateAction = true;
            }
            else
            {
                int retryCount = 0;
                bool isRSP2000 = false;
                strErrMsg = "";

                TcpParams tcpStatusParams = target.TcpParams;
                // This timeout of 30000 ms is used for the socket's send and receive timeouts and
                // for each receive wait below.
                tcpStatusParams.Timeout = 30000;

                IPAddress deviceAddress;
                if (!IPAddress.TryParse(tcpStatusParams.Address, out deviceAddress))
                {
                    isSendSucceeded = false;
                }

                // Wait until the device leaves normal mode.
                bool isDeviceNormalMode = true;
                WriteLog(target, "isDeviceNormalMode = true", false);
                // This loop polls SNMP every 0.5 s until the System Package firmware query returns
                // empty, which is read as the device having left normal mode, or until the same
                // 360-iteration cap as the reboot wait is passed.
                int normalModeCount = 0;
                while (isDeviceNormalMode)
                {
                    WriteLog(target, "Device is in normal mode.. ", false);
                    if (!isDeviceAlive(sysUpTimeParams, target))
                    {
                        isDeviceNormalMode = false;
                    }
                    else if (++normalModeCount > 360) // 360 * 0.5sec = 180sec = 3 min
                    {
                        WriteLog(target, "Device stayed in normal mode during 3 minutes. Proceeding...", false);
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
                // This line is logged both when the device left normal mode and when the 3-minute
                // cap was passed.
                WriteLog(target, "Device has entered FW update mode", false);

                // The socket is created through ProxyManager with the device address's family, so
                // IPv4 and IPv6 targets both work.
                ProxySocket socket = ProxyManager.CreateSocket(deviceAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                socket.SendTimeout = tcpStatusParams.Timeout;
                socket.ReceiveTimeout = tcpStatusParams.Timeout;
                WriteLog(target, "ProxyManager.CreateSocket Completed...", false);

                // Establish the connection with the device.
                int connectRetryCount = 0;
                // Tries to connect once per second after a 1 s sleep. The loop ends on the first
                // successful Connect or when isFinished is set. It also ends after 121 failed
                // attempts, which clear isSendSucceeded and so skip the receive loop.
                while (isSendSucceeded)
                {
                    try
                    {
                        lock (this)
                        {
                            if (isFinished)
                            {
                                break;
                            }
                        }
                        WriteLog(target, "Establishing connection [Sleeping](" + (connectRetryCount + 1) + ")...", false);
                        Thread.Sleep(1000);
                        WriteLog(target, "Establishing connection [Connecting](" + (connectRetryCount + 1) + ")...", false);
                        socket.Connect(deviceAddress, tcpStatusParams.Port);
                        WriteLog(target, "Connected...", false);
                    }
                    catch (Exception)
                    {
                        WriteLog(target, "Establishing connection [Exception](" + (connectRetryCount + 1) + ")...", false);
                        if (++connectRetryCount > 120)
                        {
                            isSendSucceeded = false;
                        }
                        continue;
                    }
                    break;
                }

                // One 65535-byte buffer is reused on every pass, and only the bytes actually
                // received are decoded.
                byte[] receiveBuffer = new byte[65535];
                // Each pass waits up to the 30 s timeout for data and scans it for a CODE element
                // holding 2000, which ends the loop. Because of the retryCount condition the loop
                // runs at most 10 passes.
                while (isSendSucceeded && retryCount < 10)
                {
                    try
                    {
                        lock (this)
                        {
                            if (isFinished)             // exit receiving tcp
                            {
                                break;
                            }
                        }
                        DateTime startTime = DateTime.Now;

                        WriteLog(target, "XML Check Result (Attempt No " + (retryCount + 1) + "): Waiting for TCP response from device...", false);
                        int receiveDataSize;
                        try
                        {
                            WriteLog(target, "Waiting for data (" + (retryCount + 1) + ")...", false);
                            FirmwareUpgrader.Receive(socket, receiveBuffer, 0, receiveBuffer.Length, tcpStatusParams.Timeout, out receiveDataSize);
                            WriteLog(target, "Buffer filled (" + (retryCount + 1) + ")...", false);
                        }
                        catch (ReceiveTimeoutException tiex)
                        {
                            // On a receive timeout, the bytes that did arrive are still decoded
                            // and scanned.
                            receiveDataSize = tiex.Received;
                            WriteLog(target, "Waiting for data [timeout](" + (retryCount + 1) + ")... received = " + receiveDataSize, false);
                        }
                        // Encoding.ASCII turns non-ASCII bytes into '?', which leaves the CODE
                        // tags and digits intact.
                        string response = Encoding.ASCII.GetString(receiveBuffer, 0, receiveDataSize);
                        WriteLog(target, "Response recieved: " + response, false);
                        // create complete string of response, its the chunk of XML
                        if (!string.IsNullOrEmpty(response))
                        {

                            WriteLog(target, response, false);
                            int index = 0;
                            int len = response.Length;
                            // Scans for the first <CODE>...</CODE> pair. If its content is not
                            // 2000, the text up to and including the '<' of that </CODE> is cut
                            // off and the scan repeats. For <CODE>1000</CODE><CODE>2000</CODE>,
                            // the first pass reads 1000 and the rest becomes
                            // /CODE><CODE>2000</CODE>; the second pass reads 2000. When no </CODE>
                            // is left, index is -1 and the loop ends.
                            while (index < len && index != -1)
                            {
                                int iCodeBeginIndex = response.IndexOf ("<CODE>");
                                index = response.IndexOf ("</CODE>");
                                if (iCodeBeginIndex >= 0 && index >= 0 && response.Substring (iCodeBeginIndex+6, index-(iCodeBeginIndex+6)).Equals ("2000"))
                                {
                                    isRSP2000 = true;
                                    break;
                                }

                                response = response.Substring(index+1, len - (index+1));
                                len = response.Length;
                            }
                        }
                        else
                        {
                            // An empty read sleeps off what is left of the timeout measured from
                            // startTime, so each empty pass takes about the full 30 s. For
                            // example, an empty result after 4200 ms sleeps 25800 ms.
                            DateTime ts2 = DateTime.Now;
                            TimeSpan ts3 = ts2 - startTime;
                            if (ts3.TotalMilliseconds < tcpStatusParams.Timeout)
                            {

                                try
                                {
                                    Thread.Sleep(Convert.ToInt32(tcpStatusParams.Timeout - ts3.TotalMilliseconds));
                                }
                                catch (ThreadInterruptedException tiex)
                                {
                                    // Stop HttpServer
                                    server.StopServer();
                                    return Finish(target, tiex.Message, 1);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {

                        // Any other exception is only logged. The pass still counts toward
                        // retryCount and the loop continues.
                        WriteLog(target, "WiseCore4FirmwareUpgrader caught exception.\n" + ex.Message, false);
                    }

                    if (isRSP2000)
                    {
                        break;
                    }
                    if (strErrMsg.Length > 0)
                    {
                        // Stop HttpServer
                        server.StopServer();                  // exit receiving tcp

                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + strErrMsg);

                        // May have sent a fw that causes device to hang and not respond to TCP messages
                        return Finish(target, StringResources.UnknownErr, 1);
                    }

                    // isFinished is checked again after the scan, so once it is set the loop ends
                    // even without a CODE 2000 reply.
                    lock (this)
                    {
                        if (isFinished)
                        {
                            break;
                        }
                    }

                    retryCount++;

                    // Hitting the colour table cap clears isSendSucceeded, so the method ends with
                    // NoResponse. The other two caps leave isSendSucceeded true and go on to the
                    // version check.
                    if (isColorTableFirmware (firmware) && retryCount > 60) // for color table wait for 300sec or 5mins
                    {
                        WriteLog (target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
                        isSendSucceeded = false;
                        break;
                    }
                    else if ((isDiscovery2 (target) && retryCount > 54) || retryCount > 108)
                    {
                        break;
                    }
                }
            }

            bool isFinishedSoap;
            // isFinished is copied once under the lock, and that copy decides whether the version
            // check runs.
            lock (this)
            {
                isFinishedSoap = isFinished;
            }

            Thread.Sleep(2000);
            if (isSendSucceeded && !isFinishedSoap)
            {
                WriteLog(target, StringResources.VerifyingResults, 80);

                // Confirm updated version.
                try
                {
                    if (immediateAction)
                    {
                        Thread.Sleep(5000);
                    } 
                    else 
                    {
                        Thread.Sleep (40000);
                    }
                }
                catch (ThreadInterruptedException)
                {
                }

                // result starts as success (0, empty message) and is overwritten only by failing
                // checks.
                UpgradeResult result = new UpgradeResult ();
                result.Result = 0;
                result.Message = "";

                // For performance
                int optLanguageStart = -1;
                int optLangIndex = 0;
                // firmwareTypes can hold several Optional Language entries while firmwareVersions
                // holds them in one slot, so optLangIndex tracks the version slot. With Category
                // System:Optional Language:Optional Language:Engine and Version S1:L1:L2:E1, the
                // versions are [S1, L1;L2, E1]. System checks S1, both languages check L1;L2, and
                // Engine checks E1.
                for (int i = 0; i < firmwareTypes.Length; i++)
                {
                    if (firmwareTypes[i].Equals("Optional Cassette"))
                    {
                        // Optional cassette
                        checkOptionalCassettesVersion(target, firmwareVersions[optLangIndex], ref result, i);
                        optLangIndex++;
                    }
                    else
                    {
                        int versionIdx = optLangIndex;
                        if (firmwareTypes[i].Equals("Optional Language") && optLanguageStart == -1)
                        {
                            optLanguageStart = optLangIndex;
                        }
                        else if (firmwareTypes[i].Equals("Optional Language") && optLanguageStart >= 0)
                        {
                            versionIdx = optLanguageStart;
                        }

                        // optLangIndex advances once per type, except for a later Optional Language,
                        // which is checked against the merged language entry.
                        UpgradeResult upgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], firmwareVersions[versionIdx], target);

                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + upgradeResult.Message, false);

                        // Each result is keyed by address, type and position i, so repeated types
                        // get separate keys. A key that already exists is overwritten. The lock
                        // guards the dictionary shared through firmware.
                        FirmwareResultKey resultKey = new FirmwareResultKey (target.Address, firmwareTypes [i], i);
                        lock (firmware.Results)
                        {
                            if (firmware.Results.ContainsKey (resultKey))
                            {
                                firmware.Results [resultKey] = upgradeResult;
                            }
                            else
                            {
                                firmware.Results.Add (resultKey, upgradeResult);
                            }
                        }

                        // The overall result keeps the code and message of the last failing type.
                        // A NoResponse failure stops checking the remaining types.
                        if (upgradeResult.Result != 0)
                        {
                            result.Result = upgradeResult.Result;
                            result.Message = upgradeResult.Message;

                            // Stop if no response
                            if (StringResources.NoResponse.Equals (upgradeResult.Message))
                            {
                                break;
                            }
                            else
                            {
                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] + StringResources.VersionCheckFailed, false);
                            }
                        }
                        if (versionIdx == optLangIndex)
                            optLangIndex++;
                    }
                }

                // Stop HttpServer
                server.StopServer();

                return Finish(target, result.Message, result.Result);
            }

            // Stop HttpServer
            server.StopServer();
            // Reached when the connect or receive stage cleared isSendSucceeded or isFinished was
            // set; the upgrade ends as NoResponse.
            return Finish (target, StringResources.NoResponse, 1);
        }

        // Merge the Default language version and Optional Language versions into a single version string.
        //      Default:Default Language:Optional Language:Optional Language:....
        private string mergeOptionalLanguages(Firmware firm)
        {
            // Without any Optional Language type, the Version string is returned unchanged.
            if (!firm.Category.Contains("Optional Language"))
            {
                return firm.Version;
            }
            string[] firmwareTypes = firm.Category.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            string[] firmwareVersions = firm.Version.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            string returnStr = "";
            string optionalLanguageVersionString = "";
            int optLangStart = -1;

            List<string> types = new List<string>();

            // Language versions are joined with ';' into one string, and optLangStart keeps the
            // position of the first language type in the full list. Every type before that
            // position is a non-language type, so the position equals the number of non-language
            // versions emitted before the joined string.
            for (int index = 0; index < firmwareTypes.Length; index++)
            {
                if (firmwareTypes[index].Equals("Optional Language", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (optLangStart == -1)
                    {
                        optLangStart = index;
                    }
                    optionalLanguageVersionString += firmwareVersions[index] + ";";
                }
                else
                {
                    types.Add(firmwareVersions[index]);
                }
            }
            // When every type is Optional Language, the joined string without its trailing ';' is
            // the whole result, e.g. L1;L2.
            if (types.Count == 0)
            {
                // only optional languages
                return optionalLanguageVersionString.Substring(0, optionalLanguageVersionString.Length - 1);
            }

            int foreachIndex = 0;
            foreach (string type in types)
            {
                if (optLangStart == foreachIndex)
                {
                    returnStr += optionalLanguageVersionString.Substring(0, optionalLanguageVersionString.Length - 1) + ":";
                }

                returnStr += type + ":";
                foreachIndex++;
            }
            // Covers languages placed after all other types, where the foreach never reaches
            // optLangStart.
            if (foreachIndex == optLangStart)
            {
                // optional language is last
                returnStr += optionalLanguageVersionString.Substring(0, optionalLanguageVersionString.Length - 1) + ":";
            }
            // Drops the trailing ':', giving e.g. S1:L1;L2:E1 for languages at position 1.
            returnStr = returnStr.Substring(0, returnStr.Length - 1);
            return returnStr;
        }

        /// <summary>
        /// True only when the SNMP absolute name is non-empty and equals target.ModelName with
        /// ordinal, case-sensitive comparison.
        /// </summary>
        private bool isDeviceUp(SnmpParams myParams, UpgradeTarget target)
        {
            string absoluteName = DeviceCommunicatorFactory.GetDeviceAccessor().SnmpGetAbsoluteName(myParams);
            if ( !String.IsNullOrEmpty(absoluteName) && absoluteName.Equals(target.ModelName)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True while the SNMP System Package firmware query returns a non-empty string. A null or
        /// empty reply counts as not alive, which the normal-mode wait in Upgrade reads as the
        /// device having left normal mode.
        /// </summary>
        private bool isDeviceAlive(SnmpParams myParams, UpgradeTarget target)
        {
            WriteLog(target, "Getting firmware version for System Package...", false);
            string firmVersion = DeviceCommunicatorFactory.GetDeviceAccessor().SnmpGetSystemFirmware2(myParams);
            WriteLog(target, "Get System Package firmware version.. result = " + firmVersion, false);

            if (!String.IsNullOrEmpty(firmVersion)) {
                return true;
            }
            return false;
        }
    }
}
