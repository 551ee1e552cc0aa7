/*
 * Defines the calls a long-running routine uses to drive a progress display. These cover setting
 * the caption, header text, columns and bar style; moving, incrementing or resetting the progress
 * value; sending messages with a ProgressSenderIconList icon; and signalling that the thread has
 * finished. IsCanceled lets the routine poll for cancellation. InvokeMethod takes a delegate with
 * arguments and returns an object. Result is an object slot that CSVWorker sets to false after a
 * failed write.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public interface IProgressSender
    {
        void SetWindowCaption(string caption);
        void SetHeaderText(string text);
        void SetColumns(string[] columns);
        void SetProgressType(ProgressBarStyle style);
        void SetProgressMaximum(int maximum);
        void SendProgress(int progress);
        void SendProgress(int progress, string message, ProgressSenderIconList icon);
        void SendMessage(string message, ProgressSenderIconList icon);
        void SendMessage(string[] messageItems, ProgressSenderIconList icon);
        void IncrementProgress();
        void IncrementProgress(int increment);
        void IncrementProgress(int increment, string message, ProgressSenderIconList icon);
        void IncrementProgress(string message, ProgressSenderIconList icon);
        void ResetProgress();
        void ThreadFinished();
        void ThreadFinished(bool isSetProgressToMaximum);
        void CloseProgress();
        void IsCloseOnCancel(bool isClose);
        void IsWaitAfterCancel(bool isWaitAfterCancel);
        void OpenDetails();
        void MoveToOriginalPlace();
        object InvokeMethod(Delegate method, params object[] args);
        bool IsCanceled { get; }
        object Result { get; set; }
    }
}
