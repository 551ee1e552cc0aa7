/*
 * Per-device (or multi-set) controller that links a VMB window to its IVMBController and holds the
 * sync object that the GUI's device operations share. The single-device constructor looks up the
 * model name and primary IP for the window caption. The multi-set constructor sets only the
 * controller and the flag. Start creates the DeviceVMB window, registers it with the window
 * manager under a key and shows it without blocking. The static helpers format byte counts with
 * localized format strings and parse password text.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceVMB.Gui;
using Fenvevo.Device.Applications.DeviceVMB.Resources;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;
using System;
using System.Text;

namespace Fenvevo.Device.Applications.DeviceVMB
{
    public class UIController : IDisposable
    {
        /// <summary>
        /// Inclusive bounds for a VMB password value; ParseIntPassword does not enforce them.
        /// </summary>
        public const int MinPasswordValue = 1;
        public const int MaxPasswordValue = 65535;

        /// <summary>
        /// Localized format strings loaded once when the type is first used; the digit in each name
        /// matches how the helpers below pick them by magnitude.
        /// </summary>
        public static readonly string vmb_size_0GB = ResourceService.GetString("vmb_size_0GB");
        public static readonly string vmb_size_0KB = ResourceService.GetString("vmb_size_0KB");
        public static readonly string vmb_size_0MB = ResourceService.GetString("vmb_size_0MB");
        public static readonly string vmb_size_1GB = ResourceService.GetString("vmb_size_1GB");
        public static readonly string vmb_size_1MB = ResourceService.GetString("vmb_size_1MB");
        public static readonly string vmb_size_2GB = ResourceService.GetString("vmb_size_2GB");
        public static readonly string vmb_size_2MB = ResourceService.GetString("vmb_size_2MB");

        private Fenvevo.Device.Applications.DeviceVMB.Gui.DeviceVMB deviceVMBs;

        IVMBController controller = null;

        /// <summary>
        /// One lock object per controller; worker threads in the GUI Enter and Exit it around
        /// device calls.
        /// </summary>
        UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();

        private string deviceID;
        private string ipAddress;
        private string modelName;
        private bool isMultiSet = false;

        public UIController(IVMBController _controller, string _deviceID)
        {
            controller = _controller;
            DeviceID = _deviceID;
            // Model name and IP are resolved once here for the window caption built in Start.
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(DeviceID, "MODEL_NAME");
            DeviceConnection conn = DeviceConnection.Instance;
            ConnectionInfo ci = conn.GetPrimaryConnection(DeviceID);
            ipAddress = ci.IpAddress;
        }

        public UIController(IVMBController _controller, string _controllerID, bool _isMultiSet)
        {
            controller = _controller;
            // deviceID, modelName and ipAddress stay null in this mode, so Start's caption would
            // have empty parts.
            IsMultiSet = _isMultiSet;
        }

        public IVMBController Controller
        {
            get{ return controller; }
            set { controller = value; }
        }

        public UILoaderSyncObject SyncObject
        {
            get { return uiSyncObject; }
        }

        public bool IsMultiSet
        {
            get { return isMultiSet; }
            set { isMultiSet = value; }
        }

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public string ModelName
        {
            get { return modelName; }
        }

        public void Start(string key)
        {
            // The window receives this controller and the key, and the same key registers it with
            // the window manager.
            deviceVMBs = new DeviceVMB.Gui.DeviceVMB(this, key);
            deviceVMBs.DeviceInfo = String.Format("{0} ({1})", modelName, ipAddress);

            IWindowManager windowManager = WindowManager.Instance();
            windowManager.SetDialogWindow(key, deviceVMBs);
            windowManager.CenterFormTo(deviceVMBs, WorkbenchForm.Instance);
            deviceVMBs.ToCenterWith = WorkbenchForm.Instance;

            deviceVMBs.Show();
        }

        public int GetMaxVMBCount()
        {
            return controller.GetMaxVMBCount();
        }

        public static string ConvertSizeToMbGb(long size)
        {
            long sz = size;
            // Divides by 1024*1024, giving megabytes; 500 MB falls below 1000 and uses the
            // whole-MB format.
            double kb = sz / (double)(1024 * 1024);
            if (kb < 1000)
                return String.Format(vmb_size_0MB, kb);

            // At 1000 MB or more the size switches to GB with 2, 1 or 0 decimals: 5,368,709,120
            // bytes is 5.0 GB and uses vmb_size_2GB.
            double gb = sz / (double)(1024 * 1024 * 1024);
            if (gb < 10)
                return String.Format(vmb_size_2GB, gb);
            if (gb < 100)
                return String.Format(vmb_size_1GB, gb);
            return String.Format(vmb_size_0GB, gb);
        }

        public static string ConvertSizeToKbMbGb(long size)
        {
            long sz = size;
            // Kilobytes; for example 512,000 bytes is 500 KB and uses the whole-KB format.
            double db = sz/1024.0;
            if(db < 1000)
                return String.Format(vmb_size_0KB, db);
            
            // Sizes from 1000 KB up are shown in MB; 1,024,000 bytes is 0.98 MB and so uses the
            // two-decimal MB format.
            double mb = sz/(1024.0 * 1024.0);
            if(mb <10)
                return String.Format(vmb_size_2MB, mb);
            if(mb <100)
                return String.Format(vmb_size_1MB, mb);
            if(mb < 1000)
                return String.Format(vmb_size_0MB, mb);
            
            // Reached only from 1000 MB upward; the GB tiers repeat the 10 and 100 thresholds of
            // ConvertSizeToMbGb.
            double gb = sz/(1024.0 * 1024.0 * 1024.0);
            if(gb <10)
                return String.Format(vmb_size_2GB, gb);
            if(gb < 100)
                return String.Format(vmb_size_1GB, gb);

            return String.Format(vmb_size_0GB, gb);
        }

        public static int ParseIntPassword(string value)
        {
            // Null or empty text gives 0, a value below MinPasswordValue.
            if (String.IsNullOrEmpty(value))
                return 0;

            int res = 0;

            // TryParse leaves res at 0 when the text is not a number or does not fit in Int32, so
            // those inputs also return 0.
            Int32.TryParse(value, out res);

            return res;
        }

        #region IDisposable Members

        public void Dispose()
        {            
        }
        #endregion
    }
}
