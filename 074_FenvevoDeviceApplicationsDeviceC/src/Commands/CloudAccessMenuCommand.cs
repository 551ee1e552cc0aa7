/*
 * Opens the cloud access settings window for the single selected device, or brings an already open
 * one forward. After an admin login check for that device, WindowManager builds a key from
 * CloudAccessForm and the device id. A window found under that key is restored if minimized and
 * then activated. Otherwise a new UIController starts one, unless the open-window limit for
 * CloudAccessForm is reached. Any exception is reported in a localized error box.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceCloudAccess.Gui;
using System.Globalization;


namespace Fenvevo.Device.Applications.DeviceCloudAccess.Commands
{
	/// <summary>
	/// Menu command "Cloud Access Settings".
	/// </summary>
	public sealed class CloudAccessMenuCommand : AbstractKMMenuCommand
	{		
		/// <summary>
		/// overrides Run() in AbstractKMMenuCommand
		/// </summary>
		public override void Run()
		{
			try
			{
				var wm = WindowManager.Instance();
				var selectedKeys = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
				// Only a multiple selection returns here; an empty selection fails at
				// selectedKeys[0] and is reported by the catch below.
				if (selectedKeys.Count >1)
				{
					return;
				}
				var key = selectedKeys[0];
				
				if (!GuiCheckLogin.Login(key, GuiCheckLogin.LoginLevel.Admin))
				{
					return;
				}

				string windowKey = wm.GenerateKey(typeof(CloudAccessForm), key);
				
				var window = wm.GetDialogWindow(windowKey);
				if ( window != null)
				{
					if (window.WindowState == FormWindowState.Minimized)
					{
						window.WindowState = FormWindowState.Normal;
					}
					
					window.Activate();
				}
				else
				{
					if(!wm.IsMaximumWindowsOpened(typeof(CloudAccessForm)))
					{
						var uiController = new UIController(key);
						uiController.Start(windowKey);
					}

				}
			}
			catch (Exception ex)
			{
				try
				{
					// Right-to-left UI cultures get a right-aligned, RTL-reading box. The inner
					// catch keeps a failure while showing the box from escaping Run.
					if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) {
						MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message),
						                LocalizeManager.GetLocalized("Error"),
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
						                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					} else {
					    MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message),
					                    LocalizeManager.GetLocalized("Error"),
					                    MessageBoxButtons.OK,
					                    MessageBoxIcon.Hand);
					}
				}
				catch
				{
				}
			}
		}
	}
}
