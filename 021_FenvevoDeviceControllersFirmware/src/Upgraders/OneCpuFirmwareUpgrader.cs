/*
 * Upgrades the firmware of a single-CPU device in four steps, each reporting progress through the
 * base class's WriteLog and ending through Finish. After an optional delay, it checks over SNMP
 * that the device status allows an upgrade and sends a fixed command over TCP. It then waits three
 * seconds, uploads the firmware image by FTP, and polls the system firmware version over SNMP
 * until it matches or the retry limit runs out. A fresh communicator comes from
 * DeviceCommunicatorFactory for each network step, and the Boolean res carries success from one
 * step to the next.
 */
using System;

using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using System.Threading;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    internal class OneCpuFirmwareUpgrader : FirmwareUpgrader
    {
        #region public methods

        public OneCpuFirmwareUpgrader(Firmware firmware, bool forceIPv4)
            :base(firmware, forceIPv4)
        {

        }

        public OneCpuFirmwareUpgrader(Firmware firmware)
            : base(firmware, false)
        {

        }

        /// <summary>
        /// Finish receives code 0 only when the device reports the expected version; every other
        /// path passes code 1 with a reason text.
        /// </summary>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {
            WriteLog(target, StringResources.UpgradeStarted);
            if (target == null) throw new ArgumentNullException("target");
            bool res = false;

            //Sleep before doing anything
            if (ExtendSleepTime > 0)
            {
                // ExtendSleepTime goes to Thread.Sleep, so it is in milliseconds. Zero or a
                // negative value skips the pause, and an interrupt just ends it early.
                try
                {
                    Thread.Sleep(ExtendSleepTime);
                }
                catch (ThreadInterruptedException) { }
            }

            //1st step
            //Check firmware status
            string message;
            IDeviceCommunicator communicator;
            TcpData result;
            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);
                // A non-upgradable status stops the upgrade only when a message comes back. With a
                // null message the code carries on as if the status were fine.
                if (!FirmwareUpgrader.IsStatusUpgradable(target.SnmpParams, out message))
                {
                    if (message != null)
                    {
                        return Finish(target, string.Format(StringResources.StatusError,
                                       LocalizeManager.GetLocalized(message)), 1
                                   );
                    }
                }
                message = StringResources.StatusOK;
                WriteLog(target, message, 20);

                //2nd step
                //Get communicator
                communicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                result = communicator.TcpWriteData(target.TcpParams, "!R! UPGR \"SYS\";EXIT;");
                // Only an ErrorStatus of zero counts as success. An exception in this block is
                // logged and also leaves res false, so both cases end in UnknownErr below.
                res = result.ErrorStatus == 0;
            }
            catch (Exception e)
            {
                WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false );
            }
            if (!res)
                return Finish(target, StringResources.UnknownErr, 1);
            WriteLog(target, StringResources.SendingCommandOK, 30);

            res = false;
            //wait a little for restart
            try
            {
                Thread.Sleep(3000);
            }
            catch (ThreadInterruptedException ie)
            {
                WriteLog(target, "Caught exception:" + StringResources.Reason + ie.Message );
            }

            //3rd step
            //send firmware image
            int status;
            try
            {
                communicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                //if ftp timeout is less than 1000 it might be in seconds, rather than milliseconds so
                //we multiply the stuff out for this special case
                if (target.FtpParams.Timeout < 1000) target.FtpParams.Timeout = target.FtpParams.Timeout * 3000;
                status = communicator.FtpPutFile(target.FtpParams, firmware.RawData, firmware.FirmwareFileInfo.Name);
                if (status != 0)
                {
                    // A status of 2 maps to AuthenticationError, and any other nonzero status maps
                    // to UnknownErr.
                    if (status == 2) return Finish(target, StringResources.AuthenticationError, 1);
                    else return Finish(target, StringResources.UnknownErr, 1);
                }
                else
                {
                    WriteLog(target, StringResources.SendingFirmwareFileOK);
                    res = true;
                }
            }
            catch (Exception e)
            {
                // After an exception res stays false, so the polling loop is skipped and the
                // method ends at the final UnknownErr.
                WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false );
            }

            //4th step
            //Wait until firmware was uploaded
            WriteLog(target, StringResources.Upgrading___);
            int number = 0;

            bool isInitial = true;
            // The first pass sleeps 15 seconds and later passes 5 seconds each. After 61 failed
            // polls the loop gives up with NoResponse, having slept at least 15 + 60 × 5 = 315
            // seconds plus the SNMP call times.
            while (res)
            {
                try
                {
                    if (isInitial)
                    {
                        WriteLog(target, StringResources.Upgrading___, 30);
                        Thread.Sleep(15000);
                        isInitial = false;
                        WriteLog(target, StringResources.VerifyingResults, 80);
                    }
                    else
                    {
                        Thread.Sleep(5000);
                    }

                   
                }
                catch (ThreadInterruptedException ie)
                {
                    WriteLog(target, "Caught exception:" + StringResources.Reason + ie.Message );
                }
                try
                {
                    communicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                    string firmwareVersion = communicator.SnmpGetSystemFirmware(target.SnmpParams);
                    if (firmwareVersion != null)
                    {
                        // The version matches when the reported string starts with
                        // firmware.Version, e.g. a reply "X1.02 build" against "X1.02". Any other
                        // non-null reply fails at once without a retry.
                        if (firmwareVersion.IndexOf(firmware.Version) == 0)
                            return Finish(target, string.Empty, 0);
                        else
                        {
                            return Finish(target, StringResources.UnknownErr, 1);
                        }
                    }
                    else
                    {
                        // Null answers count toward the limit; exceptions are logged and
                        // counted toward the same limit.
                        if (++number > 60)
                        {
                            return Finish(target, StringResources.NoResponse, 1);
                        }
                    }
                }
                catch (Exception e)
                {
                    WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false );
                    if (++number > 60)
                    {
                        return Finish(target, StringResources.NoResponse, 1);
                    }
                }
            }
            // Reached only when res is false, which means the upload step threw an exception.
            return Finish(target, StringResources.UnknownErr, 1);
        }

        #endregion

        #region Properties


        private int extendSleepTime;

        /// <summary>
        /// A delay in milliseconds applied at the start of Upgrade. It defaults to 0, so there is
        /// no delay unless a caller sets one.
        /// </summary>
        public int ExtendSleepTime
        {
            get { return extendSleepTime; }
            set { extendSleepTime = value; }
        }

        #endregion

    }
}
