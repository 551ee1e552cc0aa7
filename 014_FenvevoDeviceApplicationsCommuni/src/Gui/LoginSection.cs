/*
 * Edits the login credentials of one or more device connections in a property dialog page. The
 * Info or Infos setter sorts each ConnectionInfo by device generation into deviceInfoSF or
 * deviceInfoWC and sets the isSF, isWC, isWC23 and isGDI3 flags. It then calls SetVisible,
 * BindDataToControls and EnableControls, in that order. BindDataToControls fills a box only with a
 * value that every connection in the list shares, then clears the changed flags that the
 * TextChanged handlers set. Save checks the boxes' characters and, if they pass, writes back
 * through BindDataFromControls only the fields whose flag is set. IsAccountingMode must be set
 * before Info or Infos, because both setters read it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Session;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
	public partial class LoginSection : RichUserControl, IPropertiesSection
	{
		private System.ComponentModel.IContainer components = null;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlLogin;
		private System.Windows.Forms.Label lblUserAccessPassword;
		private System.Windows.Forms.Label lblUserAccessLogin;
		private System.Windows.Forms.TextBox tbxUserAccessLogin;
		private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbxUserAccessPassword;
		private string sectionId;
		private System.Windows.Forms.Form frmProp;

		/// <summary>
		/// Fixed value returned by SectioID, whose setter ignores assignments.
		/// </summary>
		private string sId = "LoginSection";
		private System.Windows.Forms.RadioButton rbnFollowDeviceSetting;
		private System.Windows.Forms.RadioButton rbnUseLocalAuthentication;
		private System.Windows.Forms.Label lblAuthenticateModeSwitch;

		/// <summary>
		/// Connections of generations MM, GD, GE and D; their user name, password and
		/// authentication mode are edited here.
		/// </summary>
		private List<ConnectionInfo> deviceInfoWC;
		/// <summary>
		/// Connections of generation A; only their accounting administrator code is edited here.
		/// </summary>
		private List<ConnectionInfo> deviceInfoSF;

		/// <summary>
		/// Set when at least one generation A connection has been given.
		/// </summary>
		private bool isSF;
		/// <summary>
		/// Set when at least one MM, GD, GE or D connection has been given.
		/// </summary>
		private bool isWC;
		/// <summary>
		/// Set when a GD or GE connection answers "yes" to the property query in the setters. It
		/// keeps the mode panel visible and lets BindDataToControls set its radio buttons.
		/// </summary>
		private bool isWC23;
		/// <summary>
		/// Set when a GD, GE or D connection does not qualify for isWC23. When the modes agree,
		/// BindDataToControls then picks rbnFollowDeviceSetting.
		/// </summary>
		private bool isGDI3;

		/// <summary>
		/// Chooses the accounting fields over the general ones in both bind methods. It can be
		/// written only through IsAccountingMode.
		/// </summary>
		private bool isAccountingMode;
		/// <summary>
		/// Allows alphanumerics, symbols and whitespace in the login and password boxes. A2Checker
		/// allows no whitespace in the accounting code.
		/// </summary>
		private TextBoxValueCharSetChecker U6Checker;
		private TextBoxValueCharSetChecker A2Checker;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlLoginUserName;
		private System.Windows.Forms.Panel pnlPassword;
		private System.Windows.Forms.Panel pnlMode;
		private System.Windows.Forms.Panel pnlUserInformation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbnUseAnother;
		private System.Windows.Forms.RadioButton rbnApplySame;

		/// <summary>
		/// Set by the TextChanged handlers and cleared at the end of BindDataToControls, so only
		/// edits made after binding mark a field for write-back.
		/// </summary>
		private bool accCodeChanged = false;
		private bool usernameChanged = false;
		private bool passwordChanged = false;

		/// <summary>
		/// Decided once in the constructor. When false, SetVisible hides the user information
		/// choice and forces the separate accounting user.
		/// </summary>
		private readonly bool isDeviceManagementInstalled = false;
		private System.Windows.Forms.Panel pnlAccountingAdministratorCode;
		private System.Windows.Forms.Label label2;
		private Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox tbxAccountingAdministratorCode;
		/// <summary>
		/// Detects the device management assembly, builds the controls, then registers the three
		/// text boxes with the character set checkers that Save consults.
		/// </summary>
		public LoginSection()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//

			try {
				// Device management counts as installed when a loaded assembly holds the
				// DeviceInfo class (the parts are built into one assembly); any failure
				// during the scan counts as not installed.
				var assemblies =AppDomain.CurrentDomain.GetAssemblies();
				Assembly dmAssemby = null;
				foreach (Assembly asb in assemblies) {
					// Null assemblies and assemblies without a full name are skipped before
					// GetType is asked for the class.
					if (asb == null || string.IsNullOrEmpty(asb.FullName) || asb.GetType("Fenvevo.Device.Applications.DeviceInfo.DeviceInfo") == null) {
						continue;
					}

					dmAssemby = asb;
					break;
				}
				isDeviceManagementInstalled = dmAssemby != null;
			} catch (Exception) {
				isDeviceManagementInstalled = false;
			}

			// Must run before the checkers are created, because RegisterTextBox needs the text
			// boxes that this call builds.
			InitializeComponent();

			U6Checker = new TextBoxValueCharSetChecker(
				CharSets.CharPatterns.Alphanumeric | CharSets.CharPatterns.Symbol | CharSets.CharPatterns.Whitespace
			);
			U6Checker.RegisterTextBox(tbxUserAccessLogin);
			U6Checker.RegisterTextBox(tbxUserAccessPassword);
			A2Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.Alphanumeric | CharSets.CharPatterns.Symbol);
			A2Checker.RegisterTextBox(tbxAccountingAdministratorCode);
		}

		#region IPropertiesSection メンバ

		/// <summary>
		/// プロパティダイアログ上のページ
		/// </summary>
		public object Owner
		{
			get { return frmProp; }
			set { frmProp = (Form)value; }
		}
		/// <summary>
		/// プロパティダイアログ上のページのセクションID
		/// </summary>
		public string SectionId
		{
			get { return this.sectionId; }
			set { this.sectionId = value; }
		}
		public string SectioID
		{
			get { return this.sId; }
			set { }
		}
		/// <summary>
		/// Exposes the collapsible panel that holds every input control, rather than this control
		/// itself.
		/// </summary>
		public System.Windows.Forms.Panel SectionPanel
		{
			get { return cpnlLogin; }
		}
		public void Enable()
		{
		}

		public void Disable()
		{
		}

		/// <summary>
		/// Both checkers run before anything is written, so a failure in any box leaves every
		/// ConnectionInfo unchanged. The &amp;= operator evaluates the second check even when the
		/// first fails.
		/// </summary>
		public bool Save()
		{
			bool Result = true;
			Result &= U6Checker.CheckAllAndAlarm(false);
			Result &= A2Checker.CheckAllAndAlarm(false);
			if (!Result) {
				return false;
			}
			this.BindDataFromControls();
			return true;
		}

		public bool RefreshPane() { return true; }

		public string GetErrorMessage()
		{
			return null;
		}

		/// <summary>
		/// No dictionary is used here; connection data arrives through Info or Infos.
		/// </summary>
		public void SetProperties(System.Collections.IDictionary prop)
		{
		}

		public System.Collections.IDictionary GetProperties()
		{
			return null;
		}

		#endregion

		/// <summary>
		/// すべてのコンポーネントで使用するリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コードエディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginSection));
			this.cpnlLogin = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlAccountingAdministratorCode = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxAccountingAdministratorCode = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
			this.pnlUserInformation = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.rbnUseAnother = new System.Windows.Forms.RadioButton();
			this.rbnApplySame = new System.Windows.Forms.RadioButton();
			this.pnlLoginUserName = new System.Windows.Forms.Panel();
			this.lblUserAccessLogin = new System.Windows.Forms.Label();
			this.tbxUserAccessLogin = new System.Windows.Forms.TextBox();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.tbxUserAccessPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
			this.lblUserAccessPassword = new System.Windows.Forms.Label();
			this.pnlMode = new System.Windows.Forms.Panel();
			this.lblAuthenticateModeSwitch = new System.Windows.Forms.Label();
			this.rbnFollowDeviceSetting = new System.Windows.Forms.RadioButton();
			this.rbnUseLocalAuthentication = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.cpnlLogin.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlAccountingAdministratorCode.SuspendLayout();
			this.pnlUserInformation.SuspendLayout();
			this.pnlLoginUserName.SuspendLayout();
			this.pnlPassword.SuspendLayout();
			this.pnlMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider
			// 
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// cpnlLogin
			// 
			this.cpnlLogin.BackColor = System.Drawing.Color.White;
			this.cpnlLogin.Collapsed = false;
			this.cpnlLogin.Controls.Add(this.flowPanel);
			this.cpnlLogin.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlLogin, "cpnlLogin");
			this.cpnlLogin.Name = "cpnlLogin";
			this.cpnlLogin.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlLogin.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlAccountingAdministratorCode);
			this.flowPanel.Controls.Add(this.pnlUserInformation);
			this.flowPanel.Controls.Add(this.pnlLoginUserName);
			this.flowPanel.Controls.Add(this.pnlPassword);
			this.flowPanel.Controls.Add(this.pnlMode);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlAccountingAdministratorCode
			// 
			this.pnlAccountingAdministratorCode.Controls.Add(this.label2);
			this.pnlAccountingAdministratorCode.Controls.Add(this.tbxAccountingAdministratorCode);
			resources.ApplyResources(this.pnlAccountingAdministratorCode, "pnlAccountingAdministratorCode");
			this.pnlAccountingAdministratorCode.Name = "pnlAccountingAdministratorCode";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// tbxAccountingAdministratorCode
			// 
			resources.ApplyResources(this.tbxAccountingAdministratorCode, "tbxAccountingAdministratorCode");
			this.tbxAccountingAdministratorCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxAccountingAdministratorCode.IsChanged = false;
			this.tbxAccountingAdministratorCode.Name = "tbxAccountingAdministratorCode";
			this.tbxAccountingAdministratorCode.UseSystemPasswordChar = true;
			this.tbxAccountingAdministratorCode.TextChanged += new System.EventHandler(this.tbxAccountingAdministratorCode_TextChanged);
			// 
			// pnlUserInformation
			// 
			this.pnlUserInformation.Controls.Add(this.label1);
			this.pnlUserInformation.Controls.Add(this.rbnUseAnother);
			this.pnlUserInformation.Controls.Add(this.rbnApplySame);
			resources.ApplyResources(this.pnlUserInformation, "pnlUserInformation");
			this.pnlUserInformation.Name = "pnlUserInformation";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rbnUseAnother
			// 
			resources.ApplyResources(this.rbnUseAnother, "rbnUseAnother");
			this.rbnUseAnother.Name = "rbnUseAnother";
			this.rbnUseAnother.TabStop = true;
			this.rbnUseAnother.UseVisualStyleBackColor = true;
			this.rbnUseAnother.CheckedChanged += new System.EventHandler(this.rbnUserInfo_CheckedChanged);
			// 
			// rbnApplySame
			// 
			resources.ApplyResources(this.rbnApplySame, "rbnApplySame");
			this.rbnApplySame.Name = "rbnApplySame";
			this.rbnApplySame.TabStop = true;
			this.rbnApplySame.UseVisualStyleBackColor = true;
			this.rbnApplySame.CheckedChanged += new System.EventHandler(this.rbnUserInfo_CheckedChanged);
			// 
			// pnlLoginUserName
			// 
			this.pnlLoginUserName.Controls.Add(this.lblUserAccessLogin);
			this.pnlLoginUserName.Controls.Add(this.tbxUserAccessLogin);
			resources.ApplyResources(this.pnlLoginUserName, "pnlLoginUserName");
			this.pnlLoginUserName.Name = "pnlLoginUserName";
			// 
			// lblUserAccessLogin
			// 
			resources.ApplyResources(this.lblUserAccessLogin, "lblUserAccessLogin");
			this.lblUserAccessLogin.Name = "lblUserAccessLogin";
			// 
			// tbxUserAccessLogin
			// 
			resources.ApplyResources(this.tbxUserAccessLogin, "tbxUserAccessLogin");
			this.tbxUserAccessLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxUserAccessLogin.Name = "tbxUserAccessLogin";
			this.tbxUserAccessLogin.TextChanged += new System.EventHandler(this.tbxUserAccessLogin_TextChanged);
			// 
			// pnlPassword
			// 
			this.pnlPassword.Controls.Add(this.tbxUserAccessPassword);
			this.pnlPassword.Controls.Add(this.lblUserAccessPassword);
			resources.ApplyResources(this.pnlPassword, "pnlPassword");
			this.pnlPassword.Name = "pnlPassword";
			// 
			// tbxUserAccessPassword
			// 
			resources.ApplyResources(this.tbxUserAccessPassword, "tbxUserAccessPassword");
			this.tbxUserAccessPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxUserAccessPassword.IsChanged = false;
			this.tbxUserAccessPassword.Name = "tbxUserAccessPassword";
			this.tbxUserAccessPassword.UseSystemPasswordChar = true;
			this.tbxUserAccessPassword.TextChanged += new System.EventHandler(this.tbxUserAccessPassword_TextChanged);
			// 
			// lblUserAccessPassword
			// 
			resources.ApplyResources(this.lblUserAccessPassword, "lblUserAccessPassword");
			this.lblUserAccessPassword.Name = "lblUserAccessPassword";
			// 
			// pnlMode
			// 
			this.pnlMode.Controls.Add(this.lblAuthenticateModeSwitch);
			this.pnlMode.Controls.Add(this.rbnFollowDeviceSetting);
			this.pnlMode.Controls.Add(this.rbnUseLocalAuthentication);
			resources.ApplyResources(this.pnlMode, "pnlMode");
			this.pnlMode.Name = "pnlMode";
			// 
			// lblAuthenticateModeSwitch
			// 
			resources.ApplyResources(this.lblAuthenticateModeSwitch, "lblAuthenticateModeSwitch");
			this.lblAuthenticateModeSwitch.Name = "lblAuthenticateModeSwitch";
			// 
			// rbnFollowDeviceSetting
			// 
			resources.ApplyResources(this.rbnFollowDeviceSetting, "rbnFollowDeviceSetting");
			this.rbnFollowDeviceSetting.Name = "rbnFollowDeviceSetting";
			this.rbnFollowDeviceSetting.TabStop = true;
			this.rbnFollowDeviceSetting.UseVisualStyleBackColor = true;
			// 
			// rbnUseLocalAuthentication
			// 
			resources.ApplyResources(this.rbnUseLocalAuthentication, "rbnUseLocalAuthentication");
			this.rbnUseLocalAuthentication.Name = "rbnUseLocalAuthentication";
			this.rbnUseLocalAuthentication.TabStop = true;
			this.rbnUseLocalAuthentication.UseVisualStyleBackColor = true;
			// 
			// LoginSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlLogin);
			this.Name = "LoginSection";
			resources.ApplyResources(this, "$this");
			this.VisibleChanged += new System.EventHandler(this.LoginSection_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.cpnlLogin.ResumeLayout(false);
			this.cpnlLogin.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlAccountingAdministratorCode.ResumeLayout(false);
			this.pnlAccountingAdministratorCode.PerformLayout();
			this.pnlUserInformation.ResumeLayout(false);
			this.pnlUserInformation.PerformLayout();
			this.pnlLoginUserName.ResumeLayout(false);
			this.pnlLoginUserName.PerformLayout();
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			this.pnlMode.ResumeLayout(false);
			this.pnlMode.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Keeps the collapsible panel's visibility in step with this control, since SectionPanel
		/// hands that panel out separately.
		/// </summary>
		private void LoginSection_VisibleChanged(object sender, EventArgs e)
		{
			cpnlLogin.Visible = this.Visible;
		}
		/// <summary>
		/// Both user information radio buttons share this handler, which re-evaluates whether the
		/// credential panels are enabled.
		/// </summary>
		private void rbnUserInfo_CheckedChanged(object sender, EventArgs e)
		{
			EnableControls();
		}
		private void tbxAccountingAdministratorCode_TextChanged(object sender, EventArgs e)
		{
			this.accCodeChanged = true;
		}
		private void tbxUserAccessLogin_TextChanged(object sender, EventArgs e)
		{
			this.usernameChanged = true;
		}
		private void tbxUserAccessPassword_TextChanged(object sender, EventArgs e)
		{
			this.passwordChanged = true;
		}

		/// <summary>
		/// Fills the controls from the stored connections. A box is emptied, and a radio pair left
		/// untouched, when the connections disagree or the shared value is null, so a mixed
		/// selection never shows as one value.
		/// </summary>
		private void BindDataToControls()
		{
			// Both lists are created by the Info and Infos setters, so nothing is bound before one
			// of them has run.
			if (deviceInfoSF == null || deviceInfoWC == null) return;

			//bind data
			if (isAccountingMode) {
				if (isSF) {
					if (this.isPropertyEquals("AccountingAdministratorCode", deviceInfoSF)) {
						// The connections all agree, so the first one's value stands for every
						// one.
						this.tbxAccountingAdministratorCode.Text = deviceInfoSF[0].Login.AccountingAdministratorCode;
					} else {
						this.tbxAccountingAdministratorCode.Text = String.Empty;
					}
				}
				if (isWC) {
					if (this.isPropertyEquals("UserInformation", deviceInfoWC)) {
						// Any value other than the accounting-specific one selects rbnApplySame.
						if (deviceInfoWC[0].Login.UserInformation == ConnectionLoginInfo.UserInformationValues.UserInformationForAccounting) {
							rbnUseAnother.Checked = true;
						} else {
							rbnApplySame.Checked = true;
						}
					}
					if (this.isPropertyEquals("UserAccessLoginForAccounting", deviceInfoWC)) {
						this.tbxUserAccessLogin.Text = deviceInfoWC[0].Login.UserAccessLoginForAccounting;
					} else {
						this.tbxUserAccessLogin.Text = String.Empty;
					}
					if (this.isPropertyEquals("UserAccessPasswordForAccounting", deviceInfoWC)) {
						this.tbxUserAccessPassword.Text = deviceInfoWC[0].Login.UserAccessPasswordForAccounting;
					} else {
						this.tbxUserAccessPassword.Text = String.Empty;
					}
				}
			} else {
				if (this.isPropertyEquals("UserAccessLogin", deviceInfoWC)) {
					this.tbxUserAccessLogin.Text = deviceInfoWC[0].Login.UserAccessLogin;
				} else {
					this.tbxUserAccessLogin.Text = String.Empty;
				}
				if (this.isPropertyEquals("UserAccessPassword", deviceInfoWC)) {
					this.tbxUserAccessPassword.Text = deviceInfoWC[0].Login.UserAccessPassword;
				} else {
					this.tbxUserAccessPassword.Text = String.Empty;
				}
			}

			// Stays true unless two counted connections report different authentication modes; the
			// mode radio buttons are set only while it stays true.
			bool isTheSameAutSwt = true;
			if (this.isWC23) {
				// The first counted connection's mode becomes the reference; if none is counted,
				// mode stays DeviceAuthentication. Example: a GD connection with
				// LocalAuthentication is counted first, then a GE connection answering "yes" is
				// counted with DeviceAuthentication, so the modes differ and the loop stops with
				// no button checked.
				bool isFirstLoginMode = false;
				var mode = ConnectionLoginInfo.AuthenticateModeValues.DeviceAuthentication;
				for (int i = 0; i < deviceInfoWC.Count; ++i) {
					try {
						DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(deviceInfoWC[i].ModelName);
						var Controller = DeviceController.GetController(deviceInfoWC[i].ModelName, null);
						var enableAuthentication = "no";
						// A query that reports an error leaves enableAuthentication at "no". If
						// the result is not a RequestResult, the call below throws and the catch
						// skips this connection.
						var result = Controller.GetProperty(2104325, null) as RequestResult;
						if (!result.isError()) {
							enableAuthentication = result.StringValue;
						}
						bool islogin;
						// GD connections are always counted; GE and D connections are counted only
						// when the query does not answer "yes"; other generations are never
						// counted.
						switch (generation) {
							case DeviceGeneration.DeviceGenerationGD:
								islogin = false; break;
							case DeviceGeneration.DeviceGenerationGE:
							case DeviceGeneration.DeviceGenerationD:
								islogin = !enableAuthentication.ToLower().Equals("yes"); break;
							default:
								islogin = true; break;
						}
						if (!islogin) {
							if (!isFirstLoginMode) {
								mode = deviceInfoWC[i].Login.AuthenticateMode;
								isFirstLoginMode = true;
							} else if (mode != deviceInfoWC[i].Login.AuthenticateMode) {
								isTheSameAutSwt = false;
								break;
							}
						}
					} catch (Exception e) {
						if (logger.IsDebugEnabled) {
							logger.Debug("CommunicationSettings: MultiLoginSection: " + e.Message);
							logger.Debug("CommunicationSettings: MultiLoginSection: " + e.StackTrace);
						}
					}
				}

				if (isTheSameAutSwt) {
					// When any connection set isGDI3, rbnFollowDeviceSetting is chosen regardless
					// of the shared mode.
					if (!isGDI3) {
						if (mode == ConnectionLoginInfo.AuthenticateModeValues.DeviceAuthentication) {
							rbnFollowDeviceSetting.Checked = true;
						} else {
							rbnUseLocalAuthentication.Checked = true;
						}
					} else {
						rbnFollowDeviceSetting.Checked = true;
					}
				}
			}
			// Cleared last because the Text assignments above fire the TextChanged handlers.
			// Without this, Save would write back values the user never edited.
			this.accCodeChanged = false;
			this.usernameChanged = false;
			this.passwordChanged = false;
		}

		/// <summary>
		/// Copies control values into every connection of the matching list, but only for fields
		/// flagged as changed. A box left empty because the connections disagreed therefore does
		/// not overwrite their differing values unless the user types into it.
		/// </summary>
		private void BindDataFromControls()
		{
			if (deviceInfoSF == null || deviceInfoWC == null) return;
			if (isAccountingMode) {
				if (isSF) {
					if (this.accCodeChanged) {
						foreach (ConnectionInfo info in deviceInfoSF) {
							info.Login.AccountingAdministratorCode = this.tbxAccountingAdministratorCode.Text;
						}
					}
				}
				if (isWC) {
					// When neither button is checked, as after disagreeing connections, each
					// connection keeps its own UserInformation.
					if (rbnApplySame.Checked || rbnUseAnother.Checked) {
						for (int i = 0; i < deviceInfoWC.Count; ++i) {
							try {
								deviceInfoWC[i].Login.UserInformation = rbnApplySame.Checked ? ConnectionLoginInfo.UserInformationValues.SameUserForGeneral : ConnectionLoginInfo.UserInformationValues.UserInformationForAccounting;
							} catch (Exception e) {
								if (logger.IsDebugEnabled) {
									logger.Debug("CommunicationSettings: MultiLoginSection: " + e.Message);
									logger.Debug("CommunicationSettings: MultiLoginSection: " + e.StackTrace);
								}
							}
						}
					}
					if (this.usernameChanged) {
						foreach (ConnectionInfo info in deviceInfoWC) {
							// The ordinal comparison destroys a cached session only for a
							// connection whose stored value really differs. The new value is
							// assigned either way.
							if (string.CompareOrdinal(info.Login.UserAccessLoginForAccounting, tbxUserAccessLogin.Text) != 0) {
								SessionCacheManager.Instance.DestroySession(info.IpAddress);
							}
							info.Login.UserAccessLoginForAccounting = tbxUserAccessLogin.Text;
						}
					}
					if (this.passwordChanged) {
						foreach (ConnectionInfo info in deviceInfoWC) {
							if (string.CompareOrdinal(info.Login.UserAccessPasswordForAccounting, tbxUserAccessPassword.Text) != 0) {
								SessionCacheManager.Instance.DestroySession(info.IpAddress);
							}
							info.Login.UserAccessPasswordForAccounting = tbxUserAccessPassword.Text;
						}
					}
				}
			} else {
				if (this.usernameChanged) {
					foreach (ConnectionInfo info in deviceInfoWC) {
						if (string.CompareOrdinal(info.Login.UserAccessLogin, tbxUserAccessLogin.Text) != 0) {
							SessionCacheManager.Instance.DestroySession(info.IpAddress);
						}
						info.Login.UserAccessLogin = tbxUserAccessLogin.Text;
					}
				}
				if (this.passwordChanged) {
					foreach (ConnectionInfo info in deviceInfoWC) {
						if (string.CompareOrdinal(info.Login.UserAccessPassword, tbxUserAccessPassword.Text) != 0) {
							SessionCacheManager.Instance.DestroySession(info.IpAddress);
						}
						info.Login.UserAccessPassword = tbxUserAccessPassword.Text;
					}
				}
			}

			// Uses the same per-connection test as BindDataToControls, except that GD connections
			// also depend on the query answer. A GD connection answering "yes" therefore keeps its
			// mode.
			if (rbnFollowDeviceSetting.Checked || rbnUseLocalAuthentication.Checked) {
				for (int i = 0; i < deviceInfoWC.Count; ++i) {
					try {
						DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(deviceInfoWC[i].ModelName);
						var Controller = DeviceController.GetController(deviceInfoWC[i].ModelName, null);
						var enableAuthentication = "no";
						var result = Controller.GetProperty(2104325, null) as RequestResult;
						if (!result.isError()) {
							enableAuthentication = result.StringValue;
						}
						bool islogin;
						switch (generation) {
							case DeviceGeneration.DeviceGenerationGD:
							case DeviceGeneration.DeviceGenerationGE:
							case DeviceGeneration.DeviceGenerationD:
								islogin = !enableAuthentication.ToLower().Equals("yes"); break;
							default:
								islogin = true; break;
						}
						if (!islogin) {
							deviceInfoWC[i].Login.AuthenticateMode = rbnFollowDeviceSetting.Checked ? ConnectionLoginInfo.AuthenticateModeValues.DeviceAuthentication : ConnectionLoginInfo.AuthenticateModeValues.LocalAuthentication;
						}
					} catch (Exception e) {
						if (logger.IsDebugEnabled) {
							logger.Debug("CommunicationSettings: MultiLoginSection: " + e.Message);
							logger.Debug("CommunicationSettings: MultiLoginSection: " + e.StackTrace);
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies only in accounting mode with WC connections: checking rbnApplySame disables the
		/// user name and password panels. Any exception is only logged.
		/// </summary>
		private void EnableControls()
		{
			try {
				if (isAccountingMode && isWC) {
					this.pnlLoginUserName.Enabled = !rbnApplySame.Checked;
					this.pnlPassword.Enabled = !rbnApplySame.Checked;
				}
			} catch (Exception e) {
				if (logger.IsDebugEnabled) {
					logger.Debug("CommunicationSettings: LoginSection: " + e.Message);
					logger.Debug("CommunicationSettings: LoginSection: " + e.StackTrace);
				}
			}
		}

		/// <summary>
		/// Hides the panels that do not fit the current mix of connections. It must run before
		/// BindDataToControls, because it can check rbnUseAnother and rewrite UserInformation,
		/// which binding then reads.
		/// </summary>
		private void SetVisible()
		{
			// Only the first WC connection is examined; if it is generation D, the accounting code
			// panel is hidden.
			bool isGenerationD = deviceInfoWC.Count > 0 && PropertyControllerBase.GetDeviceGeneration(deviceInfoWC[0].ModelName) == DeviceGeneration.DeviceGenerationD;
			if (!isAccountingMode || !isSF || isGenerationD)
				pnlAccountingAdministratorCode.Visible = false;

			if (!isAccountingMode || !isWC || !isDeviceManagementInstalled)
				pnlUserInformation.Visible = false;
			// Without device management, every WC connection is switched to its own accounting
			// user information, even outside accounting mode.
			if (!isDeviceManagementInstalled) {
				rbnUseAnother.Checked = true;
				foreach (ConnectionInfo connection in deviceInfoWC) {
					connection.Login.UserInformation = ConnectionLoginInfo.UserInformationValues.UserInformationForAccounting;
				}
			}

			if (!isWC23)
				pnlMode.Visible = false;

			// The user name and password panels show whenever any WC connection exists, in either
			// mode.
			pnlLoginUserName.Visible = isWC;
			pnlPassword.Visible = isWC;
		}

		/// <summary>
		/// deviceInfo list's all element exists the propertyName property
		/// and all element's property's value is equals
		/// </summary>
		/// <param name="propertyName">ConnectionLoginInfo's property</param>
		/// <param name="deviceInfo">ConnectionInfo list</param>
		/// <returns>true is a property is equals</returns>
		private bool isPropertyEquals(string propertyName, List<ConnectionInfo> deviceInfo)
		{
			if (deviceInfo == null || deviceInfo.Count == 0) {
				return false;
			}
			// The first connection's value is the reference. If that value is null, the property
			// counts as unequal and the caller empties the box.
			if (deviceInfo[0].Login.GetType().GetProperty(propertyName).GetValue(deviceInfo[0].Login, null) == null) {
				return false;
			}
			foreach (ConnectionInfo info in deviceInfo) {
				object propertyValue = info.Login.GetType().GetProperty(propertyName).GetValue(info.Login, null);
				// Values are compared with Equals against the first connection. Example: passwords
				// "a", "a", "b" return false at the third connection.
				if (deviceInfo[0].Login.GetType().GetProperty(propertyName).GetValue(deviceInfo[0].Login, null).Equals(propertyValue) == false) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Handles a single connection with the same sorting as Infos. The whole sequence,
		/// including binding, sits in one try, so any failure is only logged.
		/// </summary>
		public ConnectionInfo Info {
			set {
				try {
					deviceInfoWC = new List<ConnectionInfo>();
					deviceInfoSF = new List<ConnectionInfo>();
					// Generation A goes to the SF list and MM to the WC list. GD, GE and D go to
					// the WC list and also trigger the query below; other generations are ignored.
					DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(value.ModelName);
					switch (generation) {
						case DeviceGeneration.DeviceGenerationA:
							isSF = true; deviceInfoSF.Add(value); break;
						case DeviceGeneration.DeviceGenerationMM:
							isWC = true; deviceInfoWC.Add(value); break;
						case DeviceGeneration.DeviceGenerationGD:
						case DeviceGeneration.DeviceGenerationGE:
						case DeviceGeneration.DeviceGenerationD:
							isWC = true; deviceInfoWC.Add(value);
							var Controller = DeviceController.GetController(value.ModelName, null);
							var enableAuthentication = "no";
							var result = Controller.GetProperty(2104325, null) as RequestResult;
							if (!result.isError()) {
								enableAuthentication = result.StringValue;
							}
							// A "yes" from a GD or GE device sets isWC23; any other answer, or any
							// generation D device, sets isGDI3.
							if (enableAuthentication.ToLower().Equals("yes") && generation != DeviceGeneration.DeviceGenerationD) {
								isWC23 = true;
							} else {
								isGDI3 = true;
							}
							break;
						default:
							break;
					}
					this.SetVisible();

					BindDataToControls();
					EnableControls();
				} catch (Exception e) {
					logger.Debug("CommunicationSettings: LoginSection: " + e.Message);
					logger.Debug("CommunicationSettings: LoginSection: " + e.StackTrace);
				}
			}
		}

		/// <summary>
		/// Each connection is sorted inside its own try, so a failing connection is logged and the
		/// rest are still processed. SetVisible and binding run after the loop, outside any try.
		/// </summary>
		public List<ConnectionInfo> Infos {
			set {
				deviceInfoWC = new List<ConnectionInfo>();
				deviceInfoSF = new List<ConnectionInfo>();
				foreach (ConnectionInfo info in value) {
					try {
						DeviceGeneration generation = PropertyControllerBase.GetDeviceGeneration(info.ModelName);
						switch (generation) {
							case DeviceGeneration.DeviceGenerationA:
								deviceInfoSF.Add(info);
								isSF = true;
								break;
							case DeviceGeneration.DeviceGenerationMM:
								deviceInfoWC.Add(info);
								isWC = true;
								break;
							case DeviceGeneration.DeviceGenerationGD:
							case DeviceGeneration.DeviceGenerationGE:
							case DeviceGeneration.DeviceGenerationD:
								isWC = true;
								deviceInfoWC.Add(info);
								var Controller = DeviceController.GetController(info.ModelName, null);
								var enableAuthentication = "no";
								var result = Controller.GetProperty(2104325, null) as RequestResult;
								if (!result.isError()) {
									enableAuthentication = result.StringValue;
								}
								// Across several connections both isWC23 and isGDI3 can end up
								// set, for example one GE device answering "yes" and one D device.
								if (enableAuthentication.ToLower().Equals("yes") && generation != DeviceGeneration.DeviceGenerationD) {
									isWC23 = true;
								} else {
									isGDI3 = true;
								}
								break;
							default:
								break;
						}
					} catch (Exception e) {
						logger.Debug("CommunicationSettings: LoginSection: " + e.Message);
						logger.Debug("CommunicationSettings: LoginSection: " + e.StackTrace);
					}
				}
				this.SetVisible();
				BindDataToControls();
				EnableControls();
			}
		}

		/// <summary>
		/// Write-only. SetVisible and both bind methods read this value, so it must be set before
		/// Info or Infos to affect the shown controls.
		/// </summary>
		public bool IsAccountingMode {
			set {
				this.isAccountingMode = value;
			}
		}

		/// <summary>
		/// Forwards to the collapsible panel's AfterInit.
		/// </summary>
		public void UpdatePanel()
		{
			this.cpnlLogin.AfterInit();
		}
	}
}
