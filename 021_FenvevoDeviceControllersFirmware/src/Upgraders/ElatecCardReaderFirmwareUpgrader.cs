/*
 * Pushes a firmware image to a card reader through the device's SOAP interface and reports the
 * outcome. Upgrade checks the device status over SNMP, starts the shared HTTP file server, and
 * builds the update parameters from the server's host, port and file path.
 * SendElatecFWUpgradeCommand sends the request and polls the download status once a second. Its
 * return value and the error string it fills in together decide the result. Upgrade records that
 * result in firmware.Results and passes it to Finish. After the command is sent, and on any
 * unexpected exception, the HTTP server is stopped before returning.
 */
#region Using Directives

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using log4net;
using Fenvevo.Core.Services.Soap.FeatureExtention;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;
using Fenvevo.Core.Proxy.Sockets;
using PasswordEncrypt;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using Fenvevo.Device.Controllers.FirmwareController.TcpStatus;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;

#endregion

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Overrides only Upgrade. The status check, logging, Finish, the IPv4 lookup and the forceIPv4
    /// flag all come from the base class.
    /// </summary>
    internal class ElatecCardReaderFirmwareUpgrader : WiseCore3FirmwareUpgrader
    {

        #region Constructors

        /// <summary>
        /// Passes false for forceIPv4, so an IPv6 target gets the HTTP server started against its
        /// own IPv6 address.
        /// </summary>
        public ElatecCardReaderFirmwareUpgrader(Firmware firmware) : base(firmware,false) { }
        public ElatecCardReaderFirmwareUpgrader(Firmware firmware,bool forceIPv4) : base(firmware, forceIPv4) { }
        #endregion

        #region Public Methods

        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            // The number passed to WriteLog rises from 0 to 100 across the run. Calls with false
            // instead of a number are detail lines.
            WriteLog(target, StringResources.UpgradeStarted, 0);

            string[] firmwareTypes = firmware.Category.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            IHttpServerAgent agent = HttpServerAgentFactory.GetHttpServerAgent();

            string errMsg = string.Empty;
            var deviceAccessor = DeviceCommunicatorFactory.GetDeviceAccessor();

            try
            {
                // No authorization is performed in this method. The message is logged
                // unconditionally before the status check.
                WriteLog(target, StringResources.AutorizationOK, 10);
                Thread.Sleep(800);

                string statusCode;
                // The upgrade aborts only when the check fails and also returns a status code. In
                // that case it finishes with code 1 and the localized status. A failed check that
                // returns a null code lets the upgrade continue.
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


                ElatecSoapFirmwareUpdateParams3 param;
                try
                {
                    string srcFileName = firmware.FirmwareFileInfo.Name;

                    IPAddress address = IPAddress.Parse(target.Address);

                    // For an IPv6 target with forced IPv4, the server is bound to the first local
                    // IPv4 address, so the device is expected to download over IPv4.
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

                    string targetURL = agent.GetServerUrl();
                    string targetPath = agent.GetServerFilePath(firmware.FirmwareFileInfo.FullName);
                    // The server URL is split at its last ':' into a host and a port. This expects
                    // "host:port" with no scheme, because otherwise the parse or the substring
                    // throws and the catch below reports UnknownErr.
                    int portSeparator = targetURL.LastIndexOf(':');
                    string[] targetUrlStr = new string[] { targetURL.Substring(0, portSeparator), targetURL.Substring(portSeparator + 1) };

                    param = ElatecSoapFirmwareUpdateParams3.Create(targetUrlStr[0], int.Parse(targetUrlStr[1]), targetPath, srcFileName);
                }
                catch (HttpServerException ex)
                {
                    // Only HttpServerException is handled here. Any other exception from this
                    // block reaches the outer catch instead.
                    WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + ex.Message);
                    return Finish(target, StringResources.UnknownErr, 1);
                }

                WriteLog(target, StringResources.SendingCommandOK, 25);
                Thread.Sleep(800);

                // errMsg is filled in by reference. Together with the returned flag it tells
                // success apart from every other outcome.
                bool isSucceed = SendElatecFWUpgradeCommand(target, param, ref errMsg);
                UpgradeResult upgradeResult;
                upgradeResult = new UpgradeResult();
                upgradeResult.Message = "";
                upgradeResult.Result = 0;
                upgradeResult.DeviceVersion = "";
                // Success is recognised only as a false return combined with the Succeeded
                // message. That pair is produced when the device reports a completed download.
                // Every other combination skips this block and ends with NoResponse below.
                if (!isSucceed && errMsg == StringResources.Succeeded)
                {
                    UpgradeResult result = new UpgradeResult();
                    result.DeviceVersion = "";
                    result.Message = StringResources.Succeeded;
                    result.Result = 0;

                    WriteLog(target, "Adding to results: target.Address = " + target.Address + "; Firmware Type = Card reader; upgradeResult.Message = " + result.Message, false);
                    // The result is keyed by target address under the fixed type name "Card
                    // reader" with index 0. Results is locked because the dictionary belongs to
                    // the shared Firmware object.
                    FirmwareResultKey firmwareResultKey = new FirmwareResultKey(target.Address, "Card reader", 0);
                    lock (firmware.Results)
                    {
                        firmware.Results.Add(firmwareResultKey, result);
                    }

                    if (result.Result != 0)
                    {
                        upgradeResult.Result = result.Result;
                        upgradeResult.Message = result.Message;
                        if (StringResources.NoResponse.Equals(result.Message))
                        {
                            WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + "Card reader" + StringResources.VersionCheckFailed, false);
                        }
                    }

                    agent.StopServer();

                    return Finish(target, upgradeResult.Message, upgradeResult.Result);
                }

               
            }
            catch (Exception exc)
            {
                agent.StopServer();
                WriteLog(target, StringResources.UpgradeFailed + StringResources.Reason + exc.Message);
                // An exception whose message is exactly "auth_fail" becomes AuthenticationError.
                // Anything else becomes UnknownErr.
                return Finish(target, exc.Message.Equals("auth_fail") ? StringResources.AuthenticationError : StringResources.UnknownErr, 1);
            }

            agent.StopServer();

            // This is reached when the command was rejected, a download error was reported, or
            // polling ran out. All of these finish with NoResponse and code 1.
            return Finish(target, StringResources.NoResponse, 1);
        }

        /// <summary>
        /// Sends the update request and, if the device accepts it, polls the download status. A
        /// false return with strErrMsg set to Succeeded means the download finished. A true return
        /// means the polling did not confirm success.
        /// </summary>
        private bool SendElatecFWUpgradeCommand(UpgradeTarget target, ElatecSoapFirmwareUpdateParams3 firmwareUpdateParams, ref String strErrMsg)
        {
            WriteLog(target, "ElatecCardReaderFimrwareUpgrader.SendElatecFWUpgradeCommand >> Sending command to device. Command: " + firmwareUpdateParams?.ToString(), false);
            ElatecSoapFirmwareUpdateParams3.ElatecSoapFirmwareUpdateCommunicator2 updateCommunicator = new ElatecSoapFirmwareUpdateParams3.ElatecSoapFirmwareUpdateCommunicator2(target.SoapParams);
            ElatecSoapFirmwareUpdateParams3.FirmwareUpdateResult2 updateResult = updateCommunicator.SendElatecUpdateRequest(firmwareUpdateParams);
            // Only result code _0_OK counts as acceptance. Any other code skips polling and sets
            // UpgradeFailed.
            bool isReqSucceed = updateResult.Result2 == FirmwareUpgrade.RESULT_CODE_TYPE._0_OK;

            if (isReqSucceed)
            {
                WriteLog(target, StringResources.Upgrading___, 30);

                // Polls up to 60 times, about one second apart, so the device has roughly a
                // minute. If no poll ends the loop, the method returns true with strErrMsg
                // unchanged.
                for (var i = 0; i < 60; i++)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(1));
                    WriteLog(target, "ElatecCardReaderFimrwareUpgrader.SendElatecFWUpgradeCommand >> Waiting device completes preparation..." + i + " iteration", false);

                    //Check Download Status

                    DownloadStatusResult downloadResult = updateCommunicator.CheckDownloadStatus(updateResult.Id);
                    // Any non-OK status code stops polling. Codes _8 and _6 get specific messages
                    // but leave the flag true. Every other code also clears the flag.
                    if (downloadResult.Result != FirmwareUpgrade.RESULT_CODE_TYPE._0_OK)
                    {
                        WriteLog(target, "ElatecCardReaderFimrwareUpgrader.SendElatecFWUpgradeCommand >> " + $"Skipping to check download status. Download result {downloadResult.Result}", false);
                        if (downloadResult.Result == FirmwareUpgrade.RESULT_CODE_TYPE._8_OTHER_ERROR)
                        {
                            strErrMsg = StringResources.StoringFirmwareErrorOnDevice;
                            WriteLog(target, StringResources.StoringFirmwareErrorOnDevice, 100);
                        }
                        else if (downloadResult.Result == FirmwareUpgrade.RESULT_CODE_TYPE._6_FIRMWARE_RECEIVER_NOT_SPECIFIED_ERROR)
                        {
                            strErrMsg = StringResources.DataNotAcceptableError;
                            WriteLog(target, StringResources.DataNotAcceptableError, 100);
                        }
                        else
                        {
                            strErrMsg =StringResources.UpgradeFailed;
                            WriteLog(target, StringResources.UpgradeFailed, 100);
                            isReqSucceed = false;
                        }
                        break;
                    }

                    // A successful download is returned as false with Succeeded. Upgrade checks
                    // for exactly that pair.
                    if (downloadResult.Status == FirmwareUpgrade.STATUS_TYPE._3_STATUS_1_SUCCESS_OF_DOWNLOAD)
                    {
                        strErrMsg = StringResources.Succeeded;
                        WriteLog(target, StringResources.Succeeded, 100);
                        WriteLog(target, "Preparation is completed successfuly. Download result " + downloadResult.Result, false);
                        isReqSucceed = false;
                        break;
                    }

                }
            }
            else
            {
                strErrMsg = StringResources.UpgradeFailed;
                WriteLog(target, StringResources.UpgradeFailed, 100);
            }

            return isReqSucceed;
        }

        #endregion

    }
}
