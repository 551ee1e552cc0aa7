using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.MediaCatalogController;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    /// <summary>
    /// What the steps of the manage-profiles wizard share: the devices, the source (a device or a
    /// file) and what is copied from it, the profiles read and the file written or read.
    /// </summary>
    public class WizardParams
    {
        private List<InnerDevice> destDevices = new List<InnerDevice>();
        private List<InnerDevice> targetDevices = new List<InnerDevice>();

        /// <summary>The first step the wizard shows.</summary>
        public Type FirstWizardStepType { get; set; }

        /// <summary>The wizard, for the steps' Next button.</summary>
        public IWizard Wizard { get; set; }

        /// <summary>Every connected device whose model has media or size profiles.</summary>
        public List<InnerDevice> DestDevices
        {
            get { return destDevices; }
            set { destDevices = value; }
        }

        /// <summary>The devices the profiles are copied to (the selected ones at the start).</summary>
        public List<InnerDevice> TargetDevices
        {
            get { return targetDevices; }
            set { targetDevices = value; }
        }

        /// <summary>Which profiles are handled.</summary>
        public ActionType Action { get; set; }

        /// <summary>Whether the profiles come from a device or from a file.</summary>
        public SpecifyType Specify { get; set; }

        public string SourceDeviceID { get; set; }

        /// <summary>The source device's controller.</summary>
        public UIController UiCtrl { get; set; }

        /// <summary>The profiles read from the source.</summary>
        public ManageProfilesModelObj _ManageProfilesModelObj { get; set; }

        public int MediaToCopy { get; set; }
        public int SizeToCopy { get; set; }

        /// <summary>Set when the profiles could not be read from the source.</summary>
        public bool ReadError { get; set; }

        /// <summary>The file the profiles are saved to.</summary>
        public string FilePath { get; set; }

        /// <summary>The file the profiles are read from.</summary>
        public string FilePathSource { get; set; }

        public string ZipPassword { get; set; }

        public bool ExportICCData { get; set; }
        public bool ImportICCData { get; set; }
        public bool importICCpassword { get; set; }
        public bool import_Media_Size { get; set; }
        public bool IsClicked { get; set; }

        /// <summary>The ICC profile files read from the source device.</summary>
        public List<string> _ICCDataFilenames { get; set; }

        public bool _importExportSupportedDeviceID { get; set; }
        public bool _ICCSupportedDeviceID { get; set; }
    }
}
