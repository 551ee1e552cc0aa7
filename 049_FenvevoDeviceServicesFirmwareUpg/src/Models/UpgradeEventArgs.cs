/*
 * Mutable carrier for the service's upgrade progress and finish events, holding the target,
 * firmware, result, time, message, device name, address, ID and percentage for one device.
 */
using System;
using Fenvevo.Device.Controllers.FirmwareController;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models
{
    public class UpgradeEventArgs : EventArgs
    {
        private UpgradeTarget target;
        private Firmware firmware;
        private UpgradeResult result;
        private DateTime time;
        private String message;
        private String name;
        private String address;
        private String id;
        /// <summary>
        /// Any int is accepted; nothing limits the value to 0 to 100.
        /// </summary>
        private int percentage;

        public UpgradeTarget Target
        {
            get { return target; }
            set { target = value; }
        }

        public Firmware Firmware
        {
            get { return firmware; }
            set { firmware = value; }
        }

        public UpgradeResult Result
        {
            get { return result; }
            set { result = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        public String Message
        {
            get { return message; }
            set { message = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Address
        {
            get { return address; }
            set { address = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public int Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        /// <summary>
        /// Formats seven bracketed fields in the order address, ID, name, percentage with "%",
        /// message, target, result; Firmware and Time are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}] [{1}] [{2}] [{3}%] [{4}] [{5}] [{6}]", address, id, name, percentage, message, target, result);
        }
    }
}
