/*
 * Menu command that opens the document box for the device selected in the workbench manager view.
 * Run builds a FlowController for that device id. If the constructor throws, Run shows a marquee
 * LoadingWindow whose thread, showErrorDialog, reports a localized connection error, and then
 * returns. Otherwise Run requires an admin login and then starts a UIController that holds the
 * same FlowController.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using log4net;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DocumentBox;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DocumentBoxController;

using ICSharpCode.Core;

using FlowController = Fenvevo.Device.Services.DeviceSettings.FlowController;
namespace Fenvevo.Device.Applications.DocumentBox {
    public sealed class DocumentBoxCommand : AbstractKMMenuCommand {
        public const int FLAG_PARAM = 2097152;
        private const int USERLISTENABLE_VALUE = 2104325;
        private const string ERROR_DIALOG_STRING = "errorDialogString";
        private FlowController flowCntroller;

		public override void Run()
		{
			//Get Runing Instance
			List<string> runnings = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
			// Only the first selected id is used, so at least one item must be selected.
			string deviceId = runnings[0];

			// Check Connection
			try
			{
				this.flowCntroller = new FlowController(deviceId);
			}
			catch (Exception)
			{
				LoadingWindow loading = null;
				loading = new LoadingWindow();
				loading.ProcessTread = new System.Threading.Thread(showErrorDialog);
				loading.Text = LocalizeManager.GetLocalized("title_wait");
				loading.SetProgressType(System.Windows.Forms.ProgressBarStyle.Marquee);
				loading.IsCloseOnCancel(true);
				loading.EnanleCancel = false;
				loading.Parameters[ERROR_DIALOG_STRING] = ResourceService.GetString("mes_error_connection_error");
				loading.AddParameter(loading);
				// The window is modal and cancel is disabled, so Run waits here until the error
				// thread finishes, then returns without opening the UI.
				loading.ShowDialog();
				return;
			}			

            string FLAG_SUPPORT_USERLIST = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_USER_LIST");

			// Login
            if (!GuiCheckLogin.Login(deviceId, GuiCheckLogin.LoginLevel.Admin))
                return;

            // Reached only after a successful admin login; the controller gets the FlowController
            // whose construction succeeded above.
            var uiController = new UIController
            {
				fController = this.flowCntroller
            };
            uiController.Start();
        }

		/// <summary>
		/// Runs as the loading window's thread. It expects a Hashtable holding the sender under
		/// "progress-sender" and the message under ERROR_DIALOG_STRING. It ends with ThreadFinished
		/// so the window can complete.
		/// </summary>
		private void showErrorDialog(Object threadData)
		{
			Hashtable parameters = (Hashtable)threadData;
			IProgressSender pgSender = (IProgressSender)parameters["progress-sender"];
			string errorString = (String)parameters[ERROR_DIALOG_STRING];

			pgSender.SetHeaderText(LocalizeManager.GetLocalized("mes_error_has_occurred"));
			pgSender.SendMessage(errorString, ProgressSenderIconList.error);
			pgSender.ResetProgress();
			pgSender.OpenDetails();
			pgSender.ThreadFinished();
		}
    }
}
