/*
 * A read-only dialog showing three log records: the last backup run, the last successful backup
 * and the last restore. The controller-and-key constructor builds the controls, makes every nested
 * text box read-only, then asks the controller for each record and writes its fields through
 * AssignValue. A missing value shows as "---". When a backup's target is "USB", its free space
 * replaces the target name. On close, the form removes its key from the window manager when a key
 * was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.ResourceManager;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Applications.BackupRestore.Gui
{
    public partial class BackupRestoreLogs : Form
    {
        private UIController uicontroller;
        private readonly string dialogKey;
        private Form toCenterWith = null;
        public enum LOG_TYPE { BACKUP_LAST, BACKUP_SUCCESS, RESTORE};
        

        /// <summary>
        /// Builds the controls only. No controller or key is stored, so no values are loaded and
        /// closing removes no dialog entry.
        /// </summary>
        public BackupRestoreLogs(WizardParams pWizardParams)
        {
            InitializeComponent();

        }

        private void LoadValues()
        {
            BackupRestoreController.BackupRestoreValue br = new BackupRestoreController.BackupRestoreValue();

            //////// BACKUP LAST EXECUTION + SUCCESS /////////

            br = uicontroller.GetBackupLogHistory(LOG_TYPE.BACKUP_LAST);

            AssignValue(tbExecutionStartTime, br.StartTimeString);
            AssignValue(tbExecutionEndTime, br.EndTimeString);
            AssignValue(tbExecutionResult, br.Result);
            // The tooltip gets the raw Result, which may be null or empty, while the box itself
            // shows "---" in that case.
            toolTipBackupResult.SetToolTip(tbExecutionResult, br.Result);
            AssignValue(tbExecutionAutoManual, br.AutoManual);
            if(!string.IsNullOrEmpty(br.SaveTo) && br.SaveTo.Equals("USB"))
            {
                // Below 1024 the figure is shown as MB. Otherwise it is divided by 1024 and
                // rounded to one decimal as GB, so 2048 becomes "2GB".
                if (br.FreeSpace < 1024)
                    AssignValue(tbExecutionSaveTo, LocalizeManager.GetLocalized("log_free_space") + " " + br.FreeSpace.ToString() + "MB");
                else
                {
                    double free_space = Math.Round((br.FreeSpace / 1024), 1);
                    AssignValue(tbExecutionSaveTo, LocalizeManager.GetLocalized("log_free_space") + " " + free_space.ToString() + "GB");
                }
            }
            else
                AssignValue(tbExecutionSaveTo, br.SaveTo);
            
            BackupRestoreController.BackupRestoreValue bs = new BackupRestoreController.BackupRestoreValue();
            bs = uicontroller.GetBackupLogHistory(LOG_TYPE.BACKUP_SUCCESS);

            AssignValue(tbSuccessStartTime, bs.StartTimeString);
            AssignValue(tbSuccessEndTime, bs.EndTimeString);
            AssignValue(tbSuccessAutoManual, bs.AutoManual);
            if (!string.IsNullOrEmpty(bs.SaveTo) && bs.SaveTo.Equals("USB"))
            {
                if (bs.FreeSpace < 1024)
                    AssignValue(tbSuccessSaveTo, LocalizeManager.GetLocalized("log_free_space") + " " + bs.FreeSpace.ToString() + "MB");
                else
                {
                    double free_space = Math.Round((bs.FreeSpace / 1024), 1);
                    AssignValue(tbSuccessSaveTo, LocalizeManager.GetLocalized("log_free_space") + " " + free_space.ToString() + "GB");
                }
            }
            else
                AssignValue(tbSuccessSaveTo, bs.SaveTo);

            //////// RESTORE LAST EXECUTION /////////

            BackupRestoreController.BackupRestoreValue br2 = new BackupRestoreController.BackupRestoreValue();
            br2 = uicontroller.GetRestoreLogHistory();

            AssignValue(tbRestoreStartTime, br2.StartTimeString);
            AssignValue(tbRestoreEndTime, br2.EndTimeString);
            AssignValue(tbRestoreResult, br2.Result);
            toolTipRestoreResult.SetToolTip(tbRestoreResult, br2.Result);
            // A USB restore source is shown as a localized drive label, with no free-space figure,
            // unlike the backup rows.
            if (!string.IsNullOrEmpty(br2.SaveTo) && br2.SaveTo.Equals("USB"))
                AssignValue(tbRestoreSaveTo, LocalizeManager.GetLocalized("br_restore_usb_drive"));
            else
                AssignValue(tbRestoreSaveTo, br2.SaveTo);
            AssignValue(tbRestoreDataName, br2.Name);

        }

        /// <summary>
        /// Writes "---" for null or empty input, so blank log fields stay visibly marked.
        /// </summary>
        private void AssignValue(TextBox tb, string val)
        {
            if (!string.IsNullOrEmpty(val))
            {
                tb.Text = val;
                return;
            }

            tb.Text = "---";
        }
        

        /// <summary>
        /// Order matters: ReadOnlyProperties walks the controls InitializeComponent creates, and
        /// LoadValues needs uicontroller already set.
        /// </summary>
        public BackupRestoreLogs(UIController controller, string key)
        {
            InitializeComponent();
            WindowManager.WindowManager.SetFormIcon(this);

            uicontroller = controller;
            dialogKey = key;

            ReadOnlyProperties();
            LoadValues();
        }

        public Form ToCenterWith
        {
            get
            {
                return toCenterWith;
            }
            set
            {
                toCenterWith = value;
            }
        }

        public void FillParameters()
        {
        }

        public void ReadOnlyProperties()
        {
            foreach (TextBox tb in GetAllTextBoxControls(this))
            {
                tb.ReadOnly = true;
            }


        }
         
        /// <summary>
        /// Recurses depth-first, adding each child's nested text boxes before the child itself. It
        /// returns them typed as Control, and the caller's foreach casts them back to TextBox.
        /// </summary>
        IEnumerable<Control> GetAllTextBoxControls(Control container)
        {
            List<Control> controlList = new List<Control>();

            foreach (Control c in container.Controls)
            {
                controlList.AddRange(GetAllTextBoxControls(c));

                if (c is System.Windows.Forms.TextBox)
                    controlList.Add(c);
            }
                return controlList;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BackupRestoreLogs_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The key is null when the WizardParams constructor was used, so nothing is removed
            // then.
            if (dialogKey != null)
            {
                WindowManager.WindowManager.Instance().RemoveDialogWindow(dialogKey);
            }
        }
    }

        

}
