/*
 * Describes one downloaded document: the box kind and box number it came from, its document name
 * and the local file path. Clone copies all four values into a new instance, and Equals matches on
 * name and path.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{

    public class DownloadFileValue : ICloneable
    {
        private BoxKind boxType;
        private String boxNumber;
        private String documentName;
        private String filePath;

        public DownloadFileValue()
        { }

        public DownloadFileValue(BoxKind boxType, String boxNumber, String documentName, String filePath)
        {
            this.BoxType = boxType;
            this.BoxNumber = boxNumber;
            this.documentName = documentName;
            this.filePath = filePath;
        }


        public BoxKind BoxType
        {
            get { return this.boxType; }
            set { boxType = value; }
        }

        public String BoxNumber
        {
            get { return this.boxNumber; }
            set { boxNumber = value; }
        }

        public String DocumentName
        {
            get { return this.documentName; }
            set { this.documentName = value; }
        }

        public String FilePath
        {
            get { return this.filePath; }
            set { this.filePath = value; }
        }


        public object Clone()
        {
            return new DownloadFileValue(BoxType, BoxNumber, documentName, filePath);
        }

        /// <summary>
        /// Only document name and file path decide a match. BoxType and BoxNumber are ignored, so
        /// the same name and path taken from two different boxes compare equal. o must be non-null,
        /// and the other value's name and path must be non-null too.
        /// </summary>
        public bool Equals(Object o)
        {
            if (o.GetType().Equals(this.GetType()))
            {
                DownloadFileValue value = (DownloadFileValue)o;
                return value.documentName.Equals(this.documentName) && value.filePath.Equals(this.filePath);
            }
            return false;
        }
    }
}
