/*
 * Runs one firmware upgrade of a device, then confirms the versions installed. Upgrade checks that
 * the device can be upgraded, starts the TFTP server agent and sends a PJL KUPGRADE command over
 * TCP that names the file and the server. It then polls SNMP sysUpTime to detect a reboot and, for
 * most models, reads XML status over a TCP socket until a success code, a second reboot,
 * cancellation or an attempt limit. Finally checkResult compares each category's version on the
 * device, and the outcomes go into firmware.Results keyed by address and category. Upgrade and the
 * read loops check the base isFinished flag under lock(this), firmware.Results is written under a
 * lock on itself, and almost every exit stops the TFTP server before calling Finish.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.TftpServer;
using System.Net;
using System.Threading;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using System.Net.Sockets;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Category and Version of the firmware are colon-separated lists that are read in parallel,
    /// position by position, and every outcome is reported through the base Finish, with code 0 for
    /// success and 1 for failure.
    /// </summary>
    class AquariusFirmwareUpgrader : FirmwareUpgrader
    {
        public AquariusFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }

        /// <summary>
        /// Same as the two-argument constructor with forceIPv4 set to false.
        /// </summary>
        public AquariusFirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {
        }

        /// <summary>
        /// WriteLog reports progress as 0, 10, 20, 25, 30 and 80 percent, in that order. Only the
        /// first min(categories, versions) pairs are logged and verified; for example, Category
        /// "A:B" with Version "V1" handles only A.
        /// </summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted, 0);
		    
            String[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            String[] firmwareVersions = firmware.Version.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            int types = Math.Min(firmwareTypes.Length, firmwareVersions.Length);

            for(int i = 0; i < types; ++i)
            {
                WriteLog(target, firmwareTypes[i] + " : " + firmwareVersions[i], false);
            }

            ObtainPreUpgradeVersions(firmwareTypes, target);

            ITftpServerAgent tftpServer = TftpServerAgentFactory.GetTftpServerAgent();
            String fatalError = "";
            IDeviceCommunicator devCommunicator = DeviceCommunicatorFactory.GetDeviceAccessor();
            bool isOk;

            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);
				Thread.Sleep(800);

                String statusError;
                // The upgrade stops here only when a reason comes back. A false result with a null
                // statusError falls through and the upgrade goes on. This return happens before
                // the TFTP server is started.
                if (!FirmwareUpgrader.IsStatusUpgradable(target.SnmpParams, out statusError) &&
                    statusError != null)
                {
                    return Finish(target, String.Format(StringResources.StatusError, LocalizeManager.GetLocalized(statusError)), 1);
                }

				WriteLog(target, StringResources.StatusOK, 20);
				Thread.Sleep(800);
				
				String command;
				try
				{
                    // Only the first version goes into the command, even when several categories
                    // are listed. An empty version list, or a first version shorter than six
                    // characters, throws here; the outer catch then stops the server and fails
                    // with UnknownErr. TYPE is characters 4 and 5 of that version; for example,
                    // "0123456789" gives "45".
                    String fwVersion = firmwareVersions[0];
					String type = fwVersion.Substring(4, 2);
					// The server must run before the command is built, because SERVER and SUBNET
					// are read from the running agent for the target's address.
					tftpServer.StartServer(IPAddress.Parse(target.Address));
					command = String.Format("@PJL KUPGRADE MODE=\"02\" VERSION=\"{0}\" FILE=\"{1}\" TYPE=\"{2}\" SERVER=\"{3}\" SUBNET=\"{4}\" \n", fwVersion, firmware.FirmwareBinaryFileInfo.Name, type, tftpServer.GetServerUrl(), tftpServer.GetServerSubnet());
				}
				catch (HttpServerException e)
				{
                    // An HttpServerException from starting the server or reading its URL or subnet
                    // ends the upgrade with UnknownErr, after the cause is logged.
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
					return Finish(target, StringResources.UnknownErr, 1);
				}
				
                TcpParams tcpParams = target.TcpParams;
                // The command send waits up to 12 s. The status connection further down uses 10 s.
                tcpParams.Timeout = 12000;

                WriteLog(target, "Sending command to device. Command: " + command, false);
                TcpData tcpData = devCommunicator.TcpWriteData(tcpParams, command);
                // Success is judged only by ErrorStatus being 0. The 25% and 30% lines below are
                // logged even when the send failed; that failure is handled after the try.
                isOk = tcpData.ErrorStatus == 0;

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);
                WriteLog(target, StringResources.Upgrading___, 30);
            }
            catch (Exception ex)
            {
                tftpServer.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }
            

            // Nothing has set fatalError on this path, so a failed send always ends with
            // UnknownErr after the TFTP server is stopped.
            if (!isOk)
            {
                if (fatalError.Length == 0)
                {
                    fatalError = StringResources.UnknownErr;
                }

                tftpServer.StopServer();
                return Finish(target, fatalError, 1);
            }
            else
            {
                // A new SnmpParams is built from the target's values, so the 2 s timeout and
                // single retry used for reboot polling leave target.SnmpParams unchanged.
                // checkResult later uses target.SnmpParams.
                SnmpParams snmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
                snmpParams.Timeout = 2000;
                snmpParams.Retry = 1;

                // defaultUpTime holds the last parsed sysUpTime. Starting at -1 makes the first
                // reading only set the baseline, and a later drop below it marks a reboot. For
                // example, readings 48000, 48500 and then 300 set wasReboot on the third.
                long defaultUpTime = -1;
                bool wasReboot = false;

                // Polls every 500 ms. The loop ends on a detected reboot or on the first null SNMP
                // reply, which leaves wasReboot false. An unparseable reading still uses up an
                // iteration but does not move the baseline.
                for (int i = 0; ; ++i)
                {
                    WriteLog(target, "Waiting device reboot..." + i + " iteration", false);

                    string sysUpTime = devCommunicator.SnmpGetSysUpTime(snmpParams);

                    if (sysUpTime != null)
                    {
                        long currentUpTime;

                        if (long.TryParse(sysUpTime, out currentUpTime))
                        {
                            if (currentUpTime < defaultUpTime)
                            {
                                WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...",
                                                                currentUpTime,
                                                                defaultUpTime),
                                                                false);
                                wasReboot = true;
                                defaultUpTime = currentUpTime;
                                break;
                            }

                            defaultUpTime = currentUpTime;
                        }

                        // The limit is checked only after a reply, so a device that keeps
                        // answering without an uptime drop is polled 362 times, about three
                        // minutes, and wasReboot stays false.
                        if (i > 360)
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 3 minutes. Breaking...", false);
                            break;
                        }

                        WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", sysUpTime), false);
                        Thread.Sleep(500);
                    }
                    else
                    {
                        WriteLog(target, "Waiting device reboot...Device do not respond via SNMP. Proceeding...", false);
                        break;
                    }
                }

                bool wasXMLCheckOk = false;

                // Cassiopea, DolphinNet and 5thPlus models skip the TCP status check and are
                // treated as if it passed. All other models connect to the device's TCP port and
                // read XML status.
                if (!isCassiopea(target) && !isDolphinNet(target) && !is5thPlus(target))
                {
                    int count = 0;

                    bool hasMessage = false;
                    fatalError = "";
                    // The 10 s timeout here is used for the socket's send and receive and for
                    // pacing each status pass.
                    TcpParams tcpParams = target.TcpParams;
                    tcpParams.Timeout = 10000;

                    // If the address is not a literal IP, isOk becomes false. No socket is
                    // created, both loops are skipped, and the upgrade ends with NoResponse.
                    if (!IPAddress.TryParse(tcpParams.Address, out IPAddress ipAddr))
                    {
                        isOk = false;
                    }

                    // One socket is created and used for every connect attempt and for all reads.
                    Socket socket = isOk ? new Socket(ipAddr.AddressFamily, SocketType.Stream,
                                               ProtocolType.Tcp) : null;
                    if (socket != null)
                    {
                        socket.SendTimeout = tcpParams.Timeout;
                        socket.ReceiveTimeout = tcpParams.Timeout;
                    }

                    int count1 = 0;
                    // Each connect attempt waits 1 s and then connects. The loop ends on success
                    // or when isFinished is set. After 121 failures (over two minutes) it clears
                    // isOk, which skips the status loop and leads to NoResponse. A break inside
                    // lock(this) leaves the while loop and releases the lock.
                    while (isOk)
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

                            WriteLog(target, "Establishing connection [Sleeping](" + (count1 + 1) + ")...", false);
                            Thread.Sleep(1000);
                            WriteLog(target, "Establishing connection [Connecting](" + (count1 + 1) + ")...", false);
                            socket.Connect(ipAddr, tcpParams.Port);
                            WriteLog(target, "Connected...", false);
						}
						catch (Exception)
						{
                            WriteLog(target, "Establishing connection [Exception](" + (count1 + 1) + ")...", false);
							 if (++count1 > 120)
                            {
                                isOk = false;
                            }
						    continue;
						}

                        break;
                    }

                    byte[] buffer = new byte[65535];

                    // After a first reboot, the baseline is refreshed from a reading taken after
                    // the connect attempts. The second reboot check then compares against the
                    // device's current uptime rather than the value caught at the reboot.
                    if (wasReboot)
                    {
                        string sysUpTime = devCommunicator.SnmpGetSysUpTime(snmpParams);

                        if (sysUpTime != null)
                        {
                            long currentUpTime;

                            if (long.TryParse(sysUpTime, out currentUpTime))
                            {
                                defaultUpTime = currentUpTime;
                            }
                        }
                    }

                    // Each pass does one read, scans it for a success code, then checks for
                    // cancellation and a second reboot. Any exception during the read or the scan
                    // is logged, and the pass still counts toward the limits below.
                    while (isOk)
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

                            DateTime dateTime = DateTime.Now;
							
							WriteLog(target, "XML Check Result (Attempt No " + (count + 1) + "): Waiting for TCP response from device...", false);
                            
							int received;
							
							try
							{
							   WriteLog(target, "Waiting for data (" + (count + 1) + ")...", false);
							   // Receive fills at most the 65535-byte buffer within the 10 s
							   // timeout. A timeout is not fatal: ReceiveTimeoutException carries
							   // how many bytes arrived, so a partial message is still scanned.
							   Receive(socket, buffer, 0, buffer.Length, tcpParams.Timeout, out received);
							   
							   WriteLog(target, "Buffer filled (" + (count + 1) + ")...", false);
							}
							catch (ReceiveTimeoutException rt_ex)
							{
							    received = rt_ex.Received;
                                WriteLog(target, "Waiting for data [timeout](" + (count + 1) + ")... received = " + received, false);
							}
							
							String responseReceived = Encoding.ASCII.GetString(buffer, 0, received);
							
							WriteLog(target, "Response recieved: " + responseReceived, false);

                            if (!string.IsNullOrEmpty(responseReceived))
                            {
                                WriteLog(target, responseReceived, false);
								
								//xml cut		
								int curpos = 0;
								int msgLen = responseReceived.Length;

								// Each pass takes the first <CODE> and the first </CODE> in what
								// remains and compares the text between them with "2000". It then
								// drops everything up to and including the '<' of that closing
								// tag. For example, "<CODE>1000</CODE><CODE>2000</CODE>" yields
								// "1000", leaves "/CODE><CODE>2000</CODE>", then yields "2000" and
								// succeeds. When no closing tag remains, curpos is -1, the cut
								// keeps the whole string and the next pass stops.
								while (curpos < msgLen)
								{
									if (curpos == -1)
										break;
									int startpos = responseReceived.IndexOf("<CODE>");
									curpos = responseReceived.IndexOf("</CODE>");

									if (startpos >= 0 && curpos >= 0)
									{
										String buf = responseReceived.Substring((startpos + 6), (curpos - (startpos + 6)));
										if(buf.Equals("2000"))
										{
                                            wasXMLCheckOk = true;
                                            break;
                                        }
                                        
									}
									responseReceived = responseReceived.Substring((curpos + 1), (msgLen - (curpos+1)));
									msgLen = responseReceived.Length;
								}
                            }
                            else
                            {
                                // An empty read that returned early sleeps out the rest of the 10
                                // s timeout, so each pass takes about one timeout. For example, a
                                // return after 3000 ms sleeps 7000 ms. An interrupt during this
                                // sleep stops the server and finishes with the interrupt's
                                // message.
                                DateTime newTime = DateTime.Now;

                                if ((newTime - dateTime).TotalMilliseconds < tcpParams.Timeout)
                                {
                                    try
                                    {
                                        int timeout = Convert.ToInt32(tcpParams.Timeout -
                                                             (newTime - dateTime).TotalMilliseconds);
                                         Thread.Sleep(timeout);
                                    }
                                    catch (ThreadInterruptedException tie)
                                    {
                                        tftpServer.StopServer();
                                        return Finish(target, tie.Message, 1);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteLog(target, "WiseCore3FirmwareUpgrader caught exception.\n" + ex.Message, false);
                        }

                        if (wasXMLCheckOk)
						{
                            break;
                        }
						else if (fatalError.Length > 0)
						{
                            tftpServer.StopServer();
                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + fatalError);
                            return Finish(target, StringResources.UnknownErr, 1);
                        }

                        lock (this)
                        {
                            if (isFinished)
                            {
                                break;
                            }
                        }

                        // If the device answers and no reboot was seen in the first phase, the
                        // wait ends as if the status had succeeded. After a first reboot, an
                        // uptime drop below the refreshed baseline ends the loop without marking
                        // success, which leads to the 40 s pause before verification. A null reply
                        // simply continues.
                        string sysUpTime = devCommunicator.SnmpGetSysUpTime(snmpParams);
						if (sysUpTime != null)
						{
							WriteLog(target, string.Format("Checking device reboot (2nd time)...Device responded {0}", sysUpTime), false);

							if (!wasReboot)
							{
								WriteLog(target, "Checking device reboot (2nd time)...Device responded. Stop waiting XML status", false);
								wasXMLCheckOk = true;
								break;
							}

							long currentUpTime;

							if (long.TryParse(sysUpTime, out currentUpTime))
							{
								if (currentUpTime < defaultUpTime)
								{
									WriteLog(target, string.Format("Waiting device reboot (2nd time)...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...",
																	currentUpTime,
																	defaultUpTime),
																	false);

									break;
								}

								defaultUpTime = currentUpTime;
							}
						}
                        WriteLog(target, "Checking device reboot (2nd time)...Device did not respond. Continuing waiting XML status...", false);
						
						// The limits are checked in this order. Color-table firmware gives up
						// after 61 passes and clears isOk, so it ends with NoResponse. Discovery2
						// models stop after 55 passes and all others after 109; both still go on
						// to verification with the 40 s pause.
						++count;

                        if (isColorTableFirmware(firmware))
                        {
								if (count > 60)
								{
									
	                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Color Table Upgrade: No response from device", false);
	                                isOk = false;
	                                break;
	                            }
                        }
                        if(isDiscovery2(target) && count > 54)
                        {
                            break;
                        }
						if (count > 108)
						{
							break;
						}
                    }
                }
                else
                {
                    wasXMLCheckOk = true;
                }

                // isFinished is copied once under the lock, so the decision below works from one
                // consistent value.
                bool finished;
                lock (this)
                {
                    finished = isFinished;
                }

                // Verification runs only while isOk holds and isFinished is not set. Otherwise the
                // server is stopped and the result is NoResponse with code 1.
                if (isOk && !finished)
                {
                    WriteLog(target, StringResources.VerifyingResults, 80);

                    try
                    {
                        // The pause is 5 s after a confirmed status and 40 s when the status phase
                        // ended without one.
                        Thread.Sleep(wasXMLCheckOk ? 5000 : 40000);
                    }
                    catch (ThreadInterruptedException) { }

                    UpgradeResult result = new UpgradeResult();
                    result.Result = 0;
                    result.Message = "";

                    // Categories are verified in order. The overall result starts as success and
                    // takes the code and message of each failure, so the last failing category's
                    // message is returned. A NoResponse failure stops the loop, and later
                    // categories are not checked or recorded in this run.
                    for (int i = 0; i < types; ++i)
                    {
                        // An "Optional Cassette" category is verified as up to three cassette
                        // entries. checkOptionalCassettesVersion records those results itself and
                        // may set the overall failure through the ref parameter.
                        if (firmwareTypes[i].Equals("Optional Cassette"))
                        {
                            checkOptionalCassettesVersion(target, firmwareVersions[i], ref result, i);
                            continue;
                        }

                        UpgradeResult upgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], firmwareVersions[i], target);

                        WriteLog(target, "Adding to results: target.Address = " + target.Address + "; firmwareTypes[i] = " + firmwareTypes[i]
                                                                                                                           + "; upgradeResult.Message = " + upgradeResult.Message, false);

                        // Entries are keyed by address, category and position and written
                        // add-or-replace, so a repeated upgrade overwrites the earlier entry. The
                        // lock guards the dictionary held by the shared firmware object.
                        FirmwareResultKey firmwareResultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);
                        lock (firmware.Results)
                        {
							if (firmware.Results.ContainsKey(firmwareResultKey))
								firmware.Results[firmwareResultKey] = upgradeResult;
							else
								firmware.Results.Add(firmwareResultKey, upgradeResult);
                        }
						
                        if (upgradeResult.Result != 0)
                        {
                            result.Result = upgradeResult.Result;
                            result.Message = upgradeResult.Message;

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

                    // The TFTP server stays running through verification and is stopped only after
                    // every category has been checked.
                    tftpServer.StopServer();
                    return Finish(target, result.Message, result.Result);
                }
                tftpServer.StopServer();
                return Finish(target, StringResources.NoResponse, 1);
            }
        }

        /**
         * Verify firmware category: optional cassette, optional cassette 2, optional cassette 3, optional cassette 4 (all the same) 
         * One firmware version for all devices
         */
        private void checkOptionalCassettesVersion(UpgradeTarget target, string firmwareVersion, ref UpgradeResult finalResult, int index)
        {
            // Cassette 2 is queried first with the one shared version, and its result is stored
            // under the plain "Optional Cassette" key at index, whatever it reports. An empty or
            // missing device version there means no further cassettes are queried. Otherwise
            // cassettes 3 and 4 are checked in turn under their own names at index+1 and index+2.
            // Checking stops at the first cassette with no device version, and that cassette is
            // not recorded. Each recorded failure overwrites finalResult's code and message.
            UpgradeResult result = checkResult(target.SnmpParams, "Optional Cassette 2", firmwareVersion, target);
            WriteLog(target, "Checking Optional Cassette 2 firmware for " + target.Address + "..." + result.Message + "; Device version is [" + result.DeviceVersion + "]", false);

            if (string.IsNullOrEmpty(result.DeviceVersion))
            {
                FirmwareResultKey frk = new FirmwareResultKey(target.Address, "Optional Cassette", index);

                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(frk))
                        firmware.Results[frk] = result;
                    else
                        firmware.Results.Add(frk, result);
                }

                if (result.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = result.Result;
                    finalResult.Message = result.Message;
                }
            }
            else
            {
                FirmwareResultKey frk = new FirmwareResultKey(target.Address, "Optional Cassette", index);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(frk))
                        firmware.Results[frk] = result;
                    else
                        firmware.Results.Add(frk, result);
                }

                if (result.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = result.Result;
                    finalResult.Message = result.Message;
                }

                result = checkResult(target.SnmpParams, "Optional Cassette 3", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 3 firmware for " + target.Address + "..." + result.Message + "; Device version is [" + result.DeviceVersion + "]", false);

                if (string.IsNullOrEmpty(result.DeviceVersion))
                {
                    return;
                }

                frk = new FirmwareResultKey(target.Address, "Optional Cassette 3", index + 1);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(frk))
                        firmware.Results[frk] = result;
                    else
                        firmware.Results.Add(frk, result);
                }

                if (result.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = result.Result;
                    finalResult.Message = result.Message;
                }

                result = checkResult(target.SnmpParams, "Optional Cassette 4", firmwareVersion, target);
                WriteLog(target, "Checking Optional Cassette 4 firmware for " + target.Address + "..." + result.Message + "; Device version is [" + result.DeviceVersion + "]", false);
 
                if (string.IsNullOrEmpty(result.DeviceVersion))
                {
                    return;
                }

                frk = new FirmwareResultKey(target.Address, "Optional Cassette 4", index + 2);
                lock (firmware.Results)
                {
                    if (firmware.Results.ContainsKey(frk))
                        firmware.Results[frk] = result;
                    else
                        firmware.Results.Add(frk, result);
                }

                if (result.Result != 0)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Optional Cassette" + StringResources.VersionCheckFailed);
                    finalResult.Result = result.Result;
                    finalResult.Message = result.Message;
                }
            }

        }

        /// <summary>
        /// Matches when any part of the colon-separated Category contains "Color Table". A mixed
        /// bundle therefore also gets the 61-pass limit in the status loop.
        /// </summary>
        private static bool isColorTableFirmware(Firmware fw)
        {
            return (fw.Category.Contains("Color Table"));
        }

        /// <summary>
        /// Families of codes are collapsed onto one table key before lookup. For example, "1241"
        /// becomes "1211" (WriteError), "371" becomes "301" (WriteError) and "551" becomes "501"
        /// (UnknownError). Codes missing from the table return an empty string, and a null code
        /// throws on the first Equals.
        /// </summary>
        private static string GetErrorMessage(string errCode)
        {

            Dictionary<string, string> table = new Dictionary<string, string>();

            if (errCode.Equals("1211") || errCode.Equals("1221") || errCode.Equals("1231") || errCode.Equals("1241") ||
                     errCode.Equals("1251") || errCode.Equals("1261") || errCode.Equals("1271") || errCode.Equals("1281") ||
                     errCode.Equals("1291") || errCode.Equals("1521"))
            {
                errCode = "1211";
            }
            else if (errCode.Equals("301") || errCode.Equals("311") || errCode.Equals("321") || errCode.Equals("331") ||
                     errCode.Equals("341") || errCode.Equals("351") || errCode.Equals("361") || errCode.Equals("371") ||
                     errCode.Equals("381") || errCode.Equals("391"))
            {
                errCode = "301";
            }
            else if (errCode.Equals("501") || errCode.Equals("511") || errCode.Equals("521") || errCode.Equals("531") ||
                     errCode.Equals("541") || errCode.Equals("551") || errCode.Equals("561") || errCode.Equals("571") ||
                     errCode.Equals("581") || errCode.Equals("591"))
            {
                errCode = "501";
            }

            table["111"] = StringResources.AccessError;
            table["112"] = StringResources.FormatError;
            table["113"] = StringResources.VersionError;
            table["1101"] = StringResources.AccessError;
            table["1102"] = StringResources.FormatError;
            table["1103"] = StringResources.VersionError;
            table["1201"] = StringResources.FileError;
            table["1301"] = StringResources.FileError;
            table["1211"] = StringResources.WriteError;
            table["301"] = StringResources.WriteError;
            table["501"] = StringResources.UnknownError;

            if (table.ContainsKey(errCode))
            {
                return table[errCode];
            }

            return string.Empty;
        }

        /// <summary>
        /// Main-thread form, which keeps retrying while the device returns no version.
        /// </summary>
        private UpgradeResult checkResult(SnmpParams snmpParams, String firmwareType, String firmwareVersion, UpgradeTarget target)
        {
            return checkResult(snmpParams, firmwareType, firmwareVersion, target, true);
        }
        /// <summary>
        /// Polls the device version, sleeping before each query: 1 s, or 5 s for Cassiopea,
        /// DolphinNet, 5thPlus and Saturn. A non-null version ends polling. It succeeds when
        /// VersionChanged reports a change or the version equals the expected one exactly;
        /// otherwise it fails with VersionCheckFailed. A null version is retried up to 121 times on
        /// the main thread and only once otherwise, then fails with NoResponse, which Upgrade uses
        /// to stop checking further categories.
        /// </summary>
        private UpgradeResult checkResult(SnmpParams snmpParams, String firmwareType, String firmwareVersion, UpgradeTarget target, bool isMainThread)
        {
            if (firmwareType == null)
                throw new ArgumentNullException("firmwareType");

            int counter = 0;
            UpgradeResult upgradeResult = new UpgradeResult();
            string reason = StringResources.Reason + StringResources.VersionCheckFailed;
			int initialSleep = 1000;
			string deviceVersion;
			if(isCassiopea(target) || isDolphinNet(target) || is5thPlus(target) || isSaturn(target))
			{
				initialSleep = 5000;
			}

            while (true)
            {
                try
                {
                    Thread.Sleep(initialSleep);
                }
                catch (ThreadInterruptedException tie)
                {
                    upgradeResult.Result = 1;
                    upgradeResult.Message = tie.Message;
                    return upgradeResult;
                }

                WriteLog(target, String.Format((!isMainThread ? "SnmpThread" : "") + " checkResult: Attempt N{0}", counter + 1), false);
                deviceVersion = GetFirmwareVersion(firmwareType, firmwareVersion, snmpParams, target);
                // Language and color-table firmware whose version ends with ResetVersion succeeds
                // when the device reports an empty version. A non-empty or null version falls
                // through to the normal comparison below.
                if (firmwareType.Equals("Optional Language"))
                {
                    if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && (firmwareVersion != null && firmwareVersion.EndsWith(firmware.ResetVersion)))
                    {
                        //this is a hack for Reset firmware for languages - ANY Language should return empty code!!!!

                        WriteLog(target, (!isMainThread ? "SnmpThread" : "") + "checkResult: This is Reset case!", false);

                        if (deviceVersion != null && deviceVersion.Length == 0)
                        {
                            upgradeResult.Result = 0;
                            upgradeResult.Message = " ";

                            return upgradeResult;
                        }
                    }
                    else
                    {
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                    }
                }
                else if (firmwareType.Contains("Color Table"))
                {
                    if (firmware != null && !string.IsNullOrEmpty(firmware.ResetVersion) && (firmwareVersion != null && firmwareVersion.EndsWith(firmware.ResetVersion))) //in CPM firmware version can be null
                    {
                        //this is a hack for Reset firmware for Color Table - ANY Language should return empty code!!!

                        WriteLog(target, "checkResult: This is Reset case!", false);

                        if (deviceVersion != null && deviceVersion.Length == 0)
                        {
                            upgradeResult.Result = 0;
                            upgradeResult.Message = " ";
                            return upgradeResult;
                        }
                    }
                    else
                    {
                        WriteLog(target, "checkResult: This is NOT Reset case!", false);
                    }
                }
                else if (Firmware.OTHER_FIRMWARES.Contains(firmwareType))
                {
                    upgradeResult.Result = 0;
                    upgradeResult.Message = " ";
                    return upgradeResult;
                }

                if (deviceVersion != null)
                {
                    WriteLog(target, String.Format((!isMainThread ? "SnmpThread" : "") + "checkResult: Comparing versions for {0} firmware: Firmware version is [{1}], device version is [{2}]", firmwareType, firmwareVersion, deviceVersion), false);

                    if (VersionChanged(firmwareType, deviceVersion) || (firmwareVersion != null && firmwareVersion.Equals(deviceVersion)))
                    {
                        upgradeResult.Result = 0;
                        upgradeResult.Message = " ";
                        upgradeResult.DeviceVersion = deviceVersion;
                        return upgradeResult;
                    }

                    break;
                }

                // counter > 120 allows 121 queries. At the 5 s pause that is just over ten
                // minutes, plus query time.
                if (++counter > 120 || !isMainThread)
                {
                    reason = StringResources.NoResponse;
                    break;
                }
            }

            WriteLog(target, (!isMainThread ? "SnmpThread" : "") + "checkResult failed." + StringResources.Reason + reason, false);

            upgradeResult.Result = 1;
            upgradeResult.Message = reason;
            // DeviceVersion is null when the device never answered, and callers use that to tell a
            // missing component from a wrong version.
            upgradeResult.DeviceVersion = deviceVersion;
            return upgradeResult;
        }

        /// <summary>
        /// Compares without regard to case, and an 'X' or 'x' in the file version matches any
        /// character. Lengths must be equal, and null input gives false. For example, "1.2X"
        /// matches "1.27" but not "1.2".
        /// </summary>
        static bool versionsEquals(String fileVersion, String deviceVersion)
        {
            try
            {
                if (fileVersion == null || deviceVersion == null)
                    return false;

                if (!(fileVersion.Length == deviceVersion.Length))
                {
                    return false;
                }

                fileVersion = fileVersion.ToUpper();
                deviceVersion = deviceVersion.ToUpper();

                for (int i = 0; i < fileVersion.Length; ++i)
                {
                    if (fileVersion[i].Equals('X')) { }
                    else if (!fileVersion[i].Equals(deviceVersion[i]))
                    {
                        return false;
                    }
                }
				
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A null target or null model name counts as no match. The other model checks below follow
        /// the same pattern with their own codename.
        /// </summary>
        private static bool isCassiopea(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_CASSIOPEA);
        }

        private static bool isDolphinNet(UpgradeTarget target)
        {            
            if (target == null || target.ModelName == null)
                return false;

            return Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DOLPHIN_NET);
        }
		
		private static bool is5thPlus(UpgradeTarget target)
        {            
            if (target == null || target.ModelName == null)
                return false;

            return Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_5TH_PLUS);
        }
		
		private static bool isSaturn(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_SATURN);
        }

        private static bool isDiscovery2(UpgradeTarget target)
        {
            if (target == null || target.ModelName == null)
                return false;

            return Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler.Instance.IsModelMatchCodename(target.ModelName, Firmware.CODENAME_DISCOVERY2);
        }
    }
}
