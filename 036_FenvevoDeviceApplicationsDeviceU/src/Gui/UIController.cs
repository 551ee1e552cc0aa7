/*
 * Opens the users window for the device selected in the manager view and carries out what that
 * window asks for. Start builds an IUserController from the device's primary connection and login,
 * then creates and shows DeviceUsers under the window-manager key. Adding, editing and removing
 * users goes through OperateUser dialogs and DoOperation, which shows any failure and has the
 * window read its users again. Simple-login changes go through DoOperationSimpleLogin instead. The
 * two caches are fixed lists that the windows read and change directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;
using log4net;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
	/// <summary>
	/// Runs the device users window: the user controller of the device, the users and simple
	/// logins read last (the window's caches), and the add, edit and remove operations, after
	/// which the window reads the list again.
	/// </summary>
	public class UIController
	{
		public enum UserOperations
		{
			Add, Edit, Remove, Refresh
		}

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		private readonly UILoaderSyncObject syncObject = new UILoaderSyncObject();
		/// <summary>
		/// Readonly, so one list instance lives as long as the controller; SimpleLoginsDlg adds to
		/// it and removes from it through SimpleLoginsCache.
		/// </summary>
		private readonly List<UserValue> usersCache = new List<UserValue>();
		private readonly List<SimpleLoginValue> simpleLoginsCache = new List<SimpleLoginValue>();

		public UIController(bool multiSetStyle)
		{
			MulstSetStyle = multiSetStyle;
		}

		public IUserController Controller { get; set; }
		public DeviceGeneration DeviceGeneration { get; set; }
		public List<string> DeviceList { get; set; }
		public DeviceUsers UsersForm { get; set; }
		/// <summary>The window belongs to a multi-set copy (no refresh, no taskbar).</summary>
		public bool MulstSetStyle { get; set; }
		public string PreviouslySelectedUser { get; set; }
		public string PreviouslySelectedUser_authType { get; set; }

		public UILoaderSyncObject SyncObject { get { return syncObject; } }
		public List<UserValue> UsersCache { get { return usersCache; } }
		public List<SimpleLoginValue> SimpleLoginsCache { get { return simpleLoginsCache; } }

		/// <summary>Opens the window of the manager view's selected device under key.</summary>
		public void Start(string key)
		{
			// Takes the first selected id, so at least one device must be selected in the active
			// manager view.
			string deviceId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
			ConnectionInfo cnInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
			AdaptorParams adaptorParams = cnInfo.GetAdaptorParams();
			// A failure while finding the device generation or creating the controller shows the
			// innermost exception's message and returns before any window exists.
			try
			{
				DeviceGeneration = PropertyControllerBase.GetDeviceGeneration(cnInfo.ModelName);
				DeviceList = new List<string>(new string[] { deviceId });
				Controller = UserController.GetController(new UserValue(adaptorParams.AdaptorLoginParams.UserAccessLogin,
					adaptorParams.AdaptorLoginParams.UserAccessPassword), adaptorParams, cnInfo.ModelName);
				// DeviceID is set only when the controller is the concrete UserController type.
				UserController uc = Controller as UserController;
				if (uc != null)
					uc.DeviceID = deviceId;
			}
			catch (Exception e)
			{
				MessageBox.Show(GetLocalizeMesasge(e), ResourceService.GetString("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			UsersForm = new DeviceUsers(this, key);
			UsersForm.DeviceInfo = string.Format("{0} ({1})", cnInfo.ModelName, cnInfo.IpAddress);
			IWindowManager wm = WindowManager.Instance();
			// Registered under key so the window manager can find this window again by it.
			wm.SetDialogWindow(key, UsersForm);
			wm.CenterFormTo(UsersForm, WorkbenchForm.Instance);
			UsersForm.Show();
		}

		public UserModel GetUserModel()
		{
			return Controller.GetUserModel();
		}

		/// <summary>The icon set of the simple-login keys.</summary>
		public string GetIconType()
		{
			return "Icon set 1";
		}

		public void AddUser()
		{
			UserValue user = new UserValue();
			user.UserAuthType = "Local";
			// The dialog receives this same object, and that object is what DoOperation sends, so
			// the dialog's input must land on it; anything but OK returns without touching the
			// device.
			using (OperateUser dlg = new OperateUser(UsersForm.Text, UserOperations.Add, GetUserModel(), user, this))
			{
				if (dlg.ShowDialog(UsersForm) != DialogResult.OK)
					return;
			}
			DoOperation(UserOperations.Add, user);
		}

		public void EditUser(UserValue user)
		{
			using (OperateUser dlg = new OperateUser(UsersForm.Text, UserOperations.Edit, GetUserModel(), user, this))
			{
				if (dlg.ShowDialog(UsersForm) != DialogResult.OK)
					return;
			}
			// Set before DoOperation because a successful edit makes the window read its users
			// again; the new login is kept when one was given, else the old one.
			PreviouslySelectedUser = string.IsNullOrEmpty(user.UserNewLogin) ? user.UserLogin : user.UserNewLogin;
			PreviouslySelectedUser_authType = user.UserAuthType;
			DoOperation(UserOperations.Edit, user);
		}

		public void RemoveUser(UserListValue users)
		{
			// Stops at the first failure: with three users and the second failing, the first is
			// removed, the error is shown and the third is not tried. The list is read once at the
			// end either way, since DoOperation skips the reread for Remove.
			foreach (UserValue user in users.Users)
				if (!DoOperation(UserOperations.Remove, user))
					break;
			UsersForm.GetUsers();
		}

		/// <summary>One operation on the device; a failure is shown, false.</summary>
		private bool DoOperation(UserOperations operation, UserValue user)
		{
			try
			{
				// Refresh matches no case, so it reaches the reread below without any device call.
				switch (operation)
				{
					case UserOperations.Add:
						Controller.AddUser(user);
						break;
					case UserOperations.Edit:
						Controller.EditUser(user);
						break;
					case UserOperations.Remove:
						Controller.RemoveUser(user);
						break;
				}
			}
			catch (Exception e)
			{
				// On failure the operation and login are logged, the innermost message is shown
				// and false is returned without rereading the list.
				log.Error("DeviceUsers: " + operation + " of " + user.UserLogin + " failed", e);
				MessageBox.Show(GetLocalizeMesasge(e), ResourceService.GetString("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (operation != UserOperations.Remove)
				UsersForm.GetUsers();
			return true;
		}

		public void DoOperationSimpleLogin(UserOperations operation, List<SimpleLoginValue> simpleLogins)
		{
			// Shows the reason only when a result is given and reports failure; a null result or a
			// success passes silently.
			UserControllerResultDelegate failed = delegate(object sender, UserControllerResult result)
			{
				if (result != null && !result.Result)
					MessageBox.Show(CommonOperations.GetReasonMessage(result.Reason, result.FormatParams), ResourceService.GetString("device_users"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			};
			try
			{
				// Refresh matches none of these branches and does nothing here.
				if (operation == UserOperations.Add)
					Controller.AddSimpleLogins(simpleLogins.ToArray(), failed);
				else if (operation == UserOperations.Edit)
					Controller.EditSimpleLogins(simpleLogins.ToArray(), failed);
				else if (operation == UserOperations.Remove)
					Controller.RemoveSingleLogins(simpleLogins.ToArray(), failed);
			}
			catch (Exception e)
			{
				MessageBox.Show(GetLocalizeMesasge(e), ResourceService.GetString("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>The user-login mode set on the device; null when done, else the failure.</summary>
		public string SetSecurity(SecurityValue securityValue)
		{
			try
			{
				Controller.SetSecurity(securityValue);
				return null;
			}
			catch (Exception e)
			{
				return GetLocalizeMesasge(e);
			}
		}

		public void SendCancelToController()
		{
			Controller.CancelCurrentOperation();
		}

		/// <summary>The text shown for a failure: the message of the innermost exception.</summary>
		public static string GetLocalizeMesasge(Exception e)
		{
			// Walks to the deepest InnerException; an exception wrapping another that wraps a
			// third yields the third one's message.
			while (e.InnerException != null)
				e = e.InnerException;
			return e.Message;
		}
	}
}
