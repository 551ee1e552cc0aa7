/*
 * Wizard page that edits the SNMP communication settings and user-list login held in the page's
 * Parameters object. Each time the page becomes visible, CommunicationSettingsPage_VisibleChanged
 * copies Parameters into the controls and relabels the wizard's Next button. While the user edits,
 * the radio-button and check-box handlers keep the enabled states consistent, and the TextChanged
 * handlers strip disallowed characters. On Next, FillParameters writes every control back into
 * Parameters before validation runs. On Back, the values are written back without validation.
 */
namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using SELLELOR.Applications.MainDialog;
    using SELLELOR.Applications.MainDialog.Application;

    /// <summary>
    /// 通信設定 ダイアログ
    /// </summary>
    public class CommunicationSettingsPage : WizardPage
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gets or sets NumericUpDown of Retries
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownRetries;

        /// <summary>
        /// Gets or sets NumericUpDown of Timeout
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownTimeout;

        /// <summary>
        /// Gets or sets Label of numericUpDownRetries
        /// </summary>
        private System.Windows.Forms.Label labelRetries;

        /// <summary>
        /// Gets or sets Label of numericUpDownTimeout
        /// </summary>
        private System.Windows.Forms.Label labelTimeout;

        /// <summary>
        /// Gets or sets RadioButton [SNMP Ver.1]
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonSnmpV1;

        /// <summary>
        /// Gets or sets TextBox of Write community
        /// </summary>
        private System.Windows.Forms.TextBox textBoxWriteCommunity;

        /// <summary>
        /// Gets or sets TextBox of Read community
        /// </summary>
        private System.Windows.Forms.TextBox textBoxReadCommunity;

        /// <summary>
        /// Gets or sets Label [Write community]
        /// </summary>
        private System.Windows.Forms.Label labelWriteCommunity;

        /// <summary>
        /// Gets or sets Label [Read community]
        /// </summary>
        private System.Windows.Forms.Label labelReadCommunity;

        /// <summary>
        /// Gets or sets RadioButton [SNMP Ver.3]
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonSnmpV3;

        /// <summary>
        /// Gets or sets TextBox of Encryption password
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPassword;

        /// <summary>
        /// Gets or sets TextBox of Authentication username
        /// </summary>
        private System.Windows.Forms.TextBox textBoxUsername;

        /// <summary>
        /// Gets or sets Label [Encryption password]
        /// </summary>
        private System.Windows.Forms.Label labelPassword;

        /// <summary>
        /// Gets or sets Label [Authentication username]
        /// </summary>
        private System.Windows.Forms.Label labelUsername;

        /// <summary>
        /// Gets or sets CheckBox of enable authentication
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAuthentication;

        /// <summary>
        /// Gets or sets ComboBox of Encryption type
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxEncryptionType;

        /// <summary>
        /// Gets or sets ComboBox of Authentication Mode
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAuthMethod;

        /// <summary>
        /// Gets or sets CheckBox of enable privacy
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEncryption;

        /// <summary>
        /// Gets or sets Label [Encryption type]
        /// </summary>
        private System.Windows.Forms.Label labelEncryptionType;

        /// <summary>
        /// Gets or sets Label [Authentication Mode]
        /// </summary>
        private System.Windows.Forms.Label labelAuthMethod;
        
        private System.Windows.Forms.TextBox textBoxListPassword;
        private System.Windows.Forms.TextBox textBoxListUsername;
        private System.Windows.Forms.Label labelListPassword;
        private System.Windows.Forms.Label labelListUsername;
        private System.Windows.Forms.Label labelUserlist;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Panel panelTop;
        /// <summary>
        /// Protected, unlike the other controls; LoadString sets both header labels at
        /// construction.
        /// </summary>
        protected System.Windows.Forms.Label labelTopDescription;
        protected System.Windows.Forms.Label labelTopCaption;
        private System.Windows.Forms.GroupBox groupBox_AuthenticateModeSwitch;
        /// <summary>
        /// Neither radio button in the group has a handler; only the checked state of
        /// radioButton_UserLocalAuthentication is read, in FillParameters.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_UserSettingOnTheDevice;
        /// <summary>
        /// Checked by default in the designer, so UseLocalSettings becomes true unless the user
        /// picks the other option.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_UserLocalAuthentication;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommunicationSettingsPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the labels are created there; the localized
            // strings replace the texts that ApplyResources set.
            this.LoadString();
        }

        /// <summary>
        /// 文字列を設定
        /// </summary>
        private void LoadString()
        {
            // タイトル
            this.labelTopCaption.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATOIN_SETTINGS");
            // The subtitle is always cleared, whatever text the resources gave it.
            this.labelTopDescription.Text = "";    // サブタイトル

            // グループ:SNMP
            this.labelTimeout.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_TIMEOUT");
            this.labelRetries.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_RETRIES");
            this.radioButtonSnmpV1.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USE_V1");
            this.radioButtonSnmpV3.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USE_V3");
            this.labelReadCommunity.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_READ_COMMUNITY");
            this.labelWriteCommunity.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_WRITE_COMMUNITY");

            // グループ:ユーザ
            this.labelUserlist.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USER_LIST");
            this.labelListUsername.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USER_LOGIN_NAME");
            this.labelListPassword.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_PASSWORD");
            this.labelUsername.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USER_NAME");
            this.labelPassword.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_PASSWORD");
            this.labelAuthMethod.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_HASH");
            this.labelEncryptionType.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_ENCRYPTION");
            this.checkBoxAuthentication.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_AUTHENTICATION");
            this.checkBoxEncryption.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_PRIVACY");
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        private void FillParameters()
        {
            // With no Parameters object, nothing is stored and the controls keep their values.
            if (this.Parameters != null)
            {
                // グループ:SNMP
                this.Parameters.SnmpTimeout = 1000 * (int)this.numericUpDownTimeout.Value; // SNMPTimeout値
                // The timeout control is in seconds but the stored value is in milliseconds, so a
                // displayed 3 is stored as 3000.
                this.Parameters.SnmpRetries = (int)this.numericUpDownRetries.Value;   // SNMPリトライ回数
                this.Parameters.UserListLogin = this.textBoxListUsername.Text;  // ログイン名
                this.Parameters.UserListPassword = this.textBoxListPassword.Text;  // ログインパスワード
                // UseLocalSettings is true only when the local-authentication radio button is
                // checked.
                if (radioButton_UserLocalAuthentication.Checked)
                {
                    this.Parameters.UseLocalSettings = true;    // 認証モード切り替え
                }
                else
                {
                    this.Parameters.UseLocalSettings = false;    // 認証モード切り替え
                }
                // Any state other than the V3 radio button checked maps to SnmpV1V2.
                this.Parameters.SnmpVersion = this.radioButtonSnmpV3.Checked ? SnmpProtocolVersion.SnmpV3 : SnmpProtocolVersion.SnmpV1V2;
                this.Parameters.ReadCommunity = this.textBoxReadCommunity.Text;
                this.Parameters.WriteCommunity = this.textBoxWriteCommunity.Text;
                this.Parameters.UserName = this.textBoxUsername.Text;
                this.Parameters.Password = this.textBoxPassword.Text;
                this.Parameters.AuthenticationEnabled = this.checkBoxAuthentication.Checked;
                this.Parameters.EncryptionEnabled = this.checkBoxEncryption.Checked;
                // The combo item text is compared with "MD5"; any other item maps to SHA1.
                this.Parameters.AuthenticationMethod = (this.comboBoxAuthMethod.SelectedItem.ToString() == "MD5") ? AuthenticationType.MD5 : AuthenticationType.SHA1;
                // Likewise, only the item text "AES" gives AES, and every other item gives DES.
                this.Parameters.EncryptionMode = (this.comboBoxEncryptionType.SelectedItem.ToString() == "AES") ? EncryptionType.AES : EncryptionType.DES;
            }
        }

        /// <summary>
        /// WizardNext時
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Arguments</param>
        private int CommunicationSettingsControl_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Stays -2 unless a check below fails and sets -1; the value goes back to whatever
            // raised WizardNext.
            int ret = -2;

            // Parameters is filled before validation, so the checks read the stored values, and
            // the entered values are kept even when a check fails.
            this.FillParameters();

            // 入力チェック：パスワード
            if (this.Parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV3))
            {
                // An empty password skips the length check, and the check applies only to SNMP V3.
                if (this.Parameters.Password != null && this.Parameters.Password.Length > 0)
                {
                    // Valid lengths are 8 to 32 inclusive; for example, 7 characters fail, 8 pass,
                    // and 33 fail.
                    if (this.Parameters.Password.Length < 8 || this.Parameters.Password.Length > 32)
                    {
                        this.textBoxPassword.Focus();
                        MessageBox.Show(this,
                                MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_PASSWORD_ERROR"),
                                this.Parent.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ret = -1;
                    }
                }
            }
            /*
             * ユーザーリスト 画面項目制約チェック
            */
            string UserListLoginPatten = "^[\\u0001-\\u0009\\u000B-\\u003F\\u0041-\\u07FF]{1,64}(@[\\x20-\\x3F\\x41-\\x7E]{0,256}){0,1}$"; //SSO ID　正規表現
            Regex regex = new Regex(UserListLoginPatten);
            // The text is lower-cased before matching.
            Match match = regex.Match(this.textBoxListUsername.Text.ToLower());
            // An empty login name is allowed. This check runs even after the password check
            // failed, so one Next can show two warnings.
            if (!match.Success && this.textBoxListUsername.Text != "")
            {
                MessageBox.Show(this,
                            MainDialog.GUI.MainList.resmgr.GetString("IDS_COMMUNICATION_USER_LOGIN_NAME") + ": " + MainDialog.GUI.MainList.resmgr.GetString("IDS_Input_value"),
                            this.Parent.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = -1;
            }

            // Returns -1 if either check failed, otherwise -2.
            return ret;
        }

        /// <summary>
        /// WizardBack時
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Arguments</param>
        private int CommunicationSettingsControl_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Restores the Next caption that CommunicationSettingsPage_VisibleChanged replaced
            // with the search caption.
            this.GetWizard().btnNext.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_NEXT_ARROW");
            // Saves the edits when going back, without the validation that Next performs, and
            // always returns 0.
            this.FillParameters();
            return 0;
        }

        /// <summary>
        /// RadioButton SNMP version値切り替え時
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Arguments</param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Community fields are usable only in V1/V2 mode, while the user name, password and
            // authentication check box are usable only in V3 mode.
            this.labelReadCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.labelWriteCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.textBoxReadCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.textBoxWriteCommunity.Enabled = this.radioButtonSnmpV1.Checked;
            this.checkBoxAuthentication.Enabled = this.radioButtonSnmpV3.Checked;
            this.textBoxPassword.Enabled = this.radioButtonSnmpV3.Checked;
            this.textBoxUsername.Enabled = this.radioButtonSnmpV3.Checked;
            this.labelUsername.Enabled = this.radioButtonSnmpV3.Checked;
            this.labelPassword.Enabled = this.radioButtonSnmpV3.Checked;

            // Both radio buttons use this handler, so one switch runs it twice: once for the
            // button losing its check and once for the one gaining it.
            this.checkBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// CheckBox CheckStatuse値切り替え時
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">Event Arguments</param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Hash settings need V3 with authentication on. Encryption additionally needs its own
            // check box, so it chains all three conditions.
            this.labelAuthMethod.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            this.comboBoxAuthMethod.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            this.checkBoxEncryption.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxAuthentication.Checked;
            // For example, with V3 and encryption checked but authentication unchecked, the
            // encryption type and the encryption check box itself are both disabled.
            this.labelEncryptionType.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxEncryption.Checked && this.checkBoxAuthentication.Checked;
            this.comboBoxEncryptionType.Enabled = this.radioButtonSnmpV3.Checked && this.checkBoxEncryption.Checked && this.checkBoxAuthentication.Checked;
        }

        private void panelCenter_Click(object sender, EventArgs e)
        {
            // Clicking empty panel space takes focus away from the input controls.
            this.panelCenter.Focus();
        }

        private void CommunicationSettingsPage_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the page is shown; hiding it changes nothing.
            if (this.Visible)
            {
                // Setting index 0 first gives both combos a selection even when Parameters is
                // null, so FillParameters has an item to read.
                this.comboBoxEncryptionType.SelectedIndex = 0;
                this.comboBoxAuthMethod.SelectedIndex = 0;

                // Without Parameters, the controls keep their designer defaults.
                if (this.Parameters != null)
                {
                    // グループ:ネットワーク
                    this.numericUpDownTimeout.Value = this.Parameters.SnmpTimeout / 1000; // SNMPTimeout値
                    // Must lie within 0 to 5, the retries control's range.
                    this.numericUpDownRetries.Value = this.Parameters.SnmpRetries;   // SNMPリトライ回数

                    // グループ:ユーザ
                    this.textBoxListUsername.Text = this.Parameters.UserListLogin;
                    this.textBoxListPassword.Text = this.Parameters.UserListPassword;
                    // Setting the radio buttons raises radioButton_CheckedChanged, which
                    // re-applies the enabled states for the loaded version.
                    this.radioButtonSnmpV1.Checked = this.Parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV1V2);
                    this.radioButtonSnmpV3.Checked = this.Parameters.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV3);
                    this.textBoxReadCommunity.Text = this.Parameters.ReadCommunity;
                    this.textBoxWriteCommunity.Text = this.Parameters.WriteCommunity;
                    this.textBoxUsername.Text = this.Parameters.UserName;
                    this.textBoxPassword.Text = this.Parameters.Password;

                    // These assignments raise checkBox_CheckedChanged, updating the hash and
                    // encryption controls.
                    this.checkBoxAuthentication.Checked = this.Parameters.AuthenticationEnabled;
                    this.checkBoxEncryption.Checked = this.Parameters.EncryptionEnabled;
                    // Starts from "SHA-1" and switches only for MD5, mirroring the mapping in
                    // FillParameters.
                    this.comboBoxAuthMethod.SelectedItem = "SHA-1";
                    if (this.Parameters.AuthenticationMethod == AuthenticationType.MD5)
                    {
                        this.comboBoxAuthMethod.SelectedItem = "MD5";
                    }
                    // Starts from "DES" and switches only for AES.
                    this.comboBoxEncryptionType.SelectedItem = "DES";
                    if (this.Parameters.EncryptionMode == EncryptionType.AES)
                    {
                        this.comboBoxEncryptionType.SelectedItem = "AES";
                    }
                }
                // Focusing the panel means no text box is focused when the page opens.
                this.panelCenter.Focus();

                // While this page is shown, the Next button carries the search caption; the Back
                // handler puts the arrow caption back.
                this.GetWizard().btnNext.Text = MainDialog.GUI.MainList.resmgr.GetString("IDS_SEARCH");
                this.GetWizard().btnBack.Enabled = true;
            }
        }

        /// <summary>
        /// The handler detaches itself so that its own Text edits do not re-enter it, then
        /// reattaches at the end.
        /// </summary>
        private void textBoxListUsername_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).TextChanged -= new EventHandler(textBoxListUsername_TextChanged);
            Encoding sjisEnc = Encoding.GetEncoding("shift-jis");
            // The limit is measured in Shift-JIS bytes, not characters, so it removes one
            // character per pass until the text fits in 385 bytes.
            while (385 < sjisEnc.GetByteCount(((TextBox)sender).Text))
            {
                // Removes the character just before the caret, usually the one just typed. With
                // the caret at 0, the first character is removed instead.
                int pos = ((TextBox)sender).SelectionStart - 1;
                if (pos < 0)
                {
                    pos = 0;
                }
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(pos, 1);
                ((TextBox)sender).SelectionStart = pos;
            }
            ((TextBox)sender).TextChanged += new EventHandler(textBoxListUsername_TextChanged);
        }

        private void textBoxListPassword_TextChanged(object sender, EventArgs e)
        {
            Regex regex = new Regex("^[\\u0001-\\u0009\\u000B-\\u07FF]*$");
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                // Assigning Text raises TextChanged again while this handler is still attached, so
                // the handler also runs on the shortened text.
                if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBoxReadCommunity_TextChanged(object sender, EventArgs e)
        {
            // Only printable ASCII, from \x20 to \x7E, survives in the read community.
            Regex regex = new Regex("^[\\x20-\\x7Ey]*$");
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBoxWriteCommunity_TextChanged(object sender, EventArgs e)
        {
            // Same per-character filter as the read community: anything outside printable ASCII is
            // removed.
            Regex regex = new Regex("^[\\x20-\\x7Ey]*$");
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBoxUsername_TextChanged(object sender, EventArgs e)
        {
            // The SNMP V3 user name gets the same printable-ASCII filter.
            Regex regex = new Regex("^[\\x20-\\x7Ey]*$");
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }
        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            // The SNMP V3 password is filtered the same way; its 8-to-32 length is checked only on
            // Next.
            Regex regex = new Regex("^[\\x20-\\x7Ey]*$");
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!regex.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        /// <summary>
        /// リソースの解放を行います
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases the child controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsPage));
            this.labelTimeout = new System.Windows.Forms.Label();
            this.numericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelRetries = new System.Windows.Forms.Label();
            this.numericUpDownRetries = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSnmpV1 = new System.Windows.Forms.RadioButton();
            this.labelReadCommunity = new System.Windows.Forms.Label();
            this.textBoxReadCommunity = new System.Windows.Forms.TextBox();
            this.labelWriteCommunity = new System.Windows.Forms.Label();
            this.textBoxWriteCommunity = new System.Windows.Forms.TextBox();
            this.radioButtonSnmpV3 = new System.Windows.Forms.RadioButton();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxAuthentication = new System.Windows.Forms.CheckBox();
            this.labelAuthMethod = new System.Windows.Forms.Label();
            this.comboBoxAuthMethod = new System.Windows.Forms.ComboBox();
            this.labelEncryptionType = new System.Windows.Forms.Label();
            this.checkBoxEncryption = new System.Windows.Forms.CheckBox();
            this.comboBoxEncryptionType = new System.Windows.Forms.ComboBox();
            this.labelUserlist = new System.Windows.Forms.Label();
            this.labelListUsername = new System.Windows.Forms.Label();
            this.labelListPassword = new System.Windows.Forms.Label();
            this.textBoxListUsername = new System.Windows.Forms.TextBox();
            this.textBoxListPassword = new System.Windows.Forms.TextBox();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.groupBox_AuthenticateModeSwitch = new System.Windows.Forms.GroupBox();
            this.radioButton_UserSettingOnTheDevice = new System.Windows.Forms.RadioButton();
            this.radioButton_UserLocalAuthentication = new System.Windows.Forms.RadioButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTopDescription = new System.Windows.Forms.Label();
            this.labelTopCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetries)).BeginInit();
            this.panelCenter.SuspendLayout();
            this.groupBox_AuthenticateModeSwitch.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.labelTimeout.Name = "labelTimeout";
            // 
            // numericUpDownTimeout
            // 
            resources.ApplyResources(this.numericUpDownTimeout, "numericUpDownTimeout");
            this.numericUpDownTimeout.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownTimeout.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownTimeout.Name = "numericUpDownTimeout";
            this.numericUpDownTimeout.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelRetries
            // 
            resources.ApplyResources(this.labelRetries, "labelRetries");
            this.labelRetries.Name = "labelRetries";
            // 
            // numericUpDownRetries
            // 
            resources.ApplyResources(this.numericUpDownRetries, "numericUpDownRetries");
            this.numericUpDownRetries.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownRetries.Name = "numericUpDownRetries";
            // 
            // radioButtonSnmpV1
            // 
            resources.ApplyResources(this.radioButtonSnmpV1, "radioButtonSnmpV1");
            this.radioButtonSnmpV1.Checked = true;
            this.radioButtonSnmpV1.Name = "radioButtonSnmpV1";
            this.radioButtonSnmpV1.TabStop = true;
            this.radioButtonSnmpV1.UseVisualStyleBackColor = true;
            this.radioButtonSnmpV1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelReadCommunity
            // 
            resources.ApplyResources(this.labelReadCommunity, "labelReadCommunity");
            this.labelReadCommunity.Name = "labelReadCommunity";
            // 
            // textBoxReadCommunity
            // 
            resources.ApplyResources(this.textBoxReadCommunity, "textBoxReadCommunity");
            this.textBoxReadCommunity.Name = "textBoxReadCommunity";
            this.textBoxReadCommunity.TextChanged += new System.EventHandler(this.textBoxReadCommunity_TextChanged);
            // 
            // labelWriteCommunity
            // 
            resources.ApplyResources(this.labelWriteCommunity, "labelWriteCommunity");
            this.labelWriteCommunity.Name = "labelWriteCommunity";
            // 
            // textBoxWriteCommunity
            // 
            resources.ApplyResources(this.textBoxWriteCommunity, "textBoxWriteCommunity");
            this.textBoxWriteCommunity.Name = "textBoxWriteCommunity";
            this.textBoxWriteCommunity.TextChanged += new System.EventHandler(this.textBoxWriteCommunity_TextChanged);
            // 
            // radioButtonSnmpV3
            // 
            resources.ApplyResources(this.radioButtonSnmpV3, "radioButtonSnmpV3");
            this.radioButtonSnmpV3.Name = "radioButtonSnmpV3";
            this.radioButtonSnmpV3.UseVisualStyleBackColor = true;
            this.radioButtonSnmpV3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelUsername
            // 
            resources.ApplyResources(this.labelUsername, "labelUsername");
            this.labelUsername.Name = "labelUsername";
            // 
            // labelPassword
            // 
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxUsername
            // 
            resources.ApplyResources(this.textBoxUsername, "textBoxUsername");
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.TextChanged += new System.EventHandler(this.textBoxUsername_TextChanged);
            // 
            // textBoxPassword
            // 
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
            // 
            // checkBoxAuthentication
            // 
            resources.ApplyResources(this.checkBoxAuthentication, "checkBoxAuthentication");
            this.checkBoxAuthentication.Name = "checkBoxAuthentication";
            this.checkBoxAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxAuthentication.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelAuthMethod
            // 
            resources.ApplyResources(this.labelAuthMethod, "labelAuthMethod");
            this.labelAuthMethod.Name = "labelAuthMethod";
            // 
            // comboBoxAuthMethod
            // 
            this.comboBoxAuthMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAuthMethod, "comboBoxAuthMethod");
            this.comboBoxAuthMethod.FormattingEnabled = true;
            this.comboBoxAuthMethod.Items.AddRange(new object[] {
            resources.GetString("comboBoxAuthMethod.Items"),
            resources.GetString("comboBoxAuthMethod.Items1")});
            this.comboBoxAuthMethod.Name = "comboBoxAuthMethod";
            // 
            // labelEncryptionType
            // 
            resources.ApplyResources(this.labelEncryptionType, "labelEncryptionType");
            this.labelEncryptionType.Name = "labelEncryptionType";
            // 
            // checkBoxEncryption
            // 
            resources.ApplyResources(this.checkBoxEncryption, "checkBoxEncryption");
            this.checkBoxEncryption.Name = "checkBoxEncryption";
            this.checkBoxEncryption.UseVisualStyleBackColor = true;
            this.checkBoxEncryption.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // comboBoxEncryptionType
            // 
            this.comboBoxEncryptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxEncryptionType, "comboBoxEncryptionType");
            this.comboBoxEncryptionType.FormattingEnabled = true;
            this.comboBoxEncryptionType.Items.AddRange(new object[] {
            resources.GetString("comboBoxEncryptionType.Items"),
            resources.GetString("comboBoxEncryptionType.Items1")});
            this.comboBoxEncryptionType.Name = "comboBoxEncryptionType";
            // 
            // labelUserlist
            // 
            resources.ApplyResources(this.labelUserlist, "labelUserlist");
            this.labelUserlist.Name = "labelUserlist";
            // 
            // labelListUsername
            // 
            resources.ApplyResources(this.labelListUsername, "labelListUsername");
            this.labelListUsername.Name = "labelListUsername";
            // 
            // labelListPassword
            // 
            resources.ApplyResources(this.labelListPassword, "labelListPassword");
            this.labelListPassword.Name = "labelListPassword";
            // 
            // textBoxListUsername
            // 
            resources.ApplyResources(this.textBoxListUsername, "textBoxListUsername");
            this.textBoxListUsername.Name = "textBoxListUsername";
            this.textBoxListUsername.TextChanged += new System.EventHandler(this.textBoxListUsername_TextChanged);
            // 
            // textBoxListPassword
            // 
            resources.ApplyResources(this.textBoxListPassword, "textBoxListPassword");
            this.textBoxListPassword.Name = "textBoxListPassword";
            this.textBoxListPassword.UseSystemPasswordChar = true;
            this.textBoxListPassword.TextChanged += new System.EventHandler(this.textBoxListPassword_TextChanged);
            // 
            // panelCenter
            // 
            resources.ApplyResources(this.panelCenter, "panelCenter");
            this.panelCenter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelCenter.Controls.Add(this.groupBox_AuthenticateModeSwitch);
            this.panelCenter.Controls.Add(this.numericUpDownRetries);
            this.panelCenter.Controls.Add(this.labelUserlist);
            this.panelCenter.Controls.Add(this.numericUpDownTimeout);
            this.panelCenter.Controls.Add(this.textBoxListUsername);
            this.panelCenter.Controls.Add(this.labelRetries);
            this.panelCenter.Controls.Add(this.labelListUsername);
            this.panelCenter.Controls.Add(this.labelTimeout);
            this.panelCenter.Controls.Add(this.textBoxListPassword);
            this.panelCenter.Controls.Add(this.labelAuthMethod);
            this.panelCenter.Controls.Add(this.labelListPassword);
            this.panelCenter.Controls.Add(this.radioButtonSnmpV1);
            this.panelCenter.Controls.Add(this.labelEncryptionType);
            this.panelCenter.Controls.Add(this.textBoxWriteCommunity);
            this.panelCenter.Controls.Add(this.checkBoxEncryption);
            this.panelCenter.Controls.Add(this.textBoxReadCommunity);
            this.panelCenter.Controls.Add(this.comboBoxAuthMethod);
            this.panelCenter.Controls.Add(this.labelWriteCommunity);
            this.panelCenter.Controls.Add(this.comboBoxEncryptionType);
            this.panelCenter.Controls.Add(this.labelReadCommunity);
            this.panelCenter.Controls.Add(this.checkBoxAuthentication);
            this.panelCenter.Controls.Add(this.radioButtonSnmpV3);
            this.panelCenter.Controls.Add(this.labelUsername);
            this.panelCenter.Controls.Add(this.textBoxPassword);
            this.panelCenter.Controls.Add(this.labelPassword);
            this.panelCenter.Controls.Add(this.textBoxUsername);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Click += new System.EventHandler(this.panelCenter_Click);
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
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.Controls.Add(this.labelTopDescription);
            this.panelTop.Controls.Add(this.labelTopCaption);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            this.labelTopDescription.Name = "labelTopDescription";
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            this.labelTopCaption.Name = "labelTopCaption";
            // 
            // CommunicationSettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelCenter);
            this.Name = "CommunicationSettingsPage";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.CommunicationSettingsPage_VisibleChanged);
            this.WizardBack += new WizardPageEventHandler(this.CommunicationSettingsControl_WizardBack);
            this.WizardNext += new WizardPageEventHandler(this.CommunicationSettingsControl_WizardNext);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetries)).EndInit();
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.groupBox_AuthenticateModeSwitch.ResumeLayout(false);
            this.groupBox_AuthenticateModeSwitch.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
