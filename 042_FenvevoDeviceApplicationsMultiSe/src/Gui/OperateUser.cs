/*
 * Shows a modal dialog that adds a new device user or edits an existing one, then sends the result
 * to the device through UIController.DoOperation. On Load, the dialog fills its fields from the
 * given user and starts a background Populator thread that fetches account codes. That thread
 * hands the codes back to the UI thread through loadedDelegate (ShowData), which re-enables the
 * operation button and fills the account boxes. On the operation click, every registered value
 * checker runs, an account code is chosen from the two account boxes, and a fresh UserValue is
 * built from the fields. The dialog closes with OK only if DoOperation returns an empty result
 * string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.Runtime.InteropServices;
using System.Threading;
using System.Globalization;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using log4net;

namespace Fenvevo.Device.Applications.MultiSet.Gui {
	/// <summary>
	/// UI for user operation 
	/// </summary>
	public class OperateUser : System.Windows.Forms.Form {

		/// <summary>Name specified in account </summary>
		const String name = "Name";

		/// <summary>Account code</summary>
		const String code = "Code";

		/// <summary>internal connstant for comparing</summary>
		private const String OTHER_ACCOUNT_CODE = "Other";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBoxLogin;
		private System.Windows.Forms.Label Users;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOperation;
		private System.Windows.Forms.Panel panelData;
		private System.Windows.Forms.Panel panelSubname;
		private System.Windows.Forms.Panel panelLowPanel;
		private System.Windows.Forms.TextBox textBoxSubname;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBoxAdmin;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxConfirmPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxAccountID;
		private System.Windows.Forms.TextBox textBoxAccountName;

		/// <summary>
		/// Dlegate for notification of the account code available
		/// </summary>
		public delegate void LoadedDelegate(List<AccountValue> accCodes);
		
		/// <summary>
		/// Calss for populate the data after thread with data reguestiong
		/// </summary>
		private class Populator {
			/// <summary>
			/// Form to call back into once the codes are ready; the dialog must exist for the whole
			/// life of the thread.
			/// </summary>
			private OperateUser operationForm;
			private List<AccountValue> accCodes;
			private UIController controller;
			public Populator(OperateUser operationForm
				, List<AccountValue> accCodes, UIController controller) {
				this.operationForm = operationForm;
				this.accCodes = accCodes;
				this.controller = controller;
			}

			/// <summary>
			/// run the thread to populate the date 
			/// </summary>
			public void Run()
			{
				// Replaces the list passed to the constructor, so the list handed to ShowData is
				// the one returned by the controller.
				accCodes = controller.GetAccountCodes();
				// Copies the thread's culture into its UI culture before the localized name is
				// fetched below.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				
				for (int i = 0; i < accCodes.Count; i++) {
					// Only the first entry with the internal "Other" code gets its name replaced
					// by the localized text; the loop stops there.
					if (accCodes[i].Code.Equals(OTHER_ACCOUNT_CODE)) {
						accCodes[i] = new AccountValue(OTHER_ACCOUNT_CODE
						                               , ICSharpCode.Core.ResourceService.GetString("user_acc_other"));
					    break;
					}
				}

				// Any exception from here on ends the thread without reporting anything to the
				// dialog.
				try {
					// wait until the main UI is aleady shown 
					while ( !operationForm.InvokeRequired) {
						// If the form is closed before it gets a window handle, the thread ends
						// without calling back.
						if (operationForm.IsDisposed) {
							return;
						}
						// Polls every 100 ms. InvokeRequired becomes true only once the form has a
						// window handle that another thread can marshal to.
						Thread.Sleep(100);
					}
				
					// show the result 
					operationForm.Invoke(operationForm.loadedDelegate
					                     , new object[]{accCodes});
				} catch (System.InvalidOperationException) {
					// do nothing - that means - the causa was as follow 
					// * invoked a thread is started, but correct run is not have time to make the first iteration
					//   in while cycle
					// * this form is closed beforehand
				} catch (System.Exception) {
					// other errors are ignored 
				}
			}
		}

		/// <summary>
		/// Operation to perform
		/// </summary>
		private UIController.UserOperations operation;
		
		/// <summary>
		/// Model of the device for user
		/// </summary>
		private UserModel model;
		
		/// <summary>
		/// User to edit or add
		/// </summary>
		private UserValue user = null;

		/// <summary>
		/// Starts with just the localized "Other" entry; LoadAccCodes clears it before the
		/// background load.
		/// </summary>
		private List<AccountValue> accCodes;

		/// <summary>
		/// Controller for do all device operations
		/// </summary>
		private UIController uiController = null;

		/// <summary>
		/// Checkers built in the constructor. Each is run in order when the operation button is
		/// clicked.
		/// </summary>
		private List<TextBoxValueChecker> valCheckers = new List<TextBoxValueChecker>();
		
		/// <summary>
		/// Set in the constructor to ShowData; Populator calls it through Invoke, so it must be
		/// assigned before LoadAccCodes starts the thread.
		/// </summary>
		public LoadedDelegate loadedDelegate = null;
		
		/// <summary>
		/// The user being edited, or the new UserValue rebuilt on the operation click; callers read
		/// it after the dialog closes.
		/// </summary>
		public UserValue User {
			get { return user; }
		}

		/// <summary>
		/// Guards LoadAccCodes so that account codes are fetched at most once per dialog.
		/// </summary>
		bool accCodesLoaded = false;

		/// <summary>
		/// Stays empty in Add mode. In Edit mode it holds the login as loaded, and the click
		/// handler compares it with the typed login.
		/// </summary>
		private String originalLogin = String.Empty;

		private ILog log = LogManager.GetLogger("fenvevo.log");


		/// <summary>
		/// Kept so the click handler can tell a password mismatch apart from other checker failures
		/// by reference.
		/// </summary>
		private PasswordMatchValueChecker passCheck = null;

		private EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker();

		/// <summary>
		/// Localized name of the "Other" account, used as the first entry of accCodes and as the
		/// fallback account ID.
		/// </summary>
		private readonly String other;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operation">Operation for execution</param>
        /// <param name="model">Model of device which contains user fields </param>
        /// <param name="user">User for editing</param>
        /// <param name="uiController">Common UI controller</param>
        public OperateUser(UIController.UserOperations operation,
                           UserModel model,
                           UserValue user,
                           UIController uiController) {
            if (model == null) {
                throw new ArgumentNullException("model");
            }

            // Read before InitializeComponent so the initial accCodes entry can use it.
            this.other = ResourceService.GetString("user_acc_other");

            // Controls must exist before PrepareLimits and the checkers below touch them.
            InitializeComponent();

            this.uiController = uiController;

            this.operation = operation;
            this.model = model;
            this.user = user;

            accCodes = new List<AccountValue>();
            accCodes.Add(new AccountValue(OTHER_ACCOUNT_CODE, other));

            loadedDelegate = new LoadedDelegate(ShowData);

            // Only the operation and model are used here, so these run before the null check on
            // user.
            PrepareCaption();
            PrepareLimits();

            // An Edit with no user fails here; Add accepts null because PopulateControls creates a
            // new UserValue.
            if (operation == UIController.UserOperations.Edit && user == null) {
                throw new ArgumentNullException("user");
            }


            // adding value checkers
            MailTextBoxCheker mailChecker
                = new MailTextBoxCheker();
            mailChecker.RegisterTextBox(textBoxEmail);
            valCheckers.Add(mailChecker);

            EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker();
            emptyChecker.RegisterTextBox(textBoxName);
            emptyChecker.RegisterTextBox(textBoxLogin);
            // if japanese chinese or korean local used 
            if (LocaleChecker.IsJapanChineseKorean) {
                emptyChecker.RegisterTextBox(textBoxSubname);
            }
            valCheckers.Add(emptyChecker);

            passCheck = new PasswordMatchValueChecker(textBoxPassword);
            passCheck.RegisterTextBox(textBoxConfirmPassword);
            valCheckers.Add(passCheck);

            // Each call also sets the box's MaxLength from the model's field length, so the login,
            // name and password limits are set again.
            valCheckers.Add(GetValueChecker(model.UserLogin, textBoxLogin));
            valCheckers.Add(GetValueChecker(model.UserName, textBoxName));
            valCheckers.Add(GetValueChecker(model.UserPassword, textBoxPassword));
            valCheckers.Add(GetValueChecker(model.UserPassword, textBoxConfirmPassword));
            
            // Restricts the account ID box to the character set N1.
            TextBoxValueCharSetChecker numbersChecker
                = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            numbersChecker.RegisterTextBox(textBoxAccountID);
            valCheckers.Add(numbersChecker);
            // The account name box takes its length and character set from the model's account
            // code field.
            valCheckers.Add(GetValueChecker(model.UserAccountCode, textBoxAccountName));
            SubnameChecker subn = new SubnameChecker();
            subn.RegisterTextBox(textBoxSubname);
            valCheckers.Add(subn);

            // Установим MaxLength для дополнительного поля имени аккаунта (Фамилия Имя Отчество) 
            textBoxSubname.MaxLength = model.UserNameKana.Length;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create and lay out the controls of the form
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateUser));
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.Users = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOperation = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelLowPanel = new System.Windows.Forms.Panel();
            this.textBoxAccountID = new System.Windows.Forms.TextBox();
            this.textBoxAccountName = new System.Windows.Forms.TextBox();
            this.checkBoxAdmin = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSubname = new System.Windows.Forms.Panel();
            this.textBoxSubname = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelData.SuspendLayout();
            this.panelLowPanel.SuspendLayout();
            this.panelSubname.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLogin
            // 
            resources.ApplyResources(this.textBoxLogin, "textBoxLogin");
            this.textBoxLogin.Name = "textBoxLogin";
            // 
            // Users
            // 
            resources.ApplyResources(this.Users, "Users");
            this.Users.Name = "Users";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOperation
            // 
            resources.ApplyResources(this.buttonOperation, "buttonOperation");
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperation_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.panelLowPanel);
            this.panelData.Controls.Add(this.panelSubname);
            this.panelData.Controls.Add(this.textBoxLogin);
            this.panelData.Controls.Add(this.Users);
            this.panelData.Controls.Add(this.textBoxName);
            this.panelData.Controls.Add(this.label1);
            this.panelData.Name = "panelData";
            // 
            // panelLowPanel
            // 
            resources.ApplyResources(this.panelLowPanel, "panelLowPanel");
            this.panelLowPanel.Controls.Add(this.textBoxAccountID);
            this.panelLowPanel.Controls.Add(this.textBoxAccountName);
            this.panelLowPanel.Controls.Add(this.checkBoxAdmin);
            this.panelLowPanel.Controls.Add(this.label8);
            this.panelLowPanel.Controls.Add(this.textBoxConfirmPassword);
            this.panelLowPanel.Controls.Add(this.label2);
            this.panelLowPanel.Controls.Add(this.label5);
            this.panelLowPanel.Controls.Add(this.textBoxEmail);
            this.panelLowPanel.Controls.Add(this.label4);
            this.panelLowPanel.Controls.Add(this.textBoxPassword);
            this.panelLowPanel.Controls.Add(this.label3);
            this.panelLowPanel.Name = "panelLowPanel";
            // 
            // textBoxAccountID
            // 
            resources.ApplyResources(this.textBoxAccountID, "textBoxAccountID");
            this.textBoxAccountID.Name = "textBoxAccountID";
            this.textBoxAccountID.ReadOnly = true;
            this.textBoxAccountID.TextChanged += new System.EventHandler(this.textBoxAccount_TextChanged);
            // 
            // textBoxAccountName
            // 
            resources.ApplyResources(this.textBoxAccountName, "textBoxAccountName");
            this.textBoxAccountName.Name = "textBoxAccountName";
            this.textBoxAccountName.ReadOnly = true;
            this.textBoxAccountName.TextChanged += new System.EventHandler(this.textBoxAccount_TextChanged);
            // 
            // checkBoxAdmin
            // 
            resources.ApplyResources(this.checkBoxAdmin, "checkBoxAdmin");
            this.checkBoxAdmin.Name = "checkBoxAdmin";
            this.checkBoxAdmin.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxConfirmPassword
            // 
            resources.ApplyResources(this.textBoxConfirmPassword, "textBoxConfirmPassword");
            this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
            this.textBoxConfirmPassword.TextChanged += new System.EventHandler(this.textBoxConfirmPassword_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelSubname
            // 
            resources.ApplyResources(this.panelSubname, "panelSubname");
            this.panelSubname.Controls.Add(this.textBoxSubname);
            this.panelSubname.Controls.Add(this.label7);
            this.panelSubname.Name = "panelSubname";
            // 
            // textBoxSubname
            // 
            resources.ApplyResources(this.textBoxSubname, "textBoxSubname");
            this.textBoxSubname.Name = "textBoxSubname";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // OperateUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OperateUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OperateUser_Load);
            this.Activated += new System.EventHandler(this.OperateUser_Activated);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OperateUser_HelpRequested);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            this.panelLowPanel.ResumeLayout(false);
            this.panelLowPanel.PerformLayout();
            this.panelSubname.ResumeLayout(false);
            this.panelSubname.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Return textbox value checker with set TextBox maximum length from description field
        /// </summary>
        /// <param name="descr">Field description</param>
        /// <param name="tb">TextBox control</param>
        /// <returns>Value checker</returns>
        private TextBoxValueChecker GetValueChecker(FieldDescription descr, TextBox tb) {
            // Length comes from the model's field description, e.g. a field with Length 32 makes
            // the box accept at most 32 characters.
            tb.MaxLength = descr.Length;
            TextBoxValueCharSetChecker cs = new TextBoxValueCharSetChecker(descr.CharacterSet);
            cs.RegisterTextBox(tb);
            return cs;
        }

        /// <summary>
        /// Prepare caption of form
        /// </summary>
        private void PrepareCaption() {
            String caption = ResourceService.GetString("device_users");

            String operationDescr = (operation == UIController.UserOperations.Edit)
                ? ResourceService.GetString("edit_user")
                : ResourceService.GetString("add_user");

            // The caption joins the two localized strings with " - ", giving the users title
            // followed by the add or edit text.
            caption = caption + " - " + operationDescr;
            Text = caption;
        }

        /// <summary>
        /// Prepare input limits
        /// </summary>
        private void PrepareLimits() {
            textBoxLogin.MaxLength = model.UserLogin.Length ;
            textBoxName.MaxLength = model.UserName.Length;
            // The confirm box gets the same limit as the password box, so both can hold the same
            // text.
            textBoxPassword.MaxLength = textBoxConfirmPassword.MaxLength = model.UserPassword.Length;
            textBoxEmail.MaxLength = model.UserEmail.Length;
        }

        /// <summary>
        /// Populate dialog fields with default values
        /// </summary>
        private void PopulateControls() {
            // Edit copies the stored user into the boxes. The password boxes are not filled from
            // the user.
            if (operation == UIController.UserOperations.Edit) {
                textBoxLogin.Text = user.UserLogin;
                textBoxName.Text = user.UserName;
                textBoxSubname.Text = user.UserNameKana;
                textBoxEmail.Text = user.UserEmail;
                // The box is checked only when the stored authority equals the Administrator
                // value.
                checkBoxAdmin.Checked = user.UserAuthority == (int)UserValue.DeviceAuthorities.Administrator;
                originalLogin = user.UserLogin;

                // The account ID box is filled only when the stored code parses as an integer. For
                // example, "123" is shown, while "aSales" or "Other" throws, the catch swallows
                // it, and the box stays blank.
                try {
                    int code = Int32.Parse(user.UserAccountCode);
                    textBoxAccountID.Text = user.UserAccountCode;
                } catch {
                }
            } else {
                // Add starts from a fresh user whose password is marked for change.
                user = new UserValue();
                user.IsChangePassword = true;
                textBoxPassword.Text = "";
                textBoxConfirmPassword.Text = "";
            }

            // Load can happen more than once over the life of a form; this flag keeps the
            // background fetch to a single run.
            if (!accCodesLoaded) {
                LoadAccCodes();
                accCodesLoaded = true;
            }
        }

        /// <summary>
        /// Check current locale 
        /// </summary>
        private void CheckLocale() {
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            String locale = ci.TwoLetterISOLanguageName;
            // Only Japanese, Chinese and Korean UI languages show the extra name panel. The lower
            // panel moves down 26 pixels and the form grows by 26 to make room.
            if (locale.Equals("ja") || locale.Equals("zh") || locale.Equals("ko")) {
                panelSubname.Visible = true;
                panelLowPanel.Top += 26;
                Height += 26;
            }
        }
        
        private void comboBoxAccCode_Click(object sender, EventArgs e) {
        }

        private void LoadAccCodes() {        
            ShowLoading();
            // Empties the form's own list; the fetched codes reach ShowData through the delegate,
            // not through this list.
            accCodes.Clear();
            Populator pop = new Populator(this, accCodes, uiController);
            Thread t = new Thread(new ThreadStart(pop.Run));
            // A background thread does not keep the process alive if the dialog's application
            // exits first.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Show the loading state
        /// </summary>
        private void ShowLoading() {
            
            // The button stays disabled until ShowData runs on the UI thread.
            buttonOperation.Enabled = false;
            
        }

        /// <summary>
        /// Show the setting of user account 
        /// </summary>
        /// <param name="accCodes"></param>
        private void ShowData(List<AccountValue> accCodes) {
            
            if (user.UserAccountCode != null && (!user.UserAccountCode.Equals(OTHER_ACCOUNT_CODE))) {
                log.Debug("Account code is " + user.UserAccountCode);
                try {
                    int accValue = Int32.Parse(user.UserAccountCode);
                } catch {
                }
            }

            // Runs on the UI thread through Invoke, so the controls can be touched directly.
            buttonOperation.Enabled = true;

            // Fills the name box for every entry whose code equals the user's stored code. A match
            // on "Other" leaves both account boxes blank instead.
            foreach (AccountValue value in accCodes) {
                if (value.Code == user.UserAccountCode) {
                    textBoxAccountName.Text = value.Name;
                    if (value.Code.Equals(OTHER_ACCOUNT_CODE)) {
                        textBoxAccountName.Text = String.Empty;
                        textBoxAccountID.Text = String.Empty;
                    }
                }
            }

            // Setting the box text above already raises TextChanged; this call also covers the
            // case where nothing matched.
            EnableAccountsControls();

        }


        /// <summary>
        /// Execute operation with user
        /// </summary>
        private void Operation() 
        {
            // The operation takes a list, so the single user is wrapped in one.
            UserListValue users = new UserListValue();
            users.AddUser(user);

            String results = uiController.DoOperation(operation, ref users);
            // A non-empty result string counts as failure. The dialog stays open so the user can
            // correct the fields and try again.
            if (!String.IsNullOrEmpty(results)) {
                return;
            }

            // Setting OK before Close lets the caller of ShowDialog see success and read User.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Check value in field</summary>
        /// <param name="fd">Field description</param>
        /// <param name="tb">Control</param>
        /// <param name="fieldName">Field name for alert</param>
        /// <returns>True if value valid</returns>
        private bool Validate(FieldDescription fd, TextBox tb, String fieldName) {
            bool status = false;
            // An empty return means the text fits the character set. Any other return is put into
            // the message as the second format argument.
            String value = CharSets.IsMatchPattern(fd.CharacterSet, tb.Text);
            
            if (!String.Empty.Equals(value)) {
                const string msg = "users_incorrect_value";
                MessageBox.Show(String.Format(ResourceService.GetString(msg), fieldName, value));
                tb.SelectAll();
                tb.Focus();
            } else {
                status = true;
            }

            return status;
        }


        private void EnableAccountsControls() {
            // Both boxes become editable, and which one is enabled depends on which already has
            // text.
            textBoxAccountName.ReadOnly = false;
            textBoxAccountID.ReadOnly = false;
            // A filled name box locks the ID box, and a filled ID box locks the name box. When
            // both are empty, both are enabled, so the user fills only one of them.
            if (!string.IsNullOrEmpty(textBoxAccountName.Text)) {
                textBoxAccountName.Enabled = true;
                textBoxAccountID.Enabled = false;
                return;
            }
            if (!string.IsNullOrEmpty(textBoxAccountID.Text)) {
                textBoxAccountName.Enabled = false;
                textBoxAccountID.Enabled = true;
                return;
            }
            textBoxAccountName.Enabled = true;
            textBoxAccountID.Enabled = true;
        }

        /// <summary>
        /// Handle buttonOperation click
        /// </summary>
        private void buttonOperation_Click(object sender, System.EventArgs e) {

            // Every checker runs even after one fails, so all bad fields are flagged in one pass.
            bool allValid = true;
            bool passwordError = false;

            for (int i = 0; i < valCheckers.Count; i++) {
                TextBoxValueChecker value = valCheckers[i];
                if (!value.CheckAllAndAlarm(false)) {
                    allValid = false;
                    if (value == passCheck) {
                        passwordError = true;
                    }
                }
            }

            if (!allValid) {
                String message;
                // A password mismatch takes precedence over the general message whenever both
                // occur.
                if (passwordError) {
                    message = LocalizeManager.GetLocalized("passwords_mismatch");
                    MessageBox.Show(message, LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    message = LocalizeManager.GetLocalized("SomeFieldsIncorrect");
                    MessageBox.Show(message
                                    , LocalizeManager.GetLocalized("device_users"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }


            // With an ID typed, this is the ID; otherwise it is the localized "Other" name until
            // the block below replaces it.
            string selectedAccountID = other;
            selectedAccountID = string.IsNullOrEmpty(textBoxAccountID.Text) ? other : textBoxAccountID.Text;

            // At least one account box is empty here. With both empty the code becomes the internal
            // "Other" code and overrides the fallback above. With only the ID, the ID is the code. With
            // only a name, the code is "a" plus the name, e.g. "Sales" gives "aSales". With both
            // filled, the ID chosen above is kept.
            if (string.IsNullOrEmpty(textBoxAccountID.Text) || string.IsNullOrEmpty(textBoxAccountName.Text)) {
                List<AccountValue> accountCodes = uiController.GetAccountCodes();
                AccountValue value = new AccountValue();
                if (string.IsNullOrEmpty(textBoxAccountID.Text) && string.IsNullOrEmpty(textBoxAccountName.Text)) {
                    value.Code = OTHER_ACCOUNT_CODE;
                } else if (!string.IsNullOrEmpty(textBoxAccountID.Text)) {
                    value.Code = textBoxAccountID.Text;
                    value.Name = String.Empty;
                } else {
                    value.Code = "a" + textBoxAccountName.Text;
                    value.Name = textBoxAccountName.Text;
                }
                // Looks for the chosen code in the list returned by GetAccountCodes and appends
                // the new value to that list when it is absent.
                bool finded = false;
                foreach (AccountValue checkValue in accountCodes) {
                    if (checkValue.Code == value.Code) {
                        finded = true;
                        break;
                    }
                }
                if (!finded)
                    accountCodes.Add(value);

                selectedAccountID = value.Code;
            }

            // The flag is read from the old user object before it is replaced, then copied onto
            // the new one.
            bool isPasswordChanged = user.IsChangePassword;

            // The new UserValue is built with the original login. For an Add, that login is empty,
            // so the typed login is set just below.
            user = new UserValue(TrimString(textBoxName.Text)
			                     , TrimString(originalLogin)
			                     , textBoxPassword.Text
			                     , textBoxEmail.Text
			                     , checkBoxAdmin.Checked ? (int)UserValue.DeviceAuthorities.Administrator : (int)UserValue.DeviceAuthorities.User
			                     , selectedAccountID
			                     , String.Empty);

            user.IsChangePassword = isPasswordChanged;
            user.UserNameKana = textBoxSubname.Text;
            // For an Add, the typed login becomes the login. For an Edit whose login changed, for
            // example from "admin" to "admin2", the old login stays in UserLogin and the new one
            // goes to UserNewLogin. An unchanged login sets neither.
            if (originalLogin.Equals(String.Empty))
                user.UserLogin = TrimString(textBoxLogin.Text);
            else if (!originalLogin.Equals(TrimString(textBoxLogin.Text)))
                user.UserNewLogin = TrimString(textBoxLogin.Text);

            Operation();
        }

        /// <summary>
        /// Trim left and right substrings separated characters
        /// </summary>
        /// <param name="s">String for trimming</param>
        /// <returns>New instance of the string</returns>
        private String TrimString(String s) {
            String res = String.Empty;;
            if (s != null) {
                // An empty character array makes TrimStart and TrimEnd remove white space; a null
                // input gives an empty string instead.
                res = s.TrimEnd(new char[]{}).TrimStart(new char[]{});
            }
            return res;
        }

        /// <summary>
        /// Activated handler
        /// </summary>
        private void OperateUser_Activated(object sender, EventArgs e) 
        {
            // Each time the dialog is activated, focus returns to the login box with its text
            // selected.
            textBoxLogin.SelectAll();
            textBoxLogin.Focus();
        }

        /// <summary>
        /// Load handler
        /// </summary>
        private void OperateUser_Load(object sender, EventArgs e) {

            // The locale layout is applied before the fields are filled and the account code fetch
            // starts.
            CheckLocale();
            PopulateControls();
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e) {
            // Any edit to the password box marks the password for sending, including in Edit mode
            // where it may have started false.
            user.IsChangePassword = true;
        }


        private void textBoxAccountID_TextChanged(object sender, EventArgs e) {

        }

        private void OperateUser_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Opens the workbench help file at a fixed topic page.
            Help.ShowHelp(this, Fenvevo.Core.Workbench.WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "21151.html");
        }

        private void textBoxConfirmPassword_TextChanged(object sender, EventArgs e) {
        }

        private void textBoxAccount_TextChanged(object sender, EventArgs e) {
            // Both account boxes share this handler, so typing in either one re-applies the enable
            // rule.
            EnableAccountsControls();
        }

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        private static extern int SendMessageA(IntPtr hwnd, int wMsg, int wParam, uint lParam);
    }
}
