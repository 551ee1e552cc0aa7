/*
 * Shows a modal Windows Forms dialog that edits a device's communication user name, password and
 * authentication mode, then stores them through DeviceInfoData. The constructor fills the controls
 * from the passed DeviceSettingsValue. The OK handler checks the user name, then calls
 * SetCommunicationData, which saves the settings and records success or failure in
 * button_OK.DialogResult. The handler then copies that value to the form's DialogResult, so a
 * failed save leaves the dialog open. Text-change handlers limit the user name by Shift-JIS byte
 * length and remove disallowed password characters, while F1 and the Help button open one help
 * topic.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Data.DeviceInfoData;

using System.Net;
using System.Net.NetworkInformation;

using System.Diagnostics;
using log4net;
using log4net.Repository;
using log4net.Config;

namespace SELLELOR.Applications.CommunicationSettings.GUI {
	/// <summary>
	/// Summary desription for CommunicationSettingsDlg.
	/// </summary>
	public class CommunicationSettingsDlg : System.Windows.Forms.Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox_UserName;
		private System.Windows.Forms.Label label_UserName;
		private System.Windows.Forms.Label label_Password;
		private System.Windows.Forms.TextBox textBox_Password;
		private System.Windows.Forms.GroupBox groupBox_AuthenticateModeSwitch;
		private System.Windows.Forms.RadioButton radioButton_UserSettingOnTheDevice;
		private System.Windows.Forms.RadioButton radioButton_UserLocalAuthentication;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Help;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Static logger used by every handler here; messages include the device's IPAddress and
		/// ModelName so failures can be traced to a device.
		/// </summary>
		internal static ILog logger = LogManager.GetLogger("SELLELOR.log");
		public DeviceSettingsValue m_deviceValue;

		/// <summary>
		/// The resource manager
		/// </summary>
		public static ResourceManager resmgr =
			new ResourceManager("SELLELOR.Applications.CommunicationSettings.Resources.StringResources", Assembly.GetExecutingAssembly());

		private bool error = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsDlg));
			this.textBox_UserName = new System.Windows.Forms.TextBox();
			this.label_UserName = new System.Windows.Forms.Label();
			this.label_Password = new System.Windows.Forms.Label();
			this.textBox_Password = new System.Windows.Forms.TextBox();
			this.groupBox_AuthenticateModeSwitch = new System.Windows.Forms.GroupBox();
			this.radioButton_UserSettingOnTheDevice = new System.Windows.Forms.RadioButton();
			this.radioButton_UserLocalAuthentication = new System.Windows.Forms.RadioButton();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Help = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox_AuthenticateModeSwitch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox_UserName
			// 
			resources.ApplyResources(this.textBox_UserName, "textBox_UserName");
			this.textBox_UserName.Name = "textBox_UserName";
			this.textBox_UserName.TextChanged += new System.EventHandler(this.textBox_UserName_TextChanged);
			this.textBox_UserName.Validated += new System.EventHandler(this.textBox_UserName_Validated);
			// 
			// label_UserName
			// 
			resources.ApplyResources(this.label_UserName, "label_UserName");
			this.label_UserName.Name = "label_UserName";
			// 
			// label_Password
			// 
			resources.ApplyResources(this.label_Password, "label_Password");
			this.label_Password.Name = "label_Password";
			// 
			// textBox_Password
			// 
			resources.ApplyResources(this.textBox_Password, "textBox_Password");
			this.textBox_Password.Name = "textBox_Password";
			this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
			// 
			// groupBox_AuthenticateModeSwitch
			// 
			this.groupBox_AuthenticateModeSwitch.Controls.Add(this.radioButton_UserSettingOnTheDevice);
			this.groupBox_AuthenticateModeSwitch.Controls.Add(this.radioButton_UserLocalAuthentication);
			resources.ApplyResources(this.groupBox_AuthenticateModeSwitch, "groupBox_AuthenticateModeSwitch");
			this.groupBox_AuthenticateModeSwitch.Name = "groupBox_AuthenticateModeSwitch";
			this.groupBox_AuthenticateModeSwitch.TabStop = false;
			// 
			// radioButton_UserSettingOnTheDevice
			// 
			resources.ApplyResources(this.radioButton_UserSettingOnTheDevice, "radioButton_UserSettingOnTheDevice");
			this.radioButton_UserSettingOnTheDevice.Name = "radioButton_UserSettingOnTheDevice";
			this.radioButton_UserSettingOnTheDevice.UseVisualStyleBackColor = true;
			// 
			// radioButton_UserLocalAuthentication
			// 
			resources.ApplyResources(this.radioButton_UserLocalAuthentication, "radioButton_UserLocalAuthentication");
			this.radioButton_UserLocalAuthentication.Checked = true;
			this.radioButton_UserLocalAuthentication.Name = "radioButton_UserLocalAuthentication";
			this.radioButton_UserLocalAuthentication.TabStop = true;
			this.radioButton_UserLocalAuthentication.UseVisualStyleBackColor = true;
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Help
			// 
			this.button_Help.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.button_Help, "button_Help");
			this.button_Help.Name = "button_Help";
			this.button_Help.UseVisualStyleBackColor = false;
			this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// CommunicationSettingsDlg
			// 
			this.AcceptButton = this.button_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.button_Help);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox_AuthenticateModeSwitch);
			this.Controls.Add(this.label_Password);
			this.Controls.Add(this.textBox_Password);
			this.Controls.Add(this.label_UserName);
			this.Controls.Add(this.textBox_UserName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CommunicationSettingsDlg";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommunicationSettingsDlg_KeyDown);
			this.groupBox_AuthenticateModeSwitch.ResumeLayout(false);
			this.groupBox_AuthenticateModeSwitch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CommunicationSettingsDlg(DeviceSettingsValue deviceSetingsValue) {
			try {
				logger.Debug("CommunicationSettingsDlg : CommunicationSettingsDlg() was called...");

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();


				m_deviceValue = new DeviceSettingsValue();
				m_deviceValue = deviceSetingsValue;

				//ログイン名、パスワードと取得
				textBox_UserName.Text = deviceSetingsValue.CommunicationData.strUserName;
				textBox_Password.Text = deviceSetingsValue.CommunicationData.strPassword;

				//認証形式の取得
				DeviceSettingsValue.AUTHENTICATION_TYPE autype = deviceSetingsValue.CommunicationData.authtype;
				// Any authentication type other than Local selects the device-setting radio
				// button.
				if (autype == DeviceSettingsValue.AUTHENTICATION_TYPE.Local) {
					this.radioButton_UserLocalAuthentication.Checked = true;
				} else {
					this.radioButton_UserSettingOnTheDevice.Checked = true;
				}

				logger.Debug("CommunicationSettingsDlg : CommunicationSettingsDlg() Finish");

			} catch (Exception ex) {
				// Load errors are logged and reported with a generic message. The exception is
				// caught, so the dialog is still constructed with whatever was filled before the
				// failure.
				logger.Error("CommunicationSettingsDlg : CommunicationSettingsDlg(): IPAddress = " + m_deviceValue.IPAddress + "ModelName = " + m_deviceValue.ModelName + "ex.message = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

			}


		}

		/// <summary>
		/// コントロールの情報をデータベースへ保存
		/// </summary>
		private void SetCommunicationData() {
			try {
				logger.Debug("CommunicationSettingsDlg : SetCommunicationData() was called...");

				// A fresh CommunicationSettings is built from the controls and replaces the whole
				// CommunicationData, instead of changing the existing one field by field.
				DeviceSettingsValue.CommunicationSettings communicationdata =
					new DeviceSettingsValue.CommunicationSettings();

				communicationdata.strUserName = textBox_UserName.Text;
				communicationdata.strPassword = textBox_Password.Text;
				// The two radio buttons share a group box and Local starts checked, so one branch
				// normally sets authtype.
				if (radioButton_UserLocalAuthentication.Checked) communicationdata.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
				else if (radioButton_UserSettingOnTheDevice.Checked) communicationdata.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;


				//通信設定データを登録
				m_deviceValue.CommunicationData = communicationdata;

				//データベースへ保存
				SELLELOR.Data.DeviceInfoData.DeviceInfoData infodata = new SELLELOR.Data.DeviceInfoData.DeviceInfoData();

				// On a failed update, DialogResult.None on the OK button tells button_OK_Click not
				// to close the dialog, so the user can retry or cancel.
				if (!infodata.UpdateDeviceInfoData(m_deviceValue)) {
					logger.Error("CommunicationSettingsDlg : SetCommunicationData(): IPAddress = " + m_deviceValue.IPAddress + "ModelName = " + m_deviceValue.ModelName);

					MessageBox.Show(this, resmgr.GetString("exc_cannot_access_data"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.button_OK.DialogResult = DialogResult.None;
					return;
				}

				this.button_OK.DialogResult = DialogResult.OK;

				logger.Debug("CommunicationSettingsDlg : CommunicationSettingsDlg() Finish");

			} catch (Exception ex) {
				// Any exception during the save is handled like a failed update: logged, reported,
				// and the dialog kept open.
				logger.Error("CommunicationSettingsDlg : SetCommunicationData(): IPAddress = " + m_deviceValue.IPAddress + "ModelName = " + m_deviceValue.ModelName + "ex.message = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.button_OK.DialogResult = DialogResult.None;

			}


		}

		private void button_OK_Click(object sender, System.EventArgs e) {
			// The pattern allows 1 to 64 characters before an optional single '@' part of up to
			// 256 characters. Both character classes leave out \x40 ('@'), so only one '@' can
			// appear, and only as the separator.
			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[\x01-\x09\x0B-\x3F\x41-\u07ff]{1,64}(@[\x20-\x3F\x41-\x7E]{0,256}){0,1}$");
			System.Text.RegularExpressions.Match matcher = reg.Match(this.textBox_UserName.Text.ToLower());
			error = false;
			// An empty user name skips the pattern check and is saved as is.
			if (!matcher.Success && (this.textBox_UserName.Text != "")) {
				errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
				errorProvider1.SetError(this.textBox_UserName, resmgr.GetString("IDS_Input_value"));
				return;
			}
			error = false;
			// Clears any earlier error mark once the name passes.
			errorProvider1.SetError(this.textBox_UserName, "");
			
			SetCommunicationData();

			// SetCommunicationData has already set the OK button's result, so this closes the
			// dialog only when the save succeeded.
			DialogResult = this.button_OK.DialogResult;
		}

		private void textBox_UserName_Validated(object sender, System.EventArgs e) {

		}


		/// <summary>
		/// The handler unsubscribes itself while it edits Text and subscribes again at the end, so
		/// its own changes do not call it again.
		/// </summary>
		private void textBox_UserName_TextChanged(object sender, System.EventArgs e) {
			((TextBox)sender).TextChanged -= new EventHandler(this.textBox_UserName_TextChanged);

			Encoding encGet = Encoding.GetEncoding("shift-jis");
			// Characters are removed one at a time until the Shift-JIS byte count is 385 or less.
			while (385 < encGet.GetByteCount(((TextBox)sender).Text)) {
				// The character just before the caret is removed, and the caret then moves back
				// one place. For example, with the caret at 10, index 9 is removed and the caret
				// goes to 9. If the caret is at 0, the first character is removed.
				int inspoint = ((TextBox)sender).SelectionStart-1;
				if (inspoint < 0) inspoint = 0;
				((TextBox)sender).Text = ((TextBox)sender).Text.Remove(inspoint, 1);
				((TextBox)sender).SelectionStart = inspoint;
			}

			((TextBox)sender).TextChanged += new EventHandler(this.textBox_UserName_TextChanged);
		}

		private void button_Help_Click(object sender, EventArgs e) {
			this.showHELP();
		}

		/// <summary>
		/// KeyPreview is enabled, so F1 reaches this handler whichever control has focus.
		/// </summary>
		void CommunicationSettingsDlg_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F1) {
				this.showHELP();
			}
		}

		void showHELP() {
			//ヘルプ表示処理
			try {
				// The help file path is the application base directory joined with a path taken
				// from the string resources.
				string strPath = AppDomain.CurrentDomain.BaseDirectory + resmgr.GetString("help_path");
				Help.ShowHelp(this, strPath, HelpNavigator.Topic, "72145.html");
			} catch (Exception ex) {
				// Help errors are only logged; the user sees no message.
				logger.Error("MainList: button_Help_Click : ex = " + ex.Message);
			}
		}

		private void textBox_Password_TextChanged(object sender, System.EventArgs e) {
			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[\x01-\x09\x0B-\u07ff]*$");

			for (int i = 0; i < ((TextBox)sender).TextLength; i++) {
				// After a removal, the caret is placed where the removed character was.
				if (!reg.IsMatch(((TextBox)sender).Text[i].ToString())) {
					((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
					((TextBox)sender).SelectionStart = i;
				}
			}
		}
	}
}
