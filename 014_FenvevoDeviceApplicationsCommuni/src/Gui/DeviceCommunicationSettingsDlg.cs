/*
 * A modal dialog for editing a device's communication settings. The constructor first writes fresh
 * host, IP and model values from DeviceInfoMemoryDB into the stored connections. It then reloads
 * the connection list, fills any blank identity fields on the first entry, and builds property
 * sections from an add-in tree path. Sections receive the device id, and DeviceSettingsSection
 * also receives the shared connection list, so its edits land in the same objects OK later
 * persists. On OK, the first three sections must all save successfully before login data is copied
 * across connections and each connection is written back through DeviceConnection. Any later
 * sections are saved after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui {
	/// <summary>
	/// Description of DeviceCommonCommunicationSettingsDlg.
	/// </summary>
	public sealed partial class DeviceCommunicationSettingsDlg : Form, Fenvevo.Device.Applications.CommonDeviceProperties.IClosingDialog {
		/*====================================================================================*/
		#region Member Variables
		log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Used for database lookups and for the window-manager key removed in FormClosed; the
		/// DeviceId setter can change it after construction.
		/// </summary>
		private string deviceId;
		/// <summary>
		/// Index 0 is treated as the main connection: its blank fields are filled here, and its
		/// login data is copied to the others on OK.
		/// </summary>
		private List<ConnectionInfo> connInfoList;
		/// <summary>
		/// First connection with EnableNetwork set at construction time, or null if none; OK
		/// compares connections to it by reference.
		/// </summary>
		private ConnectionInfo startingPrimaryNetwork = null;
		/// <summary>
		/// Selects the accounting add-in path and widens login-section visibility to Gen1 devices.
		/// </summary>
		private bool isAccountinMode;
		/// <summary>
		/// While true, FormClosing cancels every close attempt.
		/// </summary>
		private bool isMessageBoxShowed = false;
		#endregion
		/*====================================================================================*/
		#region Constructors
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="deviceID"></param>
		public DeviceCommunicationSettingsDlg(string deviceID ) {
			
			
			// The designer controls must exist before SetFormIcon and the section building below
			// touch them.
			InitializeComponent();

			WindowManager.SetFormIcon(this);

			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			// Must be assigned before UpdateConnectionInfoInDB, which reads this field rather than
			// its parameter for the memory-DB lookups.
			this.deviceId = deviceID; 
			UpdateConnectionInfoInDB(deviceID);
			try {
				// Reloaded after the refresh so the list reflects any updates just written; on
				// failure a single default connection is used instead.
				connInfoList = DeviceConnection.Instance.GetAllConnections(deviceID);
			}
			catch (Exception ex) {
				log.Debug("DeviceCommunicationSettingsDlg->DeviceCommunicationSettingsDlg (0) catch exception", ex);
				connInfoList = new List<ConnectionInfo>();
				connInfoList.Add( DeviceConnection.Instance.GetDefautConnection() );
			}
			try {
				// Stays false if there is no active view or the lookup throws.
				isAccountinMode = WorkbenchForm.Instance.ActiveManagerView.ViewId.StartsWith("Account", StringComparison.CurrentCultureIgnoreCase);
			}
			catch (Exception) { }

			// Any failure in this block, including an empty list making index 0 throw, clears the
			// list and makes the constructor throw.
			try {
				if (string.IsNullOrEmpty(connInfoList[0].HostName)) {
					connInfoList[0].HostName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "HOST_NAME"));
				}
				if (string.IsNullOrEmpty(connInfoList[0].IpAddress)) {
					connInfoList[0].IpAddress = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS"));
				}
				if (string.IsNullOrEmpty(connInfoList[0].ModelName)) {
					// The base model name is preferred; MODEL_NAME is used only when it is null or
					// empty.
					string _modelName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "BASE_MODEL_NAME"));
					if (string.IsNullOrEmpty(_modelName)) {
						_modelName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME"));
					}
					connInfoList[0].ModelName = _modelName;
				}
				if (string.IsNullOrEmpty(connInfoList[0].MacAddress)) {
					connInfoList[0].MacAddress = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MAC_ADDRESS"));
				}
			}
			catch (Exception ex) {
				log.Debug("DeviceCommunicationSettingsDlg->DeviceCommunicationSettingsDlg (1) catch exception", ex);
				connInfoList = null;
				throw new NullReferenceException();
			}
			ArrayList conditionsSections = null;
			if (isAccountinMode) {
				conditionsSections = AddInTree.BuildItems("/Fenvevo/Account/CommunicationSettings/Properties", this, false);
			}
			else {
				conditionsSections = AddInTree.BuildItems("/Fenvevo/CommunicationSettings/Properties", this, false);
			}

			// Moves up to two leading sections whose text contains "polling" to the end. For
			// example, [PollingA, PollingB, Login, X] becomes [PollingB, Login, X, PollingA] and
			// then [Login, X, PollingA, PollingB].
			if (conditionsSections.Count > 0 && conditionsSections[0].ToString().ToLowerInvariant().Contains("polling")) {
				conditionsSections.Add(conditionsSections[0]);
				conditionsSections.RemoveAt(0);
				if (conditionsSections[0].ToString().ToLowerInvariant().Contains("polling")) {
					conditionsSections.Add(conditionsSections[0]);
					conditionsSections.RemoveAt(0);
				}
			}

			pnlProperties.AddPropertiesSections(this, conditionsSections);

			

			Hashtable hashtable = new Hashtable();
			hashtable.Add("deviceid", deviceID);

			// Only the first network-enabled connection gets SYS_LOCATION and becomes the starting
			// primary; a failed lookup is logged and does not stop it being recorded.
			foreach (ConnectionInfo ci in connInfoList) {
				if (ci.EnableNetwork) {
					try {
						ci.SysLocation = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(ci.DeviceId, "SYS_LOCATION"));
					}
					catch (Exception ex) {
						log.Debug("DeviceCommunicationSettingsDlg->DeviceCommunicationSettingsDlg (2) catch exception", ex);
					}
					startingPrimaryNetwork = ci;
					break;
				}
			}
			#region Sets properties
			foreach (IPropertiesSection s in pnlProperties.Sections) {
				UserControl uc = (UserControl)s;
				((IPropertiesSection)uc).SetProperties(hashtable);
				// The exact-type check means subclasses of DeviceSettingsSection do not receive
				// the list.
				if (typeof(DeviceSettingsSection) == uc.GetType()) {
					((DeviceSettingsSection)uc).DeviceSettings = this.connInfoList;
				}
			}
			#endregion
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
	
		
		/// <summary>
		/// Turns DBNull from the memory DB into null so the string casts above succeed.
		/// </summary>
		private static object CorrectNull(object obj) {
			if (obj is System.DBNull)
				return null;
			else
				return obj;
		}

		/// <summary>
		/// Compares each network-enabled stored connection's host name, IP address and model name
		/// with current DeviceInfoMemoryDB values and persists those that differ. Errors are logged
		/// and swallowed, so construction continues and updates already made stay written.
		/// </summary>
		private void UpdateConnectionInfoInDB(string deviceID) {
			try {
				log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (1) deviceID = " + deviceID);
				List<ConnectionInfo> lstCInfo = DeviceConnection.Instance.GetAllConnections(deviceID);
				string newHostName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "HOST_NAME"));
				string newIpAddress = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "IP_ADDRESS"));
				string newModelName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "BASE_MODEL_NAME"));
				if (string.IsNullOrEmpty(newModelName)) {
					newModelName = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MODEL_NAME"));
				}
				string newMacAddress = (string)CorrectNull(DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "MAC_ADDRESS"));

				foreach (ConnectionInfo ci in lstCInfo) {
					if (!ci.EnableNetwork) {
						continue;
					}
					log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (2)  ci.IpAddress " + ci.IpAddress);
					bool isChanged = false;
					if (ci.HostName != newHostName) {
						log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (2)difference new hostName " + newHostName);
						ci.HostName = newHostName;
						isChanged = true;
					}
					if (ci.EnableNetwork && ci.IpAddress != newIpAddress) {
						log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (2)difference new ipAddress " + newIpAddress);
						ci.IpAddress = newIpAddress;
						isChanged = true;
					}
					if (ci.ModelName != newModelName) {
						log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (2)difference new modelName " + newModelName);
						ci.ModelName = newModelName;
						isChanged = true;
					}

					if (isChanged) {
						log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (3) changed  ci.IpAddress " + ci.IpAddress);
						// The primary-NIC-changed event is suppressed for this refresh-only write,
						// then the connection's original flag is restored.
						bool firePrimaryNicChanged = ci.FirePimaryNicChangedEvanent;
						ci.FirePimaryNicChangedEvanent = false;
						DeviceConnection.Instance.UpdateConnection(ci);
						ci.FirePimaryNicChangedEvanent = firePrimaryNicChanged;
					}
				}
			}
			catch (Exception ex) {
				log.Debug("DeviceCommunicationSettingsDlg->UpdateConnectionInfoInDB (4) exception catch ", ex);
			}
		}

		/// <summary>
		/// Returns at once for null. Shows or hides the login and secure-protocol sections based on
		/// device data for the given connection, and hands the login section the first connection.
		/// </summary>
		public void checkUserLoginSection(ConnectionInfo curInfo) {
			if (null == curInfo) return;
			string modelName = curInfo.ModelName;
			foreach (IPropertiesSection s in pnlProperties.Sections) {
				UserControl uc = (UserControl)s;
				if (typeof(LoginSection) == uc.GetType()) {
					IDeviceController controller = DeviceController.GetController(modelName, null);
					DeviceGeneration gen = PropertyControllerBase.GetDeviceGeneration(this.connInfoList[0].ModelName);
					string enableAuthentication = "no";
					// If the request reports an error, authentication is treated as "no".
					RequestResult authenticationResult = (RequestResult)controller.GetProperty(2104325, null);
					if (!authenticationResult.isError()) {
						enableAuthentication = authenticationResult.StringValue;
					}
					// Visible when authentication is enabled, or for SpecK7, or for Gen1 in
					// accounting mode. It is always hidden for the three listed models. The
					// generation comes from the first connection's model, while the controller
					// uses curInfo's model.
					uc.Visible = (enableAuthentication.ToLower().Equals("yes") || gen == DeviceGeneration.SpecK7 || (isAccountinMode && gen == DeviceGeneration.Gen1)) && !modelName.Equals("FS-1060DN") && !modelName.Equals("FS-1025MFP") && !modelName.Equals("FS-1125MFP");
					((LoginSection)uc).IsAccountingMode = isAccountinMode;
					((LoginSection)uc).Info = this.connInfoList[0];
				}
				else if (typeof(SecureProtocolSettingsSection) == uc.GetType()) {
					((SecureProtocolSettingsSection)uc).Wsdl = curInfo.Wsdl;
					object nic = DeviceInfoMemoryDB.GetPropertyByColumnName(curInfo.DeviceId, "FIRMWARE_NIC");
					if (nic is System.DBNull) nic = null;
					string firmwareNic = (string)nic;
					// With no recorded firmware NIC, visibility falls back to the generation; if
					// generation lookup throws, the section is hidden.
					if (string.IsNullOrEmpty(firmwareNic)) {
						try {
							DeviceGeneration curGeneration = PropertyControllerBase.GetDeviceGeneration(curInfo.ModelName);
							uc.Visible = (curGeneration == DeviceGeneration.Gen2 || curGeneration == DeviceGeneration.SpecK7) && !modelName.Equals("FS-1060DN") && !modelName.Equals("FS-1025MFP") && !modelName.Equals("FS-1125MFP");
						}
						catch (Exception) {
							uc.Visible = false;
						}
					}
					else {
						// Hidden when the NIC name contains any of the listed substrings;
						// otherwise shown.
						uc.Visible = !(firmwareNic.Contains("IB-21") || firmwareNic.Contains("IB-20") || firmwareNic.Contains("IB-110") || firmwareNic.Contains("SEH") || firmwareNic.Contains("IB-100") || firmwareNic.Contains("IB-40"));
					}
				}
			}
		}

		
		#endregion
		#region Properties
		/// <summary>
		/// Returns the live list, so changes through it affect what OK persists.
		/// </summary>
		internal List<ConnectionInfo> ConnInfoList { get { return connInfoList; } }
		internal string DeviceId { get { return deviceId; } set { deviceId = value; } }
		#endregion
		#region Event handler
		/// <summary>
		/// Login sections and any section whose type name contains "DeviceInfoPollingSettings"
		/// refresh via UpdatePanel. The latter is reached by reflection and must expose a public
		/// parameterless UpdatePanel. OK is enabled only after this.
		/// </summary>
		void DeviceCommunicationSettings_Shown(object sender, EventArgs e) {
			foreach (IPropertiesSection s in pnlProperties.Sections) {
				UserControl uc = (UserControl)s;
				if (typeof(LoginSection) == uc.GetType()) {
					((LoginSection)uc).UpdatePanel();
				}
				else if(uc.GetType().FullName.Contains("DeviceInfoPollingSettings")){
					uc.GetType().GetMethod("UpdatePanel").Invoke(uc,null);
				}
			}
			btnOk.Enabled = true;
			pnlProperties.Focus();
		}

		void btnOK_Click(object sender, System.EventArgs e) {
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Moving focus and pumping messages lets the control being edited finish its leave and
			// validation events before the sections are read.
			btnOk.Focus();
			System.Windows.Forms.Application.DoEvents();
			// With fewer than three sections nothing is saved and the dialog stays open.
			if (pnlProperties.Sections.Count >= 3) {
				bool isValidatedWindowsUI = pnlProperties.Sections[0].Save();
				// Save is on the left of &&, so all three sections save and validate even after
				// one fails.
				isValidatedWindowsUI = pnlProperties.Sections[1].Save() && isValidatedWindowsUI;
				isValidatedWindowsUI = pnlProperties.Sections[2].Save() && isValidatedWindowsUI;
				if (isValidatedWindowsUI) {
					// Login and accounting credentials entered for the first connection are
					// applied to every other connection.
					for (int i = 1; i < connInfoList.Count; i++) {
						connInfoList[i].Login.UserAccessLogin = connInfoList[0].Login.UserAccessLogin;
						connInfoList[i].Login.UserAccessPassword = connInfoList[0].Login.UserAccessPassword;
						connInfoList[i].Login.UserAccessLoginForAccounting = connInfoList[0].Login.UserAccessLoginForAccounting;
						connInfoList[i].Login.UserAccessPasswordForAccounting = connInfoList[0].Login.UserAccessPasswordForAccounting;
						connInfoList[i].Login.AccountingAdministratorCode = connInfoList[0].Login.AccountingAdministratorCode;
						connInfoList[i].Login.AuthenticateMode = connInfoList[0].Login.AuthenticateMode;
						connInfoList[i].Login.UserInformation = connInfoList[0].Login.UserInformation;
					}
					// The event flag is false only for an enabled connection that is still the
					// starting primary. For example, if B replaces A as the enabled connection, A
					// (disabled) and B (new) both get true.
					foreach (ConnectionInfo ci in connInfoList) {
						if (ci.EnableNetwork)
							ci.FirePimaryNicChangedEvanent = ci != startingPrimaryNetwork;
						else
							ci.FirePimaryNicChangedEvanent = true;
					}

					foreach (ConnectionInfo ci in connInfoList) {
						DeviceConnection.Instance.UpdateConnection(ci);
						// Reset after each write so later updates fire the event again.
						ci.FirePimaryNicChangedEvanent = true;
					}
					// These sections' Save results are ignored.
					for (int i = 3; i < pnlProperties.Sections.Count; i++) {
						pnlProperties.Sections[i].Save();
					}
					DialogResult = DialogResult.OK;
					Close();
				}
				else {
					// Right-to-left cultures get right-aligned RTL reading in the warning box.
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						MessageBox.Show(ResourceService.GetString("incorrectFields"),
						ResourceService.GetString("title_device_CommunicationSettings"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					else
						MessageBox.Show(ResourceService.GetString("incorrectFields"),
							ResourceService.GetString("title_device_CommunicationSettings"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		void btnCancel_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		void DeviceCommunicationSettingsDlg_FormClosed(object sender, FormClosedEventArgs e) {
			IWindowManager wm = WindowManager.Instance();
			// The key uses the current deviceId, which must match the one this dialog was
			// registered under.
			string key = wm.GenerateKey(typeof( DeviceCommunicationSettingsDlg), deviceId);
			wm.RemoveDialogWindow(key);
		}
		void DeviceCommunicationSettingsDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
			Help.ShowHelp(null, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "66284.html");
		}
		void DeviceCommunicationSettingsDlg_FormClosing(object sender, FormClosingEventArgs e) {
			// Focus is moved before the close can be cancelled below.
			btnCancel.Focus();
			if (isMessageBoxShowed) {
				e.Cancel = true;
			}
		}
		#endregion
		#region Winfom default implementataion

		/// <summary>
		/// Other code sets this while it shows a message box, so the dialog cannot close underneath
		/// it.
		/// </summary>
		public bool IsMessageBoxShowed {
			get { return isMessageBoxShowed; }
			set { isMessageBoxShowed = value; }
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components holds the ImageList created in InitializeComponent.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
