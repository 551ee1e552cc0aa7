/*
 * Upgrades a device's fax firmware by serving the firmware file from a local HTTP server and
 * sending the device a command over TCP that names the server URL and the file path. Upgrade
 * checks that the device status allows an upgrade, starts the server, writes the command and reads
 * <CODE> values from the device's reply. It then polls the fax firmware version over SNMP until
 * the device answers. GetErrorMessage turns reply codes into error texts.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using System.Net;
using System.Net.Sockets;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Adaptors.Tcp;


namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    class WiseCoreFaxFirmwareUpgrader : FirmwareUpgrader
    {
        public WiseCoreFaxFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            : base(firmware, forceIPv4) { }

        public WiseCoreFaxFirmwareUpgrader(Firmware firmware)
            : base(firmware, false) { }

        /// <summary>
        /// Progress is logged at 10, 20, 30 and 80 percent; Finish receives 0 on success and 1 on
        /// every failure path.
        /// </summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted);

            bool success;
            // Set only when the device reply contains code 2000; the version poll below counts a
            // matching version as success only if this is true.
            bool complete = false;
            string errMsg = string.Empty;
            string fileName;

            //start local http server
            IHttpServerAgent httpServer = HttpServerAgentFactory.
                    GetHttpServerAgent();
            string firmwareUrl;
            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);
                
                /* Checking device status. */
                string status;
                // A false result with a null status does not stop the upgrade; only a non-null
                // status ends it, with a localized status error.
                if (!IsStatusUpgradable(target.SnmpParams, out status))
                    if (status != null)
                        return Finish(target, string.Format(StringResources.StatusError,
                            LocalizeManager.GetLocalized(status)), 1);

                WriteLog(target, StringResources.StatusOK, 20);
                /* Starting local web server */
                try
                {
                    fileName = firmware.FirmwareFileInfo.Name;
                    IPAddress address = IPAddress.Parse(target.Address);
                    // With forceIPv4 set and an IPv6 device address, the server binds to the
                    // address from GetFirstIPv4 instead of an address chosen from the target.
                    if (address.AddressFamily == AddressFamily.InterNetworkV6
                        && isForceIPv4)
                    {
                        HttpServerBindingParams parameters = new HttpServerBindingParams();
                        parameters.Address = GetFirstIPv4();
                        httpServer.StartServer(parameters, address);
                    }
                    else
                    httpServer.StartServer(address);

                    // The command embeds the server URL, the server-side path of the firmware file
                    // and the file name, each in quotes, and is sent to the device in a single TCP
                    // write.
                    firmwareUrl = "!R! UPDT \"network\",\"fax\",\""
                        + httpServer.GetServerUrl() + "\",\"" + httpServer.GetServerFilePath
                        (firmware.FirmwareFileInfo.FullName) + "\",\"" + fileName +
                        "\";EXIT;";
                }
                catch (HttpServerException e)
                {
                    WriteLog(target, StringResources.UpgradeFailed +
                        StringResources.Reason + e.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }
               
                TcpParams tcpParams = target.TcpParams;
                tcpParams.Timeout = 300000;
                IDeviceCommunicator communicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                
                // success reflects only the ErrorStatus of the write, and the reply is read only
                // when the write succeeded.
                TcpData tcpDataWrite = communicator.TcpWriteData(tcpParams, firmwareUrl);
                
                success = (tcpDataWrite.ErrorStatus == 0);
                if (success)
                {
                    WriteLog(target, StringResources.Upgrading___, 30);
                    TcpData res = communicator.TcpReadData(tcpParams);

                    string resCode = res.Data;
                    if (res.ErrorStatus == 0 && resCode != null)
                    {
                        int aw, ay;
                        aw = 0;
                        ay = resCode.Length;

                        // Scans the reply for <CODE>...</CODE> values in turn: for
                        // "<CODE>1101</CODE>", ax is 0, aw is 10 and fa is 1101. Code 2000 marks
                        // completion, and any other code whose mapped message is not empty ends
                        // the loop as a failure.
                        while (aw < ay)
                        {
                            int ax, az;

                            ax = resCode.IndexOf("<CODE>");
                            aw = resCode.IndexOf("</CODE>");

                            string fa = resCode.Substring(ax + 6,
                                aw - (ax + 6));

                            if (fa.Equals("2000"))
                            {
                                complete = true;
                                success = true;
                                break;
                            }
                            else
                            {
                                errMsg = GetErrorMessage(fa);
                                if (errMsg.Length > 0)
                                {
                                    success = false;
                                    break;
                                }
                            }
                            // Drops everything up to the first character of the closing tag so the
                            // next IndexOf finds the following pair; a reply with no <CODE> makes
                            // Substring throw, and the outer catch turns that into an unknown
                            // error.
                            resCode = resCode.Substring(aw + 1, ay - (aw + 1));
                            ay = resCode.Length;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Stops the server on any failure after the status check, including a reply that
                // cannot be parsed.
                httpServer.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + e.Message);
                return Finish(target, StringResources.UnknownErr, 1);
            }

            WriteLog(target, StringResources.VerifyingResults, 80);
            // errMsg stays empty when the write or the read failed without a code, and then the
            // generic unknown error is used.
            if (!success)
            {
                if (errMsg.Length == 0) 
                    errMsg = StringResources.UnknownErr;

                httpServer.StopServer();
                return Finish(target, errMsg, 1);
            }
                       
            // Polls every 7 seconds; 101 polls without a version, about 707 seconds, give a
            // no-response result.
            int count = 0;
            while (true)
            {
                try
                {
                    Thread.Sleep(7000);
                }
                catch (ThreadInterruptedException e)
                {
                    httpServer.StopServer();
                    return Finish(target, e.Message, 1);
                }
                try
                {
                    IDeviceCommunicator communicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                    string firmwareVer = communicator.SnmpGetFaxSystemFirmware(target.SnmpParams);
                    if (firmwareVer != null)
                    {
                        #region COMPLETE
                        // The version comparison ignores case. A readable version that differs, or
                        // a match without code 2000, ends at once as a failure instead of polling
                        // again.
                        if (firmwareVer.ToUpper().Equals(firmware.Version.ToUpper()) && complete)
                        {
                            httpServer.StopServer();
                            return Finish(target, string.Empty, 0);
                        }
                        #endregion
                        #region FAIL
                        else
                        {
                            httpServer.StopServer();
                            return Finish(target, StringResources.UnknownErr,
                                1);
                        }
                        #endregion
                    }
                    else
                    {
                        #region TIMEOUT
                        ++count;
                        //timeout for waiting for successfull upgrading is 12 min
                        if (count > 100)
                        {
                            httpServer.StopServer();
                            return Finish(target, StringResources.NoResponse, 1);
                        }
                        #endregion
                    }
                }
                catch (Exception e)
                {
                    httpServer.StopServer();
                    WriteLog(target, StringResources.UpgradeFailed
                    + StringResources.Reason + e.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }
            }
        }

        /// <summary>
        /// Folds groups of codes onto one key, so 1241 and 1281 become 1211 and 371 becomes 301,
        /// then looks that key up; any code not in the table maps to UnknownError.
        /// </summary>
        private static string GetErrorMessage(string errCode)
        {
            Dictionary<string, string> result =
                new Dictionary<string, string>();

            if (errCode.Equals("1211") || errCode.Equals("1221")
                || errCode.Equals("1231") || errCode.Equals("1241")
                || errCode.Equals("1251") || errCode.Equals("1261")
                || errCode.Equals("1271") || errCode.Equals("1281") ||
                errCode.Equals("1291"))
            {
                errCode = "1211";
            }
            else if (errCode.Equals("301") || errCode.Equals("311")
                || errCode.Equals("321") || errCode.Equals("331")
                || errCode.Equals("341") || errCode.Equals("351")
                || errCode.Equals("361") || errCode.Equals("371")
                || errCode.Equals("381") || errCode.Equals("391"))
            {
                errCode = "301";
            }
            else if (errCode.Equals("501") || errCode.Equals("511")
                || errCode.Equals("521") || errCode.Equals("531")
                || errCode.Equals("541") || errCode.Equals("551")
                || errCode.Equals("561") || errCode.Equals("571")
                || errCode.Equals("581") || errCode.Equals("591"))
            {
                errCode = "501";
            }

            // The table is rebuilt on every call; 111 and 1101 both map to AccessError, and 112
            // and 1102 both map to FormatError.
            result.Add("111", StringResources.AccessError);
            result.Add("112", StringResources.FormatError);
            result.Add("113", StringResources.VersionError);
            result.Add("1101", StringResources.AccessError);
            result.Add("1102", StringResources.FormatError);
            result.Add("1103", StringResources.VersionError);
            result.Add("1201", StringResources.FileError);
            result.Add("1211", StringResources.WriteError);
            result.Add("301", StringResources.WriteError);
            result.Add("501", StringResources.UnknownError);

            return result.ContainsKey(errCode) ?
                result[errCode] : StringResources.UnknownError;
        }
    }
}
