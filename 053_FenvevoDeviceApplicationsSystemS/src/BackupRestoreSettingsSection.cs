/*
 * Drives a backup/restore settings section. The user picks all or custom backup targets, ticks
 * target checkboxes, and fills in SMB server, encryption password, notification email and
 * auto-backup schedule fields. InitSectionEntity first runs initializeElements, which tags panels
 * with numeric property IDs, registers input checkers, loads the backup target list and
 * user-information items through the flow controller, and builds tooltips. Only then does the
 * builder create the section entity. Property 60635 is rendered and read here as a list of
 * BackupTargetData matched against checkbox Tag strings, while every other property goes to the
 * base class. FinishLoading and the change handlers keep dependent controls enabled or disabled,
 * and report changed property IDs to the owning SectionsDialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class BackupRestoreSettingsSection : PropSectionControl
    {
        private const string _sectionId = "Backup/restore section";
        private readonly BackupRestoreSectEntBuilder _sectionEntityBuilder = new BackupRestoreSectEntBuilder();
        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Starts at -1 like the other list entities here; nothing in this class reads or assigns
        /// it after construction.
        /// </summary>
        ListPropertyEntity autoBackup = new ListPropertyEntity(-1);
        ListPropertyEntity autoBackupWeekly = new ListPropertyEntity(-1);
        /// <summary>
        /// Its ValuesPropertyId is set in initializeElements and it is loaded there; its Values
        /// then feed BackupTargetList.
        /// </summary>
        ListPropertyEntity backupTarget = new ListPropertyEntity(-1);
        /// <summary>
        /// Holds the target names the device reports. renderTargetData uses it to enable matching
        /// panels when a property has no list value, and the tooltip builder uses it to decide
        /// whether to add the custom box line.
        /// </summary>
        List<string> BackupTargetList = new List<string>();
        List<string> UserInformationItems = new List<string>();
        ListPropertyEntity userInformationFlag = new ListPropertyEntity(-1);
        /// <summary>
        /// Becomes true only when the user-information list loads with non-null Values. It selects
        /// the tooltip branch and the checkbox caption.
        /// </summary>
        bool isUserInformationSupported = false;

        public override string SectionId
        {
            get { return _sectionId; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        /// <summary>
        /// cpnlSection exists only after InitializeComponent has run, so the PanelExpanding
        /// subscription must come after that call.
        /// </summary>
        public BackupRestoreSettingsSection()
        {
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Tags, value checkers and the loaded target and user-information lists must exist
            // before the builder creates the entity and rendering starts.
            initializeElements();
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
        /// <summary>
        /// Casts every element to T and tests membership with default equality, so a null sequence
        /// gives false. An element that is not a T makes Cast throw.
        /// </summary>
        private static bool Exists<T>(T search, IEnumerable items) where T : class
        {
            bool result = false;

            if (items != null)
            {
                result = items.Cast<T>().Contains(search);
            }
            return result;
        }
        public override void StartLoading()
        {
            base.StartLoading();
        }
        public override void FinishLoading()
        {
            // Enabled states are derived from the values rendered during loading.
            // EnableDisableLabels runs after the base finishes, so its heading visibility and
            // enablement are the last applied in this method.
            UpdateControlStates();
            base.FinishLoading();

            EnableDisableLabels();
        }

        private void UpdateControlStates()
        {
            updatebackupModeState();
            updatetargetDataModeState();
            updateAutoBackupState();
        }
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            try
            {

                // Every property's rendered flag is saved and cleared so that only the requested
                // property is treated as rendered. The saved flags are then restored by index. For
                // flags [true, false, true] the list is cleared, the one property is rendered, the
                // three flags are put back, and the rendered property is then marked true.
                SectionEntity se = GetSectionEntity();

                List<bool> Rendered = new List<bool>();

                foreach (PropertyEntity p in se.Properties)
                {
                    Rendered.Add(p.IsPropertyRendered);
                    p.IsPropertyRendered = false;

                }

                // The target data property holds a list of BackupTargetData rather than a single
                // value, so it bypasses the base renderer.
                if (property.PropertyID == 60635)
                {
                    renderTargetData(property);
                }
                else
                {
                    base.RenderPropertyValue(property);
                }
                //Restore the previously saved properties' rendered flags
                //this is mandatory since some clients may want to render piecewise
                //	i.e. a property for a section, then another property
                for (int i = 0; i < Rendered.Count; i++)
                {
                    // Restoring by index assumes se.Properties still has the same count and order
                    // it had when the flags were saved.
                    se.Properties[i].IsPropertyRendered = Rendered[i];
                }

                property.IsPropertyRendered = true;
            }
            catch (Exception ex)
            {
                // Any failure is only logged with its stack trace, so the flags may stay cleared
                // if an exception hits before the restore loop.
                _logger.Error("BackupRestoreSettingsSection -> RenderPropertyValue:" + ex.StackTrace);

            }
        }

        public void renderTargetData(PropertyEntity property)
        {
            // This runs first so the include-document checkboxes match the current
            // user-information checkbox before values are applied. Applying those values can then
            // fire targetDataChanged again.
            updatetargetDataModeState();

            IEnumerable valuesList = property.Value as IEnumerable;

            // Each child of panelTargetData is compared with every list entry. A panel is enabled
            // when its Tag string equals the entry's TargetData, and its first child checkbox
            // takes the entry's IsChecked. lblItems has no children and is not a Panel, so it is
            // skipped.
            foreach (Control ctrl in panelTargetData.Controls)
            {
                if (valuesList != null)
                {
                    foreach (object ob in valuesList)
                    {

                        BackupTargetData backupTargetData = new BackupTargetData();
                        backupTargetData = ob as BackupTargetData;

                        if (ctrl is Panel)
                        {
                            Panel panel = (Panel)ctrl;
                            if (backupTargetData.TargetData.Equals(panel.Tag.ToString()))
                            {
                                panel.Enabled = true;
                            }
                        }

                        if (ctrl.HasChildren && ctrl.Controls[0] is CheckBox)
                        {
                            CheckBox chkBox = (CheckBox)ctrl.Controls[0];
                            if (backupTargetData.TargetData.Equals(chkBox.Tag.ToString()))
                            {
                                chkBox.Checked = backupTargetData.IsChecked;
                            }
                        }
    
                    }
                }
                else
                {
                    // With no list value, panels are enabled by name from the device's target list
                    // and checkbox states are left untouched. Panels are only ever enabled here,
                    // never disabled.
                    foreach (string td in BackupTargetList)
                    {
                        BackupTargetData backupTargetData = new BackupTargetData();
                        backupTargetData.TargetData = td;

                        if (ctrl is Panel)
                        {
                            Panel panel = (Panel)ctrl;
                            if (backupTargetData.TargetData.Equals(panel.Tag.ToString()))
                            {
                                panel.Enabled = true;
                            }
                        }
                    }
                }
            }

        }
        private bool isIABSupported()
        {
            // Owner must be a SectionsDialog, because its DeviceId supplies the model name checked
            // for individual address book support.
            string model = DeviceInfoMemoryDB.GetCorrectModelName(((SectionsDialog)Owner).DeviceId);
            return DeviceAddressBookIndividualController.CheckSupportedModel(model);
        }

        /// <summary>
        /// Searches depth-first: the root itself first, then each child subtree in Controls order,
        /// returning the first hit. Only string tags match, so the integer tags set in
        /// initializeElements are never found this way.
        /// </summary>
        public Control FindByTag(Control root, string tag)
        {
            if (root == null)
            {
                return null;
            }

            if (root.Tag is string && (string)root.Tag == tag)
            {
                return root;
            }

            return root.Controls.Cast<Control>()
                .Select(control => FindByTag(control, tag))
                .FirstOrDefault(c => c != null);
        }
        public void initializeElements()
        {
            // These integer tags are the same IDs that EnableDisableLabels and the change handlers
            // look up with GetPropertyById.
            pnlBackupMode.Tag = 60634;
            pnlSMBHostName.Tag = 60636;
            pnlSMBPath.Tag = 60637;
            pnlSMBPort.Tag = 60638;
            pnlSMBLogin.Tag = 60639;
            pnlSMBPassword.Tag = 60640;
            pnlNotifEmail.Tag = 60642;
            pnlEncryptionPassword.Tag = 60641;
            pnlAutoBackup.Tag = 60643;
            pnlWeekly.Tag = 60644;
            pnlHour.Tag = 60645;
            pnlMinute.Tag = 60646;

            TextBoxValueCharSetChecker smbHostNameChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.UniCodeQuotable);
            TextBoxValueCharSetChecker smbPathChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.U1);
            MailTextBoxCheker mailAddressChecker = new MailTextBoxCheker();

            smbHostNameChecker.RegisterTextBox(this.txtSMBHostName);
            smbPathChecker.RegisterTextBox(this.txtNotificationEmail);
            smbPathChecker.RegisterTextBox(this.txtEncryptionPassword);
            mailAddressChecker.RegisterTextBox(this.txtNotificationEmail);

            AddValueChecker(smbHostNameChecker);
            AddValueChecker(smbPathChecker);
            AddValueChecker(mailAddressChecker);
            // The target names come from a separate list property loaded on its own, ahead of the
            // section entity.
            backupTarget.ValuesPropertyId = 2157787;
            GetFlowController().LoadSingleProperty(backupTarget);
            BackupTargetList = backupTarget.Values;

            // This checker is registered through AddBeyondXByteValueChecker rather than
            // AddValueChecker.
            BeyondXByteStringEditBoxChecker smbPasswordChecker =
                    (new BeyondXByteStringEditBoxChecker(CharSets.CharPatterns.U1, 768, 128));
            smbPasswordChecker.RegisterTextBox(this.txtSMBLoginPassword);
            AddBeyondXByteValueChecker(smbPasswordChecker);

            // Checks the target checkboxes against the custom radio button, using lblItems as its
            // label.
            TargetDataValueChecker targetDataValueChecker = new TargetDataValueChecker(panelTargetData, rbCustom, lblItems);
            AddValueChecker(targetDataValueChecker);

            // The hour and minute checkers each take the other spinner, and they are added only in
            // multi-set style.
            if (MultiSetStyle)
            {
                NumericValueChecker numericHourValueChecker = new NumericValueChecker(numHour, numMinute, lblHour);
                NumericValueChecker numericMinuteValueChecker = new NumericValueChecker(numMinute, numHour, lblMin);

                AddValueChecker(numericHourValueChecker);
                AddValueChecker(numericMinuteValueChecker);
            }


            userInformationFlag.ValuesPropertyId = 2157900;
            GetFlowController().LoadSingleProperty(userInformationFlag);
            UserInformationItems = userInformationFlag.Values;
            // A non-null value list is the only signal that the user-information variant applies.
            // It switches the checkbox caption and the tooltip content.
            if(userInformationFlag.Values != null)
            {
                isUserInformationSupported = true;
                chkUserInfoBox.Text = LocalizeManager.GetLocalized("user_information");
            }

            // Tooltip text depends on isUserInformationSupported, BackupTargetList and
            // isIABSupported, so it must be built after the loads above. Any exception while
            // setting tooltips is swallowed, leaving them unset.
            try
            {
                toolTipUserInfoBox.SetToolTip(chkUserInfoBox, getToolTipDisplayUserInformationAndBox());
                toolTipUserInfoBox.SetToolTip(pnlUserInfoBox, getToolTipDisplayUserInformationAndBox());

                toolTipAutoBackup.SetToolTip(pnlAutoBackup, getToolTipDisplayAutoBackup());
                toolTipAutoBackup.SetToolTip(lblAutoBackup, getToolTipDisplayAutoBackup());
                toolTipAutoBackup.SetToolTip(cboAutoBackup, getToolTipDisplayAutoBackup()); 
            }
            catch (Exception )
            {
            }
            if(isIABSupported())
            {
                chkAddressBook.Text = LocalizeManager.GetLocalized("backup_restore_common_address_book");
            }
        }                              
       
        public override SectionEntity GetSaveSection()
        {
            return base.GetSaveSection();
        }
        /// <summary>
        /// When none of the grouped properties is ReadWrite, the group's heading panel is hidden in
        /// multi-set style and disabled otherwise. For example, with hour ReadOnly and minute
        /// ReadWrite, pnlBackupStartTime stays as it is. Each GetPropertyById result is
        /// dereferenced directly.
        /// </summary>
        private void EnableDisableLabels()
        {
            PropertyEntity smbHostName = GetPropertyById(60636);
            PropertyEntity smbPath = GetPropertyById(60637);
            PropertyEntity smbPortNum = GetPropertyById(60638);
            PropertyEntity smbLoginName = GetPropertyById(60639);
            PropertyEntity smbPassword = GetPropertyById(60640);
            PropertyEntity autoBackupHour = GetPropertyById(60645);
            PropertyEntity autoBackupMin = GetPropertyById(60646);

            if (MultiSetStyle)
            {
                if (smbHostName.Access != PropertyEntity.PropertyAccess.ReadWrite && smbPath.Access != PropertyEntity.PropertyAccess.ReadWrite &&
                        smbPortNum.Access != PropertyEntity.PropertyAccess.ReadWrite && smbLoginName.Access != PropertyEntity.PropertyAccess.ReadWrite &&
                        smbPassword.Access != PropertyEntity.PropertyAccess.ReadWrite)
                {
                    pnlSMBServerSettings.Visible = false;
                }

                if (autoBackupHour.Access != PropertyEntity.PropertyAccess.ReadWrite && autoBackupMin.Access != PropertyEntity.PropertyAccess.ReadWrite)
                {
                    pnlBackupStartTime.Visible = false;
                }
            }
            else
            {
                if (smbHostName.Access != PropertyEntity.PropertyAccess.ReadWrite && smbPath.Access != PropertyEntity.PropertyAccess.ReadWrite &&
                        smbPortNum.Access != PropertyEntity.PropertyAccess.ReadWrite && smbLoginName.Access != PropertyEntity.PropertyAccess.ReadWrite &&
                        smbPassword.Access != PropertyEntity.PropertyAccess.ReadWrite)
                {
                    pnlSMBServerSettings.Enabled = false;
                }

                if (autoBackupHour.Access != PropertyEntity.PropertyAccess.ReadWrite && autoBackupMin.Access != PropertyEntity.PropertyAccess.ReadWrite)
                {
                    pnlBackupStartTime.Enabled = false;
                }
            }


        }

        public void updatebackupModeState()
        {
            // Only the custom mode lets the user pick individual targets. Disabling
            // panelTargetData also makes every checkbox inside it report Enabled as false.
            if(rbCustom.Checked == true)
            {
                panelTargetData.Enabled = true;
            }
            else
            {
                panelTargetData.Enabled = false;
            }
        }

        public void updatetargetDataModeState()
        {
            if(chkUserInfoBox.Checked == true)
            {
                chkIncludeCustomBoxDoc.Enabled = true;
                chkIncludeFAXBoxDoc.Enabled = true;
            }
            else
            {
                // Clearing Checked raises CheckedChanged when a box was ticked, which re-enters
                // this method through targetDataChanged. The second pass finds both boxes already
                // false, so it stops there.
                chkIncludeCustomBoxDoc.Enabled = false;
                chkIncludeFAXBoxDoc.Enabled = false;
                chkIncludeCustomBoxDoc.Checked = false;
                chkIncludeFAXBoxDoc.Checked = false;
            }

        }
        public void updateAutoBackupState()
        {
            // "Weekly" enables the day, heading, hour and minute panels. "Daily" enables all of
            // them except the day panel. Any other text disables all four. An empty selection
            // disables them only in multi-set style and otherwise leaves them as they were.
            if (!string.IsNullOrEmpty(cboAutoBackup.SelectedLSString))
            {
                if (cboAutoBackup.SelectedLSString.Equals("Weekly"))
                {
                    pnlWeekly.Enabled = true;
                    pnlBackupStartTime.Enabled = true;
                    pnlHour.Enabled = true;
                    pnlMinute.Enabled = true;
                }
                else if (cboAutoBackup.SelectedLSString.Equals("Daily"))
                {
                    pnlWeekly.Enabled = false;
                    pnlBackupStartTime.Enabled = true;
                    pnlHour.Enabled = true;
                    pnlMinute.Enabled = true;
                }
                else
                {
                    pnlWeekly.Enabled = false;
                    pnlBackupStartTime.Enabled = false;
                    pnlHour.Enabled = false;
                    pnlMinute.Enabled = false;
                }
            }
            else
            {
                if (MultiSetStyle)
                {
                    pnlWeekly.Enabled = false;
                    pnlBackupStartTime.Enabled = false;
                    pnlHour.Enabled = false;
                    pnlMinute.Enabled = false;
                }
            }

        }
        

        protected override object GetPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == 60635)
            {
                // Builds one entry per target checkbox that reports Enabled, each holding the
                // checkbox Tag string and its Checked state. In all mode panelTargetData is
                // disabled, so every checkbox reports disabled and the list is empty. With the
                // user-information box unchecked, the two include-document boxes are left out.
                List<BackupTargetData> btdList = new List<BackupTargetData>();
                foreach (Control ctrl in panelTargetData.Controls)
                {
                    if (ctrl.HasChildren && ctrl.Controls[0] is CheckBox && ctrl.Controls[0].Enabled == true)
                    {
                        CheckBox chkBox = (CheckBox)ctrl.Controls[0];
                        if (chkBox.Enabled == true)
                        {
                            BackupTargetData btd = new BackupTargetData();
                            btd.TargetData = Convert.ToString(chkBox.Tag);
                            btd.IsChecked = chkBox.Checked;
                            btdList.Add(btd);
                        }
                    }
                }
                return btdList;
            }
            else
            {
                return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// Sets toolTipUserInfoBox.ToolTipTitle as a side effect and returns the body text. Each
        /// line ends with a newline.
        /// </summary>
        public string getToolTipDisplayUserInformationAndBox()
        {
            string userInfoAndBoxTipText = "";
            string toolTipTitleDefaultValue = LocalizeManager.GetLocalized("tooltipTextUserInfoAndBox");
            string toolTipTitleUIHDDRepDevice = LocalizeManager.GetLocalized("user_information");
            string tooltipTextFirstLine = LocalizeManager.GetLocalized("tooltipTextFirstLine");
            string tooltipTextLocalUserInfo = LocalizeManager.GetLocalized("tooltipTextLocalUserInfo");
            string tooltipTextJobAccountingInfo = LocalizeManager.GetLocalized("tooltipTextJobAccountingInfo");
            string tooltipTextCustomBox = LocalizeManager.GetLocalized("tooltipTextCustomBox");
            string tooltipTextFAXRelatedBox = LocalizeManager.GetLocalized("tooltipTextFAXRelatedBox");
            string tooltipTextFavorites = LocalizeManager.GetLocalized("tooltipTextFavorites");
            string tooltipTextDepartmentalAddressBook = LocalizeManager.GetLocalized("tooltipTextDepartmentalAddressBook");
            string tooltipTextLastLine = LocalizeManager.GetLocalized("tooltipTextLastLine");
  

            // The default branch always lists first line, local user info, job accounting, FAX
            // related box, favorites and last line. The custom box line is added when the target
            // list contains the custom box checkbox's Tag string, and the departmental address
            // book line when isIABSupported is true.
            if (!isUserInformationSupported)
            {
                toolTipUserInfoBox.ToolTipTitle = toolTipTitleDefaultValue;
                userInfoAndBoxTipText = tooltipTextFirstLine + Environment.NewLine +
                                        tooltipTextLocalUserInfo + Environment.NewLine +
                                        tooltipTextJobAccountingInfo + Environment.NewLine;
                if(BackupTargetList.Contains(chkIncludeCustomBoxDoc.Tag))
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextCustomBox + Environment.NewLine;
                }

                userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextFAXRelatedBox + Environment.NewLine;
                userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextFavorites + Environment.NewLine;
                if(isIABSupported())
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextDepartmentalAddressBook + Environment.NewLine;
                }
                userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextLastLine + Environment.NewLine;
            }
            else 
            {
                // Here lines are chosen by matching fixed English item names against the loaded
                // list. Items ["Local user information", "Favorites, Shortcuts, etc."] give first
                // line, local user info, then favorites, with no last line.
                toolTipUserInfoBox.ToolTipTitle = toolTipTitleUIHDDRepDevice;
                String LocalUserInfo = "Local user information";
                String JobAccInfo = "Job accounting information";
                String FavTip = "Favorites, Shortcuts, etc.";
                String IAB = "Departmental address book";
                userInfoAndBoxTipText = tooltipTextFirstLine + Environment.NewLine;

                if (UserInformationItems.Contains(LocalUserInfo))
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextLocalUserInfo + Environment.NewLine;
                }

                if(UserInformationItems.Contains(JobAccInfo))
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextJobAccountingInfo + Environment.NewLine;
                }

                if(UserInformationItems.Contains(FavTip))
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextFavorites + Environment.NewLine;
                }

                if(UserInformationItems.Contains(IAB))
                {
                    userInfoAndBoxTipText = userInfoAndBoxTipText + tooltipTextDepartmentalAddressBook + Environment.NewLine;
                }

            }
            return userInfoAndBoxTipText;
        }


        /// <summary>
        /// Also sets the auto-backup tooltip title. It is called once for each of the three
        /// controls, so the text is rebuilt every time.
        /// </summary>
        public string getToolTipDisplayAutoBackup()
        {
            string toolTipTitleAutoBackup = LocalizeManager.GetLocalized("tooltipTextAutoBackupHeader");
            string tooltipTextfirstline = LocalizeManager.GetLocalized("tooltipTextAutoBackupLine1");
            string tooltipTextsecondline = LocalizeManager.GetLocalized("tooltipTextAutoBackupLine2");
            string tooltipTextthirdline = LocalizeManager.GetLocalized("tooltipTextAutoBackupLine3");

            toolTipAutoBackup.ToolTipTitle = toolTipTitleAutoBackup;
            string autoBackupTipText = tooltipTextfirstline + Environment.NewLine +
                                    tooltipTextsecondline + Environment.NewLine +
                                    tooltipTextthirdline + Environment.NewLine;
            return autoBackupTipText;
        }

        #region events

        /// <summary>
        /// Marks the entity changed when it is found. The dialog is told in either case and
        /// receives whatever the lookup returned, including null.
        /// </summary>
        private void NotifyAboutPropertyChanged(int propertyId)
        {
            PropertyEntity changedProperty = GetPropertyById(propertyId);
            if (changedProperty != null)
            {
                changedProperty.IsChanged = true;
            }
            if (Owner is SectionsDialog)
            {
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(changedProperty);
            }
        }


        /// <summary>
        /// Both radio buttons fire this handler on every check change, including when one is being
        /// unchecked. The state is read from rbCustom alone, so the result is the same either way.
        /// </summary>
        private void backupModeChanged(object sender, EventArgs e)
        {
            updatebackupModeState();
        }

        /// <summary>
        /// Any target checkbox change re-applies the user-information dependency and marks the
        /// target data property changed.
        /// </summary>
        private void targetDataChanged(object sender, EventArgs e)
        {
            updatetargetDataModeState();
            NotifyAboutPropertyChanged(60635);
        }
        private void cboAutoBackup_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateAutoBackupState();
        }
        /// <summary>
        /// All mode is always valid. Custom mode needs at least one enabled and checked target box,
        /// so custom with every enabled box unchecked returns false.
        /// </summary>
        public bool isValid()
        {
            bool result = false;
            if(rbCustom.Checked == true)
            {
                foreach (Control ctrl in panelTargetData.Controls)
                {
                    if (ctrl.HasChildren && ctrl.Controls[0] is CheckBox && ctrl.Controls[0].Enabled == true)
                    {
                        CheckBox chkBox = (CheckBox)ctrl.Controls[0];
                        if(chkBox.Enabled == true && chkBox.Checked == true)
                            result = true;
                    }
                }
            }else
            {
                result = true;
            }
            return result;
        }

        private void numHourMinute_ValueChanged(object sender, EventArgs e)
        {
            // Either spinner marks both the hour and the minute properties changed, so the start
            // time is reported as a pair.
            NotifyAboutPropertyChanged(60645);
            NotifyAboutPropertyChanged(60646);
        }
        #endregion

    }
}
