/*
 * Runs a network firmware upgrade and then checks the versions the device reports, using inherited
 * helpers for logging, status checks and version checks. Upgrade logs the requested types, reads
 * pre-upgrade versions, checks device status, starts a local HTTP server serving the firmware file
 * and sends the device a TCP command that points at it. It then polls SNMP sysUpTime to detect the
 * reboot. Families not matched by isCassiopea, isDolphinNet or is5thPlus also wait for normal mode
 * to end and read XML replies over TCP. Per-type results go into firmware.Results before Finish,
 * and isFinished, read under lock(this), cancels the waits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Web.Services.Protocols;


using Fenvevo.DeviceConsts;

using Fenvevo.Core.IO;
using Fenvevo.Core.Misc;
using Fenvevo.Core.Misc.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Snmp.Const;
using Fenvevo.Core.Adaptors.Snmp.Elements;
using Fenvevo.Core.Adaptors.Snmp.Pdu;
using Fenvevo.Core.Proxy;
using Fenvevo.Core.Proxy.Sockets;

using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;
using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Device.Controllers.FirmwareController.ControlPanel;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Device.Controllers.FirmwareController.Resources;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    internal sealed class WiseCoreCommonFirmwareUpgrader : WiseCore3FirmwareUpgrader
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Same as the two-argument form with forceIPv4 set to false.
        /// </summary>
        public WiseCoreCommonFirmwareUpgrader(Firmware firmware): base(firmware,false)
        {            
        }

        public WiseCoreCommonFirmwareUpgrader(Firmware firmware,bool forceIPv4)
            : base(firmware, forceIPv4)
        {
        }
        // Reutrn  0:Success
        // other:Error
        public override UpgradeResult Upgrade(UpgradeTarget target) {
            WriteLog(target, StringResources.UpgradeStarted,  0);

            // Category and Version are colon-separated lists in matching order.
            // mergeOptionalLanguages folds all Optional Language versions into one entry, so
            // versionStrings can be shorter than firmwareTypes.
            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            string[] versionStrings = mergeOptionalLanguages(firmware).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            bool existsOptional = !string.IsNullOrEmpty(firmware.Optional);

            // Min keeps the logging loop's index inside both arrays.
            int versionNum = Math.Min(firmwareTypes.Length, versionStrings.Length);

            for (int i = 0; i < versionNum; i++) {
                WriteLog(target, firmwareTypes[i] + " : " + versionStrings[i], false);
            }

            ObtainPreUpgradeVersions( firmwareTypes, target, existsOptional);

            IHttpServerAgent httpServer = HttpServerAgentFactory.GetHttpServerAgent();
            
            // Nothing assigns queryResult before the send check below, so a failed send reports
            // UnknownErr.
            string queryResult = "";
            IDeviceCommunicator da = DeviceCommunicatorFactory.GetDeviceAccessor();
            bool success;

            try {
                WriteLog(target, StringResources.AutorizationOK, 10);
                // Fixed 800 ms pauses separate the progress steps; no device condition is polled
                // during them.
                Thread.Sleep(800);

                string resultStatus;

                // A false result with a null status still lets the upgrade go on; only a non-null
                // status aborts, with code 1 and the localized status in the message.
                if (!IsStatusUpgradable( target.SnmpParams, out resultStatus)) {
                    if (resultStatus != null) {
                        return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(resultStatus)), 1);
                    }
                }

                WriteLog(target, StringResources.StatusOK, 20);
                Thread.Sleep(800);

                string filename;
                string result;

                try {
                    filename = firmware.FirmwareFileInfo.Name;

                    IPAddress ip  = IPAddress.Parse(target.Address);

                    // For an IPv6 target with IPv4 forced, the server is bound to the first local
                    // IPv4 address and is still given the target address.
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        HttpServerBindingParams hts = new HttpServerBindingParams();
                        hts.Address = GetFirstIPv4();

                        httpServer.StartServer(hts,ip);

                    }
                    else
                    {
                        httpServer.StartServer(ip);
                    }

                    // The command carries the server URL, the served path of the firmware file and
                    // the bare file name, so the device can fetch the file from this server.
                    result = @"!R! KCFG ""UPDT"", ""network"",""mix"",""" + httpServer.GetServerUrl() + @""",""" + httpServer.GetServerFilePath(firmware.FirmwareFileInfo.FullName) + @""",""" + filename + @""";EXIT;";

                } catch(HttpServerException e) {
                    // An HTTP server failure ends the upgrade before anything is sent to the
                    // device.
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }              

                TcpParams tcpParams = target.TcpParams;
                // Twelve seconds bounds the command write; the later TCP status phase uses 30
                // seconds.
                tcpParams.Timeout = 12000;   // (12 sec)                

                // success records only whether the write reported ErrorStatus 0. The progress
                // messages after it are logged either way, and the result is checked after the
                // try.
                WriteLog(target, "Sending firmware update command to device. Master file: " + filename,false);
                // update command send

                success = da.TcpWriteData(tcpParams, result).ErrorStatus == 0;

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);

                WriteLog(target, StringResources.Upgrading___, 30);                               

            } catch (Exception e) {
                // Any other exception during setup or send stops the HTTP server and returns code
                // 1.
                httpServer.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            // A failed send also stops the server. Because queryResult is still empty here, the
            // message becomes UnknownErr.
            if (!success) {
                if (queryResult.Length == 0) {
                    queryResult = StringResources.UnknownErr;
                }
                httpServer.StopServer();
                return Finish(target, queryResult, 1);
            }

            // Waiting device reboot...
            SnmpParams snmpParams = new SnmpParams(target.SnmpParams.ToHashtable());
            // The reboot poll uses its own SnmpParams built from the target's values, with a 2 s
            // timeout and one retry so each poll returns quickly. The later alive checks reuse it.
            snmpParams.Timeout = 2000;
            snmpParams.Retry = 1;

            // Starting at -1 means the first reading only sets the baseline. A reboot is detected
            // when sysUpTime falls below the previous reading, for example 450000 followed by
            // 1200.
            long previousSysUpTime = -1;
            int rebootCounter = 0;

            while (true) {
                WriteLog(target, "Waiting device reboot..." + rebootCounter + " iteration",false);
                // A null reply is taken as the device being down and ends the wait at once. An
                // unparsable reply keeps the old baseline but still counts as an iteration.
                string sysUpTimeText = da.SnmpGetSysUpTime(snmpParams);

                if(sysUpTimeText != null)
                {
                    long sysUpTime;
                    if (long.TryParse(sysUpTimeText, out sysUpTime))
                    {
                        if (sysUpTime < previousSysUpTime)
                        {
                            WriteLog(target, string.Format("Waiting device reboot...Device's sysUpTime is {0} < {1}. Device rebooted. Breaking...", sysUpTime, previousSysUpTime), false);
                            previousSysUpTime = sysUpTime;
                            break;
                        }
                        else
                            previousSysUpTime = sysUpTime;
                    }
                    
                    // At about 500 ms per pass plus SNMP time, 3600 passes give roughly 30 minutes
                    // for these families and 360 passes roughly 3 minutes for others. Running out
                    // of passes carries on as if the device had rebooted.
                    if (isCassiopea(target) || isDolphinNet(target) || is5thPlus(target))
                    {
                        if (rebootCounter > 3600) // do 30 minutes
                        {
                            WriteLog(target, "Waiting device reboot...Device did not reboot during 30 minutes. Breaking...", false);
                            break;
                        }
                    }
                    else if (rebootCounter > 360) // do 3 minutes
                    {
                        WriteLog(target, "Waiting device reboot...Device did not reboot during 3 minutes. Breaking...", false);
                        break;
                    }
                    WriteLog(target, string.Format("Waiting device reboot...Device responded {0}. Waiting...", tmpStr), false);
                    Thread.Sleep(500);
                    rebootCounter++;
                }
                else
                {
                    WriteLog(target,"Waiting device reboot...Device do not respond via SNMP. Proceeding...",false);
                    break;
                }

            }

            
            // proceed marks the families that skip the TCP phase. It later shortens the wait
            // before verification from 40 s to 5 s.
            bool proceed = false;


            // Only the other families go through the normal-mode wait and the TCP status exchange,
            // and queryResult is reset for that phase.
            if(!isCassiopea(target) && !isDolphinNet(target) && !is5thPlus(target))
            {
                bool resend = false;
                queryResult = "";
                TcpParams tcpParams = target.TcpParams;

                tcpParams.Timeout = 30000;   // (30 sec)

                IPAddress hostAddress;

                // An unparsable target address clears success, which skips the connect and receive
                // loops.
                if (!IPAddress.TryParse(tcpParams.Address, out hostAddress))
                {
                    success = false;
                }


                bool isDeviceNormalMode = true;
                WriteLog(target, "isDeviceNormalMode = true", false);
                // Polls every 500 ms until the system-firmware OID stops answering, which is
                // taken as entry into firmware update mode, or for 3 minutes at most. A cancel
                // through isFinished stops it early.
                int normalModeCounter = 0;
                while (isDeviceNormalMode == true)
                {
                    lock (this)
                        if (isFinished) break;
                    WriteLog(target, "Device is in normal mode.. ", false);
                    if (isDeviceAlive(snmpParams, target) == false)
                    {
                        isDeviceNormalMode = false;
                    }
                    else if (++normalModeCounter > 360) // do 3 minutes
                    {
                        WriteLog(target, "Device stayed in normal mode during 3 minutes. Proceeding...", false);
                        break;
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }

                WriteLog(target, "Device has entered FW update mode", false);

                // The socket is created through ProxyManager with the target's address family.
                // Both send and receive timeouts take the 30 s TCP timeout.
                ProxySocket proxySocket = ProxyManager.CreateSocket(hostAddress.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                proxySocket.SendTimeout = tcpParams.Timeout;
                proxySocket.ReceiveTimeout = tcpParams.Timeout;

                WriteLog(target, "ProxyManager.CreateSocket Completed...", false);

                // Each connect attempt first waits 1 s. The 121st failure clears success, which
                // ends this loop and skips the receive phase; a successful connect leaves through
                // the break after the try.
                int connectAttempt = 0;

                while (success)
                {
                    try
                    {
                        lock (this)
                            if (isFinished) break;

                        WriteLog(target, "Establishing connection [Sleeping](" + (connectAttempt + 1).ToString() + ")...",false);
                        Thread.Sleep(1000);
                        WriteLog(target, "Establishing connection [Connecting](" + (connectAttempt + 1).ToString() + ")...", false);
                        proxySocket.Connect(hostAddress, tcpParams.Port);
                        WriteLog(target, "Connected...", false);
                    }
                    catch (Exception)
                    {
                        WriteLog(target, "Establishing connection [Exception](" + (connectAttempt + 1).ToString() + ")...", false);
                        if(++connectAttempt > 120)
                        {
                            success = false;
                        }
                        continue;
                    }
                    break;
                }

                // Each pass decodes only the bytes read in that pass from offset 0, so earlier
                // replies are not kept.
                byte[] recbuffer = new byte[65535];

                int resendCounter = 0;
                // The loop condition caps the passes at 30. A reply with CODE 2000, cancellation,
                // an exception while the device still answers SNMP, or the limits below end it
                // sooner.
                while (success && resendCounter < 30)
                {
                    try
                    {
                        lock (this)
                            if (isFinished) break;

                        DateTime startDate = DateTime.Now;
                        Log.Debug("counter result" + resendCounter);

                        WriteLog(target,"XML Check Result (Attempt No " + (resendCounter + 1).ToString() + "): Waiting for TCP response from device...", false);

                        int received;

                        try
                        {
                            WriteLog(target, "Waiting for data (" + (resendCounter + 1).ToString() + ")...", false);
                            // Receive asks for the whole buffer within the TCP timeout. On
                            // ReceiveTimeoutException, the bytes already read are still used.
                            Receive(proxySocket, recbuffer, 0, recbuffer.Length, tcpParams.Timeout, out received);
                            WriteLog(target, "Buffer filled (" + (resendCounter + 1).ToString() + ")...", false);
                        }
                        catch (ReceiveTimeoutException e)
                        {
                            received = e.Received;
                            WriteLog(target, "Waiting for data [timeout](" + (resendCounter + 1).ToString() + ")... received = " + received.ToString(), false);
                        }

                        // ASCII decoding turns bytes above 0x7F into '?' characters.
                        string xmlString = Encoding.ASCII.GetString(recbuffer, 0, received);
                        WriteLog(target, "Response recieved: " + xmlString, false);

                        if (!string.IsNullOrEmpty(xmlString))
                        {
                            WriteLog(target, xmlString, false);

                            int beginTag;
                            int endTag = 0;
                            int currentLength = xmlString.Length;

                            // Example: for <CODE>1000</CODE><CODE>2000</CODE>, the first pass
                            // reads 1000 and cuts to /CODE><CODE>2000</CODE>. The next pass finds
                            // 2000 and sets resend.
                            while ((endTag < currentLength) && (endTag != -1))
                            {
                                beginTag = xmlString.IndexOf("<CODE>");
                                endTag = xmlString.IndexOf("</CODE>");

                                if ((beginTag >= 0) && (endTag >= 0))
                                {
                                    // beginTag + 6 skips the six characters of <CODE>; the text up
                                    // to </CODE> is the code value.
                                    if (xmlString.Substring(beginTag + 6, endTag - (beginTag + 6)).Equals("2000"))
                                    {
                                        resend = true;
                                        break;
                                    }
                                }

                                // Cutting just past the '<' of the current </CODE> removes that
                                // match, so the next IndexOf finds the next pair. With no </CODE>
                                // left, endTag is -1, the cut keeps the whole string and the loop
                                // ends.
                                xmlString = xmlString.Substring(endTag + 1, currentLength - (endTag + 1));
                                currentLength = xmlString.Length;
                            }
                        }
                        else
                        {
                            DateTime endDate = DateTime.Now;

                            // An empty reply still makes the pass last the full timeout. For
                            // example, an empty read after 4000 ms with a 30000 ms timeout sleeps
                            // 26000 ms.
                            if ((endDate - startDate).TotalMilliseconds < tcpParams.Timeout)
                            {
                                try
                                {
                                    System.Threading.Thread.Sleep(Convert.ToInt32(tcpParams.Timeout - (endDate - startDate).TotalMilliseconds));
                                }
                                catch (ThreadInterruptedException ee)
                                {
                                    // An interrupted sleep ends the upgrade with code 1 and the
                                    // interruption message.
                                    httpServer.StopServer();
                                    return Finish(target, ee.Message, 1);
                                }
                            }
                        }
                    } catch(Exception ex)
                    {                        
                        WriteLog(target, "WiseCore4FirmwareUpgrader caught exception.\n" + ex.Message,false);
                        // After an exception, a device that answers the system firmware query ends
                        // the loop; otherwise the pass counts as a retry.
                        if(isDeviceAlive(snmpParams,target))
                            break;
                    }
                    if (resend)
                        break;


                    if (queryResult.Length > 0) {
                        httpServer.StopServer();
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + queryResult);
                        return Finish(target, StringResources.UnknownErr, 1);
                    }

                    lock (this)
                        if (isFinished) break;

                    // The counter grows once per completed pass, including passes that ended in a
                    // caught exception.
                    resendCounter++;
                    // For color table firmware, hitting the limit clears success, which makes
                    // Upgrade return NoResponse. The other limits leave success unchanged.
                    if (isColorTableFirmware(firmware) && resendCounter > 60)
                    {
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason +  "Color Table Upgrade: No response from device",false);
                        success = false;
                        break;
                    }
                    else if(isDiscovery2(target))
                    {
                        if (resendCounter > 54)
                            break;
                    }
                    else if (resendCounter > 108)
                        break;

                } // while()

            } else {
                proceed = true;
            }

            bool finished;

            // isFinished is read under the same lock as the loops above, and this copy decides
            // whether verification runs.
            lock (this)
                finished = isFinished;

            Thread.Sleep(2000);

            if (success == true && finished == false) {
                UpgradeResult upgradeResult;

                WriteLog(target,StringResources.VerifyingResults,80);

                // need wait for a while:)
                try {
                    // Verification starts after 5 s for families that skipped the TCP phase and 40
                    // s for the others. An interrupt only shortens the wait.
                    Thread.Sleep(proceed? 5000 : 40000);      
                } catch (ThreadInterruptedException) {
                }

                UpgradeResult result = new UpgradeResult();
                result.Result = 0;	// assume successful
                result.Message = "";
                // lanIdx holds the merged index of the first Optional Language, and checkIdx is
                // the versionStrings index checked for the current type. VerIdx advances only when
                // a type used its own index, and firmArrayIdx counts retried failures across all
                // types.
                int lanIdx = -1;
                int VerIdx = 0;
                int firmArrayIdx = 0;

                // Example: types Main, Optional Language, Optional Language, Engine with versions
                // 1, L1;L2, 3 check Main against 1, both languages against L1;L2 at index 1, and
                // Engine against 3 at index 2.
                for (int i = 0; i < firmwareTypes.Length; i++) {
                    if (firmwareTypes[i].Equals("Optional Cassette"))
                    {
                        // Cassette checks receive result by reference and the type index, and each
                        // one consumes one version entry.
                        checkOptionalCassettesVersion(target, versionStrings[VerIdx], ref result, i);
                        VerIdx = ++VerIdx;
                    }
                    else
                    {
                        int checkIdx = VerIdx;
                        if (firmwareTypes[i].Equals("Optional Language") && lanIdx == -1)
                        {
                            lanIdx = VerIdx;
                        }
                        else if (firmwareTypes[i].Equals("Optional Language") && lanIdx != -1)
                        {
                            checkIdx = lanIdx;
                        }
                        upgradeResult = checkResult(target.SnmpParams, firmwareTypes[i], versionStrings[checkIdx], target);

                        // A failed check is repeated for the same type after 10 s by stepping i
                        // back. Six such retries are allowed across the whole loop; after that,
                        // failures are recorded.
                        if (upgradeResult.Result != 0 && firmArrayIdx < 6)
                        {
                            System.Threading.Thread.Sleep(10000);
                            i = i - 1;
                            firmArrayIdx = ++firmArrayIdx;
                            Log.Debug("Upgrade result failed. Retry count: " + firmArrayIdx);
                            Log.Debug("Firmware type index: " + i);
                        }
                        else
                        {
                            WriteLog(target,
                                string.Format("Adding to results: target.Address = {0};" +
                                " firmwareTypes[i] = {1};" +
                                " upgradeResult.Message = {2}", target.Address, firmwareTypes[i], upgradeResult.Message), false);

                            // Results are keyed by address, type and position, and an existing
                            // entry is overwritten. The lock serializes access with other code
                            // that locks firmware.Results.
                            FirmwareResultKey firmwareResultKey = new FirmwareResultKey(target.Address, firmwareTypes[i], i);

                            lock (firmware.Results)
                            {
                                if (firmware.Results.ContainsKey(firmwareResultKey))
                                    firmware.Results[firmwareResultKey] = upgradeResult;
                                else
                                    firmware.Results.Add(firmwareResultKey, upgradeResult);
                            }
                            // The last failing type sets the overall code and message, and a
                            // NoResponse failure stops checking the remaining types.
                            if (upgradeResult.Result != 0)
                            {
                                result.Result = upgradeResult.Result;
                                result.Message = upgradeResult.Message;
                                if (StringResources.NoResponse.Equals(upgradeResult.Message))
                                    break;
                                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + firmwareTypes[i] 
                                    + StringResources.VersionCheckFailed ,false);
                            }
                            // Second and later Optional Language entries reuse lanIdx and do not
                            // advance VerIdx.
                            if (checkIdx == VerIdx)
                                VerIdx = ++VerIdx;
                        }
                    }
                }
                // The HTTP server stays up through verification and is stopped just before
                // returning.
                httpServer.StopServer();
                return Finish(target, result.Message, result.Result);
            }
            // Cancellation or a cleared success skips verification and returns code 1 with
            // NoResponse.
            httpServer.StopServer();
            return Finish(target, StringResources.NoResponse, 1);
        }

        /// <summary>
        /// Joins all Optional Language versions with ';' into one colon-separated entry, placed
        /// where the first language was. Version is returned unchanged when Category does not
        /// contain Optional Language; this test is case-sensitive, while the loop below ignores
        /// case.
        /// </summary>
        private string mergeOptionalLanguages(Firmware firm) {
            if (!firm.Category.Contains("Optional Language")) {
                return firm.Version;
            }

            string[] categories = firm.Category.Split(new string[] {":"}, StringSplitOptions.RemoveEmptyEntries);
            string[] versions = firm.Version.Split(new string[] {":"}, StringSplitOptions.RemoveEmptyEntries);

            string updateVersion = "";
            string optionalVersion = "";
            int optionalLang = -1;

            List<string> versionList = new List<string>();

            // Example: Category Main:Optional Language:Optional Language:Engine with Version
            // 1:L1:L2:3 gives versionList 1,3, optionalVersion L1;L2; and optionalLang 1.
            for (int i = 0; i < categories.Length; i++) {
                if (categories[i].Equals("Optional Language", StringComparison.InvariantCultureIgnoreCase)) {
                    if (optionalLang == -1) {
                        optionalLang = i;
                    }
                    optionalVersion = optionalVersion + versions[i] + ";";
                } else {
                    versionList.Add(versions[i]);
                }
            }

            // If every category is a language, only the joined languages are returned without the
            // trailing ';', for example L1;L2.
            if (versionList.Count == 0) {
                return optionalVersion.Substring(0, optionalVersion.Length - 1);
            }

            // optionalLang counts categories while j counts non-language versions; they line up
            // because no language comes before the first one. In the example, the loop builds
            // 1:L1;L2:3: and the trailing colon is trimmed below.
            int j = 0;
            foreach (string s in versionList) {
                if (optionalLang == j) {
                    updateVersion = updateVersion + optionalVersion.Substring(0, optionalVersion.Length - 1) + ":";
                }
                updateVersion = updateVersion + s + ":";
                j++;
            }
            // A language block after every other entry is appended here; for example,
            // Main:Optional Language with 1:L1 gives 1:L1.
            if (j == optionalLang) {
                updateVersion = updateVersion + optionalVersion.Substring(0, optionalVersion.Length - 1) + ":";
            }

            updateVersion = updateVersion.Substring(0, updateVersion.Length - 1);

            return updateVersion;
        }
        
        /// <summary>
        /// True only when the device's SNMP absolute name equals target.ModelName exactly; an empty
        /// or null reply gives false.
        /// </summary>
        private bool isDeviceUp(SnmpParams myParams, UpgradeTarget target)
        {
            string result = DeviceCommunicatorFactory.GetDeviceAccessor().SnmpGetAbsoluteName(myParams);

            if (!string.IsNullOrEmpty(result) && result.Equals(target.ModelName))
                return true;

            return false;
        }

        /// <summary>
        /// Alive here means the SNMP system firmware query returned non-empty text. The wait loops
        /// read false as the device having stopped answering.
        /// </summary>
        private bool isDeviceAlive(SnmpParams myParams, UpgradeTarget target)
        {
            WriteLog(target, "Getting firmware version for System Package...", false);

            string result = DeviceCommunicatorFactory.GetDeviceAccessor().SnmpGetSystemFirmware2(myParams);
            WriteLog(target, "Get System Package firmware version.. result = " + result, false);

            if (!string.IsNullOrEmpty(result))
                return true;

            return false;
        }
    }

}
