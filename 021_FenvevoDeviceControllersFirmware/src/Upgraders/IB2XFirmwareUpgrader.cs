using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator;
using Fenvevo.Device.Controllers.FirmwareController.Resources;
using log4net;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Upgrades IB2X firmware.
    /// </summary>
    internal class IB2XFirmwareUpgrader : FirmwareUpgrader
    {

        /// <summary>
        /// Initializes a new <see cref="FirmwareUpgrader"/> instance.
        /// </summary>
        /// <param name="firmware">
        /// The firmware to be upgraded with.
        /// </param>
        /// <param name="forceIPv4">
        /// Force use IPv4.
        /// </param>
        public IB2XFirmwareUpgrader(Firmware firmware, Boolean forceIPv4)
            : base(firmware, forceIPv4)
        {
        }

        /// <summary>
        /// Initializes a new <see cref="FirmwareUpgrader"/> instance.
        /// </summary>
        /// <param name="firmware">
        /// The firmware to be upgraded with.
        /// </param>
        public IB2XFirmwareUpgrader(Firmware firmware)
            : this(firmware, false)
        {
        }


        /// <summary>
        /// Upgrades firmware.
        /// </summary>
        /// <param name="target">
        /// An <see cref="UpgradeTarget"/> instance holding settings to connect to the device.
        /// </param>
        /// <returns>
        /// An <see cref="UpgradeResult"/> instance holding the firmware upgrade results.
        /// </returns>
        /// <exception cref="ArgumentNullException"> 
        /// <paramref name="target"/> is <see langword="null"/>.
        /// </exception>
        public override UpgradeResult Upgrade(UpgradeTarget target)
        {

            // Never filled in by this method; if the retry loop is skipped, the final Finish
            // reports whatever UpgradeResult holds by default.
            UpgradeResult result = new UpgradeResult();

            if (target == null)
                throw new ArgumentNullException("target");

            WriteLog(target, StringResources.UpgradeStarted);
            Boolean ok = false;
            String status;
            IDeviceCommunicator deviceCommunicator;
            Int32 ftpRes;

            try
            {
                WriteLog(target, StringResources.AutorizationOK, 10);

                // An unupgradable status aborts only when an error text comes back; a false result
                // with a null error falls through and the upgrade goes ahead.
                if (!IsStatusUpgradable(target.SnmpParams, out status) &&
                    (status != null))
                    return Finish(target,
                                       String.Format(
                                           StringResources.StatusError,
                                           LocalizeManager.GetLocalized(status)),
                                       1);
                WriteLog(target, StringResources.StatusOK, 20);

                WriteLog(target, StringResources.Upgrading___, 30);


                deviceCommunicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                // FTP timeout is fixed at 30 seconds here, overriding whatever the caller put in
                // FtpParams.
                target.FtpParams.Timeout = 30000;

                WriteLog(target, "Transfering firmware file...", false);
                // The image is written under the "flash/" directory on the card, keeping its local
                // file name.
                ftpRes = deviceCommunicator.FtpPutFile(target.FtpParams, firmware.RawData, "flash/" + firmware.FirmwareFileInfo.Name);
                if (ftpRes != 0)
                {
                    // FtpPutFile returns 0 on success; 2 is reported as an authentication failure
                    // and every other nonzero code as an unknown error.
                    if (ftpRes == 2)
                        return Finish(target,
                       StringResources.AuthenticationError,
                       1);

                    return Finish(target,
                       StringResources.UnknownErr,
                       1);

                }
                // Set only after a successful transfer; an exception above ends the upgrade with
                // its message.
                ok = true;
            }
            catch (Exception e)
            {
                WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false);
                return Finish(target, StringResources.Reason + e.Message, 1);
            }

            WriteLog(target, "FTP transfer of the firmware file completed. " +
                "Waiting while device is upgrading...", false);

            try
            {
                // Initial 15 s grace period before polling, giving the device time to start the
                // upgrade; an interrupt only shortens the wait.
                System.Threading.Thread.Sleep(15000);
            }
            catch (System.Threading.ThreadInterruptedException e)
            {
                WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false);
            }

            WriteLog(target, StringResources.VerifyingResults, 80);
            Int32 retries = 0;
            // Polls every 5 s; up to 61 failed reads are allowed, so the device has roughly 15 s
            // plus about 5 minutes to answer.
            while (ok)
            {
                try
                {
                    System.Threading.Thread.Sleep(5000);
                }
                catch (System.Threading.ThreadInterruptedException e)
                {
                    WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false);
                }

                String newVersion = null;
                try
                {
                    WriteLog(target, "Getting new NIC version (Attempt N" + (retries + 1) + ")...", false);
                    deviceCommunicator = DeviceCommunicatorFactory.GetDeviceAccessor();
                    // A fresh communicator is taken for each attempt rather than reusing the one
                    // from the FTP step.
                    newVersion = deviceCommunicator.SnmpGetNICVersion(target.SnmpParams);
                    WriteLog(target, "New NIC version is: " + (newVersion ?? "<null>"), false);
                }
                catch (Exception e)
                {
                    WriteLog(target, "Caught exception:" + StringResources.Reason + e.Message, false);
                }

                // The first non-null reply decides the outcome: a matching version is success and
                // any other reply fails at once, without further retries.
                if (newVersion != null)
                {
                    String buffer = newVersion;
                    // Takes the text from "IB-2" onward, then everything after "Ver ". For example
                    // "... IB-21E Ver 1.5" gives "1.5". A reply without "IB-2" is reported as an
                    // unknown error.
                    Int32 markerPos = buffer.IndexOf("IB-2");
                    if (markerPos < 0)
                        return Finish(target, StringResources.UnknownErr, 1);
                    String comp = buffer.Substring(markerPos);
                    comp = comp.Substring(comp.IndexOf("Ver ") + 4,
                        comp.Length - (comp.IndexOf("Ver ") + 4));

                    // Case-insensitive match against the version parsed from the loaded firmware
                    // image.
                    if (comp.ToUpper().Equals(firmware.Version.ToUpper()))
                        return Finish(target, String.Empty, 0);

                return Finish(target,
                    StringResources.UnknownErr,
                    1);

                }
                else
                {
                    // Only null replies, including failed SNMP calls, count as retries; the 61st
                    // one ends the upgrade with a no-response result.
                    if (++retries > 60)
                        return Finish(target,
                            StringResources.NoResponse,
                            1);
                }
            }

            return Finish(target, result.Message, result.Result);
        }
    }
}
