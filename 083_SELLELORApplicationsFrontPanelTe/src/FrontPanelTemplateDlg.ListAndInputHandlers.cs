/*
 * Part of a WinForms dialog that edits workflow templates on a device through a SOAP controller.
 * It loads the device's workflow list into the typed dataset's DataTable1, deletes the selected
 * workflows with one controller session per row, keeps the instruction-message combo at four fixed
 * entries plus user messages, and rebuilds the file-type and quality lists when the source or file
 * type changes. Text-changed handlers strip characters outside each field's allowed set, and help
 * opens from a button or F1. Each device call follows the same order: create a controller,
 * controllerInit, the request, then controllerLogout, and the caller stops early when init or
 * logout fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using SELLELOR.Applications.FrontPanelTemplate;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using log4net;
using SELLELOR.Data.DeviceInfoData;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    public partial class FrontPanelTemplateDlg : Form
    {
        #region | Private fields |
        #endregion

        #region | Private Methods |
        /// <summary>
        /// Returns true once every workflow from the device has been added to DataTable1. It
        /// returns false when controllerInit or controllerLogout fails, or when anything throws; in
        /// that last case it logs the error and shows the authentication error message first.
        /// </summary>
        private bool getWorkFlowData()
        {
            try
            {
                logger.Debug("FrontPanelTemplateDlg : getWorkFlowData() was called...");
                ISoapContoller controller = new HPSoapController(m_deviceSettingsValue, nPortNum);
                List<WorkflowSettingsValue> lstWorkflowSettingsValue = new List<WorkflowSettingsValue>();
                string strPublicity = null;
                string strAccessPermission = null;

                // toDefault runs before the device is contacted, so the dialog is reset even when
                // init or the request fails afterwards.
                toDefault();
                if (!controllerInit(controller))
                {
                    return false;
                }
                lstWorkflowSettingsValue = controller.GetWorkflowList();
                // Logout runs before any row is added, so if logout fails the fetched list is
                // thrown away and the table gets no new rows.
                if (!controllerLogout(controller))
                {
                    return false;
                }
                foreach (WorkflowSettingsValue wfSettings in lstWorkflowSettingsValue)
                {
                    strPublicity = null;
                    strAccessPermission = null;

                    // Yes maps to combo item 1 and No to item 0; any other value leaves
                    // strPublicity null, and the row is still added with that null.
                    switch (wfSettings.PublicityData)
                    {
                        case WorkflowSettingsValue.Publicity.Yes:
                            strPublicity = comboBox_Publicity.Items[1].ToString();
                            break;
                        case WorkflowSettingsValue.Publicity.No:
                            strPublicity = comboBox_Publicity.Items[0].ToString();
                            break;
                    }
                    // Privateallow maps to PASSWORD, Allow to FREE, and every other value,
                    // including ones added later to the enum, falls through to OTHER.
                    switch (wfSettings.AccessPermissionData)
                    {
                        case WorkflowSettingsValue.AccessPermission.Privateallow:
                            strAccessPermission = PASSWORD;
                            break;
                        case WorkflowSettingsValue.AccessPermission.Allow:
                            strAccessPermission = FREE;
                            break;
                        default:
                            strAccessPermission = OTHER;
                            break;
                    }
                    //NとYのcboBoxSourceFileには違いがある
                    workflowSettingsDataSet.DataTable1.AddDataTable1Row(
                        wfSettings.WorkflowNumber,
                        wfSettings.WorkflowName,
                        wfSettings.OwnerName,
                        strPublicity,
                        "",        //パスワード（設定させないので何にもついれない）
                        "",        //ｼｪｱﾌｫﾙﾀﾞ
                        "",        //ﾛｸﾞｲﾝﾕｰｻﾞ
                        "",        //ﾛｸﾞｲﾝﾊﾟｽﾜｰﾄﾞ
                        "",        //ﾌﾟﾛﾄｺﾙ
                        1,         //ﾌﾟﾛﾄｺﾙ
                        1,         //ﾌｧｲﾙ名
                        "",        //ﾌｧｲﾙ名
                        0,         //ﾌｧｲﾙ形式
                        1,         //カラー基軸
                        0,         //解像度
                        0,         //白黒画質
                        0,         //ｶﾗｰ画資
                        2,         //宛先内容
                        strAccessPermission,        //公開アクセス
                        false);
                }
                // Clears any selection in the workflow data list grid after the load, so no item
                // there looks selected.
                foreach (DataGridViewRow item in dataGridView_WorkflowDataList.SelectedRows)
                {
                    item.Selected = false;
                }
                logger.Debug("FrontPanelTemplateDlg : getWorkFlowData() Finish");
                return true;
            }
            catch (Exception exception)
            {
                // Every failure, whether from the controller or from building rows, ends up here
                // and is shown to the user as the same authentication error.
                logger.Error("FrontPanelTemplateDlg : getWorkFlowData(): ex = " + exception.Message);
                MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 指示メッセージ選択肢にユーザ固有の設定メッセージを追加する
        /// </summary>
        private void updateComboMessage()
        {
            // Trims the combo to its four fixed entries, then appends the user's saved messages,
            // stopping at nMAXMESSAGE of them.
            List<string> readList = readComboListData();
            int count = comboBox_InstructionMessage.Items.Count;
            // count is read once and index 4 is removed each time. With 7 items, i runs 4, 5, 6,
            // so three removals leave the first four. With four or fewer items the loop does not
            // run.
            for (int i = 0 + 4; i < count; i++)
            {
                //前4つ以外を削除
                comboBox_InstructionMessage.Items.RemoveAt(0 + 4);
            }

            // A null list from readComboListData adds nothing, which leaves only the fixed
            // entries.
            if (readList != null)
            {
                int intMsgCount = 0;

                foreach (string readItem in readList)
                {
                    //最大16件
                    if (intMsgCount >= nMAXMESSAGE)
                    {
                        return;
                    }
                    comboBox_InstructionMessage.Items.Add(readItem);
                    intMsgCount++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the color file-type list when the source choice changes. Index 0 shows every
        /// entry of slstDefaultFileType; any other index drops the entry equal to element 2. The
        /// old selection is then remapped onto the new list.
        /// </summary>
        private void comboBox_byFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nFiletype = -1;
            int nQuality = -1;
            nFiletype = comboBox_filetype_Color.SelectedIndex;
            nQuality = comboBox_quality_Color.SelectedIndex;
            comboBox_filetype_Color.Items.Clear();
            if (comboBox_byFile.SelectedIndex == 0)
            {
                foreach (string strFiletype in slstDefaultFileType)
                {
                    comboBox_filetype_Color.Items.Add(strFiletype);
                }
                // Coming from the reduced list, old index 2 is the original element 3, because
                // element 2 was missing. Its position in the full list is 3.
                if (nFiletype == 2)
                {
                    nFiletype = 3;
                }
            }
            else
            {
                // Filtering compares values, so any entry whose text equals element 2 is dropped
                // too, not just the one at position 2.
                foreach (string strFiletype in slstDefaultFileType)
                {
                    if (strFiletype != slstDefaultFileType[2])
                    {
                        comboBox_filetype_Color.Items.Add(strFiletype);
                    }
                }
                // Going to the reduced list: old index 3 moves down to 2, and old index 2, whose
                // entry is removed, falls back to 0. Indexes 0 and 1 keep their positions.
                if (nFiletype == 2)
                {
                    nFiletype = 0;
                }
                else if (nFiletype == 3)
                {
                    nFiletype = 2;
                }
            }
            // Setting the file type index can raise comboBox_filetype_Color_SelectedIndexChanged,
            // which rebuilds the quality list. For that reason the quality index saved at the
            // start is applied again afterwards.
            comboBox_filetype_Color.SelectedIndex = nFiletype;
            comboBox_quality_Color.SelectedIndex = nQuality;
        }

        /// <summary>
        /// Rebuilds the quality list for the chosen color file type. The special type (index 3 in
        /// the full list, 2 in the reduced list, the same entry after remapping) gets three fixed
        /// qualities and locks resolution. Any other type gets slstDefaultQuality.
        /// </summary>
        private void comboBox_filetype_Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nQuality = comboBox_quality_Color.SelectedIndex;
            bool bDefaultQuality = false;
            // True only when the current list is the three-item special list, found by checking
            // whether its first item is the IDS_QUALITY5 text. The old index then belongs to that
            // short list and cannot be carried over.
            if (comboBox_quality_Color.Items.Count > 0
                && comboBox_quality_Color.Items[0].ToString().Equals(resmgr.GetString("IDS_QUALITY5")))
            {
                bDefaultQuality = true;//リストアップ時にはデフォルトで用意しているもののみ. 代理人使用はデフォルト使用. OTHERも含まれない。
            }
            comboBox_quality_Color.Items.Clear();
            // Resolution is enabled again on every call, so it is only locked while the special
            // type stays selected.
            comboBox_Resolution.Enabled = true;
            if (comboBox_byFile.SelectedIndex == 0)
            {
                if (comboBox_filetype_Color.SelectedIndex == 3)
                {
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY5"));//highcompress
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY3"));//normal
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY1"));//imagepriority
                    // Selects the middle of the three qualities, and resolution is forced to index
                    // 1 and disabled.
                    comboBox_quality_Color.SelectedIndex = 1;
                    comboBox_Resolution.SelectedIndex = 1;
                    comboBox_Resolution.Enabled = false;
                }
                else
                {
                    foreach (string strQuality in slstDefaultQuality)
                    {
                        comboBox_quality_Color.Items.Add(strQuality);
                    }
                    // Leaving the special list selects default quality index 2. Otherwise the
                    // previous index is kept, so a quality carries over between two ordinary file
                    // types.
                    if (bDefaultQuality)
                    {
                        comboBox_quality_Color.SelectedIndex = 2;
                    }
                    else
                    {
                        comboBox_quality_Color.SelectedIndex = nQuality;
                    }
                }
            }
            else
            {
                // Same rule as the index 0 branch, but the special type sits at index 2 because
                // the reduced list has one entry fewer.
                if (comboBox_filetype_Color.SelectedIndex == 2)
                {
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY5"));
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY3"));
                    comboBox_quality_Color.Items.Add(resmgr.GetString("IDS_QUALITY1"));
                    comboBox_quality_Color.SelectedIndex = 1;
                    comboBox_Resolution.SelectedIndex = 1;
                    comboBox_Resolution.Enabled = false;
                }
                else
                {
                    foreach (string strQuality in slstDefaultQuality)
                    {
                        comboBox_quality_Color.Items.Add(strQuality);
                    }
                    if (bDefaultQuality)
                    {
                        comboBox_quality_Color.SelectedIndex = 2;
                    }
                    else
                    {
                        comboBox_quality_Color.SelectedIndex = nQuality;
                    }
                }
            }
        }
        #endregion

        #region | Event Handlers (Form) |
        /// <summary>
        /// Forwards to the selection-changed handler with the same sender and args, so a click on
        /// cell content is handled even when the selection itself did not change.
        /// </summary>
        private void dataGridView_WorkflowSettings_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_WorkflowSettings_SelectionChanged(sender, e);//ダブルクリックで何にもならない対策. CellClick:シングルクリック、CellDoubleClick:ダブルクリック、CellContentClick:シングルクリック＋ダブルクリック
        }

        /// <summary>
        /// Deletes each selected workflow on the device, then marks its row deleted in DataTable1.
        /// It returns without doing anything when no row is selected, and stops when the access
        /// check fails. Any exception ends the whole operation with one logged error and one
        /// message.
        /// </summary>
        private void button_DeleteWorkflow_Click(object sender, EventArgs e)
        {
            logger.Debug("FrontPanelTemplateDlg : button_DeleteWorkflow_Click() was called...");
            try
            {
                errorCancel();
                if (dataGridView_WorkflowSettings.SelectedRows.Count <= 0)
                {
                    return;
                }
                // Authentication settings and the login user are refreshed before
                // checkAccessCondition, so the check uses current values.
                checkAuthentication();//認証設定対応
                getLoginUser();
                if (!checkAccessCondition(false, true))
                {
                    return;
                }

                ISoapContoller controller;
                WorkflowSettingsDataSet.DataTable1Row drRecord;
                // Each row opens and closes its own controller session. If init or logout fails
                // for one row, the method returns at once; rows deleted before that stay deleted
                // and later rows are not tried.
                foreach (DataGridViewRow row in dataGridView_WorkflowSettings.SelectedRows)
                {
                    // DataTable2 and DataTable3 are cleared before each deletion.
                    workflowSettingsDataSet.DataTable2.Clear();
                    workflowSettingsDataSet.DataTable3.Clear();
                    controller = new HPSoapController(m_deviceSettingsValue, nPortNum);
                    if (!controllerInit(controller))
                    {
                        return;
                    }

                    try
                    {
                        // Cell 0 is used as the workflow number and also as the key for Rows.Find
                        // below. Cell 4 is passed as the second argument.
                        controller.DeleteWorkflowData(Convert.ToInt32(row.Cells[0].Value), row.Cells[4].Value.ToString());
                    }
                    catch (Exception)
                    {
                        // Logs out so the session is not left open, then rethrows so the outer
                        // catch reports the error.
                        controllerLogout(controller);
                        throw;
                    }

                    if (!controllerLogout(controller))
                    {
                        return;
                    }
                    //削除事象を通知するため、行を削除する。
                    drRecord = (WorkflowSettingsDataSet.DataTable1Row)workflowSettingsDataSet.DataTable1.Rows.Find(Convert.ToInt32(row.Cells[0].Value));
                    drRecord.Delete();//foreachのままだと、‘コレクションが変更されました。列挙操作は実行されない可能性があります。’でｽﾛｰ。
                }

                //行番号修正
                if (dataGridView_WorkflowSettings.RowCount <= 0)
                {
                    toDefault();
                }
                else
                {
                    dataGridView_WorkflowSettings.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("FrontPanelTemplateDlg : button_DeleteWorkflow_Click(): ex = " + ex.Message);
                MessageBox.Show(this, resmgr.GetString("exc_authenticate_publicity"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The delete item is enabled only while at least one workflow row is selected, which
        /// matches the early return in the delete handler.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            if (dataGridView_WorkflowSettings.SelectedRows.Count <= 0)
            {
                deleteWorkflowToolStripMenuItem.Enabled = false;
            }
            else
            {
                deleteWorkflowToolStripMenuItem.Enabled = true;
            }
        }

        private void deleteWorkflowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //コンテキストメニューの削除についてはボタンの削除を呼ぶ。
            button_DeleteWorkflow_Click(sender, e);
        }

        /// <summary>
        /// With no selected row in the data list, the whole menu is disabled instead of single
        /// items.
        /// </summary>
        private void contextMenuStrip2_Opened(object sender, EventArgs e)
        {
            if (dataGridView_WorkflowDataList.SelectedRows.Count <= 0)
            {
                contextMenuStrip2.Enabled = false;
            }
            else
            {
                contextMenuStrip2.Enabled = true;
            }
        }
        /// <summary>
        /// These menu items only forward to the matching button handlers, so the menu and the
        /// buttons behave the same.
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_DataListUP_Click(sender, e);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_DataListDown_Click(sender, e);
        }

        private void deleteWorkflowItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRemove_Click(sender, e);
        }

        /// <summary>
        /// Same rule as the data list menu, applied to the item list grid.
        /// </summary>
        private void contextMenuStrip3_Opened(object sender, EventArgs e)
        {
            if (dataGridView_ItemList.SelectedRows.Count <= 0)
            {
                contextMenuStrip3.Enabled = false;
            }
            else
            {
                contextMenuStrip3.Enabled = true;
            }
        }

        private void moveUpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            button_itemUP_Click(sender, e);
        }

        private void moveDownToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            button_itemDown_Click(sender, e);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Delete_Click(sender, e);
        }




        //ワークフローデータ選択時のイベントハンドラー
        private void dataGridView_WorkflowSettings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_WorkflowSettings_SelectionChanged(sender, e);//ダブルクリックで何にもならない対策. CellClick:シングルクリック、CellDoubleClick:ダブルクリック、CellContentClick:シングルクリック＋ダブルクリック
        }

        #endregion

        #region | Event Handlers (Text changed) |

        //--------------Text changed--------------
        private void textBox_WorkflowName_TextChanged(object sender, EventArgs e)
        {
            // Allows any UTF-16 code unit except U+0000, testing one character at a time. A
            // failing character is removed and the caret set at its position. Assigning Text
            // raises this handler again, which rescans the shorter text.
            Regex r = new Regex("^[\\u0001-\\uFFFF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_OwnerName_TextChanged(object sender, EventArgs e)
        {
            // Allows U+0001–U+0009 and U+000B–U+07FF. Line feed (U+000A) is removed, and so is
            // anything from U+0800 up, such as kana or kanji.
            Regex r = new Regex("^[\\u0001-\\u0009\\u000B-\\u07FF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            // The flag is set on every change, including changes made by this filter, before
            // filtering. Only printable ASCII 0x20–0x7E is kept.
            m_bPublicityPWChanged = true;
            Regex r = new Regex("^[\\x20-\\x7Ey]*$");//ASCII（制御文字以外）
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_IPaddress_TextChanged(object sender, EventArgs e)
        {
            // Keeps only printable ASCII 0x20–0x7E, using the same per-character removal as the
            // other fields.
            Regex r = new Regex("^[\\x20-\\x7Ey]*$");//ASCII（制御文字以外）
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        /// <summary>
        /// Caps the share folder at 80 Shift-JIS bytes by removing the character just before the
        /// caret until the text fits; with the caret at 0, the first character goes. For example,
        /// 41 full-width characters count 82 bytes: one removal leaves 80 and the loop stops.
        /// </summary>
        private void textBox_ShareFolder_TextChanged(object sender, EventArgs e)
        {
            //文言変更コードでlengthが100ｵｰﾊﾞになるので無限ﾙｰﾌﾟ回避のためにｲﾍﾞﾝﾄを外す
            ((TextBox)sender).TextChanged -= new EventHandler(textBox_ShareFolder_TextChanged);

            //文言に特殊文字が入る可能性を鑑み、sjisの80バイト以内で制御する。
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift-jis");
            // The handler is detached above and attached again after this loop, so each Text
            // assignment here does not raise the handler again.
            while (80 < sjisEnc.GetByteCount(((TextBox)sender).Text))
            {
                int frontIx = ((TextBox)sender).SelectionStart - 1;
                if (frontIx < 0)
                {
                    frontIx = 0;
                }
                ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(frontIx, 1);
                ((TextBox)sender).SelectionStart = frontIx;
            }
            //ｲﾍﾞﾝﾄを外した部分を元に戻す
            ((TextBox)sender).TextChanged += new EventHandler(textBox_ShareFolder_TextChanged);
        }

        private void textBox_LoginUserName_TextChanged(object sender, EventArgs e)
        {
            // Same allowed range as the owner name: line feed and every character from U+0800 up
            // are removed.
            Regex r = new Regex("^[\\u0001-\\u0009\\u000B-\\u07FF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_LoginPassword_TextChanged(object sender, EventArgs e)
        {
            // Marks the login password changed before filtering, using the same character range as
            // the login user name.
            m_bLoginUserPWChanged = true;
            Regex r = new Regex("^[\\u0001-\\u0009\\u000B-\\u07FF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_FileName_TextChanged(object sender, EventArgs e)
        {
            // Works the other way from the other fields: characters matching this set are removed
            // and everything else stays. Backslash and colon are not in the set and are kept.
            Regex r = new Regex("[\\x2F\\x2A\\x3F\\x22\\x3C\\x3E\\x7C]+");// / * ? " < > |
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void textBox_IndexItemName_TextChanged(object sender, EventArgs e)
        {
            // Same filter as the workflow name: every character except U+0000 is kept.
            Regex r = new Regex("^[\\u0001-\\uFFFF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).TextLength; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }

        private void comboBox_InstructionMessage_TextChanged(object sender, EventArgs e)
        {
            // Same filter applied to the combo's editable text, so a typed instruction message is
            // cleaned like the text boxes.
            Regex r = new Regex("^[\\u0001-\\uFFFF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((ComboBox)sender).Text.Length; i++)
            {
                if (!r.IsMatch(((ComboBox)sender).Text[i].ToString()))
                {
                    ((ComboBox)sender).Text = ((ComboBox)sender).Text.Remove(i, 1);
                    ((ComboBox)sender).SelectionStart = i;
                }
            }
        }

        #endregion

        #region | Event Handlers (Help) |
        /// <summary>
        /// ヘルプページ遷移対応
        /// Handles the Click event of the button_Help control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void button_Help_Click(object sender, EventArgs e)
        {
            showHELP();//ヘルプページ遷移対応
        }

        /// <summary>
        /// Handles the KeyDown event of the FrontPanelTemplateDlg control.
        /// ヘルプページ遷移対応
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void FrontPanelTemplateDlg_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 opens help; every other key passes through unchanged.
            if (e.KeyCode == Keys.F1)
            {
                showHELP();
            }
        }

        /// <summary>
        /// ヘルプページ遷移対応
        /// </summary>
        private void showHELP()
        {
            try
            {
                // The help file path is the application base directory joined directly with the
                // help_path resource string, and the fixed topic inside that file is opened.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + resmgr.GetString("help_path");
                Help.ShowHelp(this, filePath, HelpNavigator.Topic, "72135.html");
            }
            catch (Exception exception)
            {
                // Failures are only logged, and the user sees no message.
                logger.Error("MainList: button_Help_Click : ex = " + exception.Message);
            }
        }
        #endregion


        #region | Event Handlers (ItemList) |
        /// <summary>
        /// Same filter as the workflow name, applied to the item list text box.
        /// </summary>
        private void textBox_ItemList_TextChanged(object sender, EventArgs e)
        {
            Regex r = new Regex("^[\\u0001-\\uFFFF]*$");//HEX（UNICODE（Little endian））UTF-16Eのみ
            for (int i = 0; i < ((TextBox)sender).Text.Length; i++)
            {
                if (!r.IsMatch(((TextBox)sender).Text[i].ToString()))
                {
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i, 1);
                    ((TextBox)sender).SelectionStart = i;
                }
            }
        }
        #endregion

        /// <summary>
        /// Delete pressed while the list is dropped down removes the highlighted user message. The
        /// first four fixed entries, and the case of no selection (−1), are left alone.
        /// </summary>
        private void comboBox_InstructionMessage_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (comboBox_InstructionMessage.DroppedDown && e.KeyCode == Keys.Delete)
                {
                    int selectedIndex = comboBox_InstructionMessage.SelectedIndex;
                    //前4つ（システム）文字列以外削除可
                    if (selectedIndex >= 0 + 4)
                    {
                        // The dropdown is closed before removal, and the previous entry is
                        // selected afterwards. Since the removed index is at least 4, the new
                        // index is at least 3 and always valid. Handled stops Delete from also
                        // editing the combo text.
                        comboBox_InstructionMessage.DroppedDown = false;
                        comboBox_InstructionMessage.Items.RemoveAt(selectedIndex);
                        comboBox_InstructionMessage.SelectedIndex = selectedIndex - 1;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error("MainList: comboBox_InstructionMessage_KeyDown : ex = " + exception.Message);
            }
        }

        #region | Windows Form Designer generated code |

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
