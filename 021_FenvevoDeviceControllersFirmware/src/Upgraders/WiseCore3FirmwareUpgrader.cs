/*
 * Runs a firmware upgrade on one networked device and then checks that it worked. Upgrade logs
 * each firmware category and version, reads the pre-upgrade versions, and starts an HTTP server
 * that hosts the firmware file. It then sends the device a TCP command that points at the file.
 * After that it polls SNMP sysUpTime to detect a reboot, and for models outside the Cassiopea,
 * DolphinNet and 5thPlus codename groups it also waits on a TCP socket for a <CODE>2000</CODE>
 * reply. Last, checkResult reads each version back over SNMP and records it in firmware.Results,
 * and Finish receives the aggregated outcome.
 */
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using System;
using System.Text;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Net.Sockets;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Upgrader for Wise Core 3 devices. It builds on FirmwareUpgrader, whose members include
    /// WriteLog, Finish, isFinished, isForceIPv4, Receive and GetFirmwareVersion.
    /// </summary>
    class WiseCore3FirmwareUpgrader : FirmwareUpgrader
    {
        /// <summary>
        /// Uses the default IPv4 behaviour, passing false for forceIPv4 to the base constructor.
        /// </summary>
        public WiseCore3FirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {
        }

        /// IPv4モード対応機種（Cassiopea）にてはIPv6形態が選択されていても IPv4で動作するため
        /// その動作を指定する
        public WiseCore3FirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }

        /// <summary>
        /// Runs the whole sequence on the calling thread and blocks for minutes. The steps are:
        /// status check, start the server, send the command, wait for a reboot, optionally check
        /// the XML, wait, then verify the versions. Each early return goes through Finish with
        /// result 1.
        /// </summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            // The numeric argument is a progress value. It rises through the run: 0 here, then 10,
            // 20, 25 and 30, and 80 before verification.
            WriteLog(target, StringResources.UpgradeStarted, 0);

            //
            // Decode firmware category
            //
            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            //
            // Decode firmware versions
            //
            string[] versions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            // Types and versions pair up by position, and any extra entries are ignored. For
            // example, category "Main:Engine" with version "1.0:2.0:3.0" gives minlen 2. Because
            // empty entries are removed, "A::B" shifts B into position 1.
            int minlen = Math.Min(firmwareTypes.Length, versions.Length);
            for (int i = 0; i < minlen; i++)
                WriteLog(target, firmwareTypes[i] + " : " + versions[i], false);

            // Runs before the command is sent, while the device still reports the old firmware.
            ObtainPreUpgradeVersions(firmwareTypes, target);

            //
            // Start http server
            //
            IHttpServerAgent agent = HttpServerAgentFactory.GetHttpServerAgent();
            // ret is set only inside the try below. A false value after it means the device
            // reported a nonzero TCP error status.
            bool ret;
            // Nothing in the send phase fills strReturn, so a send failure is reported as
            // UnknownErr at the check below.
            string strReturn = "";

            // Get the connection object and pass here.
            IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();

            // Any exception in this block that is not an HttpServerException stops the server and
            // finishes with UnknownErr. That includes a FormatException from IPAddress.Parse.
            try
            {
                // Logs the authorization step as passed, followed by a fixed 800 ms pause. Each
                // later progress step pauses the same way.
                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);

                string status;
                // Aborts only when the device is not upgradable and a status string came back. A
                // null status lets the upgrade continue.
                if (!FirmwareUpgrader.IsStatusUpgradable(target.SnmpParams, out status) && status != null)
                    return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(status)), 1);

                WriteLog(target, StringResources.StatusOK, 20);
                Thread.Sleep(800);

                // Get firmware file full path and name
                string firmwareFile, command;
                // This inner try catches only HTTP server errors, so the agent is not stopped on
                // that path.
                try
                {
                    // Only the file name goes into the command. The full path is turned into a
                    // server path further down.
                    firmwareFile = firmware.FirmwareFileInfo.Name;

                    // target.Address must be a literal IP address, not a host name.
                    IPAddress deviceAddress = IPAddress.Parse(target.Address);

                    // For an IPv6 device on an upgrader built with forceIPv4, the server binds to
                    // the first local IPv4 address instead of following the device's address
                    // family.
                    if (deviceAddress.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        HttpServerBindingParams hsbp = new HttpServerBindingParams();
                        hsbp.Address = GetFirstIPv4();
                        // The device address is passed along with the binding so the server can
                        // serve that device.
                        agent.StartServer(hsbp, deviceAddress);
                    }
                    else
                    {
                        // Without explicit binding parameters, the agent picks its binding from
                        // the device address.
                        agent.StartServer(deviceAddress);
                    }

                    // The device command carries the server URL, the server path of the firmware's
                    // full file name and the bare file name. Each is quoted and comma-separated,
                    // and the command ends with EXIT.
                    command =
                        "!R! KCFG \"UPDT\", \"network\",\"mix\",\"" + agent.GetServerUrl() + "\",\"" + agent.GetServerFilePath(firmware.FirmwareFileInfo.FullName) + "\",\"" + firmwareFile + "\";EXIT;";
                }
                catch (HttpServerException he)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + he.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                // The TCP parameters come from the target, and the send timeout is set to 12000 ms
                // because the device may be slow to accept the command.
                TcpParams tcpParameters = target.TcpParams;
                tcpParameters.Timeout = 12000;
                WriteLog(target, "Sending command to device. Command: " + command, false);
                // The command is written once, with no retry. Success is judged only by the
                // returned ErrorStatus.
                TcpData td = accessor.TcpWriteData(tcpParameters, command);

                // Zero means the send succeeded. Any other value skips the reboot wait and ends
                // the upgrade with a failure.
                ret = td.ErrorStatus == 0;

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);

                WriteLog(target, StringResources.Upgrading___, 30);
            }
            catch (Exception e)
            {
                //
                // Cleaning
                //
                agent.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            if (!ret)
            {
                // strReturn is still empty here, so the fallback message is always UnknownErr.
                if (strReturn.Length == 0) strReturn = StringResources.UnknownErr;
                agent.StopServer();
                return Finish(target, strReturn, 1);
            }
            else
            {
                /// 再起動完了を見るため、sysUpTimeを計測
                /// SNMP Timeout as default 10000 [ms] x 3 is too long. 
                /// Let's decrease one to 2000 (ms) to 6000 ms and reduce retry to 1
                SnmpParams sysUpTimeSnmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
                // Lowering the poll settings to 2000 ms with one retry keeps each sysUpTime poll
                // short, so reboot detection stays responsive.
                sysUpTimeSnmpParams.Timeout = 2000;
                sysUpTimeSnmpParams.Retry = 1;

                // sysUScount stays at -1 until the first parsed reading. After that it always
                // holds the last uptime seen. A reboot shows up as a reading lower than that
                // baseline.
                long sysUScount = -1;
                // Becomes true only when an uptime drop was actually observed. The XML phase uses
                // it to decide how to treat a later SNMP answer.
                bool reboot = false;

                // Timing:
                // Wise Core loop is [1mSec] x 5
                // TCP send timeout is [12000mSec];
                // No response will be 120000[mSec];
                // Discovery #2: reboot including first, initial setting will be certainly done < 58[Sec];
                // color slowdown link is ~ 9 seconds.
                for (int i = 0; true; i++)
                {
                    // If the device respond, asume it in the ready
                    WriteLog(target, "Waiting device reboot..." + i + " iteration", false);
                    // The loop has three exits: an uptime drop, no SNMP answer at all, or the
                    // iteration cap below.
                    string sysupTime = accessor.SnmpGetSysUpTime(sysUpTimeSnmpParams);

                    // A null reply is taken to mean the device has gone down to reboot. The loop
                    // then stops without setting reboot.
                    if (sysupTime != null)
                    {
                        long sysUpTimeCount;
                        // A reading that does not parse leaves the baseline unchanged but still
                        // counts as an iteration.
                        if (long.TryParse(sysupTime, out sysUpTimeCount))
                        {
                            // Example: the baseline is 45000 and the next reading is 120. Since
                            // 120 is less than 45000, the device restarted.
                            if (sysUpTimeCount < sysUScount)
                            {
                                WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", sysUpTimeCount, sysUScount), false);
                                reboot = true;
                                sysUScount = sysUpTimeCount;
                                break;
                            }
                            else
                            {
                                // A rising value means the device is still running the old image,
                                // so the baseline moves forward.
                                sysUScount = sysUpTimeCount;
                            }
                        }

                        //WiseCore3 only
                        if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target))
                        {
                            // 30[min] reboot long check if device is looping
                            if (i > 3600)
                            {
                                // The caps assume 500 ms per iteration: 3600 × 0.5 s is about 30
                                // minutes, and 360 × 0.5 s is about 3 minutes. SNMP time adds to
                                // each iteration.
                                WriteLog(target, "Waiting device reboot...Device did not reboot during 30 minutes. Breaking...", false);
                                break;
                            }
                        }
                        else
                        {
                            // 3[min] reboot check if device is looping
                            if (i > 360)
                            {
                                WriteLog(target, "Waiting device reboot...Device did not reboot during 3 minutes. Breaking...", false);
                                break;
                            }
                        }
                        // Pauses 500 ms before the next poll. That figure is the unit behind the
                        // iteration caps.
                        WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", sysupTime), false);
                        Thread.Sleep(500);
                    }
                    else // response null, devise reboots
                    {
                        // Proceeding here leaves reboot false, so the XML phase later treats any
                        // SNMP answer as the end of waiting.
                        WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                        break;
                    }
                }

                // Picks the final pause before verification: 5000 ms when true, 40000 ms when
                // false.
                bool skipXmlCheck = false;
                //WiseCore3 only
                if (!isCassiopea(target) && !isDolphinNet(target) && !is5thPlus(target))
                {
                    //
                    // Check for upgraded version
                    //
                    int count = 0;
                    // Set only when a <CODE>2000</CODE> element arrives in the device's TCP reply.
                    bool isUpgradeSucceeded = false;
                    strReturn = "";

                    // The XML phase uses its own 10000 ms timeout, which serves as both the socket
                    // send and receive timeout.
                    TcpParams wiseTcpParameters = target.TcpParams;
                    wiseTcpParameters.Timeout = 10000;

                    IPAddress deviceAddress;
                    if (!IPAddress.TryParse(wiseTcpParameters.Address, out deviceAddress))
                        ret = false;

                    // The same socket is reused for every connection attempt in the loop below.
                    Socket s = new Socket(deviceAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    s.SendTimeout = wiseTcpParameters.Timeout;
                    s.ReceiveTimeout = wiseTcpParameters.Timeout;
                    // cs counts failed connection attempts. Once it passes 120, ret becomes false
                    // and verification is skipped. At one second of sleep per attempt, that takes
                    // more than two minutes.
                    int cs = 0;
                    // The loop ends on the first successful Connect, when isFinished is set, or
                    // when the attempt limit clears ret.
                    while (ret)
                    {
                        try
                        {
                            // isFinished is read under a lock on this instance. The same pattern
                            // is used at each check point below.
                            lock (this)
                            {
                                if (isFinished)
                                {
                                    break;
                                }
                            }
                            WriteLog(target, "Establishing connection [Sleeping](" + (cs + 1) + ")...", false);
                            // Waits one second before every attempt, including the first.
                            Thread.Sleep(1000); // For HostLists.xml Support                       
                            WriteLog(target, "Establishing connection [Connecting](" + (cs + 1) + ")...", false);
                            s.Connect(deviceAddress, wiseTcpParameters.Port);

                            WriteLog(target, "Connected...", false);
                        }
                        catch (Exception)
                        {
                            WriteLog(target, "Establishing connection [Exception](" + (cs + 1) + ")...", false);
                            // A failed attempt is logged and retried. The 121st failure makes ret
                            // false.
                            if (++cs > 120)
                                ret = false;
                            continue;
                        }
                        break;
                    }

                    // Each Receive writes from offset 0, so the buffer only ever holds the latest
                    // reply, up to 65535 bytes.
                    byte[] receiveBuffer = new byte[65535];

                    //now wait for device reboot in case it was not detected in the previous loop
                    if (reboot)
                    {
                        //one more reading in case the socket sync is lost
                        string sysupTime = accessor.SnmpGetSysUpTime(sysUpTimeSnmpParams);
                        // When a reboot was already seen, the baseline is refreshed to the
                        // post-reboot uptime. A later drop then means a second restart.
                        if (sysupTime != null)
                        {
                            long sysUpTimeCount;
                            if (long.TryParse(sysupTime, out sysUpTimeCount))
                                sysUScount = sysUpTimeCount;
                        }
                    }

                    // Each pass does three things: receive once, scan for <CODE>2000</CODE>, then
                    // re-check the reboot state over SNMP before counting the attempt.
                    while (ret)
                    {
                        int received;
                        try
                        {
                            lock (this)
                            {
                                if (isFinished)
                                {
                                    break;
                                }
                            }
                            // The start time is used to stretch an empty receive out to the full
                            // timeout.
                            DateTime start = DateTime.Now;
                            WriteLog(target, "XML Check Result (Attempt No " + (count + 1) + "): Waiting for TCP response from device...", false);
                            try
                            {
                                WriteLog(target, "Waiting for data (" + (count + 1) + ")...", false);
                                // Receive blocks for up to the timeout. On a timeout it reports
                                // the partial byte count through ReceiveTimeoutException.
                                Receive(s, receiveBuffer, 0, receiveBuffer.Length, wiseTcpParameters.Timeout, out received);
                                WriteLog(target, "Buffer filled (" + (count + 1) + ")...", false);
                            }
                            catch (ReceiveTimeoutException ex)
                            {
                                // Bytes that arrived before the timeout are still scanned.
                                received = ex.Received;
                                WriteLog(target, "Waiting for data [timeout](" + (count + 1) + ")... received = " + received, false);
                            }

                            // Only the received bytes are decoded. Any bytes left in the buffer
                            // from an earlier pass are ignored.
                            string response = System.Text.Encoding.ASCII.GetString(receiveBuffer, 0, received);
                            WriteLog(target, "Response recieved: " + response, false);

                            if (!string.IsNullOrEmpty(response))
                            {
                                WriteLog(target, response, false);
                                // Scans for each <CODE>…</CODE> pair in turn. The loop ends when
                                // no closing tag remains or when a 2000 code is found.
                                int start2 = 0;
                                int end2 = response.Length;
                                while (start2 < end2 && start2 != -1)
                                {
                                    // Both indexes are searched again on the trimmed response in
                                    // every pass. Example: "<CODE>1000</CODE><CODE>2000</CODE>"
                                    // first yields "1000", is cut to "/CODE><CODE>2000</CODE>",
                                    // and then yields "2000".
                                    int s1 = response.IndexOf("<CODE>");
                                    int s2 = response.IndexOf("</CODE>");
                                    start2 = s2;
                                    // A pair is read only when both tags exist. A reply with no
                                    // tags is still trimmed once, and the loop then ends because
                                    // start2 is -1.
                                    if (s1 >= 0 && s2 >= 0)
                                    {
                                        // The code sits between the 6-character opening tag and
                                        // the closing tag. Only the exact value 2000 counts as
                                        // success.
                                        string substr = response.Substring(s1 + 6, (s2) - (s1 + 6));
                                        if (substr.Equals("2000"))
                                        {
                                            isUpgradeSucceeded = true;
                                            break;
                                        }
                                    }
                                    // The cut starts one character past the closing tag's '<',
                                    // which drops the pair just read from later searches.
                                    response = response.Substring(s2 + 1, end2 - (s2 + 1));
                                    end2 = response.Length;
                                }
                            }
                            else
                            {
                                DateTime stop = DateTime.Now;
                                // An empty reply that came back early is padded with sleep.
                                // Example: empty after 3000 ms gives a 7000 ms sleep, so every
                                // attempt lasts about 10 seconds.
                                if ((stop - start).TotalMilliseconds < wiseTcpParameters.Timeout)
                                {
                                    try
                                    {
                                        int dif = Convert.ToInt32(wiseTcpParameters.Timeout - ((stop - start).TotalMilliseconds));
                                        Thread.Sleep(dif);
                                    }
                                    catch (ThreadInterruptedException ex)
                                    {
                                        // An interrupted wait ends the upgrade with the exception
                                        // message as the result.
                                        agent.StopServer();
                                        return Finish(target, ex.Message, 1);
                                    }
                                }
                            }

                           
                        }
                        catch (Exception e)
                        {
                            // Parse or receive errors are only logged. The loop still goes on to
                            // the reboot check and the attempt counter.
                            WriteLog(target, "WiseCore3FirmwareUpgrader caught exception.\n" + e.Message, false);
                        }

                        if (isUpgradeSucceeded)
                            break;

                        // strReturn is cleared before this loop and is not assigned inside it.
                        if (strReturn.Length > 0)
                        {
                            agent.StopServer();
                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + strReturn);
                            return Finish(target, StringResources.UnknownErr, 1);
                        }

                        // Checked again here so a finish request skips the SNMP poll that follows.
                        lock (this)
                        {
                            if (isFinished)
                            {
                                break;
                            }
                        }

                        //check again if the device has rebooted
                        string sysupTime = accessor.SnmpGetSysUpTime(sysUpTimeSnmpParams);
                        if (sysupTime != null)
                        {
                            WriteLog(target, string.Format("Checking device reboot (2nd time)...Device responded {0}", sysupTime), false);
                            // An SNMP answer with no earlier reboot means the restart went unseen.
                            // The code stops waiting and sets skipXmlCheck, which keeps the final
                            // pause short.
                            if (!reboot)
                            {
                                WriteLog(target, "Checking device reboot (2nd time)...Device responded. Stop waiting XML status", false);
                                //device rebooted but time on device was slipped, we don`t have start value.
                                skipXmlCheck = true;
                                break;
                            }
                            long sysUpTimeCount;
                            if (long.TryParse(sysupTime, out sysUpTimeCount))
                            {
                                // After a known reboot, a second uptime drop means the device
                                // restarted again. That also ends the XML wait.
                                if (sysUpTimeCount < sysUScount)
                                {
                                    WriteLog(target, string.Format("Waiting device reboot (2nd time)...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", sysUpTimeCount, sysUScount), false);
                                    break;
                                }
                                else
                                {
                                    // A rising uptime moves the baseline forward, in the same way
                                    // as in the first reboot loop.
                                    sysUScount = sysUpTimeCount;
                                }
                            }
                        }
                        // This line is written whenever no break happened above, including when
                        // SNMP did answer with a rising uptime.
                        WriteLog(target, "Checking device reboot (2nd time)...Device did not respond. Continuing waiting XML status...", false);

                        // Timing:
                        // Wise Core loop is [1mSec] x 5
                        // TCP send timeout is [12000mSec];
                        // No response will be 120000[mSec];
                        // for color firmware, quit after 60 seconds
                        // for other fimware, quit after 120 seconds.
                        // Color upgrade always generate the token timeout but channeltable is updated without issue
                        // Other firmware may not generate the token timeout and only CODE2000 assures the completion.
                        // Execption is Discovery 2
                        // Discovery #2: without check 120sec, 90 seconds, discovery2 do not reboot
                        // but after 108sec, it's always rebooted
                        count++;

                        // Color table firmware is the only case that fails here. After 60 attempts
                        // ret becomes false, and the final step reports NoResponse.
                        if (isColorTableFirmware(firmware) && count > 60)
                        {
                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
                            ret = false;
                            break;
                        }
                        // For Discovery2 models the wait ends after 54 attempts, which is about 9
                        // minutes at 10 s each. ret stays true, so the versions are still
                        // verified.
                        if (isDiscovery2(target) && count > 54)
                        {
                            break;
                        }
                        // All other firmware stops after 108 attempts, and verification still runs
                        // afterwards.
                        if (count > 108)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    skipXmlCheck = true;
                }

                // isFinished is copied under the lock once, so the decision below uses a single
                // consistent value.
                bool finished;

                lock (this)
                {
                    finished = isFinished;
                }

                // Verification runs only when the send and the wait phases kept ret true and no
                // finish request arrived. Otherwise the result is NoResponse.
                if (ret && !finished)
                {
                    WriteLog(target, StringResources.VerifyingResults, 80);

                    //
                    // Check for final results
                    //
                    try
                    {
                        // The device gets 5 s to settle when the XML check was skipped, and 40 s
                        // otherwise. An interrupt just cuts the pause short.
                        Thread.Sleep(skipXmlCheck ? 5000 : 40000);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }

                    // Starts as success. Each failing item overwrites it, so the last failure
                    // checked decides the reported result.
                    UpgradeResult finalResult = new UpgradeResult();
                    finalResult.Result = 0;
                    finalResult.Message = string.Empty;

                    for (int i = 0; i < minlen; i++)
                    {

                        // Optional cassettes are handled by a helper that may probe several
                        // cassette slots for this one entry.
                        if (firmwareTypes[i].Equals("Optional Cassette"))
                        {
                            this.checkOptionalCassettesVersion(target, versions[i], ref finalResult, i);
                            continue;
                        }

                        // Uses the main-thread overload, so a silent device is retried up to 121
                        // times before NoResponse.
                        UpgradeResult result = checkResult(target.SnmpParams, firmwareTypes[i], versions[i], target);

                       
                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i] + "; upgradeResult.Message = " + result.Message, false);

                        // store the type, address and index (for channel table) information to a class and use 
                        //it as a key in the dictionary
                        FirmwareResultKey resultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);

                        // firmware.Results is updated under its own lock. An entry already present
                        // for the same address, type and index is overwritten.
                        lock (firmware.Results)
                        {
                            if (firmware.Results.ContainsKey(resultKey))
                                firmware.Results[resultKey] = result;
                            else
                                firmware.Results.Add(resultKey, result);
                        }

                        if (result.Result != 0)
                        {
                            finalResult.Result = result.Result;
                            finalResult.Message = result.Message;

                            // A NoResponse failure stops the loop, and the remaining firmware
                            // types are not checked.
                            if (StringResources.NoResponse.Equals(result.Message))
                            {
                                break;
                            }

                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] + StringResources.VersionCheckFailed, false);
                        }
                    }

                    // The server is stopped only after every version check has completed.
                    agent.StopServer();

                    return Finish(target, finalResult.Message, finalResult.Result);
                }
                else
                {
                    agent.StopServer();
                    return Finish(target, StringResources.NoResponse, 1);
                }
            }
        }

        #region Optional cassettes version check
        /// <summary>
        /// Probes cassette slots 2, 3 and 4 in order. A slot that reports no device version ends
        /// the probing. The results go under indexes index, index+1 and index+2. A failing slot
        /// overwrites finalResult, which is passed by ref.
        /// </summary>
        protected void checkOptionalCassettesVersion(UpgradeTarget target, string firmwareVersion, ref UpgradeResult finalResult, int index)
        {
            // The first slot is checked under the type "Optional Cassette 2" but recorded under
            // the key name "Optional Cassette".
            UpgradeResult firstOptionalCassetteResult = checkResult(target.SnmpParams, "Optional Cassette 2", firmwareVersion, target);
            WriteLog(target, "Checking Optional Cassette 2 firmware for " + target.Address + "..." + firstOptionalCassetteResult.Message + "; Device version is [" + firstOptionalCassetteResult.DeviceVersion + "]", false);
            // An empty DeviceVersion means checkResult returned without a device version. The
            // result is still recorded, but no further slots are probed.
            if (string.IsNullOrEmpty(firstOptionalCassetteResult.DeviceVersion))
            {
                FirmwareResultKey firstOptionalCassetteResultKey = new FirmwareResultKey(target.Address, "Optional Cassette", index);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(firstOptionalCassetteResultKey))
                        firmware.Results[firstOptionalCassetteResultKey] = firstOptionalCassetteResult;
                    else
                        firmware.Results.Add(firstOptionalCassetteResultKey, firstOptionalCassetteResult);
                }
                if (firstOptionalCassetteResult.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = firstOptionalCassetteResult.Result;
                    finalResult.Message = firstOptionalCassetteResult.Message;
                }
            }
            else
            {
                // Same recording as above. Reaching this branch means slot 2 reported a version,
                // so slot 3 is tried next.
                FirmwareResultKey firstOptionalCassetteResultKey = new FirmwareResultKey(target.Address, "Optional Cassette", index);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(firstOptionalCassetteResultKey))
                        firmware.Results[firstOptionalCassetteResultKey] = firstOptionalCassetteResult;
                    else
                        firmware.Results.Add(firstOptionalCassetteResultKey, firstOptionalCassetteResult);
                }
                if (firstOptionalCassetteResult.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = firstOptionalCassetteResult.Result;
                    finalResult.Message = firstOptionalCassetteResult.Message;
                }

                // Each probe is a full checkResult, which waits before each attempt and may retry
                // while the slot stays silent.
                UpgradeResult secondOptionalCassetteResult = checkResult(target.SnmpParams, "Optional Cassette 3", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 3 firmware for " + target.Address + "..." + secondOptionalCassetteResult.Message + "; Device version is [" + secondOptionalCassetteResult.DeviceVersion + "]", false);
                // Returning here leaves no result for slot 3 or beyond, and finalResult is not
                // changed.
                if (string.IsNullOrEmpty(secondOptionalCassetteResult.DeviceVersion))
                {
                    return;
                }

                // Slot 3 gets index+1 so its key does not collide with the entry stored for slot
                // 2.
                FirmwareResultKey secondOptionalCassetteResultKey = new FirmwareResultKey(target.Address, "Optional Cassette 3", index + 1);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(secondOptionalCassetteResultKey))
                        firmware.Results[secondOptionalCassetteResultKey] = secondOptionalCassetteResult;
                    else
                        firmware.Results.Add(secondOptionalCassetteResultKey, secondOptionalCassetteResult);
                }
                if (secondOptionalCassetteResult.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = secondOptionalCassetteResult.Result;
                    finalResult.Message = secondOptionalCassetteResult.Message;
                }

                // Slot 4 is probed only when slot 3 reported a version.
                UpgradeResult thirdOptionalCassetteResult= checkResult(target.SnmpParams, "Optional Cassette 4", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 4 firmware for " + target.Address + "..." + thirdOptionalCassetteResult.Message + "; Device version is [" + thirdOptionalCassetteResult.DeviceVersion + "]", false);
                if (string.IsNullOrEmpty(thirdOptionalCassetteResult.DeviceVersion))
                {
                    return;
                }
                // Slot 4 uses index+2, which keeps all three cassette keys for this entry
                // distinct.
                FirmwareResultKey thirdOptionalCassetteResultKey = new FirmwareResultKey(target.Address, "Optional Cassette 4", index + 2);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(thirdOptionalCassetteResultKey))
                        firmware.Results[thirdOptionalCassetteResultKey] = thirdOptionalCassetteResult;
                    else
                        firmware.Results.Add(thirdOptionalCassetteResultKey, thirdOptionalCassetteResult);
                }
                if (thirdOptionalCassetteResult.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = thirdOptionalCassetteResult.Result;
                    finalResult.Message = thirdOptionalCassetteResult.Message;
                }
            }
        }
        #endregion

        /// <summary>
        /// Category may be a colon-joined list, so this is true if any entry contains "Color
        /// Table".
        /// </summary>
        protected static bool isColorTableFirmware(Firmware fw)
        {
            return fw.Category.Contains("Color Table");
        }

        /// <summary>
        /// Maps a device error code to a message. Families of codes are folded to one
        /// representative first: for example "1241" becomes "1211" (WriteError), "371" becomes
        /// "301" (WriteError) and "551" becomes "501" (UnknownError). Unlisted codes return an
        /// empty string, and errCode must not be null.
        /// </summary>
        private static string GetErrorMessage(string errCode)
        {
            Dictionary<string, string> ht = new Dictionary<string, string>();

            // The first family differs only in its third digit, except "1521", which is also
            // folded to 1211.
            if (errCode.Equals("1211") || errCode.Equals("1221") || errCode.Equals("1231") || errCode.Equals("1241") ||
                errCode.Equals("1251") || errCode.Equals("1261") || errCode.Equals("1271") || errCode.Equals("1281") ||
                errCode.Equals("1291") || errCode.Equals("1521"))
                errCode = "1211";
            else if (errCode.Equals("301") || errCode.Equals("311") || errCode.Equals("321") || errCode.Equals("331") ||
                errCode.Equals("341") || errCode.Equals("351") || errCode.Equals("361") || errCode.Equals("371") ||
                errCode.Equals("381") || errCode.Equals("391"))
                errCode = "301";
            else if (errCode.Equals("501") || errCode.Equals("511") || errCode.Equals("521") || errCode.Equals("531") ||
                    errCode.Equals("541") || errCode.Equals("551") || errCode.Equals("561") || errCode.Equals("571") ||
                    errCode.Equals("581") || errCode.Equals("591"))
                errCode = "501";

            // 111–113 and 1101–1103 map to the same access, format and version messages.
            ht["111"] = StringResources.AccessError;
            ht["112"] = StringResources.FormatError;
            ht["113"] = StringResources.VersionError;

            ht["1101"] = StringResources.AccessError;
            ht["1102"] = StringResources.FormatError;
            ht["1103"] = StringResources.VersionError;

            ht["1201"] = StringResources.FileError;
            ht["1301"] = StringResources.FileError;

            ht["1211"] = StringResources.WriteError;
            ht["301"] = StringResources.WriteError;
            ht["501"] = StringResources.UnknownError;

            // Returns an empty string rather than throwing for an unknown code.
            if (ht.ContainsKey(errCode))
                return ht[errCode];
            return string.Empty;
        }

        /// <summary>
        /// The main-thread form. A device that never answers is retried up to 121 times.
        /// </summary>
        protected UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target)
        {
            return checkResult(snmpParams, firmwareType, firmwareVersion, target, true);
        }

        /// <summary>
        /// Polls the device's version of one firmware type. Each attempt first sleeps
        /// initialWaitTime. A version that matches or has changed means success. Any other version
        /// fails at once with VersionCheckFailed. Only a null version leads to a retry.
        /// </summary>
        protected UpgradeResult checkResult(SnmpParams snmpParams, string firmwareType, string firmwareVersion, UpgradeTarget target, bool isMainThread)
        {
            // firmwareType is required because every branch below calls methods on it.
            if (firmwareType == null)
                throw new ArgumentNullException("firmwareType");

            // Counts attempts that returned no version. It also sets the NoResponse limit.
            int countFailed = 0;
            UpgradeResult upgradeResult = new UpgradeResult();
            // Default failure reason, used when the device answers with a version that is neither
            // equal nor changed.
            string reason = StringResources.Reason + StringResources.VersionCheckFailed;

            /// Wise cores take to a long time to recover from the initial and the color setting...
            int initialWaitTime = 1000;

            // These models sleep 5000 ms before each attempt instead of 1000 ms. At the
            // 121-attempt limit, that is at least about 605 s compared with 121 s.
            if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target) || isSaturn(target))
            {
                initialWaitTime = 5000;
            }
            
            // Declared outside the loop so the failure result can report the last value read.
            string deviceVersion;
            // The loop has three exits: a return on success or interrupt, a break on a version
            // mismatch, or a break on the attempt limit.
            while (true)
            {
                try
                {
                    // The sleep comes before the read, so even the first attempt waits.
                    Thread.Sleep(initialWaitTime);
                }
                catch (ThreadInterruptedException e)
                {
                    upgradeResult.Result = 1;
                    upgradeResult.Message = e.Message;
                    return upgradeResult;
                }
                // Lines from the non-main-thread form are tagged with "SnmpThread".
                WriteLog(target, string.Format((isMainThread ? "" : "SnmpThread") + " checkResult: Attempt N{0}", countFailed + 1), false);

                //
                // Retrieve version through SNMP.
                //
                deviceVersion = GetFirmwareVersion(firmwareType, firmwareVersion, snmpParams, target);

                // Haven`t figured out the purpose of next code, but following (Optional Language) changes break it:
                // optional language firmware that matches to device destination code can be loaded but not used 
                // as platform firmware version is not changed and it gives timeout error.
                // but with next code firmware can be/must be reloaded.
                if (firmwareType.Equals("Optional Language"))
                {
                    // Reset case: the file version ends with the firmware's ResetVersion. Here an
                    // empty device version counts as success. Any other value falls through to the
                    // normal comparison.
                    if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && null != firmwareVersion && firmwareVersion.EndsWith(firmware.ResetVersion))
                    {
                        WriteLog(target, (isMainThread ? "" : "SnmpThread") + "checkResult: This is Reset case!", false);
                        // Null does not match this test. Only a device version that is present but
                        // empty counts.
                        if (null != deviceVersion && deviceVersion.Length == 0)
                        {
                            upgradeResult.Result = 0;
                            upgradeResult.Message = " ";
                            return upgradeResult;
                        }
                    }
                    else
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                }
                else
                if (firmwareType.Contains("Color Table"))
                {
                    // Same reset rule as for Optional Language, applied to any type whose name
                    // contains "Color Table".
                    if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && null != firmwareVersion && firmwareVersion.EndsWith(firmware.ResetVersion))
                    {
                        WriteLog(target, "checkResult: This is Reset case!", false);
                        if (null != deviceVersion && deviceVersion.Length == 0)
                        {
                            upgradeResult.Result = 0;
                            upgradeResult.Message = " ";
                            return upgradeResult;
                        }
                    }
                    else
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                }
                else
                    if (Firmware.OTHER_FIRMWARES.Contains(firmwareType))
                    {
                        // Types listed in Firmware.OTHER_FIRMWARES succeed without any version
                        // comparison.
                        upgradeResult.Result = 0;
                        upgradeResult.Message = " ";
                        return upgradeResult;
                    }

                //
                // Compare versions
                //
                if (deviceVersion != null)
                {
                    // Reached with a non-null version, including in the non-reset cases of the two
                    // branches above.
                    WriteLog(target, string.Format((isMainThread ? "" : "SnmpThread") + "checkResult: Comparing versions for {0} firmware: Firmware version is [{1}], device version is [{2}]", firmwareType, firmwareVersion, deviceVersion), false);

                    //
                    // Have to try to recognise upgrade by version only, some mods have fixed version of v2, so old code with fixed version recognition fails.
                    //
                    if (VersionChanged(firmwareType, deviceVersion) || (null != firmwareVersion && firmwareVersion.Equals(deviceVersion)))
                    {
                        // Success if VersionChanged reports a change for this type, or if the
                        // device version exactly equals the file version. The version read is
                        // stored on the result.
                        upgradeResult.Result = 0;
                        upgradeResult.Message = " ";
                        upgradeResult.DeviceVersion = deviceVersion;
                        return upgradeResult;
                    }
                    else
                    {
                        // A mismatched version fails at once with no retry, and the result keeps
                        // the device version that was read.
                        break;
                    }
                }
                // On the main thread a null version is retried until the 121st miss. Any other
                // thread gives up after one attempt. Both cases fail with NoResponse.
                if ((countFailed = countFailed + 1) > 120 || !isMainThread )
                {
                    reason = StringResources.NoResponse;
                    break;
                }
            }

            // Both failure paths end here, using whichever reason was set.
            WriteLog(target, (isMainThread ? "" : "SnmpThread") + "checkResult failed." + StringResources.Reason + reason, false);

            // DeviceVersion is null when the device never answered and holds the last reading on a
            // mismatch.
            upgradeResult.Result = 1;
            upgradeResult.Message = reason;
            upgradeResult.DeviceVersion = deviceVersion;
            return upgradeResult;
        }

        // Changed by Modification to the algorithm to identify like MAC-1B073Q_RG vs MAC-1B073Z_RG etc.
        static bool versionsEquals(string fileVersion, string deviceVersion)
        {
            // Case-insensitive, equal-length match where 'X' in the file version matches any
            // character. For example, "MAC-1B073X_RG" matches both "mac-1b073q_rg" and
            // "MAC-1B073Z_RG". Any exception gives false.
            try
            {
                // A missing value on either side counts as different.
                if (fileVersion == null || deviceVersion == null)
                    return false;

                // Lengths must match before comparing, because the wildcard stands for exactly one
                // character.
                if (fileVersion.Length != deviceVersion.Length)
                    return false;

                // Upper-casing both sides also turns a lowercase 'x' in the file version into the
                // wildcard.
                fileVersion = fileVersion.ToUpper();
                deviceVersion = deviceVersion.ToUpper();

                for (int i = 0; i < fileVersion.Length; i++)
                {
                    char fileItem = fileVersion[i];
                    char deviceItem = deviceVersion[i];

                    // A wildcard position is skipped without looking at the device character.
                    if (fileItem.Equals('X'))
                    {
                        continue;
                    }

                    if (!fileItem.Equals(deviceItem))
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// False for a null target or model name. Otherwise the result depends on ModelHandler
        /// matching the model against the Cassiopea codename. The four helpers below follow the
        /// same pattern.
        /// </summary>
        protected static bool isCassiopea(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;
            else
                return ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_CASSIOPEA);
        }

        /// <summary>
        /// Same null handling, matched against the DolphinNet codename.
        /// </summary>
        protected static bool isDolphinNet(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;
            else
                return ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DOLPHIN_NET);
        }

        /// <summary>
        /// Same null handling, matched against the 5thPlus codename.
        /// </summary>
        protected static bool is5thPlus(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;
            else
                return ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_5TH_PLUS);
        }

        /// <summary>
        /// Same null handling, matched against the Saturn codename. It only lengthens the waits in
        /// checkResult and EstablishConnection.
        /// </summary>
        protected static bool isSaturn(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;
            else
                return ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_SATURN);
        }

        /// <summary>
        /// Same null handling, matched against the Discovery2 codename. It shortens the XML wait in
        /// Upgrade.
        /// </summary>
        protected static bool isDiscovery2(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;
            else
                return ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DISCOVERY2);
        }

        /// <summary>
        /// Polls SNMP status and sysUpTime until both come back non-empty. Each attempt sleeps
        /// first, so it takes at least 11 s, or 55 s for the slower models, before giving up.
        /// </summary>
        protected bool EstablishConnection(UpgradeTarget target, IDeviceCommunicator communicator)
        {
            bool result;

            // Per-attempt sleep: 1000 ms by default, raised to 5000 ms for the four model groups
            // below.
            int timeout = 1000;
            if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target) || isSaturn(target))
            {
                //Wise Core 3 coded product.
                //Cassiopea latency to running condition after firmware up-grading is too long.
                timeout = 5000;
            }

            // Try 10 sec or 10 times,
            int rc = 0;
            // The loop stops on success or after the 11th attempt, once rc exceeds 10.
            while (true)
            {
                // rc is incremented before the check, so attempts are numbered from 1.
                rc++;

                // wait 
                try
                {
                    // time is in [mSec];
                    // 1 sec is default
                    Thread.Sleep(timeout);
                }
                catch (ThreadInterruptedException)
                {
                }

                // Establish connection attempt just to be sure
                string status = communicator.SnmpGetStatus(target.SnmpParams);

                // Check if start tiem has been updated 
                string startTime = communicator.SnmpGetSysUpTime(target.SnmpParams);

                // Success needs both SNMP reads to return non-empty strings. One missing reply
                // counts the whole attempt as failed.
                result = !string.IsNullOrEmpty(status) && !string.IsNullOrEmpty(startTime);

                // Exits on the first success, or once rc reaches 11, whichever comes first.
                if (result || rc > 10)
                {
                    break;
                }
            }

            // Returns the result of the last attempt, which is false when every attempt failed.
            return result;
        }

    }
}
