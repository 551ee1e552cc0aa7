using System;
using System.IO;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.MultiSet.Copiers
{
    /// <summary>
    /// The document boxes in the multi-set wizard: 043's DocumentBoxService copies them from a
    /// device or its XML file to the destination devices; a CSV file of boxes is read by 043's
    /// CSVBoxReader into the service's box list first.
    /// </summary>
    public class DocumentBoxCopier : AddableMultiSetUIService
    {
        private DocumentBoxService service;

        public override string SourceFileFilter
        {
            get { return "MsXmlCsvFileFilter"; }
        }

        public bool DeletePreviousSettings { get; set; }

        protected override IMultiSetService GetMultiSetService()
        {
            service = new DocumentBoxService();
            return service;
        }

        public override bool IsServiceInitialized
        {
            get { return MultiSetService.IsInitialized; }
        }

        public override bool IsCorrectFileType(string fileName)
        {
            return fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) || base.IsCorrectFileType(fileName);
        }

        public override void SetSourceFile(string fileName)
        {
            // the source step clears the source first (null): the next file replaces it whole
            if (fileName == null)
                return;
            if (!fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
            {
                base.SetSourceFile(fileName);
                return;
            }
            if (MultiSetService == null || !File.Exists(fileName))
                throw new FileInvalidException();
            service.CreateEmptyController();
            CSVBoxReader reader = new CSVBoxReader(fileName, service.FakeBoxController);
            reader.ReadFile();
            if (reader.BoxVaueError || service.FakeBoxController.Boxes.Boxes.Count == 0)
                throw new FileInvalidException();
        }
    }
}
