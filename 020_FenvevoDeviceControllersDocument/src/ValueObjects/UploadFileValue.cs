/*
 * Describes one document to upload into a box: its box kind, box number, document name and file
 * path. Timeout and deleted flags are set after construction. Clone and Equals each look at a
 * different subset of these fields.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class UploadFileValue : ICloneable
    {
        private BoxKind boxType;
        private string boxNumber;
        private string documentName;
        private string filePath;

        /// <summary>
        /// Neither constructor sets these flags, so they start false.
        /// </summary>
        private bool isTimeout;
        private bool isDeleted;

        public UploadFileValue() { }

        public UploadFileValue(BoxKind boxType, string boxNumber, string documentName, string filePath)
        {
            this.BoxType = boxType;
            this.BoxNumber = boxNumber;
            this.documentName = documentName;
            this.filePath = filePath;
        }

        public BoxKind BoxType
        {
            set { this.boxType = value; }
            get { return this.boxType; }
        }

        public string BoxNumber
        {
            set { this.boxNumber = value; }
            get { return this.boxNumber; }
        }

        public bool IsTimeOut
        {
            set { this.isTimeout = value; }
            get { return this.isTimeout; }
        }

        public bool IsDeleted
        {
            set { this.isDeleted = value; }
            get { return this.isDeleted; }
        }

        public string DocumentName
        {
            set { this.documentName = value; }
            get { return this.documentName; }
        }

        public string FilePath
        {
            set { this.filePath = value; }
            get { return this.filePath; }
        }

        /// <summary>
        /// Builds the copy through the four-argument constructor, so it keeps box kind, number,
        /// name and path, while IsTimeOut and IsDeleted come back false.
        /// </summary>
        public object Clone()
        {
            return new UploadFileValue(this.BoxType, this.BoxNumber, this.documentName, this.filePath);
        }

        /// <summary>
        /// Two values match when they have the same runtime type and equal documentName and
        /// filePath. Box kind, box number and the flags are ignored, so the same file queued for
        /// two boxes compares equal.
        /// </summary>
        public bool Equals(object o)
        {
            if (o != null && o.GetType().Equals(this.GetType()))
            {
                UploadFileValue upload = (UploadFileValue)o;
                // If the argument's documentName or filePath is null, this throws
                // NullReferenceException. A null on this instance's side just gives false.
                if (upload.documentName.Equals(this.documentName) &&
                    upload.filePath.Equals(this.filePath))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
