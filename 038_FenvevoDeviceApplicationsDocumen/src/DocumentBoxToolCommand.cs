/*
 * Runs a tool command for the device selected in the workbench: it builds a flow controller for
 * that device, requires an admin login, then hands the controller to a new UI controller and
 * starts it. If building the flow controller throws, a modal loading window is shown instead, and
 * its worker thread posts a connection error message and finishes.
 */
using System;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Services.DeviceSettings;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Threading;
using System.Collections;
using ICSharpCode.Core;

using FlowController = Fenvevo.Device.Services.DeviceSettings.FlowController;
namespace Fenvevo.Device.Applications.DocumentBox
{
	public sealed class DocumentBoxToolCommand: AbstractKMToolCommand
	{
		/// <summary>
		/// This is to get the "flow controller"
		/// for the current device
		/// </summary>
		FlowController flowCntroller;
		
		public const int FLAG_PARAM = 2097152;
		const int USERLISTENABLE_VALUE = 2104325;
		/// <summary>
		/// Key under which Run stores the error text in the loading window parameters and
		/// showErrorDialog reads it back.
		/// </summary>
		const string ERROR_DIALOG_STRING = "errorDialogString";

		public override void Run()
		{
			//Getting the current device id
			string actDevice = WorkbenchForm.Instance.ActiveManagerView.
            SelectedItemIds[0];

			try
			{
				// Any exception here ends the command after the error dialog, before login is
				// attempted.
				flowCntroller = new FlowController(actDevice);
			}
			catch(Exception)
			{
				LoadingWindow loadingWindow = new LoadingWindow();
				
				loadingWindow.ProcessTread = new
					Thread(showErrorDialog);
				
				loadingWindow.Text = LocalizeManager.GetLocalized("title_wait");
				
				loadingWindow.SetProgressType(ProgressBarStyle.Marquee);
				
				loadingWindow.IsCloseOnCancel(true);
				
				loadingWindow.EnanleCancel = false;
				
				loadingWindow.Parameters[ERROR_DIALOG_STRING] =
					ResourceService.GetString("mes_error_connection_error");
				
				loadingWindow.AddParameter(loadingWindow);
				
				loadingWindow.ShowDialog();
				
				return;
			}

			var userListEnable =
				 DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(actDevice, "SUPPORT_USER_LIST");

			bool login = GuiCheckLogin.Login(actDevice, GuiCheckLogin.LoginLevel.Admin);
			
			// A failed login returns before any UI controller is created.
			if (login == false)
			{
				return;
			}

			UIController uiController = new UIController();
			
			// The controller must be set before Start so the UI works on this device.
			uiController.fController = this.flowCntroller;
			
			uiController.Start();
		}

		void showErrorDialog(object threadData)
		{
			// Expects a Hashtable holding a progress sender under "progress-sender" and the
			// message text; otherwise the casts or calls throw.
			Hashtable data = (Hashtable)threadData;
			IProgressSender sender = (IProgressSender)data["progress-sender"];
			string errorDialogString = (string)data[ERROR_DIALOG_STRING];

            sender.SetHeaderText(
                LocalizeManager.GetLocalized("mes_error_has_occurred"));

			sender.SendMessage(
                errorDialogString,
                ProgressSenderIconList.error);

			sender.ResetProgress();
			sender.OpenDetails();
			sender.ThreadFinished();
		}
	}
}
