/*
 * Connects the stored-jobs window to a controller and a device. The constructor reads the model
 * name and primary-connection IP address once, and Start later shows them in the window as "model
 * (ip)". Start registers the form with the window manager under the given key, centers it on the
 * workbench and shows it non-modally. Static helpers format byte counts for display and turn
 * password text into a number.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceStoredJobsController;
using Fenvevo.Device.Applications.DeviceStoredJobs.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceStoredJobs
{
	/// <summary>
	///    This class is an interface between GUI and adaptors.
	///</summary>
    public class UIController : IDisposable
    {
    	#region Constants
    	/// <summary>
    	/// Bounds for a numeric password value.
    	/// </summary>
    	public const int MinPasswordValue = 1;
		public const int MaxPasswordValue = 65535;
		#endregion
		
        #region Private Data Members
        private Gui.DeviceStoredJobs deviceStoredJobs;
        private IStoredJobsController controller = null;
        private String deviceID;		
        private String ipAddress;      
        private String modelName;       
        /// <summary>
        /// Exposed through SyncObject for code that coordinates loading of the window.
        /// </summary>
        private UILoaderSyncObject uiSyncObject = new UILoaderSyncObject();        
        #endregion	

        #region Constructors
        public UIController(IStoredJobsController _controller, String _deviceID)
        {
            controller = _controller;
            deviceID = _deviceID;
            modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceID, "MODEL_NAME");
            Fenvevo.Device.Services.DeviceConnection.DeviceConnection connectionManager = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance;
            ConnectionInfo connectionInfo = connectionManager.GetPrimaryConnection(deviceID);
            // The IP is captured once here, so later connection changes do not update the window
            // caption.
            ipAddress = connectionInfo.IpAddress;           
        }
        #endregion

        #region Properties
        public IStoredJobsController Controller {
            get{
                return controller;
            }
            set{
                controller = value;
            }
        }
        
        public UILoaderSyncObject SyncObject {
            get{
                return uiSyncObject;
            }
        }
        #endregion

        #region Methods
        public Form Start(string key)
        {
            deviceStoredJobs = new Gui.DeviceStoredJobs(this, key);
            deviceStoredJobs.DeviceInfo = String.Format("{0} ({1})", modelName, ipAddress);
            
            IWindowManager wm = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.Instance();
            // Registering under the key lets the window manager look up this dialog by that key.
            wm.SetDialogWindow(key, deviceStoredJobs);
            wm.CenterFormTo(deviceStoredJobs, Fenvevo.Core.Workbench.WorkbenchForm.Instance);
            deviceStoredJobs.Show();
            
            return deviceStoredJobs;
        }
        
    	/// <summary>
    	/// Uses binary units: 500,000,000 bytes / 1,048,576 ≈ 476.8 gives "477 MB"; 2,147,483,648
    	/// bytes is 2048 MB, over 999, so it becomes 2.0 GB and gives "2.00 GB".
    	/// </summary>
    	public static String ConvertSizeToMbGb(long size)
    	{
    		long printDataSize = size;
    		
			double scaledSize = printDataSize/1.048576E6;
			if (scaledSize <= 999)
			{
				return String.Format("{0:F0} MB", scaledSize);
			}
			else
			{
				// Fewer decimals as the number grows: up to 9 GB two, up to 99 GB one, above that
				// none.
				scaledSize = printDataSize/1.0737418240E9;
				if (scaledSize <= 9)
					return String.Format("{0:F2} GB",scaledSize);
				else if(scaledSize <= 99)
					return String.Format("{0:F1} GB", scaledSize);
				else
					return String.Format("{0:F0} GB", scaledSize);
			}
    	}
		
    	/// <summary>
    	/// Picks the smallest of KB, MB and GB that stays at or below 999. Example: 1,000,000 bytes
    	/// / 1024 ≈ 976.6 gives "977 KB"; 1,500,000 bytes is about 1464.8 KB, so it moves to MB,
    	/// 1.43, and gives "1.43 MB".
    	/// </summary>
    	public static String ConvertSizeToKbMbGb(long size)
    	{
    		//KB, MB, GB
    		long printDataSize = size;
    		
			double scaledSize = printDataSize/1024.0;
			if (scaledSize <= 999)
				return String.Format("{0:F0} KB", scaledSize);
			
			scaledSize = printDataSize/1.048576E6;
			if (scaledSize <= 9)
				return String.Format("{0:F2} MB", scaledSize);
			else if(scaledSize <= 99)
				return String.Format("{0:F1} MB", scaledSize);
			else if(scaledSize <= 999)
				return String.Format("{0:F0} MB", scaledSize);
			
			scaledSize = printDataSize/1.0737418240E9;
			if (scaledSize <= 9)
				return String.Format("{0:F2} GB", scaledSize);
			else if(scaledSize <= 99)
				return String.Format("{0:F1} GB", scaledSize);
			else
				return String.Format("{0:F0} GB", scaledSize);
    	}
		
		/// <summary>
		/// Empty, null, non-numeric or out-of-range text all give 0, since TryParse leaves val at 0
		/// on failure.
		/// </summary>
		public static int ParseIntPassword(String value)
    	{
			if (String.IsNullOrEmpty(value))
				return 0;
			
			int val = 0;
			int.TryParse(value, out val);
			return val;
    	}
		#endregion

        #region IDisposable implementation
        /// <summary>
        /// Nothing is released here; neither the controller nor the form is disposed by this
        /// object.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
