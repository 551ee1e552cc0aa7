/*
 * Opens the properties dialog of the device fixed at construction when a popup link is clicked,
 * logging any failure instead of rethrowing it.
 */
using System;
using Fenvevo.Device.Applications.DeviceProperties.Gui;
using System.Windows.Forms;
using log4net;

namespace Fenvevo.Device.Applications.Notification {
	
	public class PopupLinkClickHandler {
		String deviceId;
		private ILog logger   = LogManager.GetLogger("fenvevo.log");
		
		public PopupLinkClickHandler(String deviceId) {
			this.deviceId = deviceId;
		}
		
		public void HandleLinkClicked(Object sender, LinkLabelLinkClickedEventArgs args) {
			try {
				DeviceProperties.Gui.SingleDevicePropDlg.OpenDialog(deviceId, true);			
			} catch (Exception e) {
				// Only the stack trace is logged, without the exception message or type.
				logger.Error("PopupLinkClickHandler failed to open device properties dialog... " + e.StackTrace);
			}
		}
	}
	
	
	
}
