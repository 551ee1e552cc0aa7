/*
 * Pairs a document name with a thumbnail path; Clone copies both strings into a new instance.
 */
using System;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{

    public class ThumbnailValue : ICloneable
    {
        private String documentName;
        private String thumbnailPath;

        public ThumbnailValue()
        { }

        public ThumbnailValue(String documentName, String thumbnailPath)
        {
            this.documentName = documentName;
            this.thumbnailPath = thumbnailPath;
        }

        public String DocumentName
        {
            get { return this.documentName; }
            set { this.documentName = value; }
        }

        public String ThumbnailPath
        {
            get { return this.thumbnailPath; }
            set { this.thumbnailPath = value; }
        }


        public object Clone()
        {
            return new ThumbnailValue(documentName, thumbnailPath);
        }

        /// <summary>
        /// Two values match only when o is non-null, of exactly this runtime type, and both name
        /// and path are equal. The other value's name and path must be non-null because Equals is
        /// called on them.
        /// </summary>
        public bool Equals(Object o)
        {
            if (o.GetType().Equals(this.GetType()))
            {
                ThumbnailValue value = (ThumbnailValue)o;
                return value.documentName.Equals(this.documentName) && value.thumbnailPath.Equals(this.thumbnailPath);
            }
            return false;
        }
    }
}
