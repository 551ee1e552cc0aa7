/*
 * Tracks the progress and outcome of one copy to several destinations and posts its messages to
 * the progress sender. Each counted step goes through IncrementCount, which tallies copies and
 * errors, rewrites the header with the copied, failed and total counts, and advances the progress
 * bar. Each destination calls CopyFinished once when it is done. The last such call turns any
 * counted error into a CopySettingsException in the sender's Result.
 */
using System;
using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Services.MultiSetService.Exceptions;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{

    internal class CopyContext
    {
        /// <summary>
        /// Guards the counters and the header update shared by IncrementCount, IncrementErrorsCount
        /// and CopyFinished.
        /// </summary>
        readonly object syncObject = new object();
        public readonly IProgressSender progressSender;
        int devCount;
        int totalCount;
        int progressCount;
        int copiedCount;
        int errorsCount;
        bool isError;
        bool fileOnly;
        RebootTypeEnum rebootType;
        bool updateHeader;

        public CopyContext(IProgressSender progressSender, int devCount, int propCount, bool fileOnly, RebootTypeEnum rebootType, bool updateHeader)
        {
            isError = false;

            this.progressSender = progressSender;
            this.rebootType = rebootType;

            // One step per property per device, plus one reboot step per device when a restart
            // follows: 3 devices, 20 properties and a network restart give 60 + 3 = 63.
            totalCount = devCount * propCount;
            if (rebootType != RebootTypeEnum.No)
                totalCount += devCount; //add reboot copy count
            this.devCount = devCount;

            this.fileOnly = fileOnly;

            this.updateHeader = updateHeader;
        }

        public bool IsError
        {
            get { return isError; }
        }

        /// <summary>
        /// Errors set isError, which is never cleared, and use the error icon. AddExtendedMessage
        /// posts the same kind of entry (a success) with the success icon and leaves isError unchanged.
        /// </summary>
        public void AddExtendedError(string device, string action, string message, string reason, bool isFile)
        {
            isError = true;
            if (isFile)
            {
                CoperUtilites.AddExtendedFileMessage(progressSender, device, action, message, reason, ProgressSenderIconList.error);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(progressSender, device, action, message, reason, ProgressSenderIconList.error, isFile);
            }
        }

        public void AddExtendedMessage(string device, string action, string message, bool isFile)
        {
            AddExtendedMessage(device, action, message, String.Empty, isFile);
        }

        public void AddExtendedMessage(string device, string action, string message, string reason, bool isFile)
        {
            if (isFile)
            {
                CoperUtilites.AddExtendedFileMessage(progressSender, device, action, message, reason, ProgressSenderIconList.successfully);
            }
            else
            {
                CoperUtilites.AddExtendedMessage(progressSender, device, action, message, reason, ProgressSenderIconList.successfully, isFile);
            }
        }

        public void IncrementCount(bool wasSaved, bool error)
        {
            IncrementCount(wasSaved, error, 1);
        }

        public void IncrementErrorsCount()
        {
            lock (syncObject)
            {
                errorsCount++;
            }
        }

        public void IncrementCount(bool wasSaved, bool error, int incrementValue)
        {
            string text;

            lock (syncObject)
            {
                progressCount++;

                // An error takes precedence, so a step counts as an error even when wasSaved is
                // set. A step neither saved nor failed only advances the bar.
                if (error)
                    errorsCount++;
                else if (wasSaved)
                    copiedCount++;

                // Once any error is counted, the with-errors text is used from then on, including
                // for errors added through IncrementErrorsCount. The format gets copied, errors
                // and total in that order.
                if (errorsCount > 0)
                    text = "MsSnmpCopyDoneWithErrors";
                else
                    text = "MsSnmpCopyDone";

                text = LocalizeManager.GetLocalized(text);
                text = String.Format(text, copiedCount, errorsCount, totalCount);
                if (updateHeader)
                    progressSender.SetHeaderText(text);
                // The bar moves by incrementValue, while progressCount grows by one per call
                // either way.
                progressSender.IncrementProgress(incrementValue);
            }
        }

        public void CopyFinished()
        {
            lock (syncObject)
            {
                // devCount starts at the number of destinations, so it reaches zero when the last
                // destination finishes.
                devCount--;
            }

            if (devCount == 0)
            {
                // An existing SourceCommunicationException is kept as the result, because it
                // already describes the failure.
                if (errorsCount > 0
                       // in this case (progressSender.Result is SourceCommunicationException) no need to replace result exception- it is well described by exception, but it should not be "no errors"
                       && !(progressSender.Result is SourceCommunicationException))
                    progressSender.Result = new CopySettingsException();
            }
        }
    }
}
