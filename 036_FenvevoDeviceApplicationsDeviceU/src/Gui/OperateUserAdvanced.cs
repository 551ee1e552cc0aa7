/*
 * A modal Windows Forms dialog that edits the advanced settings of one device user. It reads the
 * `UserValue` and the `UserModel`'s capability properties to fill combo boxes, text boxes, numeric
 * fields and restriction controls. When the operation button is clicked it writes the chosen
 * values back into that same `UserValue`. The constructor calls `PopulateControls`, which fills
 * each group only when the model's matching property is non-null, then calls `UpdateControls` to
 * work out which controls are enabled from the selected default operation and send screen.
 * Selection-change handlers rerun that logic. Permit/Prohibit All set every restriction at once,
 * and a native card-reader call fills the ID card field with lowercase hex. Where the model allows
 * deferring to the device, "Use device setting" is added at index 0; choosing it is saved as an
 * empty value with the SYSTEM flag, and any other choice as USER.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController.BusinessLogic;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

using log4net;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    public partial class OperateUserAdvanced : Form
    {
        /// <summary>
        /// Native card-reader entry point. The caller passes the first element of a byte buffer by
        /// reference so the native side writes into the array, and passes `length` by reference to
        /// receive the number of bytes written. `onRead` treats a return of 0 as success.
        /// </summary>
        [DllImport("OrangeEasyAPI.dll", EntryPoint = "GetCardID", CharSet = CharSet.Ansi)]
        private static extern int GetCardID(ref byte id, ref IntPtr length);

        bool isSSDDisk = true;
        string harddisk = "";
        string ramDiskMode = "";
        int SDCapapcity = -1;

        /// <summary>
        /// `operation` selects Add or Edit behaviour. `user` is edited in place and is the dialog's
        /// result. A null property on `model` marks the matching field as unsupported, which
        /// disables its controls and skips it on save.
        /// </summary>
        private UIController.UserOperations operation;
        private UserModel model;
        private UserValue user;
        private UIController uiController;

        /// <summary>
        /// Every checker in this list runs in `ValidateControls` before anything is saved;
        /// `a1checker` is the one registered for the ID card text box.
        /// </summary>
        private List<TextBoxValueChecker> checkers = new List<TextBoxValueChecker>();
        private TextBoxValueCharSetChecker a1checker;
        private ILog log = LogManager.GetLogger("fenvevo.log");
        private bool singleTarget;
        /// <summary>
        /// Set to true in the constructor. While it is true, `PopulateControls` keeps the external
        /// address book entry in the send screen list.
        /// </summary>
        private readonly bool _multiSet;
        /// <summary>
        /// Set to true in the constructor. It is one of the three conditions that must all hold
        /// before the default address book combo is enabled.
        /// </summary>
        private bool _existExternalAddressBook;

        /// <summary>
        /// These are the untranslated strings that `LocalizedString.Original` values are compared
        /// against. `constFavoritesApplication` is a combined operation entry; on save it resolves
        /// to `constProgram` or `constApplicationFavApp` through `cmbDefaultFavAppl`.
        /// </summary>
        private const string constProgram = "Program";
        private const string constApplication = "Application Extend";
        private const string constFavoritesApplication = "Favorites/Application";
        private const string constFavorites = "Favorites";
        private const string constApplicationFavApp = "Application";
        private const string none = "None";
        /// <summary>
        /// `AddressBook` and `ExtAddressBook` are the send screen entries that can enable the
        /// default address book combo. `UpdateControls` and
        /// `CmbDefaultSendScreenSelectedIndexChanged` choose between them.
        /// </summary>
        private const string AddressBook = "Address Book";
        private const string ExtAddressBook = "Ext Address Book";
        public const string RemovableMemory = "USB drive";
        public const string Home = "Home";
        public const string Documentbox = "Document box";
        public const string Custombox = "Custom box";
        public const string Jobbox = "Job box";

        // Define SYSTEM, USER, Use device setting String
        public const string ConstSystem = "SYSTEM";
        public const string ConstUser = "USER";
        public const string ConstUseDeviceSetting = "Use device setting";

        /// <summary>
        /// Throws for a null `model`, and for a null `user` in Edit mode; the user check runs only
        /// after `InitializeComponent`. All fields are assigned before `PopulateControls`, which
        /// reads `model`, `user` and `uiController`.
        /// </summary>
        public OperateUserAdvanced(string parentCaption, UIController.UserOperations operation, UserModel model, UserValue user, UIController uiController)
        {
            if (model == null) throw new ArgumentNullException("model");
            InitializeComponent();

            this.uiController = uiController;
            this.operation = operation;
            this.model = model;
            this.user = user;

            _multiSet = true;

            _existExternalAddressBook = true;

            if (operation == global::Fenvevo.Device.Applications.DeviceUsers.Gui.UIController.UserOperations.Edit && user == null)
                throw new ArgumentNullException("user");

            // `PrepareCaption`, which runs inside `PopulateControls` below, assigns `Text` again
            // and replaces this value.
            this.Text = parentCaption + " - " + ICSharpCode.Core.ResourceService.GetString("users_sl_advanced_caption");
            // Adding the checker to `checkers` makes `ValidateControls` check the ID card text on
            // save.
            a1checker = new TextBoxValueCharSetChecker(CommonDeviceProperties.CharSets.CharPatterns.None);
            a1checker.RegisterTextBox(txbIDCardInformation);
            checkers.Add(a1checker);

            // Must stay after the field assignments above, because population reads every one of
            // them.
            PopulateControls();
        }

        /// <summary>
        /// Builds the caption from resource strings as "device users - edit user" for Edit and
        /// "device users - add user" for every other operation.
        /// </summary>
        private void PrepareCaption()
        {
            string caption = ICSharpCode.Core.ResourceService.GetString("device_users");
            string extraInfo =
              (operation == global::Fenvevo.Device.Applications.DeviceUsers.Gui.UIController.UserOperations.Edit ?
                  ICSharpCode.Core.ResourceService.GetString("edit_user")
                  : ICSharpCode.Core.ResourceService.GetString("add_user"));


            caption += " - " + extraInfo;
            this.Text = caption;
        }

        /// <summary>
        /// Rebuilds the default application combo, which stays hidden: it is hidden at the start
        /// and again before returning. The list is filled only when the selected default
        /// operation's original text is "Application Extend". The user's stored application is
        /// selected when an entry in `AllApplicationsXML` equals it; otherwise the stored text is
        /// shown as typed text. With no stored value the combo is cleared and disabled.
        /// </summary>
        private void PopulateDefaultApplication()
        {
            lblDefaultApplication.Visible = cmbDefaultApplication.Visible = false;

            // `&` is the non-short-circuit operator here, so both operands are evaluated; the
            // result is the same as with `&&` because both sides are plain booleans.
            if ((model.UserDefaultApplication != null) & (model.AllApplications != null || model.AllApplicationsXML != null))
            {
                List<string> values = null;
                string defaultValue = null;
                string applicationExtendUserDefaultApp = null;

                // `DropDown` style lets `Text` hold a name that is not in the list, which the
                // fallback branch below relies on.
                cmbDefaultApplication.DropDownStyle = ComboBoxStyle.DropDown;

                // if cmbDefaultOperation is set to the application operation then fill cmbDefaultApplication
                if (cmbDefaultOperation.SelectedItem != null &&
                    ((LocalizedString)cmbDefaultOperation.SelectedItem).Original.Equals(constApplication))
                {
                    values = new List<string>();
                    foreach (ActivatedApplication application in model.AllApplicationsXML)
                    {
                        values.Add(application.AppName);
                        if (application.Equals(user.UserDefaultApplication)) defaultValue = application.AppName;
                    }

                    // When no listed application matched, a non-null stored value is kept as raw
                    // text so it can still be shown.
                    if (defaultValue == null && user.UserDefaultApplication != null) applicationExtendUserDefaultApp = user.UserDefaultApplication;

                    if (defaultValue == null && applicationExtendUserDefaultApp == null)
                    {
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultApplication, values, string.Empty);
                        cmbDefaultApplication.Enabled = lblDefaultApplication.Enabled = false;
                    }
                    else
                    {
                        if (defaultValue != null)
                            LocalizeManager.Instance.setComboBoxValues(cmbDefaultApplication, values, defaultValue);
                        else
                        {
                            // Binding the list and then setting the index to -1 leaves no entry
                            // selected, so the `Text` assignment shows the stored name without
                            // matching it to an item.
                            cmbDefaultApplication.DataSource = values;
                            cmbDefaultApplication.SelectedIndex = -1;
                            cmbDefaultApplication.Text = applicationExtendUserDefaultApp;
                        }
                    }
                }
                else
                {
                    // For any other operation the combo is disabled and emptied, so the save step,
                    // which reads only an enabled combo, leaves the user's value alone.
                    cmbDefaultApplication.Enabled = lblDefaultApplication.Enabled = false;
                    cmbDefaultApplication.SelectedIndex = -1;
                    cmbDefaultApplication.Text = string.Empty;
                }

                //These controls are HIDDEN
                lblDefaultApplication.Visible = cmbDefaultApplication.Visible = false;
            }
        }

        /// <summary>
        /// Fills every group in a fixed order: caption, language, default operation, default
        /// application, send screen, address book, favorites/application, ID card, shortcut, card
        /// type, codes and lengths, power-user restrictions, then job restrictions. Each
        /// label/control pair is enabled only when the model's property is non-null, and values are
        /// loaded only then. In Add mode an unmatched user value falls back to the first entry.
        /// `UpdateControls` runs last so that enabled states follow the selections just made.
        /// </summary>
        private void PopulateControls()
        {
            PrepareCaption();

            lblLanguage.Enabled =
                cmbLanguage.Enabled = model.UserLanguage != null;

            if (model.UserLanguage != null)
            {
                // Without a model device-setting property, the plain language list is used. With
                // one, "Use device setting" is put at index 0 and selected when the user's setting
                // is SYSTEM. USER and any other value both select the user's own language.
                if (model.UserDefaultLanguageSetting == null)
                    LocalizeManager.Instance.setComboBoxValues(cmbLanguage, uiController.Controller.AllLanguages, user.UserLanguage);
                else
                {
                    List<string> tmpLanguagesList = new List<string>(uiController.Controller.AllLanguages);
                    tmpLanguagesList.Insert(0, ConstUseDeviceSetting); //"Use device setting"
                    if (user.UserDefaultLanguageSetting.Equals(ConstSystem) && model.UserDefaultLanguageSetting != null)
                    {
                        LocalizeManager.Instance.setComboBoxValues(cmbLanguage, tmpLanguagesList, ConstUseDeviceSetting); //"Use device setting"
                    }
                    else if (user.UserDefaultLanguageSetting.Equals(ConstUser) && model.UserDefaultLanguageSetting != null)
                    {
                        LocalizeManager.Instance.setComboBoxValues(cmbLanguage, tmpLanguagesList, user.UserLanguage);
                    }
                    else
                        LocalizeManager.Instance.setComboBoxValues(cmbLanguage, tmpLanguagesList, user.UserLanguage);
                }

                // Add-mode fallback: when the user's language matched no entry, the first entry is
                // selected.
                if (operation == UIController.UserOperations.Add && cmbLanguage.SelectedIndex < 0 && cmbLanguage.Items.Count > 0)
                    cmbLanguage.SelectedIndex = 0;
            }

            lblDefaultOperation.Enabled =
                cmbDefaultOperation.Enabled = model.UserDefaultOperation != null;

            if (model.UserDefaultOperation != null)
            {
                string operationValue = user.UserDefaultOperation;

                // When favorites/application is supported, a stored "Program", or any value found
                // inside "Application Extend" such as "Application", is shown as
                // "Favorites/Application"; the concrete choice moves to `cmbDefaultFavAppl`. The
                // empty-string guard matters because `"Application Extend".Contains("")` is true.
                if (model.UserFavApplDefaultOperation != null)
                {
                    if (operationValue != "")
                    {
                        if (operationValue == constProgram || constApplication.Contains(operationValue))
                            operationValue = constFavoritesApplication;
                    }
                }

                uiController.Controller.AllOperations.Remove(constApplication);

                List<string> tmpOperationList = new List<string>(uiController.Controller.AllOperations);
                // Same device-setting pattern as the language combo, driven by
                // `UserDefaultSystemUserSetting`. `tmpOperationList` gains "Use device setting" at
                // index 0 only in that branch.
                if (model.UserDefaultSystemUserSetting == null)
                    LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, uiController.Controller.AllOperations, operationValue);
                else
                {
                    tmpOperationList.Insert(0, ConstUseDeviceSetting);  //"Use device setting"
                    if (user.UserDefaultSystemUserSetting.Equals(ConstSystem) && model.UserDefaultSystemUserSetting != null)
                    {
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, tmpOperationList, ConstUseDeviceSetting); //"Use device setting"
                    }
                    else if (user.UserDefaultSystemUserSetting.Equals(ConstUser) && model.UserDefaultSystemUserSetting != null)
                    {
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, tmpOperationList, operationValue);
                    }
                    else
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, tmpOperationList, operationValue);
                }

                // In Add mode with no match, `model.DefaultOperation` is selected from the same
                // list the combo was just filled from, with or without the device-setting entry.
                // When the model has no default operation, index 0 is used.
                if (operation == UIController.UserOperations.Add && cmbDefaultOperation.SelectedIndex < 0 && cmbDefaultOperation.Items.Count > 0)
                {
                    if (model.DefaultOperation != null)
                    {
                        if (model.UserDefaultSystemUserSetting != null)
                        {
                            LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, tmpOperationList, model.DefaultOperation);
                        }
                        else
                        {
                            LocalizeManager.Instance.setComboBoxValues(cmbDefaultOperation, uiController.Controller.AllOperations, model.DefaultOperation);
                        }

                    }
                    else
                        cmbDefaultOperation.SelectedIndex = 0;
                }


            }

            PopulateDefaultApplication();
            lblDefaultSendScreen.Enabled =
                cmbDefaultSendScreen.Enabled = model.UserSendDefaultOperation != null;

            if (model.UserSendDefaultOperation != null)
            {
                List<string> allSend = new List<string>(model.AllSendOperations);
                // The external address book entry is dropped only when `_multiSet` is false, an
                // address book mapper exists, and it reports no enabled external books.
                if (!_multiSet && model.AddressBookMapper != null && model.AddressBookMapper.GetEnabledExternalAddressBookOriginalNames().Count == 0)
                { allSend.Remove(ExtAddressBook); }

                LocalizeManager.Instance.setComboBoxValues(cmbDefaultSendScreen, allSend, user.UserSendDefaultOperation);

                //set up the dafaultScreen value in multi-set mode;
                if (user.UserDefaultOperation != null && (user.UserDefaultOperation == "Send" || user.UserDefaultOperation == "FAX")
                    && user.UserSendDefaultOperation != null && user.UserSendDefaultOperation == AddressBook && user.UserDefaultAdressBook != null && user.UserDefaultAdressBook.Contains("External address book")
                    && user.UserDefaultExternalAdressBook != null)
                    if (allSend.Contains(ExtAddressBook))
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultSendScreen, allSend, ExtAddressBook);


                // Add mode falls back to index 0. Otherwise an empty stored screen takes the
                // model's `DefaultScreen` when there is one, and a missing selection takes index
                // 0. In the last branch the combo is disabled, but `UpdateControls` at the end of
                // population sets its enabled state again.
                if (operation == UIController.UserOperations.Add && cmbDefaultSendScreen.SelectedIndex < 0 && cmbDefaultSendScreen.Items.Count > 0)
                    cmbDefaultSendScreen.SelectedIndex = 0;
                else
                {
                    if (string.IsNullOrEmpty(user.UserSendDefaultOperation) && !string.IsNullOrEmpty(model.DefaultScreen))
                        LocalizeManager.Instance.setComboBoxValues(cmbDefaultSendScreen, allSend, model.DefaultScreen);
                    else if (cmbDefaultSendScreen.SelectedIndex < 0 && cmbDefaultSendScreen.Items.Count > 0)
                        cmbDefaultSendScreen.SelectedIndex = 0;
                    else
                        lblDefaultSendScreen.Enabled = cmbDefaultSendScreen.Enabled = false;
                }
            }
            PopulateDefaultAddressBookType();

            lblDefaultFavAppl.Enabled =
                cmbDefaultFavAppl.Enabled = model.UserFavApplDefaultOperation != null;

            // Maps the stored operation to a favorites/application entry. "Program" becomes
            // "Favorites", and any value inside "Application Extend" becomes "Application".
            // Otherwise `operationValue` stays null, nothing matches, and index 0 is selected
            // below.
            if (model.UserFavApplDefaultOperation != null)
            {
                string operationValue = null;
                if (user.UserDefaultOperation != "")
                {
                    if (user.UserDefaultOperation == constProgram)
                        operationValue = constFavorites;
                    else if (constApplication.Contains(user.UserDefaultOperation))
                        operationValue = constApplicationFavApp;
                }

                LocalizeManager.Instance.setComboBoxValues(cmbDefaultFavAppl, model.AllFavApplOperations, operationValue);

                if (cmbDefaultFavAppl.SelectedIndex < 0 && cmbDefaultFavAppl.Items.Count > 0)
                    cmbDefaultFavAppl.SelectedIndex = 0;
            }
            // The ID card field is first enabled from the model property and the controller's ID
            // card activation. The file check below then overrides that state in both directions.
            lblIDCardInformation.Enabled =
                txbIDCardInformation.Enabled =
                    (model.UserIdCardInformation != null) && uiController.Controller.IsIdCardActivated;

            if (model.UserIdCardInformation != null && uiController.Controller.IsIdCardActivated)
                txbIDCardInformation.Text = user.UserIdCardInformation;
            // When an "IDRConf" file exists in the application's base directory, the field is
            // enabled and the read button keeps its visibility. When it does not, the field is
            // disabled, the read button is hidden, and the text box takes the width of
            // `cmbDefaultFavAppl`.
            string allInOne = System.AppDomain.CurrentDomain.BaseDirectory + "IDRConf";

            if (File.Exists(allInOne))
            {
                lblIDCardInformation.Enabled = txbIDCardInformation.Enabled = true;
            }
            else
            {

                lblIDCardInformation.Enabled = txbIDCardInformation.Enabled = buttonReadCardInfo.Visible = false;

                txbIDCardInformation.Width = cmbDefaultFavAppl.Width;
            }

            lblShortcut.Enabled =
                cmbShortcut.Enabled = (model.UserShortCut != null);

            if (model.UserShortCut != null)
            {
                // An empty stored shortcut selects `AllShortCuts[0]`, so this branch needs that
                // list to have at least one entry.
                if (string.IsNullOrEmpty(user.UserShortCut))
                    LocalizeManager.Instance.setComboBoxValues(cmbShortcut, uiController.Controller.AllShortCuts, uiController.Controller.AllShortCuts[0]);
                else
                    LocalizeManager.Instance.setComboBoxValues(cmbShortcut, uiController.Controller.AllShortCuts, user.UserShortCut);

                if (operation == UIController.UserOperations.Add && cmbShortcut.SelectedIndex < 0 && cmbShortcut.Items.Count > 0)
                    cmbShortcut.SelectedIndex = 0;
            }

            lblCardType.Enabled =
                cmbCardType.Enabled = model.UserCardType != null;

            if (model.UserCardType != null)
            {
                LocalizeManager.Instance.setComboBoxValues(cmbCardType, uiController.Controller.AllCardTypes, user.UserCardType);

                if (operation == UIController.UserOperations.Add && cmbCardType.SelectedIndex < 0 && cmbCardType.Items.Count > 0)
                    cmbCardType.SelectedIndex = 0;
            }

            lblIdNumberLength.Enabled =
                nudIdNumberLength.Enabled = model.UserIdNumberLength != null;

            // Assigning `NumericUpDown.Value` throws `ArgumentOutOfRangeException` when the stored
            // length lies outside the control's Minimum–Maximum range. The same applies to the two
            // other lengths below.
            if (model.UserIdNumberLength != null)
                nudIdNumberLength.Value = user.UserIdNumberLength;

            lblCompanyCodeLength.Enabled =
                nudCompanyCodeLength.Enabled = model.UserCompanyCodeLength != null;

            if (model.UserCompanyCodeLength != null)
                nudCompanyCodeLength.Value = user.UserCompanyCodeLength;

            lblCompanyCode.Enabled =
                txbCompanyCode.Enabled = model.UserCompanyCode != null;

            if (model.UserCompanyCode != null)
                txbCompanyCode.Text = user.UserCompanyCode;

            lblEmployeeCodeLength.Enabled =
                nudEmployeeCodeLength.Enabled = model.UserEmployeeCodeLength != null;

            if (model.UserEmployeeCodeLength != null)
                nudEmployeeCodeLength.Value = user.UserEmployeeCodeLength;

            lblEmployeeCode.Enabled =
                txbEmployeeCode.Enabled = model.UserEmployeeCode != null;

            if (model.UserEmployeeCode != null)
                txbEmployeeCode.Text = user.UserEmployeeCode;

            // Power-user controls are set up before the job restrictions, and depend only on the
            // user's authority.
            UpdatePropAdmin();

            // When the model does not support user restrictions, every job restriction is
            // populated with `false` as its first argument. The duplex, combine and EcoPrint
            // combos are disabled and left unfilled, so save skips them because they have no
            // `LocalizedString` selection.
            if (model.NotSupportUserRestriction)
            {
                lblJobAuthorizationSettings.Enabled =
                    buttonProhibitAll.Enabled =
                        buttonPermitAll.Enabled = false;

                rstPrint.Populate(false, user.RestrPrintBlackAndWhite);
                rstPrintFullColor.Populate(false, user.RestrPrintFullColor);
                rstCopy.Populate(false, user.RestrCopyBlackAndWhite);
                rstCopySingleColor.Populate(false, user.RestrCopySingleColor);
                rstCopyFullColor.Populate(false, user.RestrCopyFullColor);
                rstFaxTx.Populate(false, user.RestrFaxTX);
                rstSend.Populate(false, user.RestrSend);
                rstStoringInBox.Populate(false, user.RestrStoreInBox);
                rstStoringInMemory.Populate(false, user.RestrStoringInMemory);

                lblCopyPrintRestrictionDuplex.Enabled = cmbCopyPrintRestrictionDuplex.Enabled = false;
                lblCopyPrintRestrictionCombine.Enabled = cmbCopyPrintRestrictionCombine.Enabled = false;
                lblCopyPrintRestrictionEcoPrint.Enabled = cmbCopyPrintRestrictionEcoPrint.Enabled = false;

            }
            else
            {
                lblJobAuthorizationSettings.Enabled =
                    buttonProhibitAll.Enabled =
                        buttonPermitAll.Enabled = model.IsJobAuthorizationSettingsSupported();

                rstPrint.Populate(model.SupportPrintBlackAndWhite, user.RestrPrintBlackAndWhite);
                rstPrintFullColor.Populate(model.SupportPrintFullColor, user.RestrPrintFullColor);
                rstCopy.Populate(model.SupportCopyBlackAndWhite, user.RestrCopyBlackAndWhite);
                rstCopySingleColor.Populate(model.SupportCopySingleColor, user.RestrCopySingleColor);
                rstCopyFullColor.Populate(model.SupportCopyFullColor, user.RestrCopyFullColor);
                // Fax transmission also requires an installed fax board; save uses the same
                // combined condition when it reads `rstFaxTx`.
                rstFaxTx.Populate(model.SupportFaxTx && uiController.Controller.IsFaxBoardInstalled, user.RestrFaxTX);
                rstSend.Populate(model.SupportSend, user.RestrSend);
                rstStoringInBox.Populate(model.SupportStoreInBox, user.RestrStoreInBox);
                rstStoringInMemory.Populate(model.SupportStoringInMemory, user.RestrStoringInMemory);

                // Each copy/print combo is filled from the model's matching list only when that
                // feature is non-null, with the same Add-mode fallback to index 0.
                lblCopyPrintRestrictionDuplex.Enabled = cmbCopyPrintRestrictionDuplex.Enabled = (model.SupportDuplex != null);
                if (model.SupportDuplex != null)
                {
                    LocalizeManager.Instance.setComboBoxValues(cmbCopyPrintRestrictionDuplex,
                        model.AllSupportDuplex, user.RestrDuplex);

                    if (operation == UIController.UserOperations.Add && cmbCopyPrintRestrictionDuplex.SelectedIndex < 0 && cmbCopyPrintRestrictionDuplex.Items.Count > 0)
                        cmbCopyPrintRestrictionDuplex.SelectedIndex = 0;
                }

                lblCopyPrintRestrictionCombine.Enabled = cmbCopyPrintRestrictionCombine.Enabled = (model.SupportCombine != null);
                if (model.SupportCombine != null)
                {
                    LocalizeManager.Instance.setComboBoxValues(cmbCopyPrintRestrictionCombine,
                        model.AllSupportCombine, user.RestrCombine);

                    if (operation == UIController.UserOperations.Add && cmbCopyPrintRestrictionCombine.SelectedIndex < 0 && cmbCopyPrintRestrictionCombine.Items.Count > 0)
                        cmbCopyPrintRestrictionCombine.SelectedIndex = 0;
                }

                lblCopyPrintRestrictionEcoPrint.Enabled = cmbCopyPrintRestrictionEcoPrint.Enabled = (model.SupportEcoPrint != null);

                if (model.SupportEcoPrint != null)
                {
                    LocalizeManager.Instance.setComboBoxValues(cmbCopyPrintRestrictionEcoPrint,
                        model.AllSupportEcoPrint, user.RestrEcoPrint);

                    if (operation == UIController.UserOperations.Add && cmbCopyPrintRestrictionEcoPrint.SelectedIndex < 0 && cmbCopyPrintRestrictionEcoPrint.Items.Count > 0)
                        cmbCopyPrintRestrictionEcoPrint.SelectedIndex = 0;
                }
            }

            UpdateControls();
        }

        /// <summary>
        /// Enables and fills the address book type combo from `model.AllAddressBookTypes` when the
        /// model has a default address book property. In Add mode an unmatched value falls back to
        /// index 0. Whether the combo stays enabled is decided later from the send screen.
        /// </summary>
        private void PopulateDefaultAddressBookType()
        {
            lblDefaultAddressBook.Enabled =
                cmbDefaultAddressBook.Enabled = model.UserDefaultAdressBook != null;

            if (model.UserDefaultAdressBook != null)
            {
                LocalizeManager.Instance.setComboBoxValues(cmbDefaultAddressBook, model.AllAddressBookTypes, user.UserDefaultAdressBook);

                if (operation == UIController.UserOperations.Add && cmbDefaultAddressBook.SelectedIndex < 0 && cmbDefaultAddressBook.Items.Count > 0)
                {
                    cmbDefaultAddressBook.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Sets all 15 restriction controls (nine job and six power-user) to `value`, where true
        /// permits. Disabled controls change too, but save copies only the supported ones. The
        /// three combos go to "Off" when permitting and to their "Permit … only" entry when
        /// prohibiting.
        /// </summary>
        private void SetAllRestrictionstoValue(Boolean value)
        {
            rstPrint.Value = value;
            rstPrintFullColor.Value = value;
            rstCopy.Value = value;
            rstCopySingleColor.Value = value;
            rstCopyFullColor.Value = value;
            rstFaxTx.Value = value;
            rstSend.Value = value;
            rstStoringInBox.Value = value;
            rstStoringInMemory.Value = value;
            rstPowerUserPaperSetting.Value = value;
            rstPowerUserAddressBook.Value = value;
            rstPowerUserAuthJobAccDocBox.Value = value;
            rstPowerUserNetworkSetting.Value = value;
            rstPowerUserBasicSetting.Value = value;
            rstPowerAdvanceSetting.Value = value;

            setItemToComboboxByValue(value ? "Off" : "Permit 2-sided only", cmbCopyPrintRestrictionDuplex);
            setItemToComboboxByValue(value ? "Off" : "Permit 4 in 1 only", cmbCopyPrintRestrictionCombine);
            setItemToComboboxByValue(value ? "Off" : "Permit EcoPrint only", cmbCopyPrintRestrictionEcoPrint);
        }


        /// <summary>
        /// Scans the combo's items in order and selects the first one whose text equals
        /// `valueToSet`. The text is `LocalizedString.Original` when `model.SupportDuplex` is
        /// non-null and the item is a `LocalizedString`, otherwise `ToString()`. When nothing
        /// matches, or the combo is empty, the selection is left unchanged.
        /// </summary>
        public void setItemToComboboxByValue(string valueToSet, ComboBox cmb)
        {
            string objectValueString = "";
            if (cmb.Items != null && cmb.Items.Count > 0)
            {
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    if (model.SupportDuplex != null && cmb.Items[i] is LocalizedString)
                        objectValueString = ((LocalizedString)cmb.Items[i]).Original;
                    else
                    objectValueString = cmb.Items[i].ToString();
                    if (objectValueString.Equals(valueToSet))
                    {
                        cmb.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs every checker, even after one has failed, and returns false if any fails.
        /// </summary>
        private bool ValidateControls()
        {
            bool validationResult = true;
            foreach (TextBoxValueChecker checker in checkers)
            {
                if (!checker.CheckAllAndAlarm(false))
                {
                    validationResult = false;
                }
            }
            return validationResult;
        }

        /// <summary>
        /// Recomputes the dependent controls from the current selections. Changing `SelectedIndex`
        /// from -1 raises `SelectedIndexChanged`, and on `cmbDefaultOperation` that handler calls
        /// this method again, so it can run nested inside itself. Each step only derives state from
        /// the current selections.
        /// </summary>
        private void UpdateControls()
        {
            bool value;

            // Example: with send supported, a send screen selected, and "FAX" as the operation's
            // selected value, the result is true. With no operation value, or no send screen
            // selected, it is false.
            value = model.UserSendDefaultOperation != null;

            if (cmbDefaultOperation.SelectedValue != null && cmbDefaultSendScreen.SelectedIndex != -1)
                value &= (cmbDefaultOperation.SelectedValue.ToString() == "Send" || cmbDefaultOperation.SelectedValue.ToString() == "FAX");
            else
                value = false;
            lblDefaultSendScreen.Enabled = cmbDefaultSendScreen.Enabled = value;

            // The favorites/application combo is usable only when the selected operation value is
            // exactly "Favorites/Application".
            value = model.UserFavApplDefaultOperation != null;

            if (cmbDefaultOperation.SelectedValue != null)
                value &= cmbDefaultOperation.SelectedValue.ToString() == constFavoritesApplication;
            else
                value = false;

            lblDefaultFavAppl.Enabled = cmbDefaultFavAppl.Enabled = value;

            if (cmbLanguage.Items.Count > 0 && cmbLanguage.SelectedIndex == -1)
                cmbLanguage.SelectedIndex = 0;

            // With the device-setting entry present, index 0 is "Use device setting". Without it,
            // index 1 is chosen.
            if (cmbDefaultOperation.Items.Count > 0 && cmbDefaultOperation.SelectedIndex == -1)
                if (model.UserDefaultSystemUserSetting != null) cmbDefaultOperation.SelectedIndex = 0;
                else cmbDefaultOperation.SelectedIndex = 1;

            if (cmbDefaultSendScreen.Items.Count > 0 && cmbDefaultSendScreen.SelectedIndex == -1)
                cmbDefaultSendScreen.SelectedIndex = 0;

            if (cmbDefaultAddressBook.Items.Count > 0 && cmbDefaultAddressBook.SelectedIndex == -1)
                cmbDefaultAddressBook.SelectedIndex = 0;

            if (cmbCopyPrintRestrictionCombine.Items.Count > 0 && cmbCopyPrintRestrictionCombine.SelectedIndex == -1)
                cmbCopyPrintRestrictionCombine.SelectedIndex = 0;

            if (cmbCopyPrintRestrictionDuplex.Items.Count > 0 && cmbCopyPrintRestrictionDuplex.SelectedIndex == -1)
                cmbCopyPrintRestrictionDuplex.SelectedIndex = 0;

            if (cmbCopyPrintRestrictionEcoPrint.Items.Count > 0 && cmbCopyPrintRestrictionEcoPrint.SelectedIndex == -1)
                cmbCopyPrintRestrictionEcoPrint.SelectedIndex = 0;
            if (cmbDefaultSendScreen.SelectedItem != null && model.UserDefaultAdressBook != null)
            {
                // An address book combo holding exactly four entries means the send screen entry
                // that enables it is "Ext Address Book"; otherwise it is "Address Book".
                // `CmbDefaultSendScreenSelectedIndexChanged` repeats this rule, so the two must be
                // changed together.
                var addressBookText = cmbDefaultAddressBook.Items.Count == 4 ? ExtAddressBook : AddressBook;

                lblDefaultAddressBook.Enabled = cmbDefaultAddressBook.Enabled = (_existExternalAddressBook && ((LocalizedString)cmbDefaultSendScreen.SelectedItem).Original.Equals(addressBookText) && cmbDefaultSendScreen.Enabled);
            }

            if (model.UserDefaultApplication != null && model.AllApplications != null
                && model.UserDefaultOperation != null
                && cmbDefaultOperation.SelectedItem != null)
            {
                // The application combo is enabled only for the "Application Extend" operation
                // when the model lists more than one application.
                lblDefaultApplication.Enabled = cmbDefaultApplication.Enabled = ((LocalizedString)cmbDefaultOperation.SelectedItem).Original.Equals(constApplication) && model.AllApplications.Count > 1;
            }
            else
                lblDefaultApplication.Enabled = cmbDefaultApplication.Enabled = false;

            // The rebuild may change the combo's enabled state. The line after it hides the pair
            // again whatever the outcome.
            PopulateDefaultApplication();

            lblDefaultApplication.Visible = cmbDefaultApplication.Visible = false;
        }

        /// <summary>
        /// If validation fails, a warning is shown and the dialog stays open with nothing written.
        /// Otherwise each field the model supports is copied from its control into `user`, then the
        /// dialog closes with OK. The caller reads the edited `user` afterwards.
        /// </summary>
        private void buttonOperation_Click(object sender, EventArgs e)
        {
            if (ValidateControls() == false)
            {
                MessageBox.Show(LocalizeManager.GetLocalized("SomeFieldsIncorrect"), 
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

            // "Use device setting" is saved as an empty language with the SYSTEM flag; any other
            // language is saved with the USER flag.
            if (model.UserLanguage != null && cmbLanguage.SelectedItem is LocalizedString)
            {
                user.UserLanguage = ((LocalizedString)cmbLanguage.SelectedItem).Original;
                if (user.UserLanguage.Equals(ConstUseDeviceSetting))
                {
                    user.UserLanguage = string.Empty;
                    user.UserDefaultLanguageSetting = ConstSystem;
                }
                else
                {
                    user.UserDefaultLanguageSetting = ConstUser;
                }
            }

            if (model.UserDefaultOperation != null && cmbDefaultOperation.SelectedItem is LocalizedString)
            {
                user.UserDefaultOperation = ((LocalizedString)cmbDefaultOperation.SelectedItem).Original;
                if (user.UserDefaultOperation.Equals(ConstUseDeviceSetting))
                {
                    user.UserDefaultOperation = string.Empty;
                    user.UserDefaultSystemUserSetting = ConstSystem;
                }
                else
                {
                    user.UserDefaultSystemUserSetting = ConstUser;
                }

                // The combined entry is resolved through the favorites/application combo. For
                // example, "Favorites" is saved as "Program", and "Application" is saved
                // unchanged.
                if (user.UserDefaultOperation == constFavoritesApplication)
                    if (model.UserFavApplDefaultOperation != null && cmbDefaultFavAppl.SelectedItem is LocalizedString)
                    {
                        user.UserDefaultOperation = ((LocalizedString)cmbDefaultFavAppl.SelectedItem).Original;
                        if (user.UserDefaultOperation == constFavorites) user.UserDefaultOperation = constProgram;
                    }
            }
            // A disabled address book combo clears the stored default address book to an empty
            // string rather than keeping the selection.
            if (model.UserDefaultAdressBook != null && cmbDefaultAddressBook.SelectedItem is LocalizedString)
            {
                if (cmbDefaultAddressBook.Enabled)
                {
                    user.UserDefaultAdressBook = ((LocalizedString)cmbDefaultAddressBook.SelectedItem).Original;
                }
                else
                {
                    user.UserDefaultAdressBook = "";
                }
            }
            if (model.UserSendDefaultOperation != null && cmbDefaultSendScreen.SelectedItem is LocalizedString)
                user.UserSendDefaultOperation = ((LocalizedString)cmbDefaultSendScreen.SelectedItem).Original;

            if (model.UserIdCardInformation != null && uiController.Controller.IsIdCardActivated)
                user.UserIdCardInformation = txbIDCardInformation.Text;

            if (model.UserShortCut != null)
                user.UserShortCut = ((LocalizedString)cmbShortcut.SelectedItem).Original;

            if (model.UserCardType != null)
                user.UserCardType = ((LocalizedString)cmbCardType.SelectedItem).Original;

            if (model.UserIdNumberLength != null)
                user.UserIdNumberLength = (int)nudIdNumberLength.Value;

            if (model.UserCompanyCodeLength != null)
                user.UserCompanyCodeLength = (int)nudCompanyCodeLength.Value;

            if (model.UserCompanyCode != null)
                user.UserCompanyCode = txbCompanyCode.Text;

            if (model.UserEmployeeCodeLength != null)
                user.UserEmployeeCodeLength = (int)nudEmployeeCodeLength.Value;

            if (model.UserEmployeeCode != null)
                user.UserEmployeeCode = txbEmployeeCode.Text;

            // Written only when the model supports it and the combo is enabled, from the combo's
            // Text rather than its selection. A name kept outside the list during population is
            // saved as it stands.
            if (model.UserDefaultApplication != null && cmbDefaultApplication.Enabled)
                user.UserDefaultApplication = cmbDefaultApplication.Text;

            // Each restriction is copied under the same support condition used when it was
            // populated, so unsupported values in `user` stay untouched.
            if (model.SupportPrintBlackAndWhite)
                user.RestrPrintBlackAndWhite = rstPrint.Value;
            if (model.SupportPrintFullColor)
                user.RestrPrintFullColor = rstPrintFullColor.Value;
            if (model.SupportCopyBlackAndWhite)
                user.RestrCopyBlackAndWhite = rstCopy.Value;
            if (model.SupportCopySingleColor)
                user.RestrCopySingleColor = rstCopySingleColor.Value;
            if (model.SupportCopyFullColor)
                user.RestrCopyFullColor = rstCopyFullColor.Value;
            if (model.SupportFaxTx && uiController.Controller.IsFaxBoardInstalled)
                user.RestrFaxTX = rstFaxTx.Value;
            if (model.SupportSend)
                user.RestrSend = rstSend.Value;
            if (model.SupportStoreInBox)
                user.RestrStoreInBox = rstStoringInBox.Value;
            if (model.SupportStoringInMemory)
                user.RestrStoringInMemory = rstStoringInMemory.Value;

            // Power-user restrictions are saved only for UserAdmin users, matching the only case
            // in which `UpdatePropAdmin` populates them.
            if (model.SupportPowerUserPaperSetting && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserPaperSetting = rstPowerUserPaperSetting.Value;

            if (model.SupportPowerUserAddressBook && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserAddressBook = rstPowerUserAddressBook.Value;

            if (model.SupportPowerUserAuthJobAccDocBox && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserAuthJobAccDocBox = rstPowerUserAuthJobAccDocBox.Value;

            if (model.SupportPowerUserNetworkSetting && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserNetworkSetting = rstPowerUserNetworkSetting.Value;

            if (model.SupportPowerUserBasicSetting && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserBasicSetting = rstPowerUserBasicSetting.Value;

            if (model.SupportPowerUserAdvanceSetting && user.UserAuthority == UserValue.Authority.UserAdmin)
                user.RestPowerUserAdvanceSetting = rstPowerAdvanceSetting.Value;

            if (model.SupportDuplex != null && cmbCopyPrintRestrictionDuplex.SelectedItem is LocalizedString)
                user.RestrDuplex = ((LocalizedString)cmbCopyPrintRestrictionDuplex.SelectedItem).Original;

            if (model.SupportCombine != null && cmbCopyPrintRestrictionCombine.SelectedItem is LocalizedString)
                user.RestrCombine = ((LocalizedString)cmbCopyPrintRestrictionCombine.SelectedItem).Original;

            if (model.SupportEcoPrint != null && cmbCopyPrintRestrictionEcoPrint.SelectedItem is LocalizedString)
                user.RestrEcoPrint = ((LocalizedString)cmbCopyPrintRestrictionEcoPrint.SelectedItem).Original;

            // Setting `DialogResult` before `Close` is what reports success to the caller of
            // `ShowDialog`.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        }

        /// <summary>
        /// F1 help opens the user advanced settings help page through the shared help routine.
        /// </summary>
        private void OperateUser_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, Applications.CommonDeviceProperties.CommonOperations.FenvevoWindow.UserAdvanceSettings);
        }

        /// <summary>
        /// Permit All sets every restriction to true; see `SetAllRestrictionstoValue`.
        /// </summary>
        private void buttonPermitAll_Click(object sender, EventArgs e)
        {
            SetAllRestrictionstoValue(true);
        }

        /// <summary>
        /// Prohibit All sets every restriction to false; see `SetAllRestrictionstoValue`.
        /// </summary>
        private void buttonProhibitAll_Click(object sender, EventArgs e)
        {
            SetAllRestrictionstoValue(false);
        }

        /// <summary>
        /// Refreshes the dependent controls, then rebuilds the default application combo for the
        /// newly chosen operation.
        /// </summary>
        private void cmbDefaultOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
            PopulateDefaultApplication();
        }

        /// <summary>
        /// Applies the same address book enabling rule as `UpdateControls`, so the address book
        /// combo follows send screen changes made by the user.
        /// </summary>
        private void CmbDefaultSendScreenSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDefaultSendScreen.SelectedItem != null && model.UserDefaultAdressBook != null)
            {
                var addressBookText = cmbDefaultAddressBook.Items.Count == 4 ? ExtAddressBook : AddressBook;

                lblDefaultAddressBook.Enabled = cmbDefaultAddressBook.Enabled = (_existExternalAddressBook && ((LocalizedString)cmbDefaultSendScreen.SelectedItem).Original.Equals(addressBookText) && cmbDefaultSendScreen.Enabled);
            }
        }

        private void txbIDCardInformation_TextChanged(object sender, EventArgs e)
        {

        }

       

        /// <summary>
        /// Reads a card ID into a 10-byte buffer and shows it in the ID card field as lowercase
        /// hex. For example, bytes 0x0A and 0xFF give "0AFF", which becomes "0aff". Any non-zero
        /// result leaves the field empty. The loop expects the returned count to be at most 10, the
        /// buffer size.
        /// </summary>
        private void onRead(object sender, EventArgs e)
        {
            // Focus moves to the text box first, so the field that receives the ID is active.
            txbIDCardInformation.Focus();

            byte[] id = new byte[10];
            IntPtr len;
            len = new IntPtr();
            string strText = "";

            // Passing `id[0]` by reference hands the native code the start of the array; `len`
            // starts at zero and receives the byte count.
            int rlt = GetCardID(ref id[0], ref len);
            if (rlt == 0)
            {
                for (int i = 0; i < len.ToInt32(); i++)
                {
                    strText += id[i].ToString("X2");

                }
            }
            else
            {
                strText = "";
            }
            txbIDCardInformation.Text = strText.ToLower();
        }

        /// <summary>
        /// Sets the six power-user restriction controls from the user's authority. For UserAdmin,
        /// each control is populated with the model's support flag and the user's stored value.
        /// </summary>
        private void UpdatePropAdmin()
        {
            int count;
            // Only UserAdmin users get the power-user controls populated. For other users the
            // controls are only disabled and keep the designer value true, which save does not
            // copy for them.
            if (user.UserAuthority != UserValue.Authority.UserAdmin)
                count = 0;
            else
                count = 1;

            bool enabled;
            enabled = (count > 0);

            if (!enabled)
            {
                rstPowerUserPaperSetting.Enabled = enabled;
                rstPowerUserAddressBook.Enabled = enabled;
                rstPowerUserAuthJobAccDocBox.Enabled = enabled;
                rstPowerUserNetworkSetting.Enabled = enabled;
                rstPowerUserBasicSetting.Enabled = enabled;
                rstPowerAdvanceSetting.Enabled = enabled;
            }
            else
            {
                rstPowerUserPaperSetting.Populate(model.SupportPowerUserPaperSetting, user.RestPowerUserPaperSetting);
                rstPowerUserAddressBook.Populate(model.SupportPowerUserAddressBook, user.RestPowerUserAddressBook);
                rstPowerUserAuthJobAccDocBox.Populate(model.SupportPowerUserAuthJobAccDocBox, user.RestPowerUserAuthJobAccDocBox);
                rstPowerUserNetworkSetting.Populate(model.SupportPowerUserNetworkSetting, user.RestPowerUserNetworkSetting);
                rstPowerUserBasicSetting.Populate(model.SupportPowerUserBasicSetting, user.RestPowerUserBasicSetting);
                rstPowerAdvanceSetting.Populate(model.SupportPowerUserAdvanceSetting, user.RestPowerUserAdvanceSetting);
            }
        }

        /// <summary>
        /// On load, the dialog is forced to normal size and kept on top, and the layout is mirrored
        /// when the current UI culture reads right to left.
        /// </summary>
        private void OperateUserAdvanced_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            TopMost = true;

            Screen scr = Screen.FromHandle(Handle);

            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }
    }
}
