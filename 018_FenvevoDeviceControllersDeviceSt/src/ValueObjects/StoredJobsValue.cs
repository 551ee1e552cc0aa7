/*
 * Holds the name, owner, page count, size, timestamp, status and ID of a job stored on the device,
 * all readable and writable through plain properties. Clone gives an independent copy of all seven
 * values.
 */
using System;
using System.Xml.Serialization;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.Interfaces;
using Core.CoreServices;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.ValueObjects
{
    /// <summary>
    /// Holds the properties of a job stored on the device.
    /// </summary>
    public class StoredJobsValue:ICloneable
    {

        private string jobName;
        private string owner;
        private int numberOfPages;
        private int size;
        private string timestamp;
        private StatusType status;
        private string iD;

        /// <summary>
        /// Leaves the strings null and the numbers zero. Status is also 0, which is neither
        /// Temporary nor Permanent.
        /// </summary>
        public StoredJobsValue()
        {
        }

        /// <summary>
        /// Stores each argument exactly as passed, with no range or null checks.
        /// </summary>
        public StoredJobsValue(string jobName, string owner, int numberOfPages, int size, string timestamp, StatusType status, string iD)
        {
            this.jobName = jobName;
            this.owner = owner;
            this.numberOfPages = numberOfPages;
            this.size = size;
            this.timestamp = timestamp;
            this.status = status;
            this.iD = iD;
        }



        public string JobName
        {
            get
            {
                return jobName;
            }
            set
            {
                this.jobName = value;
            }
        }

        public string Owner
        {
            get
            {
                return owner;
            }
            set
            {
                this.owner = value;
            }
        }

        public int NumberOfPages
        {
            get
            {
                return numberOfPages;
            }
            set
            {
                this.numberOfPages = value;
            }
        }

        public int Size
        {
            get
            {
                return size;
            }
            set
            {
                this.size = value;
            }
        }

        /// <summary>
        /// The timestamp is kept as text and is never parsed or checked for format.
        /// </summary>
        public string Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }

        public StatusType Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public string ID
        {
            get
            {
                return iD;
            }
            set
            {
                this.iD = value;
            }
        }

        /// <summary>
        /// MemberwiseClone copies each field. Every field is a string, an int or an enum, and
        /// strings cannot be changed in place, so setting a property on the copy never affects the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Permanent takes the value 2 because it follows Temporary=1 without its own value, so
        /// casting an int of 0 or 3 gives an unnamed status.
        /// </summary>
        public enum StatusType:int {Temporary=1,Permanent};
    
    }
}
