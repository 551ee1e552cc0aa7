using System.Threading;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// What a multi-set worker thread reports to: the progress window, the event it sets when it
    /// is done, whether it writes the window's header, and the source file it copies from.
    /// </summary>
    public class UpdateProgressParams
    {
        private IProgressSender progresssSender;
        private ManualResetEvent finishEvent;
        private bool updateProgressSenderHeader;
        private string originFilePath;
        private object result;

        public UpdateProgressParams()
        {
        }

        public UpdateProgressParams(IProgressSender progressSender, ManualResetEvent finishEvent, bool updateProgressSenderHeader)
            : this(progressSender, finishEvent, updateProgressSenderHeader, null)
        {
        }

        public UpdateProgressParams(IProgressSender progressSender, ManualResetEvent finishEvent, bool updateProgressSenderHeader, string originFilePath)
        {
            this.progresssSender = progressSender;
            this.finishEvent = finishEvent;
            this.updateProgressSenderHeader = updateProgressSenderHeader;
            this.originFilePath = originFilePath;
        }

        public IProgressSender ProgresssSender
        {
            get { return progresssSender; }
            set { progresssSender = value; }
        }

        public ManualResetEvent FinishEvent
        {
            get { return finishEvent; }
            set { finishEvent = value; }
        }

        public bool UpdateProgressSenderHeader
        {
            get { return updateProgressSenderHeader; }
            set { updateProgressSenderHeader = value; }
        }

        public string OriginFilePath
        {
            get { return originFilePath; }
            set { originFilePath = value; }
        }

        /// <summary>
        /// What the worker hands back besides the progress window's result (the services that took
        /// a source file).
        /// </summary>
        public object Result
        {
            get { return result; }
            set { result = value; }
        }
    }
}
