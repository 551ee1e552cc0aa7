/*
 * Collects ThumbnailValue entries; AddThumbnail refuses a second thumbnail for a document name
 * already listed, throwing ArgumentException instead of adding it.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class ThumbnailListValue
    {
        private List<ThumbnailValue> thumbnails;

        /// <summary>
        /// Returns the internal list itself, so entries added through it, or passed to the list
        /// constructor, are not checked for repeated names.
        /// </summary>
        public List<ThumbnailValue> Thumbnails
        {
            get { return this.thumbnails; }
        }

        public ThumbnailListValue()
        {
            this.thumbnails = new List<ThumbnailValue>();
        }

        public ThumbnailListValue(List<ThumbnailValue> thumbnails)
        {
            this.thumbnails = thumbnails;
        }

        public void AddThumbnail(ThumbnailValue thumbnail)
        {
            if (!IsThumbnailExists(thumbnail))
                this.thumbnails.Add(thumbnail);
            else
                throw new ArgumentException("Cannot add thumbnail because it exists in the list.");
        }
        
        public bool IsThumbnailExists(ThumbnailValue thumbnail)
        {
            bool ret = false;

            foreach (ThumbnailValue t in thumbnails)
            {
                // String.Equals here compares ordinally and case-sensitively, so "A" and "a" count
                // as different documents.
                if (t.DocumentName.Equals(thumbnail.DocumentName))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }
    }
}
