/*
 * Loads the stored auto-launch, error-folder and recycle-bin settings into the dialog's controls
 * when it is built, then lets the user edit them and saves them on OK. Before saving, OK checks
 * that the error and bin folder paths match no monitored folder, no distribution destination and
 * not each other, and that neither is a network path. It then updates the Windows Run registry
 * entry and writes each settings object back through the same store fields that loaded them. Other
 * handlers clear distribution history, browse for folders, show help, and empty the bin folder
 * after storing its path. Typed text is filtered as it changes and again checked when the error
 * box loses focus.
 */
namespace SELLELOR.Applications.OptionSettings.GUI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using SELLELOR.Data.EnvironmentData.ValueObject;
    using log4net;

    /// <summary>
    /// Enter and Esc go to OK and Cancel through AcceptButton and CancelButton. KeyPreview lets the
    /// form's KeyDown see F1 before the focused control does.
    /// </summary>
    public class OptionSettingsDlg : Form
    {
        // ロガー公開
        internal static readonly ILog logger = LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// Every message, title and help path string is looked up by key here. GetString returns
        /// null for a key that is not in the resources.
        /// </summary>
        public static ResourceManager resmgr = new ResourceManager("SELLELOR.Applications.OptionSettings.Resources.StringResource", Assembly.GetExecutingAssembly());
        // フィールドの宣言
        private SELLELOR.Data.EnvironmentData.OptionSettings optionSettings = new SELLELOR.Data.EnvironmentData.OptionSettings();
        /// <summary>
        /// These stores are read once in SetInitialData and read again in button_OK_Click. The
        /// saves therefore write onto the value objects fetched at the time of the click, not onto
        /// those loaded when the dialog opened.
        /// </summary>
        private SELLELOR.Data.EnvironmentData.ErrorFolderSettings errorFolderSettings = new SELLELOR.Data.EnvironmentData.ErrorFolderSettings();
        // DBアクセスに必要なDTO、引数をすっきりさせるために
        // コードの流れの中でnullにならないようここでnewしておく


        private SELLELOR.Data.EnvironmentData.RecycleBinSettings recycleBinSettings = new SELLELOR.Data.EnvironmentData.RecycleBinSettings();
        /// <summary>
        /// Used only by button_removeFile_Click. Its delete call takes no arguments and runs after
        /// the bin settings have been saved.
        /// </summary>
        private SELLELOR.Data.FolderOperator.FolderOperatorController folderOperatorController = new SELLELOR.Data.FolderOperator.FolderOperatorController();
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        private CheckBox checkBox_AutoLaunch;
        private Button button_Cancel;
        private Button button_OK;
        private Button button_ClearHistory;
        private Button button_Browse;
        private Label label_FolderPath;
        private TextBox textBox_ErrorFolder;
        /// <summary>
        /// Holds the error text for each control. The error folder's entry, set by Validating, is
        /// the first gate that button_OK_Click checks.
        /// </summary>
        private ErrorProvider errorProvider1;
        private Button button_Help;
        private Label label_Output_Condition;
        private Label label2;
        private Button button_BrowseBin;
        private TextBox textBox_BinFolder;
        private CheckBox checkBox_maxSize;
        private Label label1;
        private Button button_removeFile;
        /// <summary>
        /// The designer gives this box a range of 1 to 1000 and a default of 10. CheckedChanged on
        /// checkBox_maxSize toggles its Enabled state.
        /// </summary>
        private NumericUpDown numericUpDown_MaxSize;
        private GroupBox groupBox1;
        private CheckBox checkBox_keepDeleted;
        private Label label4;

        /// <summary>
        /// InitializeComponent must run first, because SetInitialData writes into the controls it
        /// creates.
        /// </summary>
        public OptionSettingsDlg()
        {
            logger.Debug("OptionSettingsDlg : OptionSettingsDlg() was called...");
            InitializeComponent();

            //本体から自動起動の設定情報を取得する
            this.SetInitialData();
        }

        /// <summary>
        /// OptionSettingsDlgの初期値を設定のメソッドです
        /// </summary>
        private void SetInitialData()
        {
            // 設定情報が存在しない場合はnullなので注意すること

            OptionSettingsValue OptionSettings = this.optionSettings.GetOptionSettings();
            ErrorFolderSettingValue ErrorSettingValue = this.errorFolderSettings.GetErrorFolderSettings();
            RecycleBinValue RecycleBinValue = this.recycleBinSettings.GetRecycleBinSettings();

            // When no option settings are stored, auto-launch shows as off. This matches the
            // default that button_OK_Click assumes when it creates a new value.
            if (OptionSettings != null)
            {
                this.checkBox_AutoLaunch.Checked = OptionSettings.Regident;
            }
            else
            {
                this.checkBox_AutoLaunch.Checked = false;
            }
            // With no stored error folder, the text box keeps the text it got from the designer
            // resources.
            if (ErrorSettingValue != null)
            {
                this.textBox_ErrorFolder.Text = ErrorSettingValue.ErrorFolderPath;
            }
            // Assigning checkBox_maxSize raises CheckedChanged only when the value actually
            // changes, and that handler updates the numeric box's Enabled state.
            if (RecycleBinValue != null)
            {
                this.textBox_BinFolder.Text = RecycleBinValue.FolderPath;
                this.checkBox_keepDeleted.Checked = RecycleBinValue.KeepDeletedFile;
                this.checkBox_maxSize.Checked = RecycleBinValue.Capacity;
                // NumericUpDown throws ArgumentOutOfRangeException for values outside 1 to 1000,
                // and nothing in the constructor catches it.
                this.numericUpDown_MaxSize.Value = RecycleBinValue.CapacitySize;
            }

        }

        //履歴削除ボタンを押下 
        private void button_ClearHistory_Click(object sender, System.EventArgs e)
        {
            // An exception from the confirmation or the delete is logged and reported with a
            // generic message. A false return from the delete is only logged and the user sees
            // nothing.
            try
            {
                logger.Debug("OptionSettingsDlg : button_ClearHistory_Click() was called...");

                //確認メッセージを表示
                if (DialogResult.Yes != MessageBox.Show(resmgr.GetString("exc_clear_history"), resmgr.GetString("title_popup_dialog"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                // A new history data object is created for each confirmed click.
                SELLELOR.Data.DistributionHistoryData.DistributionHistoryData distributionHistoryData = new Data.DistributionHistoryData.DistributionHistoryData();

                if (distributionHistoryData.DeleteAllDistributionHistoryData())
                {
                    logger.Debug("OptionSettingsDlg : button_ClearHistory_Click():DeleteAllDistributionHistoryData() is success");
                }
                else
                {
                    logger.Debug("OptionSettingsDlg : button_ClearHistory_Click():DeleteAllDistributionHistoryData() is failed");
                }
            }
            catch (System.Exception ex)
            {
                logger.Error("OptionSettingsDlg : button_ClearHistory_Click() ex.Message = :" + ex.Message);
                MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //テキストボックスのバリデート
        private void textBox_ErrorFolder_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when the error-folder box loses focus. Every branch sets e.Cancel to false, so
            // focus is never held in the box. The problem is only recorded in errorProvider1,
            // where button_OK_Click reads it.
            try
            {
                logger.Debug("OptionSettingsDlg : textBox_ErrorFolder_Validating() was called...");

                //未入力チェック
                if (this.textBox_ErrorFolder.Text.Length == 0)
                {
                    // The error icon is shown without blinking.
                    this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    // The box narrows from 239 to 224 so the error icon fits beside it. The
                    // passing branch restores 239.
                    this.textBox_ErrorFolder.Width = 224;
                    this.errorProvider1.SetError(this.textBox_ErrorFolder, resmgr.GetString("exc_required_item"));
                    e.Cancel = false;
                    return;
                }

                // The set holds characters Windows forbids in file names, except backslash and
                // colon, so drive letters and path separators stay allowed.
                string filenameRegEx = "[/*?\"<>|]";

                Regex reg = new Regex(filenameRegEx);

                //入力された文字に/*?"<>|の文字が含まれているかチェックする
                if (reg.IsMatch(((TextBox)sender).Text))
                {
                    this.textBox_ErrorFolder.Width = 224;
                    this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    this.errorProvider1.SetError(((TextBox)sender), resmgr.GetString("exc_enter_except_code"));
                    e.Cancel = false;
                    return;
                }
                else
                {
                    // Passing null clears the entry, and GetError then returns an empty string. An
                    // empty string is exactly what button_OK_Click needs in order to continue.
                    e.Cancel = false;
                    this.errorProvider1.SetError(((TextBox)sender), null);
                    this.textBox_ErrorFolder.Width = 239;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and the error state is left as it was.
                logger.Error("OptionSettingsDlg : textBox_ErrorFolder_Validating() ex.Message = :" + ex.Message);
            }
        }

        /// <summary>
        /// The folder dialog is seeded with the current text so it opens at that folder. The chosen
        /// path is then written back into the box.
        /// </summary>
        private void button_Browse_Click(object sender, System.EventArgs e)
        {
            try
            {
                logger.Debug("OptionSettingsDlg : button_Browse_Click() was called...");

                // 参照ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ定義
                FolderBrowserDialog dlgFolderPath = new FolderBrowserDialog();

                dlgFolderPath.Description = resmgr.GetString("IDS_SELECT_FOLDER");

                if (this.textBox_ErrorFolder.Text != "")
                {
                    dlgFolderPath.SelectedPath = this.textBox_ErrorFolder.Text;
                }

                // 参照ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ呼び出し
                DialogResult dlgResult = dlgFolderPath.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    this.textBox_ErrorFolder.Text = dlgFolderPath.SelectedPath.ToString();
                    // Selecting the box gives it focus, so moving away from it afterwards raises
                    // Validating on the new path.
                    this.textBox_ErrorFolder.Select();
                }
            }
            catch (System.Exception ex)
            {
                logger.Error("OptionSettingsDlg : button_Browse_Click() ex.Message = :" + ex.Message);
            }
        }
        /// <summary>
        /// キャンセルボタンを押下した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            //画面を終了
            this.Close();
        }
        /// <summary>
        /// OKボタンを押下した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // Checks run in this order: the error folder's validation result, clashes with
            // monitored folders, clashes with distribution destinations, the two boxes against
            // each other, then network paths. Any failure returns with the dialog still open and
            // nothing saved.
            try
            {
                logger.Debug("OptionSettingsDlg : button_OK_Click() was called...");

                // 設定情報が存在しない場合はnullなので注意すること

                OptionSettingsValue OptionSettings = this.optionSettings.GetOptionSettings();
                // Loaded before the checks so the saves below can update these objects. A null
                // here means no entry has been stored yet.
                ErrorFolderSettingValue ErrorSettingValue = this.errorFolderSettings.GetErrorFolderSettings();
                RecycleBinValue RecycleBinValue = this.recycleBinSettings.GetRecycleBinSettings();


                //エラーフォルダ情報
                string error = this.errorProvider1.GetError(this.textBox_ErrorFolder);
                // GetError returns an empty string when no error is set. Any text left by
                // Validating therefore stops the save here.
                if (error == null || error.Length != 0)
                {
                    return;
                }

                //監視対象項目
                Data.EnvironmentData.MonitoringFolderSettings monitoring = new Data.EnvironmentData.MonitoringFolderSettings();
                List<MonitoringFolderValue> monitoringList = monitoring.GetMonitoringFolderList();

                if (monitoringList != null)
                {
                    // Both sides are upper-cased, so paths that differ only in case count as the
                    // same; for example, C:\Data matches c:\data. An empty box is skipped, so a
                    // blank path never clashes.
                    foreach (MonitoringFolderValue item in monitoringList)
                    {
                        //同じフォルダを指定しない
                        if ((item.FolderPath.ToUpper() == this.textBox_ErrorFolder.Text.ToUpper() && this.textBox_ErrorFolder.Text != "")
                                || (item.FolderPath.ToUpper() == this.textBox_BinFolder.Text.ToUpper() && this.textBox_BinFolder.Text != ""))
                        {
                            MessageBox.Show(this, resmgr.GetString("IDS_PathDuplication"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;

                        }
                    }
                }

                //配信設定情報 
                Data.EnvironmentData.DistributionSettings distribution = new Data.EnvironmentData.DistributionSettings();
                List<DistributionSettingsValue> distributionList = distribution.GetDistributionSettingsList();
                List<DistributionSettingsValue.OutputCondition> conditionList = new List<DistributionSettingsValue.OutputCondition>();

                if (distributionList != null)
                {
                    foreach (DistributionSettingsValue item in distributionList)
                    {
                        // Each distribution entry's OutputConditionList is scanned. If any
                        // condition's sDestination matches either box, the save stops.
                        foreach (DistributionSettingsValue.OutputCondition cnd in item.OutputConditionList)
                        {
                            //同じフォルダを指定しない
                            if ((cnd.sDestination.ToUpper() == this.textBox_ErrorFolder.Text.ToUpper() && this.textBox_ErrorFolder.Text != "")
                                    || (cnd.sDestination.ToUpper() == this.textBox_BinFolder.Text.ToUpper() && this.textBox_BinFolder.Text != ""))
                            {
                                MessageBox.Show(this, resmgr.GetString("IDS_PathDuplication"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;

                            }
                        }
                    }
                }

                //エラーフォルダとゴミ箱フォルダに同じフォルダを指定しない

                if (this.textBox_ErrorFolder.Text.ToUpper() == this.textBox_BinFolder.Text.ToUpper()
                         && this.textBox_ErrorFolder.Text != "" && this.textBox_BinFolder.Text != "")
                {
                    // Reached only when both boxes are non-empty and equal ignoring case, for
                    // example D:\Bin in both.
                    MessageBox.Show(this, resmgr.GetString("IDS_PathDuplication"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;

                }

                //ネットワークドライブをチェック
                SELLELOR.Controller.SendFileController.SendFileController sendController = new Controller.SendFileController.SendFileController();
                // Both network checks run before returning, so each box can get its own icon in
                // one pass, and checkError collects the result. A path is rejected when
                // IsMapFolder returns true or when it starts with two backslashes, as a UNC path
                // such as \\server\share does.
                bool checkError = false;
                if (sendController.IsMapFolder(this.textBox_BinFolder.Text)
                    || this.textBox_BinFolder.Text.StartsWith(@"\\"))
                {
                    this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    this.textBox_BinFolder.Width = 224;
                    this.errorProvider1.SetError(this.textBox_BinFolder, resmgr.GetString("exc_enter_network_address"));
                    checkError = true;
                }
                else
                {
                    // A passing bin path has its icon cleared and the wider 239 width restored.
                    this.textBox_BinFolder.Width = 239;
                    this.errorProvider1.SetError(this.textBox_BinFolder, null);
                }

                if (sendController.IsMapFolder(this.textBox_ErrorFolder.Text)
                   || this.textBox_ErrorFolder.Text.StartsWith(@"\\"))
                {
                    this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    this.textBox_ErrorFolder.Width = 224;
                    this.errorProvider1.SetError(this.textBox_ErrorFolder, resmgr.GetString("exc_enter_network_address"));
                    checkError = true;
                }
                else
                {
                    // Clearing here overwrites any text Validating stored for the error box.
                    this.textBox_ErrorFolder.Width = 239;
                    this.errorProvider1.SetError(this.textBox_ErrorFolder, null);
                }

                if (checkError)
                {
                    return;
                }

                // A missing entry is treated as previously off. A checked box then adds the Run
                // value, and an unchecked one leaves the registry untouched.
                if (OptionSettings == null)
                {
                    OptionSettings = new OptionSettingsValue();
                    OptionSettings.Regident = false;
                }

                // 自動起動設定を行う
                RegistryKey rKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);

                // The Run key under HKEY_LOCAL_MACHINE is opened for writing. The value named by
                // Application.ProductName is written only when the setting goes from off to on and
                // the value is absent. It is deleted only when the setting goes from on to off and
                // the value is present. An unchanged setting never writes to the registry.
                if (this.checkBox_AutoLaunch.Checked)
                {
                    if (OptionSettings.Regident == false)
                    {
                        //前回からチェックしてなければ設定する
                        object runValue = rKey.GetValue(Application.ProductName);
                        if (runValue == null)
                        {
                            // The value data is the full path of the running executable, which
                            // Windows starts at logon from this key.
                            rKey.SetValue(Application.ProductName, Application.ExecutablePath);
                        }
                    }
                }
                else
                {
                    if (OptionSettings.Regident == true)
                    {
                        //前回の設定にチェックが有ったなら解除する
                        object runValue = rKey.GetValue(Application.ProductName);
                        if (runValue != null)
                        {
                            rKey.DeleteValue(Application.ProductName);
                        }
                    }
                }
                rKey.Close();

                if (OptionSettings == null)
                {
                    OptionSettings = new OptionSettingsValue();
                }
                //自動起動
                OptionSettings.Regident = this.checkBox_AutoLaunch.Checked;

                //設定情報を保存
                this.optionSettings.SetOptionSettings(OptionSettings);

                // Saves run in this order: option settings, then error folder, then recycle bin. A
                // false return from either of the last two stops with the dialog open, but the
                // earlier saves and the registry change stay in place.
                if (ErrorSettingValue == null)
                {
                    ErrorSettingValue = new ErrorFolderSettingValue();
                }
                //エラーフォルダ情報
                ErrorSettingValue.ErrorFolderPath = this.textBox_ErrorFolder.Text;

                //設定情報を保存
                if (this.errorFolderSettings.SetErrorFolderSettings(ErrorSettingValue) == false)
                {
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // setRecycleBine copies the four bin controls into the loaded value, or into a new
                // one, and saves it.
                if (!this.setRecycleBine(RecycleBinValue))
                {
                    MessageBox.Show(this, resmgr.GetString("exc_cannot_access_data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                //画面を終了
                this.Close();
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from registry access, ends here with the
                // data-access message, and the dialog stays open.
                logger.Error("OptionSettingsDlg : button_OK_Click() ex.Message = :" + ex.Message);
                MessageBox.Show(this, resmgr.GetString("exc_cannot_access_data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// ゴミ箱設定
        /// </summary>
        /// <param name="recycleBinValue"></param>
        /// <returns></returns>
        private bool setRecycleBine(RecycleBinValue recycleBinValue)
        {
            // A null means no bin settings are stored yet. Either way, the folder path, keep flag,
            // capacity flag and size are all taken from the controls before the save.
            if (recycleBinValue == null)
            {
                recycleBinValue = new RecycleBinValue();
            }
            //ゴミ箱フォルダ情報
            recycleBinValue.FolderPath = this.textBox_BinFolder.Text;

            //通常ゴミ箱に出力されたファイルを保存する
            recycleBinValue.KeepDeletedFile = this.checkBox_keepDeleted.Checked;

            //ゴミ箱容量を設定
            recycleBinValue.Capacity = this.checkBox_maxSize.Checked;

            //指定容量
            recycleBinValue.CapacitySize = (int)numericUpDown_MaxSize.Value;
            //設定情報を保存
            return this.recycleBinSettings.SetRecycleBinSettings(recycleBinValue);
        }

        /// <summary>
        /// 出力先フォルダ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_ErrorFolder_TextChanged(object sender, System.EventArgs e)
        {
            //入力された文字に/*?"<>|の文字が含まれているかチェックする
            Regex reg = new Regex(@"[\x2F\x2A\x3F\x22\x3C\x3E\x7C]+");

            // Strips forbidden characters one at a time as they are typed or pasted. Assigning
            // Text inside the loop raises TextChanged again, and TextLength is read again on each
            // pass as the text shrinks. SelectionStart is set to the removed index so the caret
            // stays where the character was. Example: typing a*b removes the character at index 1,
            // leaving ab with the caret at 1.
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                //入力された文字に/*?"<>|の文字が含まれているかチェックする
                if (reg.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        /// <summary>
        /// 「ヘルプ」ボタンが押された時のイベント
        /// </summary>
        private void button_Help_Click(object sender, EventArgs e)
        {
            // ヘルプ表示
            showHELP();
        }

        /// <summary>
        /// ヘルプファイルを表示する処理
        /// </summary>
        private void OptionSettingsDlg_KeyDown(object sender, KeyEventArgs e)
        {
            //F1キーが押された場合のみ
            if (e.KeyCode == Keys.F1)
            {
                // ヘルプ表示
                showHELP();
            }
        }

        /// <summary>
        /// Shared by the Help button and by F1. The help file path is the application base
        /// directory plus the help_path resource, and a fixed topic is opened. Errors are logged
        /// but not shown to the user.
        /// </summary>
        private void showHELP()
        {
            try
            {
                string filePath = AppDomain.CurrentDomain.BaseDirectory + resmgr.GetString("help_path");
                Help.ShowHelp(this, filePath, HelpNavigator.Topic, "72160.html");
            }
            catch (Exception exc)
            {
                logger.Error("MainList: button_Help_Click : ex = " + exc.Message);
            }
        }

        /// <summary>
        /// Same stripping as the error-folder box. The bin box has no Validating handler, so its
        /// path is checked only in button_OK_Click and getBinFolderError.
        /// </summary>
        private void textBox_BinFolder_TextChanged(object sender, System.EventArgs e)
        {
            //入力された文字に/*?"<>|の文字が含まれているかチェックする
            Regex reg = new Regex(@"[\x2F\x2A\x3F\x22\x3C\x3E\x7C]+");

            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                //入力された文字に/*?"<>|の文字が含まれているかチェックする
                if (reg.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        /// <summary>
        /// Mirrors button_Browse_Click, but for the bin folder box.
        /// </summary>
        private void button_BrowseBin_Click(object sender, EventArgs e)
        {
            try
            {
                logger.Debug("OptionSettingsDlg : button_BrowseBin_Click() was called...");

                // 参照ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ定義
                FolderBrowserDialog dlgFolderPath = new FolderBrowserDialog();

                dlgFolderPath.Description = resmgr.GetString("IDS_SELECT_FOLDER");

                if (this.textBox_BinFolder.Text != "")
                {
                    dlgFolderPath.SelectedPath = this.textBox_BinFolder.Text;
                }

                // 参照ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ呼び出し
                DialogResult dlgResult = dlgFolderPath.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    this.textBox_BinFolder.Text = dlgFolderPath.SelectedPath.ToString();
                    this.textBox_BinFolder.Select();
                }
            }
            catch (System.Exception ex)
            {
                logger.Error("OptionSettingsDlg : button_BrowseBin_Click() ex.Message = :" + ex.Message);
            }
        }

        /// <summary>
        /// ゴミ箱削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_removeFile_Click(object sender, EventArgs e)
        {
            // The steps run in order: confirm, check the path with getBinFolderError, save the bin
            // settings, then delete. The path just entered is therefore stored before the
            // argument-less delete runs.
            try
            {
                logger.Debug("OptionSettingsDlg : button_removeFile_Click() was called...");

                // An empty bin box gets a prompt to choose a folder, and nothing is deleted.
                if (this.textBox_BinFolder.Text != "")
                {
                    if (MessageBox.Show(this, resmgr.GetString("IDS_REMOVE_SURE_DELETEDFILE"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {

                        // The returned value is a resource key, and it is looked up here for the
                        // message text.
                        string binError = this.getBinFolderError();
                        if (binError != null)
                        {
                            MessageBox.Show(this, resmgr.GetString(binError), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Saving here keeps the bin settings even if the user later closes the
                        // dialog with Cancel.
                        RecycleBinValue RecycleBinValue = this.recycleBinSettings.GetRecycleBinSettings();

                        //ゴミ箱存在フォルダの保存
                        if (!this.setRecycleBine(RecycleBinValue))
                        {
                            MessageBox.Show(this, resmgr.GetString("exc_cannot_access_data"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        //ゴミ箱削除て実行
                        if (!folderOperatorController.DeleteRecyclebinFiles())
                        {
                            logger.Error("OptionSettingsDlg : button_removeFile_Click() DeleteRecyclebinFiles()");
                            MessageBox.Show(this, resmgr.GetString("exc_failed_deletedfiles"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
                else
                {
                    logger.Error("OptionSettingsDlg : button_removeFile_Click() DeleteRecyclebinFiles() : textBox_BinFolder.Text is empty.");
                    MessageBox.Show(this, resmgr.GetString("IDS_SELECT_FOLDER1"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                logger.Debug("OptionSettingsDlg : button_removeFile_Click() was finish");
            }
            catch (System.Exception ex)
            {
                // Exceptions are only logged, and the user sees no message.
                logger.Error("OptionSettingsDlg : button_removeFile_Click() ex.Message = :" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the message key when the bin folder matches another folder or is on the network, or null.
        /// </summary>
        private string getBinFolderError()
        {
            // Upper-cased once and compared against each source in turn: monitored folders,
            // distribution destinations, the error folder box, then the network test. The first
            // match returns its key, so a duplicate is reported before a network problem.
            string bin = this.textBox_BinFolder.Text.ToUpper();
            List<MonitoringFolderValue> monitoringList = new Data.EnvironmentData.MonitoringFolderSettings().GetMonitoringFolderList();
            if (monitoringList != null)
            {
                foreach (MonitoringFolderValue item in monitoringList)
                {
                    if (item.FolderPath.ToUpper() == bin) return "IDS_PathDuplication";
                }
            }
            List<DistributionSettingsValue> distributionList = new Data.EnvironmentData.DistributionSettings().GetDistributionSettingsList();
            if (distributionList != null)
            {
                foreach (DistributionSettingsValue item in distributionList)
                {
                    foreach (DistributionSettingsValue.OutputCondition cnd in item.OutputConditionList)
                    {
                        if (cnd.sDestination.ToUpper() == bin) return "IDS_PathDuplication";
                    }
                }
            }
            // An empty error box is not skipped here. The only caller runs this with a non-empty
            // bin box, though, so an empty error box can never match it.
            if (this.textBox_ErrorFolder.Text.ToUpper() == bin) return "IDS_PathDuplication";
            // Uses the same network rule as button_OK_Click: IsMapFolder returning true, or a
            // leading double backslash.
            SELLELOR.Controller.SendFileController.SendFileController sendController = new Controller.SendFileController.SendFileController();
            if (sendController.IsMapFolder(this.textBox_BinFolder.Text) || this.textBox_BinFolder.Text.StartsWith(@"\\"))
            {
                return "exc_enter_network_address";
            }
            return null;
        }

        /// <summary>
        /// Also fires when SetInitialData changes Checked, which keeps the size box's state in line
        /// with the loaded setting.
        /// </summary>
        private void checkBox_maxSize_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_maxSize.Checked)
            {
                numericUpDown_MaxSize.Enabled = true;
            }
            else
            {
                numericUpDown_MaxSize.Enabled = false;
            }
        }

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, because it was created with this container, so
            // disposing the container releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionSettingsDlg));
            this.checkBox_AutoLaunch = new CheckBox();
            this.button_Cancel = new Button();
            this.button_OK = new Button();
            this.button_ClearHistory = new Button();
            this.button_Browse = new Button();
            this.label_FolderPath = new Label();
            this.textBox_ErrorFolder = new TextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.button_Help = new Button();
            this.label_Output_Condition = new Label();
            this.label2 = new Label();
            this.button_BrowseBin = new Button();
            this.textBox_BinFolder = new TextBox();
            this.checkBox_maxSize = new CheckBox();
            this.label1 = new Label();
            this.button_removeFile = new Button();
            this.numericUpDown_MaxSize = new NumericUpDown();
            this.groupBox1 = new GroupBox();
            this.checkBox_keepDeleted = new CheckBox();
            this.label4 = new Label();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_MaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_AutoLaunch
            // 
            resources.ApplyResources(this.checkBox_AutoLaunch, "checkBox_AutoLaunch");
            this.checkBox_AutoLaunch.Name = "checkBox_AutoLaunch";
            this.checkBox_AutoLaunch.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_ClearHistory
            // 
            resources.ApplyResources(this.button_ClearHistory, "button_ClearHistory");
            this.button_ClearHistory.Name = "button_ClearHistory";
            this.button_ClearHistory.UseVisualStyleBackColor = true;
            this.button_ClearHistory.Click += new EventHandler(this.button_ClearHistory_Click);
            // 
            // button_Browse
            // 
            resources.ApplyResources(this.button_Browse, "button_Browse");
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new EventHandler(this.button_Browse_Click);
            // 
            // label_FolderPath
            // 
            resources.ApplyResources(this.label_FolderPath, "label_FolderPath");
            this.label_FolderPath.Name = "label_FolderPath";
            // 
            // textBox_ErrorFolder
            // 
            resources.ApplyResources(this.textBox_ErrorFolder, "textBox_ErrorFolder");
            this.textBox_ErrorFolder.Name = "textBox_ErrorFolder";
            this.textBox_ErrorFolder.TextChanged += new EventHandler(this.textBox_ErrorFolder_TextChanged);
            this.textBox_ErrorFolder.Validating += new CancelEventHandler(this.textBox_ErrorFolder_Validating);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // button_Help
            // 
            this.button_Help.BackColor = Color.Transparent;
            resources.ApplyResources(this.button_Help, "button_Help");
            this.button_Help.Name = "button_Help";
            this.button_Help.UseVisualStyleBackColor = false;
            this.button_Help.Click += new EventHandler(this.button_Help_Click);
            // 
            // label_Output_Condition
            // 
            resources.ApplyResources(this.label_Output_Condition, "label_Output_Condition");
            this.label_Output_Condition.BackColor = Color.SteelBlue;
            this.label_Output_Condition.ForeColor = Color.White;
            this.label_Output_Condition.MaximumSize = new Size(341, 1);
            this.label_Output_Condition.MinimumSize = new Size(341, 1);
            this.label_Output_Condition.Name = "label_Output_Condition";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.SteelBlue;
            this.label2.ForeColor = Color.White;
            this.label2.MaximumSize = new Size(341, 1);
            this.label2.MinimumSize = new Size(341, 1);
            this.label2.Name = "label2";
            // 
            // button_BrowseBin
            // 
            resources.ApplyResources(this.button_BrowseBin, "button_BrowseBin");
            this.button_BrowseBin.Name = "button_BrowseBin";
            this.button_BrowseBin.UseVisualStyleBackColor = true;
            this.button_BrowseBin.Click += new EventHandler(this.button_BrowseBin_Click);
            // 
            // textBox_BinFolder
            // 
            resources.ApplyResources(this.textBox_BinFolder, "textBox_BinFolder");
            this.textBox_BinFolder.Name = "textBox_BinFolder";
            this.textBox_BinFolder.TextChanged += new EventHandler(this.textBox_BinFolder_TextChanged);
            // 
            // checkBox_maxSize
            // 
            resources.ApplyResources(this.checkBox_maxSize, "checkBox_maxSize");
            this.checkBox_maxSize.Name = "checkBox_maxSize";
            this.checkBox_maxSize.UseVisualStyleBackColor = true;
            this.checkBox_maxSize.CheckedChanged += new EventHandler(this.checkBox_maxSize_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_removeFile
            // 
            resources.ApplyResources(this.button_removeFile, "button_removeFile");
            this.button_removeFile.Name = "button_removeFile";
            this.button_removeFile.UseVisualStyleBackColor = true;
            this.button_removeFile.Click += new EventHandler(this.button_removeFile_Click);
            // 
            // numericUpDown_MaxSize
            // 
            resources.ApplyResources(this.numericUpDown_MaxSize, "numericUpDown_MaxSize");
            this.numericUpDown_MaxSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_MaxSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MaxSize.Name = "numericUpDown_MaxSize";
            this.numericUpDown_MaxSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox_keepDeleted
            // 
            resources.ApplyResources(this.checkBox_keepDeleted, "checkBox_keepDeleted");
            this.checkBox_keepDeleted.Checked = true;
            this.checkBox_keepDeleted.CheckState = CheckState.Checked;
            this.checkBox_keepDeleted.Name = "checkBox_keepDeleted";
            this.checkBox_keepDeleted.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.SteelBlue;
            this.label4.ForeColor = Color.White;
            this.label4.MaximumSize = new Size(341, 1);
            this.label4.MinimumSize = new Size(341, 1);
            this.label4.Name = "label4";
            // 
            // OptionSettingsDlg
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox_keepDeleted);
            this.Controls.Add(this.numericUpDown_MaxSize);
            this.Controls.Add(this.button_removeFile);
            this.Controls.Add(this.checkBox_maxSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_BrowseBin);
            this.Controls.Add(this.textBox_BinFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Output_Condition);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Help);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.label_FolderPath);
            this.Controls.Add(this.textBox_ErrorFolder);
            this.Controls.Add(this.button_ClearHistory);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.checkBox_AutoLaunch);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionSettingsDlg";
            this.KeyDown += new KeyEventHandler(this.OptionSettingsDlg_KeyDown);
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_MaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
