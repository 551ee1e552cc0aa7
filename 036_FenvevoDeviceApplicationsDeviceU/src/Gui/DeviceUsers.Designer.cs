using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceUsers.Properties;
using Fenvevo.Device.Applications.DeviceUsers.Properties.DataSources;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Applications.MultiSet.Gui;
using WindowManager = Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui {
	/// <summary>
	/// Summary description for DeviceUsers.
	/// </summary>
	public class DeviceUsers : System.Windows.Forms.Form {
		#region Fields
		internal static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		private const string zero = "0";
		private const string DG_1 = "WC1";
		// DataGrid columns names
		private const string userNameColumn = "UserID";
		private const string userLoginColumn = "UserLogin";
		private const string userSubnameColumn = "UserNameKana";

		private bool clearQuickSearch = false;
		private UIController uiController;
		private int oldSortColumnIndex = 0;
		private SortOrder oldSortOrder = SortOrder.Ascending;
		private List<UserValue> allUsers = new List<UserValue>();
		private int loadedPosition;
		private bool dataLoaded;
		private bool dataLoadCanceled;
		public LoadedDelegate loadedDelegate;
		private bool wasClicked = false;
		private UserModel userModel;
		private Form toCenterWith = null;
		public Form ToCenterWith {
			get { return toCenterWith; }
			set { toCenterWith = value; }
		}
		private string dialogKey;
		private bool removeUserEnabled = true;
		#endregion Fields
		#region Constructors
		public DeviceUsers(UIController uiController, string dialogKey) {
			InitializeComponent();

			WindowManager.WindowManager.SetFormIcon(this);
			if(uiController == null) {
				throw new ArgumentNullException("uiController");
			}
			if(string.IsNullOrEmpty(dialogKey))
				throw new ArgumentException("Dialog key is null or empty.","dialogKey");

			if(uiController.MulstSetStyle) {
				//...for MFP mode. Used for "address book local backup & restore" function.
				this.ShowIcon = false;
				this.ShowInTaskbar = false;
				this.toolStripButtonRefresh.Visible = false;
				this.toolStripMenuItemRefresh.Visible = false;
				this.toolStripSeparator3.Visible = false;
				this.toolStripSeparator6.Visible = false;
			}
			this.dialogKey = dialogKey;
			this.loadedDelegate = new LoadedDelegate(ShowData);
			this.uiController = uiController;
			this.userModel = uiController.GetUserModel();
			if((this.userModel.IsDeleteDefaultAdmin == false) && (this.userModel.MaxUsers == 1)) {
				this.removeUserEnabled = false; 
			}

			// Filter
			this.toolStripComboBoxFilter.Items.Insert(0, ResourceService.GetString("users_filter_all_fields"));
			this.toolStripComboBoxFilter.Items.Insert(1, ResourceService.GetString("users_filter_user_login"));
			this.toolStripComboBoxFilter.Items.Insert(2, ResourceService.GetString("users_filter_user_name"));

			this.lblUsersAllowed.Text =
				string.Format(
				LocalizeManager.GetLocalized("users_allowed"),
				this.dataGridViewUsers.SelectedRows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				this.dataGridViewUsers.Rows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));

			this.toolStripComboBoxFilter.SelectedIndex = 0;
			this.progress.Canceled += new System.EventHandler(this.progress_Canceled);
			HelpRequested += new HelpEventHandler(toolStripButtonHelp_Click);
			this.toolStripButtonApplyFilter.Enabled = this.toolStripTextBoxFilterValue.Text.Length > 0;

			#region Simple Logins
			this.toolStripButtonEditSimpleLogins.Enabled =
				this.toolStripSeparatorEditSimpleLogins.Visible =
				this.toolStripSeparatorEditSimpleLogins.Enabled =
				this.toolStripButtonEditSimpleLogins.Visible =
				this.toolStripSeparatorAddAsSimpleLogin.Visible =
				this.toolStripMenuItemAddAsSimpleLogin.Enabled =
				this.toolStripMenuItemAddAsSimpleLogin.Visible =
					this.userModel.IsSimpleLoginsSupported();

			if(IsID_Register()) {
				this.toolStripButtonEditSimpleLogins.Enabled =
					this.toolStripSeparatorEditSimpleLogins.Visible =
					this.toolStripSeparatorEditSimpleLogins.Enabled =
					this.toolStripButtonEditSimpleLogins.Visible =
					this.toolStripSeparatorAddAsSimpleLogin.Visible =
					this.toolStripMenuItemAddAsSimpleLogin.Enabled =
					this.toolStripMenuItemAddAsSimpleLogin.Visible =
						false;
			}
			#endregion Simple Logins
			GetUsers();
		}
		#endregion Constructors
		#region Methods
		internal void ContinueLoadData() {
			if(this.dataLoaded == false && this.dataLoadCanceled == false) {
				this.dataLoadCanceled = false;
				System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.LoadData), this.loadedPosition);
			}
		}

		private void ReloadData() {
			this.dataLoadCanceled = false;
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.LoadData));
		}

		private void LoadData(object o) {
			System.Threading.Thread.Sleep(150);
			int position = o == null ? 0 : (int)o;
			this.loadedPosition = position;
			this.wasClicked = false;
			this.simpleLoginError = false;
			UpdateQuickSearchTextBoxAbility();
			int count = 0;
			bool wasErrors = false;
			Core.Services.Messaging.IEventManager eventManager = Core.Services.Messaging.EventManagerFactory.GetEventManager();
			Core.Services.Messaging.GlobalEventHandler h = delegate(object senderE, Core.Services.Messaging.GlobalEventArgs e) {
				Device.Controllers.UserController.ValueObjects.UserControllerResult result = e["USER_CONTROLLER_RESULT"] as Device.Controllers.UserController.ValueObjects.UserControllerResult;
				if(result != null) {
					string DeviceID = string.Empty;
					{
						System.Reflection.PropertyInfo info = this.uiController.Controller.GetType().GetProperty("DeviceID");
						if(info != null)
							DeviceID = (string)info.GetValue(this.uiController.Controller, null);
					}
					if((result.DeviceID.Equals(DeviceID) && !this.uiController.SyncObject.NeedTerminate()) || this.uiController.MulstSetStyle) {
						if(result.Result == false) {
							wasErrors = true;
							if(this.Visible)
								ShowMessage(string.Format(LocalizeManager.GetLocalized("user_load_error"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams)));
							return;
						}
						if(result.Count == -1) {
						} else if(result.Count > 0) {
							this.loadedPosition += result.Count;
							this.progress.SetProgressPosition(this.loadedPosition);
						}
						if(result.User != null) {
							AddUserToGrid(result.User);
							this.uiController.UsersCache.Add(result.User);
						}
						UpdateQuickSearchTextBoxAbility();
						System.Windows.Forms.Application.DoEvents();
					}
				}
			};
			eventManager.AddHandler("USER_CONTROLLER_RESULT", h);
			try {
				this.progress.SetLoadingStyle(Fenvevo.Device.Applications.CommonDeviceProperties.ProgressLoadingStyle.ProgressUndefined);
				this.uiController.SyncObject.Enter();
				this.dataLoaded = false;
				ClearData();
				this.uiController.UsersCache.Clear();
				count = this.uiController.Controller.GetUsersCount();
				if(userModel.IsSimpleLoginsSupported())
					count++;
				if(count == -1)
					this.progress.SetLoadingStyle(Fenvevo.Device.Applications.CommonDeviceProperties.ProgressLoadingStyle.ProgressUndefined);
				else {
					this.progress.SetProgressMax(count);
					this.progress.SetProgressPosition(position);
					this.progress.SetLoadingStyle(Fenvevo.Device.Applications.CommonDeviceProperties.ProgressLoadingStyle.ProgressUndefined);
				}
				try {
					this.uiController.Controller.GetUserList();
				} catch(Exception e) {
					wasErrors = true;
					if(this.Visible)
						ShowMessage(string.Format(LocalizeManager.GetLocalized("user_load_error"), UIController.GetLocalizeMesasge(e)));
					return;
				}
				if(userModel.IsSimpleLoginsSupported()) {
					UserControllerResultDelegate ud =
						delegate(object senderE, Device.Controllers.UserController.ValueObjects.UserControllerResult result) {
							if(result != null) {
								if(!this.uiController.SyncObject.NeedTerminate() || this.uiController.MulstSetStyle) {
									if(result.Result == false) {
										wasErrors = true;
										if(this.Visible)
											ShowMessage(string.Format(LocalizeManager.GetLocalized("users_sl_simple_login_load_error"), CommonOperations.GetReasonMessage(result.Reason, result.FormatParams)));
										return;
									}
									if(result.Count > 0) {
										this.loadedPosition += result.Count;
										this.progress.SetProgressPosition(this.loadedPosition);

									}
									if(result.SimpleLogin != null) {
										this.uiController.SimpleLoginsCache.Add(result.SimpleLogin);
									}
								}
							}
						};
					try {

						this.uiController.Controller.GetSimpleLoginList(ud);
						this.progress.SetProgressPosition(count);
					} catch(Exception e) {
						log.Debug("SimpleLoginsDlg->LoadData Exception catch (0):  ", e);
						this.simpleLoginError = true;
						wasErrors = true;
						if(this.Visible)
							ShowMessage(string.Format(LocalizeManager.GetLocalized("users_sl_simple_login_load_error"), UIController.GetLocalizeMesasge(e)));
						return;
					}
				}
				this.dataLoaded = !wasErrors;
				updateGridView();
			} catch(Exception e) {
				ShowMessage(string.Format(LocalizeManager.GetLocalized("user_load_error"), UIController.GetLocalizeMesasge(e)));
			} finally {
				System.Threading.Thread.Sleep(50);
				this.progress.SetLoadingStyle(Fenvevo.Device.Applications.CommonDeviceProperties.ProgressLoadingStyle.NoProgress);
				try {
					this.uiController.SyncObject.Exit();
					this.Invoke(this.loadedDelegate);
					UpdateQuickSearchTextBoxAbility();
					eventManager.RemoveHandler("USER_CONTROLLER_RESULT", h);
				} catch(Exception) {
				}
			}

		}



		private void updateGridView() {
			if(this.InvokeRequired) {
				updateGridViewDelegate ud = new updateGridViewDelegate(updateGridView);
				this.Invoke(ud, null);
			} else {
				int selectedRowIndex = 0;
				if(this.dataGridViewUsers.SelectedRows.Count == 1)
					selectedRowIndex = this.dataGridViewUsers.SelectedRows[0].Index;
				if(this.dataGridViewUsers.Rows.Count > selectedRowIndex) {
					this.dataGridViewUsers.ClearSelection();
					this.dataGridViewUsers.Rows[selectedRowIndex].Selected = true;
				}
			}
		}

		private delegate void updateGridViewDelegate();

		private void ClearData() {
			if(this.InvokeRequired)
				this.Invoke(new ClearDataDelegate(ClearData));
			else {
				this.deviceUsersDataSet.Tables[0].Clear();
				this.allUsers.Clear();
			}
		}

		private delegate void ClearDataDelegate();

		private void AddUserToGrid(Device.Controllers.UserController.ValueObjects.UserValue user) {
			ModifyUserInGrid(user, null);
		}

		private delegate void ModifyUserInGridDelegate(Device.Controllers.UserController.ValueObjects.UserValue user, DeviceUsersDataSet.UsersRow row);

		private void ModifyUserInGrid(Device.Controllers.UserController.ValueObjects.UserValue user, DeviceUsersDataSet.UsersRow row) {
			if(this.InvokeRequired)
				this.BeginInvoke(new ModifyUserInGridDelegate(ModifyUserInGrid), new object[] { user,row});
			else {
				if(row == null) {
					//New Add
					this.allUsers.Add(user);
					AddUserToGridWithoutSort(user, FindUserIndex(user));
					this.lblUsersAllowed.Text =
						string.Format(
						LocalizeManager.GetLocalized("users_allowed"),
						this.dataGridViewUsers.SelectedRows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
						this.dataGridViewUsers.Rows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
						userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));
				} else {
					//Edit
					row.UserID = user.UserName;
					row.UserLogin = user.UserLogin;
					row.UserPassword = user.UserPassword;
					row.UserEmail = user.UserEmail;
					row.UserDomainName = user.UserDomainName;
					row.UserAuthType = user.UserAuthType;
					row.UserGroupID = user.UserGroupID == 0 ? string.Empty : user.UserGroupID.ToString();
					row.IsLDAPEnabled = user.IsLDAPEnabled == 0 ? string.Empty : user.IsLDAPEnabled.ToString();
					row.UserAuthority = user.UserAuthority.ToString();
					row.UserAccountCode = user.UserAccountCode;
					row.UserNameKana = user.UserNameKana;
				}
			}
		}

		private bool simpleLoginError;

		private bool IsID_Register() {
			string configPath = AppDomain.CurrentDomain.BaseDirectory + "IDRConf";
			if(System.IO.File.Exists(configPath))
				return true;
			else
				return false;
		}

		private void ShowLoading() {
			this.dataLoaded = true;
			this.toolStripButtonAdd.Enabled = false;
			this.lblUsersAllowed.Text =
				string.Format(
				LocalizeManager.GetLocalized("users_allowed"),
				zero,
				zero,
				userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));
		}



		private void ShowData() {
			if(this.InvokeRequired)
				this.Invoke(new LoadedDelegate(ShowData));
			else {
				this.lblUsersAllowed.Text =
					string.Format(
					LocalizeManager.GetLocalized("users_allowed"),
					this.dataGridViewUsers.SelectedRows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
					this.dataGridViewUsers.Rows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));
				ShowSelected();
			}
		}
		public void GetUsers() {
			ShowLoading();
			ReloadData();
		}

		//used when creating selection
		private UserListValue GetSelectedUsers() {
			UserListValue users = new UserListValue();
			DataGridViewSelectedRowCollection list = this.dataGridViewUsers.SelectedRows;
			foreach(DataGridViewRow row in list) {
				DataRowView rowView;
				try {
					rowView = (DataRowView)row.DataBoundItem;
				} catch {
					continue;
				}
				if(rowView == null) // Mono: a row of the grid while its table is cleared
					continue;
				DeviceUsersDataSet.UsersRow usersRow = (DeviceUsersDataSet.UsersRow)rowView.Row;
				if(usersRow != null) {
					UserValue user = new UserValue(
						usersRow.UserID, usersRow.UserLogin, usersRow.UserPassword, usersRow.UserEmail,
						usersRow.UserDomainName, usersRow.UserAuthTypeDuplicate, Convert.ToInt32(usersRow.UserGroupID==string.Empty ? zero : usersRow.UserGroupID), Convert.ToInt32(usersRow.UserAuthority),
						usersRow.UserAccountCode, usersRow.UserNameKana, Convert.ToInt32(usersRow.IsLDAPEnabled == string.Empty ? zero : usersRow.IsLDAPEnabled), usersRow.UserAuthTypeDuplicate);
					user.IsDefaultAdmin = usersRow.IsDefaultAdmin;
					user.UserLanguage = usersRow.UserLanguage;
					user.UserDefaultAdressBook = usersRow.UserDefaultAddressBook;
					user.UserDefaultOperation = usersRow.UserDefaultOperation;
					user.UserDefaultLanguageSetting = usersRow.UserDefaultLanguageSetting;
					user.UserDefaultSystemUserSetting = usersRow.UserDefaultSystemUserSetting;
					user.UserSendDefaultOperation = usersRow.UserSendDefaultOperation;
					user.UserIdCardInformation = usersRow.IsUserIdCardInformationNull() ? null : usersRow.UserIdCardInformation;
					user.UserDefaultApplication = usersRow.UserDefaultApplication;
 					user.UserShortCut = usersRow.IsUserShortCutNull() ? null : usersRow.UserShortCut;
 					user.UserCardType = usersRow.IsUserCardTypeNull() ? null : usersRow.UserCardType;
					user.UserIdNumberLength = usersRow.UserIdNumberLength;
					user.UserCompanyCodeLength = usersRow.UserCompanyCodeLength;

 					user.UserCompanyCode = usersRow.IsUserCompanyCodeNull() ? null : usersRow.UserCompanyCode;

					user.UserEmployeeCodeLength = usersRow.UserEmployeeCodeLength;
 					user.UserEmployeeCode = usersRow.IsUserEmployeeCodeNull() ? null : usersRow.UserEmployeeCode;
					user.RestrPrintBlackAndWhite = usersRow.RestrPrintBlackAndWhite;
					user.RestrPrintFullColor = usersRow.RestrPrintFullColor;
					user.RestrCopyBlackAndWhite = usersRow.RestrCopyBlackAndWhite;
					user.RestrCopySingleColor = usersRow.RestrCopySingleColor;
					user.RestrCopyFullColor = usersRow.RestrCopyFullColor;
					user.RestrFaxTX = usersRow.RestrFaxTX;
					user.RestrSend = usersRow.RestrSend;
					user.RestrStoreInBox = usersRow.RestrStoreInBox;
					user.RestrStoringInMemory = usersRow.RestrStoringInMemory;
					user.RestrDuplex = usersRow.RestrDuplex;
					user.RestrCombine = usersRow.RestrCombine;
					user.RestrEcoPrint = usersRow.RestrEcoPrint;
					user.RestPowerUserPaperSetting = usersRow.PowerUserPaperSetting;
					user.RestPowerUserAddressBook = usersRow.PowerUserAddressBook;
					user.RestPowerUserAuthJobAccDocBox = usersRow.PowerUserAuthJobAccDocBox;
					user.RestPowerUserNetworkSetting = usersRow.PowerUserNetworkSetting;
					user.RestPowerUserBasicSetting = usersRow.PowerUserBasicSetting;
					user.RestPowerUserAdvanceSetting = usersRow.PowerUserAdvanceSetting;
					try {
						users.AddUser(user);
					} catch(Exception ex){
						System.Windows.Forms.MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("device_users"),
											System.Windows.Forms.MessageBoxButtons.OK,
											System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
			}
			return users;
		}
		private List<UserValue> GetAllUsers() {
			List<UserValue> users = new List<UserValue>();
			DeviceUsersDataSet.UsersDataTable table = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));
			foreach(DataRow row in table.Rows) {
				DeviceUsersDataSet.UsersRow usersRow = ((DeviceUsersDataSet.UsersRow)(row));
				UserValue user = new UserValue(usersRow.UserID, usersRow.UserLogin, usersRow.UserPassword, usersRow.UserEmail,
						usersRow.UserDomainName, usersRow.UserAuthTypeDuplicate, Convert.ToInt32(usersRow.UserGroupID == string.Empty ? "0" : usersRow.UserGroupID), Convert.ToInt32(usersRow.UserAuthority),
						usersRow.UserAccountCode, usersRow.UserNameKana, Convert.ToInt32(usersRow.IsLDAPEnabled == string.Empty ? "0" : usersRow.IsLDAPEnabled),
						usersRow.UserAuthTypeDuplicate);
				user.IsDefaultAdmin = usersRow.IsDefaultAdmin;
				user.UserLanguage = usersRow.UserLanguage;
				user.UserDefaultAdressBook = usersRow.UserDefaultAddressBook;
				user.UserDefaultOperation = usersRow.UserDefaultOperation;
				user.UserDefaultLanguageSetting = usersRow.UserDefaultLanguageSetting;
				user.UserDefaultSystemUserSetting = usersRow.UserDefaultSystemUserSetting;
				user.UserSendDefaultOperation = usersRow.UserSendDefaultOperation;
				user.UserIdCardInformation = usersRow.IsUserIdCardInformationNull() ? null : usersRow.UserIdCardInformation;
				user.UserShortCut = usersRow.IsUserShortCutNull() ? null : usersRow.UserShortCut;
				user.UserCardType = usersRow.IsUserCardTypeNull() ? null : usersRow.UserCardType;
				user.UserIdNumberLength = usersRow.UserIdNumberLength;
				user.UserCompanyCodeLength = usersRow.UserCompanyCodeLength;
				user.UserCompanyCode = usersRow.IsUserCompanyCodeNull() ? null : usersRow.UserCompanyCode;
				user.UserEmployeeCodeLength = usersRow.UserEmployeeCodeLength;
				user.UserEmployeeCode = usersRow.IsUserEmployeeCodeNull() ? null : usersRow.UserEmployeeCode;
				user.RestrPrintBlackAndWhite = usersRow.RestrPrintBlackAndWhite;
				user.RestrPrintFullColor = usersRow.RestrPrintFullColor;
				user.RestrCopyBlackAndWhite = usersRow.RestrCopyBlackAndWhite;
				user.RestrCopySingleColor = usersRow.RestrCopySingleColor;
				user.RestrCopyFullColor = usersRow.RestrCopyFullColor;
				user.RestrFaxTX = usersRow.RestrFaxTX;
				user.RestrSend = usersRow.RestrSend;
				user.RestrStoreInBox = usersRow.RestrStoreInBox;
				user.RestrStoringInMemory = usersRow.RestrStoringInMemory;
				user.RestrDuplex = usersRow.RestrDuplex;
				user.RestrCombine = usersRow.RestrCombine;
				user.RestrEcoPrint = usersRow.RestrEcoPrint;
				user.UserDefaultApplication = usersRow.UserDefaultApplication;
				user.RestPowerUserPaperSetting = usersRow.PowerUserPaperSetting;
				user.RestPowerUserAddressBook = usersRow.PowerUserAddressBook;
				user.RestPowerUserAuthJobAccDocBox = usersRow.PowerUserAuthJobAccDocBox;
				user.RestPowerUserNetworkSetting = usersRow.PowerUserNetworkSetting;
				user.RestPowerUserBasicSetting = usersRow.PowerUserBasicSetting;
				user.RestPowerUserAdvanceSetting = usersRow.PowerUserAdvanceSetting;

				try {
					users.Add(user);
				} catch(Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message, LocalizeManager.GetLocalized("device_users"),
											System.Windows.Forms.MessageBoxButtons.OK,
											System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
			return users;
		}
		private void SetAllUsers(List<UserValue> allUsers) {
			DeviceUsersDataSet.UsersDataTable table = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));
			this.dataGridViewUsers.SuspendLayout();
			table.Clear();
			foreach(UserValue user in allUsers) {
				table.AddUsersRow(user.UserName, user.UserLogin, user.UserPassword,
					user.UserNewLogin, user.UserEmail, user.UserAuthority.ToString(), user.UserAccountCode, user.UserNameKana, user.IsDefaultAdmin, user.UserLanguage, user.UserDefaultOperation,
					user.UserSendDefaultOperation, user.UserIdCardInformation, user.RestrPrintBlackAndWhite, user.RestrPrintFullColor, user.RestrCopyBlackAndWhite,
					user.RestrCopySingleColor, user.RestrCopyFullColor, user.RestrFaxTX, user.RestrSend, user.RestrStoreInBox, user.RestrStoringInMemory, user.UserShortCut,
					user.UserCardType, user.UserIdNumberLength, user.UserCompanyCodeLength, user.UserCompanyCode, user.UserEmployeeCodeLength, user.UserEmployeeCode, user.UserDefaultAdressBook,
					user.RestrDuplex, user.RestrCombine, user.RestrEcoPrint, user.UserDefaultApplication,
					user.RestPowerUserPaperSetting, user.RestPowerUserAddressBook, user.RestPowerUserAuthJobAccDocBox, user.RestPowerUserNetworkSetting,
					user.RestPowerUserBasicSetting, user.RestPowerUserAdvanceSetting, user.UserDefaultLanguageSetting, user.UserDefaultSystemUserSetting,
					user.UserDomainName,
					// Localize Authentication Type
					LocalizeManager.GetLocalized(user.UserAuthType)
,
					user.UserGroupID == 0 ? string.Empty : user.UserGroupID.ToString(),
					user.IsLDAPEnabled == 0 ? string.Empty : user.IsLDAPEnabled.ToString(),
					user.UserAuthType);
			}
			this.dataGridViewUsers.ResumeLayout();
			this.dataGridViewUsers.Refresh();
			ShowSelected();

		}
		public delegate void CloseDelegate(string mesage);

		public delegate void LoadedDelegate();

		public void CloseForm(string message) {
			Hide();
			MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.Close();
		}
		private void ShowSelected() {
			UserListValue users = GetSelectedUsers();
			this.lblUsersAllowed.Text =
				string.Format(
				LocalizeManager.GetLocalized("users_allowed"),
				users.Users.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				this.dataGridViewUsers.Rows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));

			DeviceUsersDataSet.UsersDataTable dataTable = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));
			if(dataLoaded) {
				this.toolStripButtonAdd.Enabled = dataTable.Rows.Count < userModel.MaxUsers;
				this.toolStripMenuItemAddUser.Enabled = this.toolStripButtonAdd.Enabled;
				this.toolStripButtonEdit.Enabled = users.Users.Count == 1;
				this.toolStripMenuItemProperties.Enabled = this.toolStripButtonEdit.Enabled;
				//This line's if decide this button / menu item be enabled, disabled
				this.toolStripButtonRemoveUser.Enabled = users.Users.Count >= 1 && this.removeUserEnabled;
				this.toolStripMenuItemRemoveUser.Enabled = this.toolStripButtonRemoveUser.Enabled;
				this.buttonAdvanced.Enabled = false;
			} else if(this.simpleLoginError) {
				toolStripButtonAdd.Enabled = dataTable.Rows.Count < userModel.MaxUsers;
				toolStripMenuItemAddUser.Enabled = toolStripButtonAdd.Enabled;
				toolStripButtonEdit.Enabled = users.Users.Count == 1;
				toolStripMenuItemProperties.Enabled = toolStripButtonEdit.Enabled;
				toolStripButtonRemoveUser.Enabled = users.Users.Count >= 1 && this.removeUserEnabled;
				toolStripMenuItemRemoveUser.Enabled = toolStripButtonRemoveUser.Enabled;
				buttonAdvanced.Enabled = false;
			} else {
				if(this.dataLoadCanceled) {
					toolStripButtonAdd.Enabled = dataTable.Rows.Count < userModel.MaxUsers;
					toolStripMenuItemAddUser.Enabled = toolStripButtonAdd.Enabled;
					toolStripButtonEdit.Enabled = users.Users.Count == 1;
					toolStripMenuItemProperties.Enabled = toolStripButtonEdit.Enabled;
					toolStripButtonRemoveUser.Enabled = users.Users.Count >= 1 && this.removeUserEnabled;
					toolStripMenuItemRemoveUser.Enabled = toolStripButtonRemoveUser.Enabled;
					buttonAdvanced.Enabled = false;
				} else {
					if(dataTable.Rows.Count < userModel.MaxUsers) {
						toolStripButtonAdd.Enabled = dataLoadCanceled;
						toolStripMenuItemAddUser.Enabled = dataLoadCanceled;
					} else {
						toolStripButtonAdd.Enabled = false;
						toolStripMenuItemAddUser.Enabled = false;
					}
					toolStripButtonEdit.Enabled = dataLoadCanceled;
					toolStripMenuItemProperties.Enabled = dataLoadCanceled;
					toolStripButtonRemoveUser.Enabled = dataLoadCanceled;
					toolStripMenuItemRemoveUser.Enabled = dataLoadCanceled;
					buttonAdvanced.Enabled = false;
				}
			}
			this.toolStripButtonEditSimpleLogins.Enabled = this.toolStripSeparatorEditSimpleLogins.Enabled = this.userModel.IsSimpleLoginsSupported() && this.dataLoaded;
			this.toolStripMenuItemAddAsSimpleLogin.Enabled = this.userModel.IsSimpleLoginsSupported() && this.dataLoaded && users.Users.Count == 1;

		}
		//Apply Filter When Quick Search && Sort

		private void ApplyFilter() {
			string value;
			foreach(DataGridViewRow row in dataGridViewUsers.SelectedRows)
				row.Selected = false;
			value = this.toolStripTextBoxFilterValue.Text;
			value = ConvertHelper.EscapeLikeValue(value);
			//This used to create filter for users DataTable
			if(string.Empty.Equals(value)) {
				this.usersBindingSource.RemoveFilter();
			} else {
				string filter = string.Empty;
				switch(this.toolStripComboBoxFilter.SelectedIndex) {
					case 0:
						// Filter for all fields
						filter = userNameColumn + " like '%" + value + "%' ";
						filter += "or " + userLoginColumn + " like '%" + value + "%' ";
						filter += "or " + userSubnameColumn + " like '%" + value + "%' ";
						break;
					case 1:
						// Filter for user login field
						filter = userLoginColumn + " like '%" + value + "%' ";
						break;
					case 2:
						// Filter for user name field
						filter = userNameColumn + " like '%" + value + "%' ";
						break;
					case 3:
						// Filter for user subname field
						filter = userSubnameColumn + " like '%" + value + "%' ";
						break;
				}
				this.usersBindingSource.Filter = filter;
			}
			this.dataGridViewUsers.Refresh();
			dataGridViewUsers.Columns[oldSortColumnIndex].HeaderCell.SortGlyphDirection = oldSortOrder;
			this.lblUsersAllowed.Text =
				string.Format(
				LocalizeManager.GetLocalized("users_allowed"),
				this.dataGridViewUsers.SelectedRows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				this.dataGridViewUsers.Rows.Count.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture),
				userModel.MaxUsers.ToString("N0",System.Threading.Thread.CurrentThread.CurrentUICulture));
			//Show show buttons
			ShowSelected();
		}
		private void ShowMessage(string key) {
			MessageBox.Show(
				LocalizeManager.GetLocalized(key),
				LocalizeManager.GetLocalized("device_users"),
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk
				);
		}


		private void EditUser() {
			UserListValue users = GetSelectedUsers();
			if(users.Users.Count == 0)
				ShowMessage("users_select_user_to_edit");
			else if(users.Users.Count > 1)
				ShowMessage("users_select_only_one_user");
			else {
				this.uiController.EditUser(users.Users[0]);
			}
		}
		private void RemoveUser() {
			UserListValue users = GetSelectedUsers();
			if(users.Users.Count == 0)
				ShowMessage("users_select_user_to_remove");
			else {
				DialogResult result =
					MessageBox.Show(
					ResourceService.GetString("users_sure_to_remove"), ResourceService.GetString("users_confirm_delete"),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);
				if(result == DialogResult.Yes) {
					this.uiController.RemoveUser(users);
				}
			}
		}
		private void EditSimpleLogins() {
			using(SimpleLoginsDlg dlg = new SimpleLoginsDlg(uiController, string.Empty)) {
				dlg.DeviceInfo = this.labelModelName.Text;
				dlg.ShowDialog();
			}
		}
		private void AddAsSimpleLogin() {
			UserListValue users = GetSelectedUsers();
			if(users.Users.Count != 1)
				return;
			List<int> usedIndexes = new List<int>();
			foreach(SimpleLoginValue item in this.uiController.SimpleLoginsCache)
				usedIndexes.Add(item.ID);
			List<int> freeIndexes = new List<int>();
			for(int i = 1; i <= userModel.MaxSipleLogins; ++i)
				if(usedIndexes.Contains(i) == false)
					freeIndexes.Add(i);
			SimpleLoginValue simpleLogin = new SimpleLoginValue();
			simpleLogin.ID = -1;
			simpleLogin.IconID = 1;
			if(users.Users[0].UserAuthType.Equals("Local"))
				simpleLogin.AuthenticationMode = AuthenticationTypes.MachineAccount;
			else if(users.Users[0].UserAuthType.Equals("Network"))
				simpleLogin.AuthenticationMode = AuthenticationTypes.DomainAccount;
			simpleLogin.Name = users.Users[0].UserName;
			simpleLogin.LoginUserName = users.Users[0].UserLogin;


			using(OperateSimpleLogin dlg = new OperateSimpleLogin(uiController, simpleLogin, freeIndexes, true)) {
				if(dlg.ShowDialog() == DialogResult.OK) {
					SimpleLoginValue editedSimpleLogin = dlg.SimpleLogin;
					this.uiController.DoOperationSimpleLogin(UIController.UserOperations.Add, new List<SimpleLoginValue>(new SimpleLoginValue[] { editedSimpleLogin }));
					GetUsers();
				}
			}
		}
		private void HelpCommand() {
			CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.UserManagement);
		}

		//This used to load sorted Users table
		private void LoadSortedTable() {
			SortFields sortField;
			switch(oldSortColumnIndex) {
				case 0:
					sortField = SortFields.UserLogin;
					break;
				case 1:
					sortField = SortFields.UserName;
					break;
				case 2:
					sortField = SortFields.UserSubName;
					break;
				default:
					sortField = SortFields.UserLogin;
					break;
			}
			allUsers.Sort(new AlphaNumericComparator(oldSortOrder, sortField));
			SetAllUsers(allUsers);
			DataGridViewColumn senderDataGrid = this.dataGridViewUsers.Columns[oldSortColumnIndex];
			senderDataGrid.HeaderCell.SortGlyphDirection = oldSortOrder;			
		}
		private void SortTable(int columnIndex) {
			List<UserValue> users = GetAllUsers();
			SortFields sortField;
			switch(columnIndex) {
				case 0:
					sortField = SortFields.UserLogin;
					break;
				case 1:
					sortField = SortFields.UserName;
					break;
				case 2:
					sortField = SortFields.UserSubName;
					break;
				default:
					sortField = SortFields.UserLogin;
					break;
			}
			DataGridViewColumn senderDataGrid = this.dataGridViewUsers.Columns[columnIndex];
			DataGridViewColumn oldSenderDataGrid = null;
			if(oldSortColumnIndex != -1)
			oldSenderDataGrid = this.dataGridViewUsers.Columns[oldSortColumnIndex];

			int newColumnIndex = columnIndex;
			if(oldSortColumnIndex != -1) {
				if(oldSortColumnIndex == newColumnIndex) {
					if(oldSortOrder == SortOrder.Ascending){
						users.Sort(new AlphaNumericComparator(SortOrder.Descending, sortField));
					}else {
						users.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortField));
					}
				} else {
					users.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortField));					
				}
			} else {
				users.Sort(new AlphaNumericComparator(SortOrder.Ascending, sortField));
			}
			// Sort datagrid rows
			SetAllUsers(users);

			if(oldSortColumnIndex != -1) {
			if(oldSortColumnIndex == newColumnIndex) {
				if(oldSortOrder == SortOrder.Ascending) {
					senderDataGrid.HeaderCell.SortGlyphDirection = SortOrder.Descending;
				} else {
					senderDataGrid.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
				}
			} else {
				senderDataGrid.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
				oldSenderDataGrid.HeaderCell.SortGlyphDirection = SortOrder.None;
				oldSortColumnIndex = newColumnIndex;
			}
			} else {
				senderDataGrid.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
				oldSortColumnIndex = newColumnIndex;
			}
			oldSortOrder = senderDataGrid.HeaderCell.SortGlyphDirection;
		}


		//This used to add user as correctly sorted
		private void AddUserToGridWithoutSort(Device.Controllers.UserController.ValueObjects.UserValue user) {
			DeviceUsersDataSet.UsersDataTable usersTable = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));
			DeviceUsersDataSet.UsersRow usersRow;

			this.dataGridViewUsers.SuspendLayout();
			usersRow = usersTable.AddUsersRow(user.UserName, user.UserLogin, user.UserPassword,
					user.UserNewLogin, user.UserEmail, user.UserAuthority.ToString(), user.UserAccountCode, user.UserNameKana, user.IsDefaultAdmin, user.UserLanguage, user.UserDefaultOperation,
					user.UserSendDefaultOperation, user.UserIdCardInformation, user.RestrPrintBlackAndWhite, user.RestrPrintFullColor, user.RestrCopyBlackAndWhite,
					user.RestrCopySingleColor, user.RestrCopyFullColor, user.RestrFaxTX, user.RestrSend, user.RestrStoreInBox, user.RestrStoringInMemory, user.UserShortCut,
					user.UserCardType, user.UserIdNumberLength, user.UserCompanyCodeLength, user.UserCompanyCode, user.UserEmployeeCodeLength, user.UserEmployeeCode, user.UserDefaultAdressBook,
					user.RestrDuplex, user.RestrCombine, user.RestrEcoPrint, user.UserDefaultApplication,
					user.RestPowerUserPaperSetting, user.RestPowerUserAddressBook, user.RestPowerUserAuthJobAccDocBox, user.RestPowerUserNetworkSetting,
					user.RestPowerUserBasicSetting, user.RestPowerUserAdvanceSetting, user.UserDefaultLanguageSetting, user.UserDefaultSystemUserSetting,
					user.UserDomainName,
					// Localize Authentication Type
					LocalizeManager.GetLocalized(user.UserAuthType)
,
					user.UserGroupID == 0 ? string.Empty : user.UserGroupID.ToString(),
					user.IsLDAPEnabled == 0 ? string.Empty : user.IsLDAPEnabled.ToString(),
					user.UserAuthType);
			this.dataGridViewUsers.ResumeLayout();
			this.dataGridViewUsers.Refresh();
		}
		//This used to add user as correctly sorted
		private void AddUserToGridWithoutSort(Device.Controllers.UserController.ValueObjects.UserValue user,int index) {
			DeviceUsersDataSet.UsersDataTable usersTable = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));

			DeviceUsersDataSet.UsersRow row = (DeviceUsersDataSet.UsersRow)usersTable.NewRow();
			row.ItemArray = new object[] {user.UserName, user.UserLogin, user.UserPassword,
					user.UserNewLogin, user.UserEmail, user.UserAuthority.ToString(), user.UserAccountCode, user.UserNameKana, user.IsDefaultAdmin, 
					user.UserLanguage, user.UserDefaultOperation,
					user.UserSendDefaultOperation, user.UserIdCardInformation, user.RestrPrintBlackAndWhite, user.RestrPrintFullColor, user.RestrCopyBlackAndWhite,
					user.RestrCopySingleColor, user.RestrCopyFullColor, user.RestrFaxTX, user.RestrSend, user.RestrStoreInBox, user.RestrStoringInMemory, user.UserShortCut,
					user.UserCardType, user.UserIdNumberLength, user.UserCompanyCodeLength, user.UserCompanyCode, user.UserEmployeeCodeLength, user.UserEmployeeCode, user.UserDefaultAdressBook,
					user.RestrDuplex, user.RestrCombine, user.RestrEcoPrint, user.UserDefaultApplication,
					user.RestPowerUserPaperSetting, user.RestPowerUserAddressBook, user.RestPowerUserAuthJobAccDocBox, user.RestPowerUserNetworkSetting,
					user.RestPowerUserBasicSetting, user.RestPowerUserAdvanceSetting, user.UserDefaultLanguageSetting, user.UserDefaultSystemUserSetting,
					user.UserDomainName,
					// Localize Authentication Type
					LocalizeManager.GetLocalized(user.UserAuthType)
,
					user.UserGroupID == 0 ? string.Empty : user.UserGroupID.ToString(),
					user.IsLDAPEnabled == 0 ? string.Empty : user.IsLDAPEnabled.ToString(),
					user.UserAuthType};

			usersTable.Rows.InsertAt(row, index);
			if(wasClicked == false) {
				if(this.dataGridViewUsers.SelectedRows.Count == 1 && this.dataGridViewUsers.SelectedRows[0].Index != 0) {
					this.dataGridViewUsers.SelectedRows[0].Selected = false;
				}
				if(this.dataGridViewUsers.Rows.Count > 0) {
					this.dataGridViewUsers.Rows[0].Selected = true;
					this.dataGridViewUsers.CurrentCell = this.dataGridViewUsers.Rows[0].Cells[0];

				}
				if(this.uiController.MulstSetStyle) {
					try {
						if(user.UserLogin.Equals(this.uiController.PreviouslySelectedUser) && 
							user.UserAuthType.Equals(this.uiController.PreviouslySelectedUser_authType)) {
							foreach(DataGridViewRow row_ in this.dataGridViewUsers.SelectedRows)
									row_.Selected = false;
							this.dataGridViewUsers.Rows[index].Selected = true;
							this.wasClicked = true;
						}
					} catch { }
				}
			}
		}
		private int FindUserIndex(Device.Controllers.UserController.ValueObjects.UserValue user){
			SortFields sortField;
			switch(oldSortColumnIndex) {
				case 0:
					sortField = SortFields.UserLogin;
					break;
				case 1:
					sortField = SortFields.UserName;
					break;
				case 2:
					sortField = SortFields.UserSubName;
					break;
				default:
					sortField = SortFields.UserLogin;
					break;
			}
			AlphaNumericComparator comparer = new AlphaNumericComparator(oldSortOrder, sortField);
			int i;
			for(i = 0; i < this.dataGridViewUsers.Rows.Count; i++) {
				DataRowView rowView = (DataRowView)this.dataGridViewUsers.Rows[i].DataBoundItem;
				DeviceUsersDataSet.UsersRow usersRow = (DeviceUsersDataSet.UsersRow)rowView.Row;
				if(usersRow != null) {
					UserValue userValue = new UserValue(
						usersRow.UserID, usersRow.UserLogin, usersRow.UserPassword, usersRow.UserEmail,
						usersRow.UserDomainName, usersRow.UserAuthType, Convert.ToInt32(usersRow.UserGroupID == string.Empty ? zero : usersRow.UserGroupID), Convert.ToInt32(usersRow.UserAuthority),
						usersRow.UserAccountCode, usersRow.UserNameKana, Convert.ToInt32(usersRow.IsLDAPEnabled == string.Empty ? zero : usersRow.IsLDAPEnabled), usersRow.UserAuthTypeDuplicate);
					userValue.UserLanguage = usersRow.UserLanguage;
					userValue.UserDefaultLanguageSetting = usersRow.UserDefaultLanguageSetting;
					userValue.UserDefaultAdressBook = usersRow.UserDefaultAddressBook;

					userValue.UserDefaultOperation = usersRow.UserDefaultOperation;
					userValue.UserSendDefaultOperation = usersRow.UserSendDefaultOperation;
					userValue.UserDefaultSystemUserSetting = usersRow.UserDefaultSystemUserSetting;
					userValue.UserDefaultApplication = usersRow.UserDefaultApplication;
					userValue.UserIdCardInformation = usersRow.IsUserIdCardInformationNull() ? null : usersRow.UserIdCardInformation;

					userValue.RestrPrintBlackAndWhite = usersRow.RestrPrintBlackAndWhite;
					userValue.RestrPrintFullColor = usersRow.RestrPrintFullColor;
					userValue.RestrCopyBlackAndWhite = usersRow.RestrCopyBlackAndWhite;
					userValue.RestrCopySingleColor = usersRow.RestrCopySingleColor;
					userValue.RestrCopyFullColor = usersRow.RestrCopyFullColor;
					userValue.RestrFaxTX = usersRow.RestrFaxTX;
					userValue.RestrSend = usersRow.RestrSend;
					userValue.RestrStoreInBox = usersRow.RestrStoreInBox;
					userValue.RestrStoringInMemory = usersRow.RestrStoringInMemory;
					userValue.RestrDuplex = usersRow.RestrDuplex;
					userValue.RestrCombine = usersRow.RestrCombine;
					userValue.RestrEcoPrint = usersRow.RestrEcoPrint;

					userValue.RestPowerUserPaperSetting = usersRow.PowerUserPaperSetting;
					userValue.RestPowerUserAddressBook = usersRow.PowerUserAddressBook;
					userValue.RestPowerUserAuthJobAccDocBox = usersRow.PowerUserAuthJobAccDocBox;
					userValue.RestPowerUserNetworkSetting = usersRow.PowerUserNetworkSetting;
					userValue.RestPowerUserBasicSetting = usersRow.PowerUserBasicSetting;
					userValue.RestPowerUserAdvanceSetting = usersRow.PowerUserAdvanceSetting;
					
					comparer.Compare(user, userValue);
					if(comparer.Compare(user, userValue) <= 0) {
						break;
					}
				}
			}
			if(dataGridViewUsers.Columns.Count == 0) return 0;
			DataGridViewColumn senderDataGrid = this.dataGridViewUsers.Columns[oldSortColumnIndex];
			senderDataGrid.HeaderCell.SortGlyphDirection = oldSortOrder;
			return i;
		}
		#endregion
		delegate void DEmpty();
		private void UpdateQuickSearchTextBoxAbility() {
			try {
				if(this.IsDisposed)
					return;
				if(this.InvokeRequired) {
					DEmpty de = new DEmpty(UpdateQuickSearchTextBoxAbility);
					this.Invoke(de);
				} else {
					this.toolStripComboBoxFilter.Enabled =
						this.toolStripTextBoxFilterValue.Enabled =
						(!string.IsNullOrEmpty(this.toolStripTextBoxFilterValue.Text)
						 || this.dataGridViewUsers.Rows.Count != 0);
				}
			} catch { }
		}
		public string DeviceInfo {
			set { this.labelModelName.Text = value; }
		}
		#region EventHandlers
		//Form Load
		private void DeviceUsers_Load(object sender, EventArgs e) {
			if(this.toCenterWith != null)
				WindowManager.WindowManager.Instance().CenterFormTo(this, this.toCenterWith);
			System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
			string curLanguage = cultureInfo.TwoLetterISOLanguageName;
			// Only 3rd Gen models and 4th Gen models support Sub name display in user list of Users' 
			if((curLanguage.Equals("ja") || curLanguage.Equals("zh") || curLanguage.Equals("ko"))
				&& (((int)this.uiController.DeviceGeneration & 60) != 0)) {
				this.toolStripComboBoxFilter.Items.Insert(3, ResourceService.GetString("users_filter_user_subname"));
				// Display column sub name
				this.dataGridViewUsers.Columns[2].Visible = true;
			} else {
				// Don't display column sub name
				this.dataGridViewUsers.Columns[2].Visible = false;
			}
		}
		//Form Closed
		private void DeviceUsers_FormClosed(object sender, FormClosedEventArgs e) {
			this.uiController.SendCancelToController();
			this.progress.Dispose();
			WindowManager.IWindowManager windowManager = WindowManager.WindowManager.Instance();
			windowManager.RemoveDialogWindow(this.dialogKey);
		}
		private void progress_Canceled(object sender, System.EventArgs e) {
			this.uiController.SendCancelToController();
			dataLoadCanceled = true;
			this.uiController.SyncObject.TryStopOperation(false);
			ShowSelected();
		}
		private void toolStripButtonRefresh_Click(object sender, System.EventArgs e) {
			this.uiController.SendCancelToController();
			GetUsers();
		}
		private void toolStripButtonEdit_Click(object sender, System.EventArgs e) {
			EditUser();
		}
		private void toolStripButtonAdd_Click(object sender, EventArgs e) {
			this.uiController.AddUser();
		}
		private void toolStripButtonRemoveUser_Click(object sender, System.EventArgs e) {
			RemoveUser();
		}
		private void buttonAdvanced_Click(object sender, EventArgs e) {
		}
		private void toolStripButtonHelp_Click(object sender, System.EventArgs e) {
			HelpCommand();
		}

		private void dataGridViewUsers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
			//if works only if row number selected
			if(e.RowIndex != -1)
				if(this.dataGridViewUsers.SelectedRows.Count == 1 && this.toolStripButtonEdit.Enabled)
					EditUser();
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			this.uiController.SyncObject.TryStopOperation(false);
			this.Close();
		}


		private void toolStripComboBoxFilter_SelectedIndexChanged(object sender, EventArgs e) {
			ApplyFilter();
		}

		private void toolStripButtonApplyFilter_Click(object sender, EventArgs e) {
			this.toolStripTextBoxFilterValue.Text = string.Empty;
		}
		private void dataGridViewUsers_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e) {
			ShowSelected();
		}

		private void toolStripTextBoxFilterValue_TextChanged(object sender, EventArgs e) {
			this.toolStripButtonApplyFilter.Enabled = this.toolStripTextBoxFilterValue.Text.Length > 0;
			ApplyFilter();
		}

		private void toolStripTextBoxFilterValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
		}

		private void toolStripMenuItemAddUser_Click(object sender, EventArgs e) {
			this.uiController.AddUser();
		}

		private void toolStripMenuItemRemoveUser_Click(object sender, EventArgs e) {
			RemoveUser();
		}

		private void toolStripMenuItemProperties_Click(object sender, EventArgs e) {
			EditUser();
		}


		private void toolStripMenuItemRefresh_Click(object sender, EventArgs e) {
			this.uiController.SendCancelToController();
			GetUsers();
		}
		private void toolStripButtonEditSimpleLogins_Click(object sender, EventArgs e) {
			EditSimpleLogins();
		}
		private void toolStripMenuItemHelp_Click(object sender, EventArgs e) {
			HelpCommand();
		}

		private void toolStripMenuItemAddAsSimpleLogin_Click(object sender, EventArgs e) {
			AddAsSimpleLogin();
		}
		private void dataGridViewUsers_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {

			SortTable(e.ColumnIndex);
		}

		private void dataGridViewUsers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			if(e.RowIndex == -1 || e.Button!=MouseButtons.Right)
				return;			
			foreach(DataGridViewRow row in	this.dataGridViewUsers.SelectedRows)
				if(row.Index == e.RowIndex)
					return;
			foreach(DataGridViewRow row in	this.dataGridViewUsers.SelectedRows)
				row.Selected = false;
			this.dataGridViewUsers.Rows[e.RowIndex].Selected = true;
		}

		private void dataGridViewUsers_MouseClick(object sender, MouseEventArgs e) {
			if(e.Button==MouseButtons.Right)
				if(e.Location.Y>this.dataGridViewUsers.ColumnHeadersHeight)
					this.contextMenuStrip.Show(Cursor.Position);
		}

		private void dataGridViewUsers_SelectionChanged(object sender, EventArgs e) {
			// Mono raises RowStateChanged before SelectedRows holds the row clicked: the selection is shown once it has changed
			ShowSelected();
		}

		private void dataGridViewUsers_MouseDown(object sender, MouseEventArgs e) {
			if(e.Location.Y > this.dataGridViewUsers.ColumnHeadersHeight)
			this.wasClicked = true;
		}

		private void DeviceUsers_FormClosing(object sender, FormClosingEventArgs e) {
			DeviceUsersDataSet.UsersDataTable dataTable = ((DeviceUsersDataSet.UsersDataTable)(this.deviceUsersDataSet.Tables[0]));
			if(dataTable.Rows.Count > userModel.MaxUsers){
				if(MessageBox.Show(this,
					LocalizeManager.GetLocalized("exc_exceeded_max") + "\r\n" +
					LocalizeManager.GetLocalized("close_question"),
					Text,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Warning) == DialogResult.Cancel) {
					e.Cancel = true;
					return;
				}
			}
			if(userModel.IsDeleteDefaultAdmin){
				List<UserValue> users = new List<UserValue>();
				users = GetAllUsers();
				bool adminFlag = false;
				foreach(UserValue user in users){
					if(user.UserLogin == "Admin" && user.UserAuthority == 1){
						adminFlag = true;
					}else{}
				}
				if(!adminFlag){
					if(MessageBox.Show(this,
						LocalizeManager.GetLocalized("Admin_Message"),
						Text,
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Warning) == DialogResult.Cancel) {
						e.Cancel = true;
						return;
					}
				}
			}
			progress_Canceled(sender, e);
		}

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e) {
			UserListValue selectedUsers = GetSelectedUsers();
			if(selectedUsers.Users.Count == 1) {
				foreach(var item in this.uiController.SimpleLoginsCache) {
					if(selectedUsers.Users[0].UserLogin == item.LoginUserName) {
						this.toolStripMenuItemAddAsSimpleLogin.Enabled = false;
						break;
					}
				}
			}
		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceUsers));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panelData = new System.Windows.Forms.Panel();
			this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemAddUser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemRemoveUser = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorAddAsSimpleLogin = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAddAsSimpleLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.usersBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.deviceUsersDataSet = new DeviceUsersDataSet();
			this.panelControl = new System.Windows.Forms.Panel();
			this.lblUsersAllowed = new System.Windows.Forms.Label();
			this.buttonAdvanced = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panelToolbox = new System.Windows.Forms.Panel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemoveUser = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonEditSimpleLogins = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorEditSimpleLogins = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonApplyFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBoxFilterValue = new ToolStripTextBoxCtrlA();
			this.toolStripComboBoxFilter = new System.Windows.Forms.ToolStripComboBox();
			this.deviceUsersDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.panelInfo = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelModelName = new System.Windows.Forms.Label();
			this.progress = new SimpleProgress();
			this.userLoginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserNameKana = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserAuthType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserDomainName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceUsersDataSet)).BeginInit();
			this.panelControl.SuspendLayout();
			this.panelToolbox.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deviceUsersDataSetBindingSource)).BeginInit();
			this.panelInfo.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelData
			// 
			resources.ApplyResources(this.panelData, "panelData");
			this.panelData.Controls.Add(this.dataGridViewUsers);
			this.panelData.Name = "panelData";
			// 
			// dataGridViewUsers
			// 
			this.dataGridViewUsers.AllowUserToAddRows = false;
			this.dataGridViewUsers.AllowUserToDeleteRows = false;
			this.dataGridViewUsers.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
			this.dataGridViewUsers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewUsers.AutoGenerateColumns = false;
			this.dataGridViewUsers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewUsers.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.userLoginDataGridViewTextBoxColumn,
			this.userIDDataGridViewTextBoxColumn,
			this.UserNameKana,
			this.UserAuthType,
			this.UserGroupID,
			this.UserDomainName});
			this.dataGridViewUsers.ContextMenuStrip = this.contextMenuStrip;
			this.dataGridViewUsers.DataSource = this.usersBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewUsers.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.dataGridViewUsers, "dataGridViewUsers");
			this.dataGridViewUsers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewUsers.GridColor = System.Drawing.Color.LightGray;
			this.dataGridViewUsers.MinimumSize = new System.Drawing.Size(160, 20);
			this.dataGridViewUsers.Name = "dataGridViewUsers";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewUsers.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewUsers.RowHeadersVisible = false;
			this.dataGridViewUsers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
			dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
			this.dataGridViewUsers.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewUsers.RowTemplate.Height = 21;
			this.dataGridViewUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewUsers.ShowCellErrors = false;
			this.dataGridViewUsers.ShowEditingIcon = false;
			this.dataGridViewUsers.ShowRowErrors = false;
			this.dataGridViewUsers.StandardTab = true;
			this.dataGridViewUsers.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUsers_CellMouseClick);
			this.dataGridViewUsers.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUsers_CellMouseDoubleClick);
			this.dataGridViewUsers.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewUsers_ColumnHeaderMouseClick);
			this.dataGridViewUsers.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridViewUsers_RowStateChanged);
			this.dataGridViewUsers.SelectionChanged += new System.EventHandler(this.dataGridViewUsers_SelectionChanged);
			this.dataGridViewUsers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewUsers_MouseClick);
			this.dataGridViewUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewUsers_MouseDown);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemAddUser,
			this.toolStripMenuItemRemoveUser,
			this.toolStripSeparator4,
			this.toolStripMenuItemProperties,
			this.toolStripSeparator5,
			this.toolStripMenuItemRefresh,
			this.toolStripSeparator6,
			this.toolStripMenuItemHelp,
			this.toolStripSeparatorAddAsSimpleLogin,
			this.toolStripMenuItemAddAsSimpleLogin});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// toolStripMenuItemAddUser
			// 
			this.toolStripMenuItemAddUser.Name = "toolStripMenuItemAddUser";
			resources.ApplyResources(this.toolStripMenuItemAddUser, "toolStripMenuItemAddUser");
			this.toolStripMenuItemAddUser.Click += new System.EventHandler(this.toolStripMenuItemAddUser_Click);
			// 
			// toolStripMenuItemRemoveUser
			// 
			this.toolStripMenuItemRemoveUser.Name = "toolStripMenuItemRemoveUser";
			resources.ApplyResources(this.toolStripMenuItemRemoveUser, "toolStripMenuItemRemoveUser");
			this.toolStripMenuItemRemoveUser.Click += new System.EventHandler(this.toolStripMenuItemRemoveUser_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// toolStripMenuItemProperties
			// 
			this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
			resources.ApplyResources(this.toolStripMenuItemProperties, "toolStripMenuItemProperties");
			this.toolStripMenuItemProperties.Click += new System.EventHandler(this.toolStripMenuItemProperties_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// toolStripMenuItemRefresh
			// 
			this.toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
			resources.ApplyResources(this.toolStripMenuItemRefresh, "toolStripMenuItemRefresh");
			this.toolStripMenuItemRefresh.Click += new System.EventHandler(this.toolStripMenuItemRefresh_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripMenuItemHelp
			// 
			this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
			this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
			// 
			// toolStripSeparatorAddAsSimpleLogin
			// 
			this.toolStripSeparatorAddAsSimpleLogin.Name = "toolStripSeparatorAddAsSimpleLogin";
			resources.ApplyResources(this.toolStripSeparatorAddAsSimpleLogin, "toolStripSeparatorAddAsSimpleLogin");
			// 
			// toolStripMenuItemAddAsSimpleLogin
			// 
			this.toolStripMenuItemAddAsSimpleLogin.Name = "toolStripMenuItemAddAsSimpleLogin";
			resources.ApplyResources(this.toolStripMenuItemAddAsSimpleLogin, "toolStripMenuItemAddAsSimpleLogin");
			this.toolStripMenuItemAddAsSimpleLogin.Click += new System.EventHandler(this.toolStripMenuItemAddAsSimpleLogin_Click);
			// 
			// usersBindingSource
			// 
			this.usersBindingSource.DataMember = "Users";
			this.usersBindingSource.DataSource = this.deviceUsersDataSet;
			// 
			// deviceUsersDataSet
			// 
			this.deviceUsersDataSet.DataSetName = "DeviceUsersDataSet";
			this.deviceUsersDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panelControl
			// 
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.Controls.Add(this.lblUsersAllowed);
			this.panelControl.Controls.Add(this.buttonAdvanced);
			this.panelControl.Controls.Add(this.buttonCancel);
			this.panelControl.Name = "panelControl";
			// 
			// lblUsersAllowed
			// 
			resources.ApplyResources(this.lblUsersAllowed, "lblUsersAllowed");
			this.lblUsersAllowed.Name = "lblUsersAllowed";
			// 
			// buttonAdvanced
			// 
			resources.ApplyResources(this.buttonAdvanced, "buttonAdvanced");
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.UseVisualStyleBackColor = true;
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// imageList
			// 
			this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16)); // the loading image; its serialized ImageStream cannot be written for Mono
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Loading.bmp");
			// 
			// panelToolbox
			// 
			resources.ApplyResources(this.panelToolbox, "panelToolbox");
			this.panelToolbox.Controls.Add(this.toolStrip);
			this.panelToolbox.Name = "panelToolbox";
			// 
			// toolStrip
			// 
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAdd,
			this.toolStripButtonRemoveUser,
			this.toolStripSeparator1,
			this.toolStripButtonEdit,
			this.toolStripSeparator3,
			this.toolStripButtonRefresh,
			this.toolStripSeparator2,
			this.toolStripButtonEditSimpleLogins,
			this.toolStripSeparatorEditSimpleLogins,
			this.toolStripButtonHelp,
			this.toolStripButtonApplyFilter,
			this.toolStripTextBoxFilterValue,
			this.toolStripComboBoxFilter});
			this.toolStrip.Name = "toolStrip";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Image = Properties.Resources.add_user;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonRemoveUser
			// 
			this.toolStripButtonRemoveUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonRemoveUser, "toolStripButtonRemoveUser");
			this.toolStripButtonRemoveUser.Image = Properties.Resources.del_user;
			this.toolStripButtonRemoveUser.Name = "toolStripButtonRemoveUser";
			this.toolStripButtonRemoveUser.Click += new System.EventHandler(this.toolStripButtonRemoveUser_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
			this.toolStripButtonEdit.Image = Properties.Resources.edit_user;
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = Properties.Resources.refresh;
			resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButtonEditSimpleLogins
			// 
			this.toolStripButtonEditSimpleLogins.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEditSimpleLogins.Image = Properties.Resources.show_dimple_login_keys;
			resources.ApplyResources(this.toolStripButtonEditSimpleLogins, "toolStripButtonEditSimpleLogins");
			this.toolStripButtonEditSimpleLogins.Name = "toolStripButtonEditSimpleLogins";
			this.toolStripButtonEditSimpleLogins.Click += new System.EventHandler(this.toolStripButtonEditSimpleLogins_Click);
			// 
			// toolStripSeparatorEditSimpleLogins
			// 
			this.toolStripSeparatorEditSimpleLogins.Name = "toolStripSeparatorEditSimpleLogins";
			resources.ApplyResources(this.toolStripSeparatorEditSimpleLogins, "toolStripSeparatorEditSimpleLogins");
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHelp.Image = Properties.Resources.help;
			resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripButtonApplyFilter
			// 
			this.toolStripButtonApplyFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonApplyFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyFilter.Image = Properties.Resources.Clear_Quick_Search;
			resources.ApplyResources(this.toolStripButtonApplyFilter, "toolStripButtonApplyFilter");
			this.toolStripButtonApplyFilter.Name = "toolStripButtonApplyFilter";
			this.toolStripButtonApplyFilter.Click += new System.EventHandler(this.toolStripButtonApplyFilter_Click);
			// 
			// toolStripTextBoxFilterValue
			// 
			this.toolStripTextBoxFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripTextBoxFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.toolStripTextBoxFilterValue.Name = "toolStripTextBoxFilterValue";
			resources.ApplyResources(this.toolStripTextBoxFilterValue, "toolStripTextBoxFilterValue");
			this.toolStripTextBoxFilterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxFilterValue_KeyPress);
			this.toolStripTextBoxFilterValue.TextChanged += new System.EventHandler(this.toolStripTextBoxFilterValue_TextChanged);
			// 
			// toolStripComboBoxFilter
			// 
			this.toolStripComboBoxFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxFilter.Name = "toolStripComboBoxFilter";
			resources.ApplyResources(this.toolStripComboBoxFilter, "toolStripComboBoxFilter");
			this.toolStripComboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFilter_SelectedIndexChanged);
			// 
			// deviceUsersDataSetBindingSource
			// 
			this.deviceUsersDataSetBindingSource.DataSource = this.deviceUsersDataSet;
			this.deviceUsersDataSetBindingSource.Position = 0;
			// 
			// panelInfo
			// 
			resources.ApplyResources(this.panelInfo, "panelInfo");
			this.panelInfo.BackColor = System.Drawing.Color.Transparent;
			this.panelInfo.BackgroundImage = Properties.Resources.Banner;
			this.panelInfo.Controls.Add(this.panel1);
			this.panelInfo.Controls.Add(this.progress);
			this.panelInfo.Name = "panelInfo";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelModelName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// labelModelName
			// 
			resources.ApplyResources(this.labelModelName, "labelModelName");
			this.labelModelName.AutoEllipsis = true;
			this.labelModelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelModelName.Name = "labelModelName";
			// 
			// progress
			// 
			resources.ApplyResources(this.progress, "progress");
			this.progress.Name = "progress";
			// 
			// userLoginDataGridViewTextBoxColumn
			// 
			this.userLoginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.userLoginDataGridViewTextBoxColumn.DataPropertyName = userLoginColumn;
			resources.ApplyResources(this.userLoginDataGridViewTextBoxColumn, "userLoginDataGridViewTextBoxColumn");
			this.userLoginDataGridViewTextBoxColumn.Name = "userLoginDataGridViewTextBoxColumn";
			this.userLoginDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// userIDDataGridViewTextBoxColumn
			// 
			this.userIDDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.userIDDataGridViewTextBoxColumn.DataPropertyName = userNameColumn;
			resources.ApplyResources(this.userIDDataGridViewTextBoxColumn, "userIDDataGridViewTextBoxColumn");
			this.userIDDataGridViewTextBoxColumn.Name = "userIDDataGridViewTextBoxColumn";
			this.userIDDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// UserNameKana
			// 
			this.UserNameKana.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.UserNameKana.DataPropertyName = userSubnameColumn;
			resources.ApplyResources(this.UserNameKana, userSubnameColumn);
			this.UserNameKana.Name = userSubnameColumn;
			this.UserNameKana.ReadOnly = true;
			this.UserNameKana.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// UserAuthType
			// 
			this.UserAuthType.DataPropertyName = "UserAuthType";
			resources.ApplyResources(this.UserAuthType, "UserAuthType");
			this.UserAuthType.Name = "UserAuthType";
			this.UserAuthType.ReadOnly = true;
			// 
			// UserGroupID
			// 
			this.UserGroupID.DataPropertyName = "UserGroupID";
			resources.ApplyResources(this.UserGroupID, "UserGroupID");
			this.UserGroupID.Name = "UserGroupID";
			this.UserGroupID.ReadOnly = true;
			// 
			// UserDomainName
			// 
			this.UserDomainName.DataPropertyName = "UserDomainName";
			resources.ApplyResources(this.UserDomainName, "UserDomainName");
			this.UserDomainName.Name = "UserDomainName";
			this.UserDomainName.ReadOnly = true;
			// 
			// DeviceUsers
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelToolbox);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.panelData);
			this.Controls.Add(this.panelInfo);
			this.Name = "DeviceUsers";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceUsers_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceUsers_FormClosed);
			this.Load += new System.EventHandler(this.DeviceUsers_Load);
			this.panelData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceUsersDataSet)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelToolbox.ResumeLayout(false);
			this.panelToolbox.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.deviceUsersDataSetBindingSource)).EndInit();
			this.panelInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel panelToolbox;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonRemoveUser;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.DataGridView dataGridViewUsers;
		private System.Windows.Forms.BindingSource usersBindingSource;
		private DeviceUsersDataSet deviceUsersDataSet;
		private System.Windows.Forms.BindingSource deviceUsersDataSetBindingSource;
		private System.Windows.Forms.Button buttonAdvanced;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
		private ToolStripTextBoxCtrlA toolStripTextBoxFilterValue;
		private System.Windows.Forms.ToolStripButton toolStripButtonApplyFilter;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddUser;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveUser;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProperties;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		private System.Windows.Forms.Panel panel1;
		private SimpleProgress progress;
		private System.Windows.Forms.Label labelModelName;
		private System.Windows.Forms.Label lblUsersAllowed;
		private System.Windows.Forms.ToolStripButton toolStripButtonEditSimpleLogins;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEditSimpleLogins;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAddAsSimpleLogin;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddAsSimpleLogin;
		private System.Windows.Forms.ToolStripButton toolStripButtonExport;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.DataGridViewTextBoxColumn userLoginDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserNameKana;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserAuthType;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserGroupID;
		private System.Windows.Forms.DataGridViewTextBoxColumn UserDomainName;
		#endregion
	}
}
