/*
 * Gathers DownloadFileValue entries in one list. The parameterless constructor starts empty, the
 * other adopts the caller's list as its store, and AddDownload appends with no duplicate check.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class DownloadFileListValue
    {
        private List<DownloadFileValue> downloads;

        public List<DownloadFileValue> Downloads
        {
            get { return downloads; }
        }

        public DownloadFileListValue()
        {
            this.downloads = new List<DownloadFileValue>();
        }

        public DownloadFileListValue(List<DownloadFileValue> downloads)
        {
            this.downloads = downloads;
        }

        public void AddDownload(DownloadFileValue download)
        {
            this.downloads.Add(download);
        }
    }
}
