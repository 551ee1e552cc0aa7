namespace FunctionManagement.Presentation.UI.Wizard.Model
{
    /// <summary>
    /// The counts of the wizard's activation run: devices waiting, processing, completed (of
    /// which failed or canceled). Each state change moves one device on.
    /// </summary>
    public sealed class OperationStatistics
    {
        private readonly object _lock = new object();

        public uint Total { get; private set; }
        public uint Waiting { get; private set; }
        public uint Processing { get; private set; }
        public uint Completed { get; private set; }
        public uint Failed { get; private set; }
        public uint Canceled { get; private set; }

        public bool IsCompleted
        {
            get { return Completed == Total; }
        }

        public void Reset(uint total)
        {
            lock (_lock)
            {
                Total = Waiting = total;
                Processing = Completed = Failed = Canceled = 0;
            }
        }

        /// <summary>A waiting device starts processing.</summary>
        public void ProcessingSateChanged()
        {
            lock (_lock)
            {
                Waiting--;
                Processing++;
            }
        }

        /// <summary>A processing device is done.</summary>
        public void CompletedStateChanged()
        {
            lock (_lock)
            {
                Processing--;
                Completed++;
            }
        }

        public void FailedStateChanged()
        {
            lock (_lock)
            {
                Failed++;
            }
        }

        public void CanceledStateChanged()
        {
            lock (_lock)
            {
                Canceled++;
            }
        }
    }
}
