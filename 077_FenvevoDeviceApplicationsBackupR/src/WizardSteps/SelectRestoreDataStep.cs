/*
 * Lets the user pick which kinds of data to restore from the selected restore point and passes the
 * picks on as a BackupType list. Setting WizardParams checks each box whose Tag matches a type
 * stored in the restore point and re-checks earlier picks. It also enables or disables the two
 * box-document sub-options based on the user-box checkbox. On Next, every checked CheckBox
 * anywhere in the control tree becomes one BackupType valued by its Tag, so Tag strings must match
 * the restore point's values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.BackupRestoreController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceInfo;
using Fenvevo.Device.Services.DeviceSettings;
using com = Fenvevo.Device.Controllers;
using log4net;

using Fenvevo.Device.Services.CommonMultiSet;

using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using System.Globalization;


namespace Fenvevo.Device.Applications.BackupRestore.Gui.WizardSteps
{
    public partial class SelectRestoreDataStep : UserControl, IWizardStep
    {

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private FlowController flowCntroller = null;
        /// <summary>
        /// Rebuilt on each Next press by CheckedRestoreList and handed to the params only when at
        /// least one box is checked.
        /// </summary>
        List<BackupType> backupTypeList = new List<BackupType>();

        /// <summary>
        /// Each flag is set when the restore point lists the matching type; the custom-box and
        /// fax-box flags decide whether those sub-options may be enabled.
        /// </summary>
        private Boolean isUserBoxSupported;
        private Boolean isCustomBoxSupported;
        private Boolean isFaxBoxSupported;

        public SelectRestoreDataStep()
        {
            InitializeComponent();
        }

        public FlowController fController
        {
            get { return flowCntroller; }
            set { flowCntroller = value; }
        }
        private WizardParams wizardParams;
        public string Title { get { return LocalizeManager.GetLocalized("br_title_select_at_least_one"); } }

        public string Subtitle { get { return string.Empty; } }
        public Type NextStep { get { return typeof(PasswordStep); } }

       
        /// <summary>
        /// Back goes to RestoreStep whatever the action is.
        /// </summary>
        public Type PrevStep
        {
            get
            {
                if (wizardParams.Action != ActionType.Restore)
                {
                    return typeof(RestoreStep);
                }
                else
                {
                    return typeof(RestoreStep);
                }
            }
        }
       

        /// <summary>
        /// Refuses to move on when nothing is checked and shows an error box. When the current UI
        /// culture is right-to-left, the box uses right-aligned, right-to-left reading.
        /// </summary>
        public bool NextButtonClick()
        {
            if (!CheckedRestoreList())
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("noCheckedTargetDataError"), LocalizeManager.GetLocalized("br_operation_type_restore"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("noCheckedTargetDataError"), LocalizeManager.GetLocalized("br_operation_type_restore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return false;
            }
            wizardParams.BackupTypeList = this.backupTypeList;
            return true;
        }

        /// <summary>
        /// Walks every CheckBox in the tree and records each checked one by its Tag, not its text.
        /// With Device settings and Network settings checked, the list holds those two Tag values
        /// in control-tree order and the method returns true. With none checked, the list is empty
        /// and it returns false.
        /// </summary>
        private bool CheckedRestoreList()
        {
            var anyChecked = false;

            IEnumerable<Control> allCheckBoxControls = GetAllCheckBoxControls(this);

            backupTypeList = new List<com.BackupRestoreController.BackupType>();
            foreach (CheckBox chb in allCheckBoxControls)
            {
                if (chb.CheckState == CheckState.Checked)
                {
                    var backupType = new BackupType();
                    backupType.BackupTypeValue = chb.Tag.ToString();
                    backupType.BackupTypeSpecified = true;


                    backupTypeList.Add(backupType);
                    anyChecked = true;

                }

            }
            return anyChecked;
        }

        /// <summary>
        /// Asks the address book controller whether the params' model name is a supported model; if
        /// so, the address book box gets a different localized label.
        /// </summary>
        private bool isIABSupported()
        {
            return DeviceAddressBookIndividualController.CheckSupportedModel(wizardParams.ModelName);

        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }


        public WizardParams WizardParams
        {
            get
            {
                return wizardParams;
            }
            set
            {
                wizardParams = value;
                PopulateStep();

            }
        }

        /// <summary>
        /// Depth-first walk that adds each child's descendants before the child itself, so boxes
        /// nested inside panels are found too.
        /// </summary>
        private IEnumerable<Control> GetAllCheckBoxControls(Control container)
        {
            List<Control> list = new List<Control>();

            foreach (Control control in container.Controls)
            {
                list.AddRange(GetAllCheckBoxControls(control));

                if (control is CheckBox)
                    list.Add(control);
            }
            return list;
        }

        private void EnableDisableControls()
        {
           if (isIABSupported())
            {
                chkAddressBook.Text = LocalizeManager.GetLocalized("br_rest_common_address_book");
            }
           

           int selectedIndex = wizardParams.SelectedIndex;
            com.BackupRestoreController.BackupListValue selectedItemObj = wizardParams.SelectedRestorePoint;

            
            var listOfControls = new List<CheckBox>();
            // Requires a selected restore point, since its BackupList is read directly; that list
            // names the types the backup holds.
            List<com.BackupRestoreController.BackupType> selectedTypeItemList = selectedItemObj.BackupList;
            foreach (CheckBox cbox in GetAllCheckBoxControls(this))
            {
                listOfControls.Add(cbox);


            }


            // Each specified type in the restore point checks and enables the box whose Tag equals
            // its value, ignoring case. Types with no matching box are skipped.
            foreach (var backupType in selectedTypeItemList)
            {
                CheckBox checkBox = listOfControls.Find(delegate (CheckBox cb)
                {
                    return string.Equals(cb.Tag.ToString(), backupType.BackupTypeValue, StringComparison.OrdinalIgnoreCase);
                });

                if (checkBox != null && backupType.BackupTypeSpecified == true)
                {
                    checkBox.Enabled = true;
                    // Checking the user-box checkbox here fires its CheckedChanged handler,
                    // possibly before the sub-option flags below are set. That is why the state is
                    // updated again at the end.
                    checkBox.Checked = true;

                    if (checkBox.Tag.Equals("User information and box")){
                        isUserBoxSupported = true;
                    }
                    else if (checkBox.Tag.Equals("Include documents of Custom box"))
                    {
                        isCustomBoxSupported = true;
                    } else if (checkBox.Tag.Equals("Include documents of FAX related box"))
                    {
                        isFaxBoxSupported = true;
                    }
                   

                }
            }

            //Check the user selection also if loading provious page and changing options
            if (wizardParams.BackupTypeList != null)
            {
                // Re-checks picks kept in the params from an earlier pass, comparing each stored
                // value with the box's displayed text and ignoring case.
                foreach (var backupType in wizardParams.BackupTypeList)
                {
                    CheckBox checkBox = listOfControls.Find(delegate (CheckBox cb)
                    {
                        return string.Equals(cb.Text, backupType.BackupTypeValue, StringComparison.OrdinalIgnoreCase);
                    });
                    if (checkBox != null)
                    {
                        checkBox.Checked = true;

                    }
                }
            }
            // Runs after every flag is set, so the sub-options reflect the whole restore point
            // rather than the moment the user box was checked.
            updatetargetDataModeState();

        }

        private void PopulateStep()
        {
            // Cleared so no earlier list lingers; NextButtonClick builds a fresh one.
            backupTypeList = null;
            EnableDisableControls();

            EnableNextButton();
        }

        private void EnableNextButton()
        {
            // Next is always enabled here; an empty selection is rejected later in
            // NextButtonClick.
            wizardParams.Wizard.NextButtonEnable = true;
        }


        private void rbnSelectSubject_CheckedChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        private void chkUserInfoBox_CheckedChanged(object sender, EventArgs e)
        {
            updatetargetDataModeState();
        }

        /// <summary>
        /// Updates select state of the target data inside the user box, and also makes suboptions enabled or disabled
        /// </summary>
        public void updatetargetDataModeState()
        {
           
            // When the user box is unchecked, both document sub-options are disabled and
            // unchecked, so they drop out of the list built on Next. When it is checked, each
            // sub-option is enabled only if the restore point contains it; otherwise its enabled
            // state is left unchanged.
            if (chkUserInfoBox.Checked == true)
            {
                if (isCustomBoxSupported == true)
                {
                    chkIncludeCustomBoxDoc.Enabled = true;
                }
                if (isFaxBoxSupported == true)
                {
                    chkIncludeFAXBoxDoc.Enabled = true;

                }
            }
            else
            {
                chkIncludeCustomBoxDoc.Enabled = false;
                chkIncludeFAXBoxDoc.Enabled = false;
                chkIncludeCustomBoxDoc.Checked = false;
                chkIncludeFAXBoxDoc.Checked = false;
            }


        }
    }
}
