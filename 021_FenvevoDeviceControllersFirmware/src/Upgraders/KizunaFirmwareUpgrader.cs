/*
 * Runs a network firmware upgrade of one device and reports the outcome through Finish. The
 * firmware's colon-separated category and version lists are paired and logged, and the device
 * status is checked. The firmware file is then served from a local HTTP server, and a TCP command
 * tells the device where to fetch it. The device's SNMP sysUpTime is then watched for a reboot,
 * and for some models the code waits on a TCP connection for an XML report whose CODE element is
 * 2000. Finally each firmware part's version is polled through checkResult, and per-part results
 * go into the shared firmware.Results dictionary under a lock on that dictionary. The isFinished
 * flag, read under lock(this), lets another thread end the waiting loops early.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using System.Text;
using log4net;
using System.Net;
using System.Net.Sockets;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Upgrader that overrides Upgrade and adds the version-check and model-matching helpers that
    /// the post-reboot verification uses.
    /// </summary>
    internal class KizunaFirmwareUpgrader : FirmwareUpgrader
    {
        /// <summary>
        /// Passes forceIPv4 as false, so an IPv6 device address always makes the HTTP server start
        /// with its default binding for that address.
        /// </summary>
        public KizunaFirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {
        }
        /// <summary>
        /// The flag goes to the base class; Upgrade reads it back as isForceIPv4 when the device
        /// address is IPv6.
        /// </summary>
        public KizunaFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }
        /// <summary>
        /// Returns whatever Finish builds from a message and a code, where 1 marks failure. The
        /// integers passed to WriteLog (0, 10, 20, 25, 30, 80) are progress steps.
        /// </summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            // Progress starts at 0 before any device or server access.
            WriteLog(target, StringResources.UpgradeStarted, 0);

            // Category and Version are parallel lists: "Main:Engine" with "1.0:2.0" gives the
            // pairs (Main, 1.0) and (Engine, 2.0). RemoveEmptyEntries drops empty items such as
            // the middle of "A::B", which shifts later items left in that list.
            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            string[] firmwareVersions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            // Pairing stops at the shorter list, so extra entries in either list are neither
            // logged nor verified by the final loop, which uses the same len.
            int len = Math.Min(firmwareTypes.Length, firmwareVersions.Length);
            for (int i = 0; i < len; i++)
                WriteLog(target, firmwareTypes[i] + " : " + firmwareVersions[i], false);

            // Pre-upgrade:
            ObtainPreUpgradeVersions(firmwareTypes, target);

            // Both agents come from factories. The HTTP server is not running until StartServer
            // inside the inner try, and the later catch blocks and final returns call StopServer.
            IHttpServerAgent httpServer = HttpServerAgentFactory.GetHttpServerAgent();
            string upgradeResult = "";
            IDeviceCommunicator deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();
            bool result;
            try
            {
                // Each progress step here is followed by an 800 ms pause before the next device
                // action.
                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);
				
				string message = null;
				
				// An upgrade only stops here when the status check fails and also supplies a
				// message. A false result with a null message lets the upgrade continue.
				if (!IsStatusUpgradable(target.SnmpParams, out message))
					if (message != null)
						return Finish(target, String.Format(StringResources.StatusError, LocalizeManager.GetLocalized(message)), 1);

                WriteLog(target, StringResources.StatusOK, 20);
                Thread.Sleep(800);

                // Upgrading...
                string url;
                String cmd;
                try
                {
                    // Only the bare file name is taken here; the server-side path of the same file
                    // is obtained separately after the server starts.
                    String tmpFileName = firmware.FirmwareFileInfo.Name;
                    IPAddress deviceAddress = IPAddress.Parse(target.Address);
                    // Only an IPv6 device combined with isForceIPv4 binds the server to the first
                    // local IPv4 address from GetFirstIPv4; every other case lets StartServer
                    // choose from the device address.
                    if (deviceAddress.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        HttpServerBindingParams bp = new HttpServerBindingParams();
                        bp.Address = GetFirstIPv4();
                        httpServer.StartServer(bp, deviceAddress);
                    }
                    else
                    {
                        httpServer.StartServer(deviceAddress);
                    }
                    // The URL and the served path depend on the running server, so both are read
                    // after StartServer.
                    url = httpServer.GetServerUrl();

                    String filePath = httpServer.GetServerFilePath(firmware.FirmwareFileInfo.FullName);

                    // The command carries the server URL, the served file path and the file name
                    // as quoted values, so the device pulls the file from this host rather than
                    // receiving it over the TCP connection.
                    cmd = "!R! KCFG \"UPDT\", \"network\",\"mix\",\"" + url + "\",\"" + filePath + "\",\"" + tmpFileName +
                        "\";EXIT;";
                }
                catch (HttpServerException ex)
                {
                    // A server start or path failure ends the upgrade with UnknownErr before
                    // anything is sent to the device.
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                // The command send is given a 12000 ms timeout.
                var tcpParams = target.TcpParams;
                tcpParams.Timeout = 12000;

                WriteLog(target, "Sending command to device. Command: " + cmd, false);
                // result becomes true only when ErrorStatus is 0. A nonzero status skips every
                // reboot and version step and falls through to the final return with UnknownErr.
                TcpData td = deviceAccessor.TcpWriteData(tcpParams, cmd);
                result = (td.ErrorStatus == 0);

                // Progress 25 and 30 are logged whether or not the send succeeded; result decides
                // what happens after the try block.
                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);

                WriteLog(target, StringResources.Upgrading___, 30);
            }
            catch (Exception ex)
            {
                // Any other exception in the status, command or send steps stops the server, logs
                // the reason and returns UnknownErr with code 1.
                httpServer.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            if (result)
            {
                // A separate SnmpParams built from the target's values carries the short 2000 ms
                // timeout and single retry used for uptime polling. target.SnmpParams keeps its
                // own settings for checkResult.
                var newSnmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
                newSnmpParams.Timeout = 2000; newSnmpParams.Retry = 1;
                // Starting at -1 means the first parsed uptime can never look like a drop, so at
                // least two readings are needed to detect a reboot.
                Int64 prevSysUpTime = -1;
                bool bRebooted = false;
                // Each pass makes one SNMP sysUpTime request and then sleeps 500 ms. The loop ends
                // on an uptime drop (reboot seen), on no SNMP answer (device going down), or on
                // the iteration limit for the model.
                for (int j = 0; ; j++)
                {
                    WriteLog(target, "Waiting device reboot..." + j + " iteration", false);
                    string sysUpTime = deviceAccessor.SnmpGetSysUpTime(newSnmpParams);
                    if (sysUpTime != null)
                    {
                        Int64 currentSysUpTime;
                        if (Int64.TryParse(sysUpTime, out currentSysUpTime))
                        {
                            // Example: readings 5000, then 5050, then 120; 120 < 5050, so the
                            // device counts as rebooted and 120 becomes the new baseline.
                            if (currentSysUpTime < prevSysUpTime)
                            {
                                WriteLog(target, "Waiting device reboot..." +
                                    $"Device's sysUpTime is {currentSysUpTime} < {prevSysUpTime}. Device rebooted. Breaking...",
                                    false);
                                bRebooted = true;
                                prevSysUpTime = currentSysUpTime;
                                break;
                            }
                            prevSysUpTime = currentSysUpTime;
                        }

                        // The limit counts passes, not time. At 500 ms per pass, 3601 passes is
                        // about 30 minutes for the three listed models and 361 passes about 3
                        // minutes for others, plus time spent waiting on SNMP. A reply that does
                        // not parse as a number still uses up a pass.
                        if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target))
                        {
                            if (j > 3600)
                            {
                                WriteLog(target, "Waiting device reboot..." +
                                    "Device did not reboot during 30 minutes. Breaking...", false);
                                break;
                            }
                        }
                        else
                        {
                            if (j > 360)
                            {
                                WriteLog(target, "Waiting device reboot..." +
                                    "Device did not reboot during 3 minutes. Breaking...", false);
                                break;
                            }
                        }
                        WriteLog(target, "Waiting device reboot..." +
                            $"Device responded {sysUpTime}. Waiting...", false);
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // A null reply is taken as the device having stopped answering. The loop
                        // exits with bRebooted still false, and the XML phase runs next.
                        WriteLog(target, "Waiting device reboot..." +
                            "Device do not respond via SNMP. Proceeding...", false);
                        break;
                    }
                }

                // xmlStatusIsChecked is set once a CODE of 2000 is read. bIsAvailable selects the
                // 5 s rather than 40 s wait before verification.
                bool xmlStatusIsChecked = false;
                bool bIsAvailable = false;

                // The TCP/XML wait runs only for models that none of the three codename checks
                // match. Matched models skip it and are treated as available.
                if (!isCassiopea(target) && !isDolphinNet(target) && !is5thPlus(target))
                {
                    int xmlCheckAttemptCount = 0;
                    // A non-empty upgradeResult during the XML loop is what makes the loop end the
                    // upgrade as failed with that text as the reason.
                    upgradeResult = "";

                    // The 10000 ms value serves as the socket send and receive timeout and as the
                    // length of each XML receive attempt.
                    var tcpParamsbk = target.TcpParams;
                    tcpParamsbk.Timeout = 10000;

                    if (!IPAddress.TryParse(tcpParamsbk.Address, out IPAddress ipa))
                        result = false;

                    // One socket is created for the device's address family and reused for every
                    // connect attempt.
                    Socket cli = new Socket(ipa.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    cli.SendTimeout = tcpParamsbk.Timeout;
                    cli.ReceiveTimeout = tcpParamsbk.Timeout;

                    int attemptN = 0;

                    // Each attempt waits 1 s and then connects. Success, or isFinished, exits
                    // through the break statements. Failures are counted, and the 121st failure
                    // clears result, so the XML loop below is skipped.
                    while (result)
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
                            WriteLog(target, "Establishing connection [Sleeping](" + (attemptN + 1) + ")...", false);
                            Thread.Sleep(1000);
                            WriteLog(target, "Establishing connection [Connecting](" + (attemptN + 1) + ")...", false);
                            cli.Connect(ipa, tcpParamsbk.Port);
                            WriteLog(target, "Connected...", false);
                        }
                        catch (Exception)
                        {
                            WriteLog(target, "Establishing connection [Exception](" + (attemptN + 1) + ")...", false);
                            if (++attemptN > 120)
                            {
                                result = false;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Reached after a successful connect or after the failure limit cleared
                        // result; both end the connect loop.
                        break;
                    }

                    // The 65535-byte buffer is reused, and every receive writes from index 0, so
                    // each attempt sees at most that many bytes from that attempt only.
                    byte[] buff = new byte[65535];

                    // After a reboot, the baseline is refreshed to the current uptime, so only a
                    // further drop from this point counts as another reboot in the second check.
                    if (bRebooted)
                    {
                        string sysUpTime = deviceAccessor.SnmpGetSysUpTime(newSnmpParams);
                        if (sysUpTime != null)
                        {
                            Int64 currentSysUpTime;
                            if (Int64.TryParse(sysUpTime, out currentSysUpTime)) prevSysUpTime = currentSysUpTime;
                        }
                    }

                    // Each pass receives for up to 10 s, scans the text for CODE values and then
                    // polls SNMP. The loop ends on code 2000, isFinished, the device answering
                    // without a prior reboot, a second uptime drop, or a pass limit.
                    while (result && !xmlStatusIsChecked)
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
                            // beginTime lets an empty receive be padded out to the full timeout
                            // further down.
                            DateTime beginTime = DateTime.Now;
                            WriteLog(target, "XML Check Result (Attempt No " + (xmlCheckAttemptCount + 1) + "): Waiting for TCP response from device...", false);
                            Int32 recv;

                            // Sometimes it takes too long for the device to create xml report. So, the timeout is increased
                            // to 10 sec. until the tcp connection established or the status is done.
                            try
                            {
                                WriteLog(target, "Waiting for data (" + (xmlCheckAttemptCount + 1) + ")...", false);
                                // On timeout the exception carries the byte count received so far,
                                // so partial data is still decoded and scanned.
                                FirmwareUpgrader.Receive(cli, buff, 0, buff.Length, tcpParamsbk.Timeout, out recv);
                                WriteLog(target, "Buffer filled (" + (xmlCheckAttemptCount + 1) + ")...", false);
                            }
                            catch (ReceiveTimeoutException ex)
                            {
                                recv = ex.Received;
                                WriteLog(target, "Waiting for data [timeout](" + (xmlCheckAttemptCount + 1) + ")... received = " + recv, false);
                            }
                            // Only the bytes actually received are decoded, as ASCII.
                            string response = Encoding.ASCII.GetString(buff, 0, recv);
                            WriteLog(target, "Response recieved: " + response, false);
                            if (!String.IsNullOrEmpty(response))
                            {
                                WriteLog(target, response, false);
                                int endCodeIndex = 0;
                                int responseLength = response.Length;
                                // The loop takes the first <CODE>...</CODE> pair, compares the
                                // inner text exactly with "2000", and otherwise cuts the response
                                // just after the start of the closing tag and repeats. Example:
                                // "<CODE>1211</CODE><CODE>2000</CODE>" yields 1211, then the rest
                                // "/CODE><CODE>2000</CODE>" yields 2000.
                                while (endCodeIndex < responseLength && endCodeIndex != -1)
                                {
                                    int beginCodeIndex = response.IndexOf("<CODE>");
                                    endCodeIndex = response.IndexOf("</CODE>");
                                    if (beginCodeIndex >= 0 && endCodeIndex >= 0)
                                    {
                                        // The offset of 6 is the length of "<CODE>", so the
                                        // substring is exactly the text between the tags.
                                        string code = response.Substring(beginCodeIndex + 6, endCodeIndex - (beginCodeIndex + 6));
                                        if (code.Equals("2000"))
                                        {
                                            xmlStatusIsChecked = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    // Cutting at endCodeIndex + 1 leaves "/CODE>" at the front,
                                    // which no longer matches "<CODE>", so the next search finds
                                    // the following element.
                                    response = response.Substring(endCodeIndex + 1, responseLength - (endCodeIndex + 1));
                                    responseLength = response.Length;
                                }
                            }
                            else
                            {
                                // An empty response sleeps away the rest of the timeout, so each
                                // attempt lasts about 10 s. Example: a receive that returned
                                // nothing after 3000 ms is followed by a 7000 ms sleep.
                                DateTime endTime = DateTime.Now;
                                if ((endTime - beginTime).TotalMilliseconds < tcpParamsbk.Timeout)
                                {
                                    try
                                    {
                                        int timeoutRest = Convert.ToInt32(tcpParamsbk.Timeout - (endTime - beginTime).TotalMilliseconds);
                                        Thread.Sleep(timeoutRest);
                                    }
                                    catch (ThreadInterruptedException ex)
                                    {
                                        // An interrupt during that sleep stops the server and
                                        // finishes with code 1, using the interrupt's message.
                                        httpServer.StopServer();
                                        return Finish(target, ex.Message, 1);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any other failure in this attempt is only logged; the pass still
                            // goes on to the SNMP check and counts toward the limits.
                            WriteLog(target, "WiseCore3FirmwareUpgrader caught exception.\n" + ex.Message, false);
                        }

                        if (xmlStatusIsChecked)
                        {
                            break;
                        }
                        // A non-empty upgradeResult stops the server and returns UnknownErr, with
                        // upgradeResult logged as the reason.
                        if (upgradeResult.Length > 0)
                        {
                            httpServer.StopServer();
                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + upgradeResult);
                            return Finish(target, StringResources.UnknownErr, 1);
                        }

                        lock (this)
                        {
                            if (isFinished)
                            {
                                break;
                            }
                        }
                        // If the device answers and no reboot was seen in the first phase, it
                        // counts as available and the XML wait ends with result still true. If a
                        // reboot was seen, a fresh uptime drop ends the wait instead.
                        string sysUpTime = deviceAccessor.SnmpGetSysUpTime(newSnmpParams);
                        if (sysUpTime != null)
                        {
                            WriteLog(target, "Checking device reboot (2nd time)..." + $"Device responded {sysUpTime}", false);
                            if (!bRebooted)
                            {
                                WriteLog(target, "Checking device reboot (2nd time)..." +
                                    $"Device responded. Stop waiting XML status",
                                    false);
                                bIsAvailable = true;
                                break;
                            }
                            Int64 currentSysUpTime;
                            if (Int64.TryParse(sysUpTime, out currentSysUpTime))
                            {
                                if (currentSysUpTime < prevSysUpTime)
                                {
                                    WriteLog(target, "Waiting device reboot (2nd time)..." +
                                        $"Device's sysUpTime is {currentSysUpTime} < {prevSysUpTime}. Device rebooted. Breaking...",
                                        false);
                                    break;
                                }
                                prevSysUpTime = currentSysUpTime;
                            }
                        }
                        // This line is logged on every pass that did not break above, including
                        // passes where SNMP answered without a drop.
                        WriteLog(target, "Checking device reboot (2nd time)..." + $"Device did not respond. Continuing waiting XML status...", false);
                        // The counter rises once per pass. Color Table firmware fails with result
                        // cleared after 61 passes, isDiscovery2 models stop after 55 passes, and
                        // all others stop after 109 passes. The last two keep result true and go
                        // on to verification.
                        xmlCheckAttemptCount++;
                        if (isColorTableFirmware(firmware))
                        {
                            if (xmlCheckAttemptCount > 60)
                            {
                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
                                result = false;
                                break;
                            }
                        }
                        // DiscoveryStarter.exe: [Firmware update via Device Discovery] Sometimes
                        // Firmware Update Failed is shown in the middle of the process
                        if (isDiscovery2(target) && xmlCheckAttemptCount > 54)
                        {
                            break;
                        }
                        // Time-out has been increased from 1 min to 2 min
                        if (xmlCheckAttemptCount > 108)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    bIsAvailable = true;
                }

                bool aborted;
                // The abort flag is read under the same lock as in the loops, so verification does
                // not start after another thread has set isFinished.
                lock (this)
                {
                    aborted = isFinished;
                }
                // Verification runs only when every step so far has kept result true and the
                // upgrade was not aborted; otherwise the result is NoResponse with code 1.
                if (result && !aborted)
                {
                    WriteLog(target, StringResources.VerifyingResults, 80);

                    // No delay if device is available, 40 sec otherwise
                    try
                    {
                        // A device already seen answering waits 5 s and any other waits 40 s. An
                        // interrupt here cuts the wait short without failing the upgrade.
                        Thread.Sleep(bIsAvailable ? 5000 : 40000);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                    // finalResult starts as OK, and every failing part overwrites it, so the last
                    // failure checked decides the returned message and code.
                    UpgradeResult finalResult = new UpgradeResult();
                    finalResult.Result = (int)UpgradeResult.UPGRADE_RESULT.OK; // OK
                    finalResult.Message = "";

                    // Each paired part is verified in order. Optional Cassette entries go to
                    // checkOptionalCassettesVersion, and the others go to checkResult and are
                    // stored under (address, type, index).
                    for (int i = 0; i < len; i++)
                    {
                        if (firmwareTypes[i].Equals("Optional Cassette"))
                        {
                            checkOptionalCassettesVersion(target, firmwareVersions[i], ref finalResult, i);
                        }
                        else
                        {
                            UpgradeResult typeResult = checkResult(target.SnmpParams, firmwareTypes[i], firmwareVersions[i], target);
                            WriteLog(target, $"Adding to results: target.Address = {target.Address}; firmwareTypes[i] = {firmwareTypes[i]}; upgradeResult.Message = {typeResult.Message}", false);

                            // Add upgrade result by the firmware type to the target results
                            var key = new FirmwareResultKey(target.Address, firmwareTypes[i], i);
                            // Replace-or-add under a lock on the dictionary itself, so a key
                            // already present from an earlier run is overwritten rather than added
                            // twice.
                            lock (firmware.Results) { if (firmware.Results.ContainsKey(key)) firmware.Results[key] = typeResult; else firmware.Results.Add(key, typeResult); }

                            if (typeResult.Result != (int)UpgradeResult.UPGRADE_RESULT.OK)
                            {
                                finalResult.Result = typeResult.Result;
                                finalResult.Message = typeResult.Message;
                                // A NoResponse failure stops checking the remaining parts. Any
                                // other failure is logged and the loop moves on.
                                if (StringResources.NoResponse.Equals(typeResult.Message))
                                {
                                    break;
                                }
                                else
                                {
                                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] +
                                        StringResources.VersionCheckFailed, false);
                                }
                            }
                        }
                    }
                    httpServer.StopServer();
                    return Finish(target, finalResult.Message, finalResult.Result);
                }
                // Reached when result was cleared during the XML phase or the upgrade was aborted.
                httpServer.StopServer();
                return Finish(target, StringResources.NoResponse, 1);
            }
            // Reached only when sending the command failed; upgradeResult is still empty here, so
            // UnknownErr is used.
            if (upgradeResult.Length == 0)
                upgradeResult = StringResources.UnknownErr;
            httpServer.StopServer();
            return Finish(target, upgradeResult, 1);
        }

        // 20180703 for Option Cassette
        protected void checkOptionalCassettesVersion(UpgradeTarget target, string firmwareVersion,
            ref UpgradeResult finalResult, int index)
        {
            // Cassettes 2 to 4 are all checked against the same expected version. Their results
            // are stored under index, index + 1 and index + 2. Cassette 2 is always stored and can
            // always mark failure, while cassettes 3 and 4 are checked only while the previous
            // cassette reported a device version. Each call can poll for about 2 minutes or more
            // when the device returns no version.
            UpgradeResult upgradeResult = checkResult(target.SnmpParams, "Optional Cassette 2", firmwareVersion, target);
            WriteLog(target, "Checking Optional Cassette 2 firmware for " + target.Address + "..." + upgradeResult.Message +
                "; Device version is [" + upgradeResult.DeviceVersion + "]", false);

            // An empty DeviceVersion, including null after no response, means cassettes 3 and 4
            // are not queried. Both branches store and flag cassette 2 the same way.
            if (String.IsNullOrEmpty(upgradeResult.DeviceVersion))
            {
                var key = new FirmwareResultKey(target.Address, "Optional Cassette", index);

                // Add upgrade result by the firmware type to the target results
                lock (firmware.Results) { if (firmware.Results.ContainsKey(key)) firmware.Results[key] = upgradeResult; else firmware.Results.Add(key, upgradeResult); }

                if (upgradeResult.Result != (int)UpgradeResult.UPGRADE_RESULT.OK)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = upgradeResult.Result;
                    finalResult.Message = upgradeResult.Message;
                }
            }
            else
            {
                var key = new FirmwareResultKey(target.Address, "Optional Cassette", index);

                // Add upgrade result by the firmware type to the target results
                lock (firmware.Results) { if (firmware.Results.ContainsKey(key)) firmware.Results[key] = upgradeResult; else firmware.Results.Add(key, upgradeResult); }

                if (upgradeResult.Result != (int)UpgradeResult.UPGRADE_RESULT.OK)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = upgradeResult.Result;
                    finalResult.Message = upgradeResult.Message;
                }

                // 20180705 process OC3
                UpgradeResult upg3 = checkResult(target.SnmpParams, "Optional Cassette 3", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 3 firmware for " + target.Address + "..." + upg3.Message +
                    "; Device version is [" + upg3.DeviceVersion + "]", false);

                // A cassette 3 with no version returns before its result is stored and before
                // cassette 4 is checked.
                if (String.IsNullOrEmpty(upg3.DeviceVersion)) return;

                var k2 = new FirmwareResultKey(target.Address, "Optional Cassette 3", index + 1);

                // Add upgrade result by the firmware type to the target results
                lock (firmware.Results) { if (firmware.Results.ContainsKey(k2)) firmware.Results[k2] = upg3; else firmware.Results.Add(k2, upg3); }

                if (upg3.Result != (int)UpgradeResult.UPGRADE_RESULT.OK)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = upg3.Result;
                    finalResult.Message = upg3.Message;
                }

                // 20180705 process OC4
                UpgradeResult upg4 = checkResult(target.SnmpParams, "Optional Cassette 4", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 4 firmware for " + target.Address + "..." + upg4.Message +
                    "; Device version is [" + upg4.DeviceVersion + "]", false);

                // A cassette 4 with no version leaves no stored entry for it.
                if (String.IsNullOrEmpty(upg4.DeviceVersion)) return;

                var k3 = new FirmwareResultKey(target.Address, "Optional Cassette 4", index + 2);

                // Add upgrade result by the firmware type to the target results
                lock (firmware.Results) { if (firmware.Results.ContainsKey(k3)) firmware.Results[k3] = upg4; else firmware.Results.Add(k3, upg4); }

                if (upg4.Result != (int)UpgradeResult.UPGRADE_RESULT.OK)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = upg4.Result;
                    finalResult.Message = upg4.Message;
                }
            }
        }

        /// <summary>
        /// This is a substring test on the whole category list, so "Main:Color Table" matches as
        /// well as "Color Table" alone.
        /// </summary>
        protected static bool isColorTableFirmware(Firmware fw)
        {
            return fw.Category.Contains("Color Table");
        }

        /// <summary>
        /// Each listed code family collapses to one representative before lookup: "1231" becomes
        /// "1211" and maps to WriteError, and "571" becomes "501" and maps to UnknownError. Codes
        /// that are not in the table give an empty string. The table is rebuilt on every call.
        /// </summary>
        private static string GetErrorMessage(string errCode)
        {
            Dictionary<string, string> errorMessages = new Dictionary<string, string>();
            if (errCode.Equals("1211") || errCode.Equals("1221") || errCode.Equals("1231") ||
                errCode.Equals("1241") || errCode.Equals("1251") || errCode.Equals("1261") ||
                errCode.Equals("1271") || errCode.Equals("1281") || errCode.Equals("1291") ||
                errCode.Equals("1521"))
            {
                errCode = "1211";
            }
            else if (errCode.Equals("301") || errCode.Equals("311") || errCode.Equals("321") ||
                errCode.Equals("331") || errCode.Equals("341") || errCode.Equals("351") ||
                errCode.Equals("361") || errCode.Equals("371") || errCode.Equals("381") ||
                errCode.Equals("391"))
            {
                errCode = "301";
            }
            else if (errCode.Equals("501") || errCode.Equals("511") || errCode.Equals("521") ||
                errCode.Equals("531") || errCode.Equals("541") || errCode.Equals("551") ||
                errCode.Equals("561") || errCode.Equals("571") || errCode.Equals("581") ||
                errCode.Equals("591"))
            {
                errCode = "501";
            }
            errorMessages["111"] = StringResources.AccessError;
            errorMessages["112"] = StringResources.FormatError;
            errorMessages["113"] = StringResources.VersionError;
            errorMessages["1101"] = StringResources.AccessError;
            errorMessages["1102"] = StringResources.FormatError;
            errorMessages["1103"] = StringResources.VersionError;
            errorMessages["1201"] = StringResources.FileError;
            errorMessages["1301"] = StringResources.FileError;
            errorMessages["1211"] = StringResources.WriteError;
            errorMessages["301"] = StringResources.WriteError;
            errorMessages["501"] = StringResources.UnknownError;
            if (errorMessages.ContainsKey(errCode))
                return errorMessages[errCode];
            return string.Empty;
        }

        /// <summary>
        /// Runs as the main thread, which allows up to 120 retries when the device returns no
        /// version.
        /// </summary>
        protected UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target)
        {
            return checkResult(snmpParams, firmwareType, firmwareVersion, target, true);
        }

        /// <summary>
        /// Each pass sleeps and then reads the device version. The result is OK on a reset match,
        /// on a type listed in OTHER_FIRMWARES, or on a changed or equal version. A differing
        /// version fails at once with VersionCheckFailed. A null version is retried until the
        /// limit, after which the message becomes NoResponse.
        /// </summary>
        protected UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target, bool isMainThread)
        {
            // A null type is rejected before any sleeping or device access.
            if (firmwareType == null)
                throw new ArgumentNullException("firmwareType");

            int attemptsCount = 0;
            UpgradeResult upgradeResult = new UpgradeResult();
            // This default message is what a version mismatch reports; only giving up on null
            // reads replaces it with NoResponse.
            string message = StringResources.Reason + StringResources.VersionCheckFailed;
            int sleepTime = 1000;
            // The four matched models wait 5 s between reads instead of 1 s. With 121 null reads,
            // that is roughly 10 minutes of polling instead of 2.
            if (isCassiopea(target) || isDolphinNet(target) ||
                is5thPlus(target) || isSaturn(target))
                sleepTime = 5000;
            string deviceVersion;
            while (true)
            {
                try
                {
                    // The sleep also comes before the first read. An interrupt returns NG with the
                    // interrupt's message and no device version.
                    Thread.Sleep(sleepTime);
                }
                catch (ThreadInterruptedException ex)
                {
                    upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.NG; // NG
                    upgradeResult.Message = ex.Message;
                    return upgradeResult;
                }
                WriteLog(target, string.Format((isMainThread ? "" : "SnmpThread") + " checkResult: Attempt N{0}", attemptsCount + 1), false);
                deviceVersion = GetFirmwareVersion(firmwareType, firmwareVersion, snmpParams, target);
                if (firmwareType.Equals("Optional Language"))
                {
                    if ((firmware != null) && !String.IsNullOrEmpty(firmware.ResetVersion) &&
                        (firmwareVersion != null) && firmwareVersion.EndsWith(firmware.ResetVersion))
                    {
                        WriteLog(target, (isMainThread ? "" : "SnmpThread") + "checkResult: This is Reset case!", false);
                        // The reset case succeeds only on an empty string. A null version still
                        // goes to the retry path, and a non-empty one goes on to normal
                        // comparison.
                        if ((deviceVersion != null) && (deviceVersion.Length == 0))
                        {
                            upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.OK;
                            upgradeResult.Message = " ";
                            return upgradeResult;
                        }
                    }
                    else
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                }
                else if (firmwareType.Contains("Color Table"))
                {
                    // Same reset rule for any type containing "Color Table": an expected version
                    // ending in ResetVersion is satisfied by an empty device version.
                    if ((firmware != null) && !String.IsNullOrEmpty(firmware.ResetVersion) &&
                        (firmwareVersion != null) && firmwareVersion.EndsWith(firmware.ResetVersion))
                    {
                        WriteLog(target, "checkResult: This is Reset case!", false);
                        if ((deviceVersion != null) && (deviceVersion.Length == 0))
                        {
                            upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.OK;
                            upgradeResult.Message = " ";
                            return upgradeResult;
                        }
                    }
                    else
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                }
                else if (Firmware.OTHER_FIRMWARES.Contains(firmwareType))
                {
                    // Types in OTHER_FIRMWARES count as OK without any comparison, even when no
                    // version was read.
                    upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.OK;
                    upgradeResult.Message = " ";
                    return upgradeResult;
                }
                if (deviceVersion != null)
                {
                    WriteLog(target, string.Format((isMainThread ? "" : "SnmpThread")
                        + "checkResult: Comparing versions for {0} firmware: Firmware version is [{1}], device version is [{2}]",
                        firmwareType, firmwareVersion, deviceVersion), false);
                    // Equality is case-sensitive. A VersionChanged match is accepted even when the
                    // text differs. The OK result carries the device version that the cassette
                    // logic tests.
                    if (VersionChanged(firmwareType, deviceVersion) ||
                        firmwareVersion != null && firmwareVersion.Equals(deviceVersion))
                    {
                        upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.OK;
                        upgradeResult.Message = " ";
                        upgradeResult.DeviceVersion = deviceVersion;
                        return upgradeResult;
                    }
                    else
                        break;
                }
                else
                {
                    // Only null reads are counted. Outside the main thread the first null read
                    // gives up at once, and on the main thread the 121st one does.
                    if (++attemptsCount > 120 || !isMainThread)
                    {
                        message = StringResources.NoResponse;
                        break;
                    }
                }
            }
            WriteLog(target, (isMainThread ? "" : "SnmpThread") + "checkResult failed." + StringResources.Reason + message, false);

            upgradeResult.Result = (int)UpgradeResult.UPGRADE_RESULT.NG; // NG
            upgradeResult.Message = message;
            // On failure DeviceVersion is null after no response, or the differing device value
            // after a mismatch.
            upgradeResult.DeviceVersion = deviceVersion;
            return upgradeResult;
        }

        /// <summary>
        /// Compares strings of equal length case-insensitively, treating each 'X' in the file
        /// version as a wildcard at that position. For example, "1.2X" matches "1.2a". Null or
        /// length mismatch gives false, and any exception also returns false.
        /// </summary>
        private static bool versionsEquals(string fileVersion, string deviceVersion)
        {
            try
            {
                if (fileVersion == null || deviceVersion == null) return false;
                if (fileVersion.Length != deviceVersion.Length) return false;
                fileVersion = fileVersion.ToUpper();
                deviceVersion = deviceVersion.ToUpper();
                for (var i = 0; i < fileVersion.Length; i++)
                {
                    if (fileVersion[i].Equals('X')) continue;
                    if (!fileVersion[i].Equals(deviceVersion[i])) return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each model check returns false for a null target or model name; otherwise it asks the
        /// shared ModelHandler whether the model matches the given codename.
        /// </summary>
        protected static bool isCassiopea(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_CASSIOPEA);
        }

        /// <summary>
        /// Same pattern as isCassiopea, with the CODENAME_DOLPHIN_NET codename.
        /// </summary>
        protected static bool isDolphinNet(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DOLPHIN_NET);
        }

        /// <summary>
        /// Same pattern, with CODENAME_5TH_PLUS; one of the three models given longer reboot waits
        /// and no XML phase.
        /// </summary>
        protected static bool is5thPlus(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_5TH_PLUS);
        }

        /// <summary>
        /// Same pattern, with CODENAME_SATURN; it only affects the 5 s polling interval in
        /// checkResult.
        /// </summary>
        protected static bool isSaturn(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_SATURN);
        }

        /// <summary>
        /// Same pattern, with CODENAME_DISCOVERY2; it only shortens the XML wait to 55 passes.
        /// </summary>
        protected static bool isDiscovery2(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DISCOVERY2);
        }
    }
}
