/*
 * Upgrades firmware by starting the internal HTTP server, sending the device a TCP command that
 * names the server URL and file, and then reading <CODE> replies until the device reports code
 * 2000, an error, or a retry limit. It then polls the system firmware version by SNMP every five
 * seconds. The upgrade succeeds when the reported version begins with the firmware's version.
 * Progress goes through WriteLog and the outcome through Finish.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Fenvevo.Core.Adaptors.Tcp;
    using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
    using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
    using Fenvevo.Device.Controllers.FirmwareController.Resources;
    using Fenvevo.Device.Applications.CommonDeviceProperties;

    internal class WiseCorePrnFirmwareUpgrader : FirmwareUpgrader
    {
        #region Constructors
        public WiseCorePrnFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4)
        { }
        /// <summary>
        /// The one-argument constructor passes false for IPv4 forcing.
        /// </summary>
        public WiseCorePrnFirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        { }
        #endregion

        /// <summary>
        /// Execute upgrade</summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted);

            bool isSucceeded;
            string errMsg = string.Empty;
            //  set error string default
            IHttpServerAgent httpServerAgent = HttpServerAgentFactory.GetHttpServerAgent();

            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);

                //  Wait for entering management mode.
                Thread.Sleep(800);

                string status;
                // The upgrade is refused only when the status was read and is not one of the
                // accepted values; a failed status query leaves status null and lets the upgrade
                // go on.
                if (!IsStatusUpgradable(target.SnmpParams, out status) && status != null)
                    return Finish(target, string.Format(StringResources.StatusError, LocalizeManager.GetLocalized(status)), 1);

                WriteLog(target, StringResources.StatusOK, 20);

                string updateString;
                try
                {
                    // The command built below names the server URL, the server's path for the
                    // firmware file and the bare file name, in that order, and ends with EXIT.
                    string fileName = firmware.FirmwareFileInfo.Name;
                    // The target address must parse as an IP address, or the exception falls to
                    // the outer catch. For an IPv6 target with IPv4 forcing on, the server is
                    // started with binding parameters holding the first local IPv4 address;
                    // otherwise it is started from the target address only.
                    IPAddress address = IPAddress.Parse(target.Address);
                    //  Launch internal web server.
                    if (address.AddressFamily == AddressFamily.InterNetworkV6 && isForceIPv4)
                    {
                        HttpServerBindingParams p = new HttpServerBindingParams();
                        p.Address = GetFirstIPv4();
                        httpServerAgent.StartServer(p, address);
                    }
                    else httpServerAgent.StartServer(address);
                    //  Create registration request to device's internal HTTP Server.
                    updateString = "!R! UPDT \"network\",\"ctrl\",\"" + httpServerAgent.GetServerUrl() +
                        "\",\"" + httpServerAgent.GetServerFilePath(firmware.FirmwareFileInfo.FullName) + "\",\"" + fileName + "\";EXIT;";
                }
                catch (HttpServerException he)
                {
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + he.Message);
                    // An HTTP server failure is logged with its reason, while the result carries
                    // only the generic unknown-error text.
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                //  Send upgrade request to device. 
                TcpParams param = target.TcpParams;
                // Allows 300,000 ms, five minutes, for the TCP exchange that sends the command.
                param.Timeout = 300 * 1000;
                IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();
                TcpData tdata = accessor.TcpWriteData(param, updateString);
                // A write error status of 0 is the only case treated as sent; anything else goes
                // to the failure branch with no device error text.
                isSucceeded = tdata.ErrorStatus == 0;

                //  Check completion of the upgrade.
                if (isSucceeded)
                {
                    WriteLog(target, StringResources.Upgrading___, 30);
                    TcpData read = accessor.TcpReadData(target.TcpParams);
                    string retstr = read.Data;
                    // A read error or null data leaves isSucceeded true, so the upgrade goes on to
                    // verification.
                    if (read.ErrorStatus == 0 && retstr != null)
                    {
                        // Walks the reply tag by tag. For "<CODE>1101</CODE>", tagBegin is 0 and
                        // tagEnd is 10, giving "1101" from the characters after the six-character
                        // opening tag. The loop stops at the first code that maps to a message, or
                        // when no complete tag remains; a reply with no mapped code counts as
                        // success.
                        for (int tagEnd = 0, j = retstr.Length; tagEnd < j; )
                        {
                            int tagBegin = retstr.IndexOf("<CODE>");
                            tagEnd = retstr.IndexOf("</CODE>");
                            if (tagBegin < 0 || tagEnd < tagBegin + 6)
                                break;
                            string errCode = retstr.Substring(tagBegin + 6, tagEnd - tagBegin - 6);
                            errMsg = GetErrorMessage(errCode);
                            if (errMsg.Length > 0)
                            {
                                break;
                            }
                            // Drops the text up to the '<' of the closing tag so the next search
                            // finds the following tag.
                            retstr = retstr.Substring(tagEnd + 1, j - tagEnd - 1);
                            j = retstr.Length;
                        }

                        isSucceeded = errMsg.Length == 0;
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception in the sending phase stops the server and ends with the
                // generic error.
                httpServerAgent.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            if (!isSucceeded)
            {
                // A failed send without a device code falls back to the generic unknown-error
                // text.
                if (errMsg.Length == 0)
                    errMsg = StringResources.UnknownErr;
                httpServerAgent.StopServer();
                return Finish(target, errMsg, 1);
            }
            else
            {
                // Both waiting phases stop after more than 60 counted attempts. That means about
                // 61 one-second pauses for the completion code, then up to 61 five-second pauses,
                // roughly five minutes, for the version.
                const int RETRY_UPGRADE_COUNT = 60;
                const int RETRY_WAIT_TIME = 1000 * 5; // 5 second
                WriteLog(target, StringResources.VerifyingResults, 80);
                try
                {
                    Thread.Sleep(1000 * 2); // 2second
                }
                catch (ThreadInterruptedException ite)
                {
                    httpServerAgent.StopServer();
                    return Finish(target, ite.Message, 1);
                }

                int retryCount = 0;
                bool upgradeWaitEnd = false;
                // Polls the device's TCP replies. Code 2000 ends the wait, a mapped error code
                // ends the upgrade as failed, and read errors or exceptions just count as a retry.
                // If the limit is reached without code 2000, verification still proceeds.
                while (isSucceeded)
                {
                    try
                    {
                        Thread.Sleep(1000);
                    }
                    catch (ThreadInterruptedException ite)
                    {
                        httpServerAgent.StopServer();
                        return Finish(target, ite.Message, 1);
                    }
                    try
                    {
                        IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();
                        TcpParams p = target.TcpParams;
                        p.Timeout = 300 * 1000;
                        TcpData read = accessor.TcpReadData(p);
                        string retstr = read.Data;
                        if (read.ErrorStatus == 0 && retstr != null)
                        {
                            for (int tagEnd = 0, j = retstr.Length; tagEnd < j; )
                            {
                                int tagBegin = retstr.IndexOf("<CODE>");
                                tagEnd = retstr.IndexOf("</CODE>");
                                string errCode = retstr.Substring(tagBegin + 6, tagEnd - tagBegin - 6);;
                                if (errCode.Equals("2000"))
                                {
                                    upgradeWaitEnd = true;
                                    isSucceeded = true;
                                    break;
                                }
                                errMsg = GetErrorMessage(errCode);
                                if (errMsg.Length > 0)
                                {
                                    isSucceeded = false;
                                    break;
                                }
                                retstr = retstr.Substring(tagEnd + 1, j - tagEnd - 1);
                                j = retstr.Length;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        WriteLog(target, "WiseCorePrnFirmwareUpgrader caught exception." + StringResources.Reason + e.Message, false);
                        //  Retry
                    }
                    retryCount++;
                    if (upgradeWaitEnd)
                    {
                        break;
                    }
                    // エラーの場合は即打ち切り
                    if (errMsg.Length > 0)
                    {
                        httpServerAgent.StopServer();
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + errMsg);
                        // The device's error text is only logged; the result carries the generic
                        // message.
                        return Finish(target, StringResources.UnknownErr, 1);
                    }
                    // ERRで帰ってきてない場合は60秒待つ
                    if (retryCount > RETRY_UPGRADE_COUNT)
                        break;
                }

                // Check Version
                retryCount = 0;
                while (isSucceeded)
                {
                    try
                    {
                        Thread.Sleep(RETRY_WAIT_TIME);
                    }
                    catch (ThreadInterruptedException ite)
                    {
                        httpServerAgent.StopServer();
                        return Finish(target, ite.Message, 1);
                    }
                    try
                    {
                        IDeviceCommunicator accessor = DeviceCommunicatorFactory.GetDeviceAccessor();
                        // A null version means the device has not answered yet and counts as a
                        // retry; the first non-null reading decides the outcome.
                        string version = accessor.SnmpGetSystemFirmware(target.SnmpParams);
                        if (version != null)
                        {
                            httpServerAgent.StopServer();
                            if (version.IndexOf(firmware.Version) == 0)
                                return Finish(target, string.Empty, 0);
                            else
                                return Finish(target, StringResources.UnknownErr, 1);
                        }
                        retryCount++;
                        if (retryCount > RETRY_UPGRADE_COUNT)
                        {
                            httpServerAgent.StopServer();
                            return Finish(target, StringResources.NoResponse, 1);
                        }
                    }
                    catch (Exception e)
                    {
                        httpServerAgent.StopServer();
                        WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                        return Finish(target, StringResources.UnknownErr, 1);
                    }
                }
                httpServerAgent.StopServer();
                return Finish(target, StringResources.UnknownErr, 1);
            }
        }

        /// <summary>
        /// Get error string from error code.</summary>
        private static string GetErrorMessage(string errCode)
        {
            // Codes in each group that differ only in the tens digit are folded onto the group's
            // first code, for example "1251" to "1211" and "371" to "301". Codes not in the table
            // return an empty string, which callers read as no error.
            Dictionary<string, string> messages = new Dictionary<string, string>();
            if (errCode.Equals("1211") ||
                errCode.Equals("1221") ||
                errCode.Equals("1231") ||
                errCode.Equals("1241") ||
                errCode.Equals("1251") ||
                errCode.Equals("1261") ||
                errCode.Equals("1271") ||
                errCode.Equals("1281") ||
                errCode.Equals("1291"))
                errCode = "1211";
            else if (errCode.Equals("301") || 
                errCode.Equals("311") ||
                errCode.Equals("321") ||
                errCode.Equals("331") ||
                errCode.Equals("341") ||
                errCode.Equals("351") ||
                errCode.Equals("361") ||
                errCode.Equals("371") ||
                errCode.Equals("381") ||
                errCode.Equals("391"))
                errCode = "301";
            else if (errCode.Equals("501") ||
                errCode.Equals("511") ||
                errCode.Equals("521") ||
                errCode.Equals("531") ||
                errCode.Equals("541") ||
                errCode.Equals("551") ||
                errCode.Equals("561") ||
                errCode.Equals("571") ||
                errCode.Equals("581") ||
                errCode.Equals("591"))
                errCode = "501";

            // The try block always throws, so the catch always runs and fills the code table on
            // every call.
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                // エラーコードと文字列の対応
                messages["111"] = StringResources.AccessError;
                messages["112"] = StringResources.FormatError;
                messages["113"] = StringResources.VersionError;
                messages["1101"] = StringResources.AccessError;
                messages["1102"] = StringResources.FormatError;
                messages["1103"] = StringResources.VersionError;
                messages["1201"] = StringResources.FileError;
                messages["1211"] = StringResources.WriteError;
                messages["301"] = StringResources.WriteError;
                messages["501"] = StringResources.UnknownError;
            }

            if (messages.ContainsKey(errCode))
                return messages[errCode];
            else
                return string.Empty;
        }
    }

}
