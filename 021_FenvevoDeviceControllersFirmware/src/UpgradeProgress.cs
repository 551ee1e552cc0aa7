/*
 * Immutable progress report that pairs a status message with a percentage; the one-argument
 * constructor marks the percentage as unchanged using the sentinel below.
 */
using System;

namespace Fenvevo.Device.Controllers.FirmwareController
{
    public class UpgradeProgress
    {
        /// <summary>
        /// Sentinel -1 meaning this message carries no new percentage.
        /// </summary>
        public const int PERCANTAGE_NO_CHANGE = -1;

        private readonly string message;
        private readonly int percentage;

        public UpgradeProgress(string message, int percentage)
        {
            this.message = message;
            this.percentage = percentage;
        }

        public UpgradeProgress(string message)
        {
            this.message = message;
            this.percentage = PERCANTAGE_NO_CHANGE;
        }

        public String Message
        {
            get { return message; }
        }

        public int Percentage
        {
            get { return percentage; }
        }
    }
}
