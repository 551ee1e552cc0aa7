/*
 * Holds a list of nested UploadFileListValue entries. Callers add to it through AddUploads and
 * read it through Uploads, which returns the live list.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class UploadFileListValue
    {
        private List<UploadFileListValue> uploads;

        public List<UploadFileListValue> Uploads
        {
            get { return uploads; }
        }

        public UploadFileListValue()
        {
            uploads = new List<UploadFileListValue>();
        }

        /// <summary>
        /// Keeps the caller's list object itself, so later changes made by either side are shared.
        /// Passing null makes AddUploads throw.
        /// </summary>
        public UploadFileListValue(List<UploadFileListValue> uploads)
        {
            this.uploads = uploads;
        }

        public void AddUploads(UploadFileListValue upload)
        {
            uploads.Add(upload);
        }
    }
}
