using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using log4net;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    /// <summary>
    /// One device's media catalog: its controller (065), the media and size profiles last read
    /// from it or from a file, and the media-profile and size-profile windows.
    /// </summary>
    public class UIController : IDisposable
    {
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>How a profile dialog opens.</summary>
        public enum ProfileOperationType
        {
            View,
            Add
        }

        private readonly string deviceID;
        private readonly string ipAddress;
        private readonly string displayModelName;
        private readonly IMediaCatalogController mediaCatalogController;
        private List<MediaGroupObj> mediaGroupList = new List<MediaGroupObj>();
        private List<SizeProfileObj> sizeProfileList = new List<SizeProfileObj>();
        private SizeProfileForm sizeProfileDlg;

        public UIController(string _deviceID)
        {
            deviceID = _deviceID;
            displayModelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceID);
            ConnectionInfo primaryConnection = DeviceConnection.Instance.GetPrimaryConnection(deviceID);
            ipAddress = primaryConnection.IpAddress;
            mediaCatalogController = new MediaCatalogController(modelName, primaryConnection.GetAdaptorParams());
        }

        public void Dispose()
        {
        }

        public IMediaCatalogController MediaCatalogController
        {
            get { return mediaCatalogController; }
        }

        /// <summary>What the device's model supports (Conf\MediaCatalogModelGroup.xml).</summary>
        public MediaCatalogModel _MediaCatalogModel
        {
            get { return mediaCatalogController.GetMediaCatalog(); }
        }

        public string IpAddress
        {
            get { return ipAddress; }
        }

        public string DisplayModelName
        {
            get { return displayModelName; }
        }

        /// <summary>The media profiles last read from the device.</summary>
        public List<MediaGroupObj> MediaGroupListObject
        {
            get { return mediaGroupList; }
        }

        /// <summary>The size profiles last read from the device.</summary>
        public List<SizeProfileObj> SizeProfileListObject
        {
            get { return sizeProfileList; }
        }

        public bool ImportMediaProfilesResult { get; set; }

        public bool ImportSizeProfilesResult { get; set; }

        /// <summary>Opens the device's media-profile or size-profile window under key.</summary>
        public void Start(string key, ProfileType type)
        {
            IWindowManager windowsManager = WindowManager.Instance();
            Form form;
            if (type == ProfileType.MediaProfile)
            {
                MediaProfileForm mediaProfileDlg = new MediaProfileForm(this, key);
                mediaProfileDlg.ToCenterWith = WorkbenchForm.Instance;
                form = mediaProfileDlg;
            }
            else
            {
                sizeProfileDlg = new SizeProfileForm(this, key);
                sizeProfileDlg.ToCenterWith = WorkbenchForm.Instance;
                form = sizeProfileDlg;
            }
            windowsManager.SetDialogWindow(key, form);
            form.Show();
        }

        /// <summary>Reads the media profiles from the device.</summary>
        public void LoadMediaValues()
        {
            mediaGroupList = mediaCatalogController.GetMediaGroupList();
        }

        /// <summary>Reads the size profiles from the device.</summary>
        public void LoadValues()
        {
            sizeProfileList = mediaCatalogController.GetSizeProfileList();
        }

        public bool StoreToXMLFile(string fileName, List<MediaGroupObj> mediaProfiles)
        {
            return mediaCatalogController.StoreToXMLFile(fileName, mediaProfiles);
        }

        public bool StoreToCSVFile(string fileName, List<MediaGroupObj> mediaProfiles)
        {
            return mediaCatalogController.StoreToCSVFile(fileName, mediaProfiles);
        }

        public bool StoreToXMLFile(string fileName, List<SizeProfileObj> sizeProfiles)
        {
            return mediaCatalogController.StoreToXMLFile(fileName, sizeProfiles);
        }

        public bool StoreToCSVFile(string fileName, List<SizeProfileObj> sizeProfiles)
        {
            return mediaCatalogController.StoreToCSVFile(fileName, sizeProfiles);
        }

        /// <summary>Reads a media profile file (XML or CSV); false when it holds none.</summary>
        public bool DeserializeMediaProfiles(string path)
        {
            return mediaCatalogController.DeserializeMediaProfiles(path);
        }

        public bool DeserializeSizeProfiles(string path)
        {
            return mediaCatalogController.DeserializeSizeProfiles(path);
        }

        /// <summary>Sends the media profiles read from the file to the device.</summary>
        public void ImportMediaProfiles()
        {
            mediaCatalogController.ImportMediaProfile(mediaCatalogController.GetDeserializedMediaProfileList());
        }

        /// <summary>Sends the size profiles read from the file to the device.</summary>
        public void ImportSizeProfiles()
        {
            mediaCatalogController.ImportSizeProfile(mediaCatalogController.GetDeserializedSizeProfileList());
        }

        /// <summary>The media profile dialog, for a new profile.</summary>
        public void AddMediaProfileShow()
        {
            using (MediaProfileSettingsDetail dialog = new MediaProfileSettingsDetail(this, _MediaCatalogModel, ProfileOperationType.Add))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>The size profile dialog, for a new custom size; the list is read again after it.</summary>
        public void AddSizeProfileShow()
        {
            using (SizeProfileSettingsDetail dialog = new SizeProfileSettingsDetail(this, ProfileOperationType.Add))
            {
                if (dialog.ShowDialog() == DialogResult.OK && sizeProfileDlg != null && !sizeProfileDlg.IsDisposed)
                {
                    sizeProfileDlg.RefreshSizeProfileView();
                }
            }
        }

        /// <summary>
        /// Adds a custom size to the device under the first free custom id (8000 on); the device's
        /// refusal is shown.
        /// </summary>
        public void AddSizeProfile(SizeProfileObj profile)
        {
            int id = 8000;
            while (sizeProfileList.Exists(p => p.SizeProfileId == id.ToString(CultureInfo.InvariantCulture)))
            {
                ++id;
            }
            profile.SizeProfileId = id.ToString(CultureInfo.InvariantCulture);
            try
            {
                mediaCatalogController.ImportSizeProfile(new List<SizeProfileObj> { profile });
            }
            catch (Exception ex)
            {
                log.Error("UIController.AddSizeProfile()", ex);
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>True when the last ICC import failed at the device (login or call).</summary>
        public bool CheckLogin_Auth(string deviceId)
        {
            return mediaCatalogController.CheckLoginAuth(deviceId);
        }

        public bool CheckImportExportSupport(string deviceId)
        {
            return mediaCatalogController.CheckImportExportSupport(deviceId);
        }

        public bool CheckICCSupport(string deviceId)
        {
            return mediaCatalogController.CheckICCSupport(deviceId);
        }

        /// <summary>The device's ICC profiles, as files in the temporary folder (null when none came).</summary>
        public List<string> ReadICCdata()
        {
            return mediaCatalogController.exportICCprofileData();
        }
    }
}
