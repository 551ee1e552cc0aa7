/*
 * Builds a property dialog whose sections come from SectionsPath. It is constructed either from a
 * dialog key or from device ids, a property controller and a multi-set flag, with either a
 * progress flag or an IProgressSender. Its overrides give SectionsDialog the window title, the
 * reboot warning texts and the reboot policy. Closing the form removes the dialog from the window
 * manager under its key, and a help request opens the section-setting help.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties.Gui;
using System.Collections.Generic;
using log4net;

namespace Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity
{
	public sealed class AuthenticationSecurityDialog : SectionsDialog
	{
		private const string SectionsPath = "/Fenvevo/AuthenticationSecurity/Properties";

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Only the key-based constructor assigns this field; the id-based constructors leave it
		/// null, so FormClosed removes nothing for them.
		/// </summary>
		private string dialogKey;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AuthenticationSecurityDialog(string dialogKey)
			: base(SectionsPath)
		{
			this.dialogKey			= dialogKey;
			InitializeComponent();
			UpdateWindowText();
		}

		/// <summary>
		/// This constructor and the next differ only in how progress is passed to the base: a bool
		/// here, an IProgressSender in the next.
		/// </summary>
		public AuthenticationSecurityDialog(IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
			: base(SectionsPath, ids, controller, multiSet, progress)
		{
			this.InitializeComponent();
			UpdateWindowText();
		}

		public AuthenticationSecurityDialog(IEnumerable<string> ids, IPropertyController controller, bool multiSet, IProgressSender sender)
			: base(SectionsPath, ids, controller, multiSet, sender)
		{
			this.InitializeComponent();
			UpdateWindowText();
		}

		/// <summary>
		/// Formats the localized "DssDeviceSystemSettings" text with a device part. The device part
		/// is filled only when exactly one device id is present, by formatting the localized suffix
		/// with the model name as argument 0 and the IP address as argument 1. With no ids or
		/// several ids, the empty string is passed instead.
		/// </summary>
		protected override string GetWindowText()
		{
			string deviceName     = string.Empty;
			string localizedText  = string.Empty;
			string generateText   = string.Empty;

			if (DeviceIds != null &&  DeviceIds.Count == 1)
			{
				// The as-casts give null when a column holds a non-string value, and string.Format
				// renders null arguments as empty text.
				var modelName = DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId,"MODEL_NAME") as string;
				var ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "IP_ADDRESS") as string;
				deviceName = "DssDeviceSystemSettingsSuffix";
				deviceName = LocalizeManager.GetLocalized(deviceName);
				deviceName = string.Format(deviceName, modelName, ipAddress);
			}

			localizedText = "DssDeviceSystemSettings";
			localizedText = LocalizeManager.GetLocalized(localizedText);
			generateText = string.Format(localizedText, deviceName);

			return generateText;
		}

		protected override string GetRebootWarningMessage()
		{
			return LocalizeManager.GetLocalized("mes_restart_to_apply");
		}

		public override DialogResult ShowRestartNWWarningMessage()
		{
			return MessageBox.Show(this, LocalizeManager.GetLocalized("mes_question_to_restart_the_device"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// The reboot type is None, while IsRebooteAfterSet and SupportNetworkRestart below both
		/// return true.
		/// </summary>
		public override RebootEnum GetNecessaryRebootType()
		{
			return RebootEnum.None;
		}

		protected override bool IsRebooteAfterSet()
		{
			return true;
		}

		public override bool SupportNetworkRestart()
		{
			return true;
		}

		/// <summary>
		/// A warning is needed only when some property changed and the dialog is not in multi-set
		/// style.
		/// </summary>
		public override bool IsRebootWarningNeeded
		{
			get
			{
				if ((true == isAnyProprtyChanged) && (false == multiSetStyle))
					return true;
				else
					return false;
			}
		}

		#region Event Handlers

		private void SystemSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			// An empty or null key means nothing to unregister.
			if(false == string.IsNullOrEmpty(dialogKey))
			{
				IWindowManager windowManager = WindowManager.Instance();
				windowManager.RemoveDialogWindow(dialogKey);
			}
		}

		private void SystemSettingsDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.SectionSetting);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationSecurityDialog));

			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SystemSettingsDlg_FormClosed);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemSettingsDlg_HelpRequested);
		}
		#endregion
	}
}
