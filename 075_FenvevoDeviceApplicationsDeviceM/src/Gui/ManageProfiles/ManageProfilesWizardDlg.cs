/*
 * Runs a multi-step wizard in which each step is a UserControl implementing IWizardStep, created
 * from a Type into pnlWizardBody, with Next and Back moving along the step's NextStep and PrevStep
 * types. Every step gets the same WizardParams, and that object also carries this form so steps
 * can reach NextButtonEnable. When Next is accepted on a step with no NextStep, the form hides and
 * a modal LoadingWindow runs CopyThreadMethod. That method starts one task per target device to
 * import media profiles, size profiles and ICC data, and reports each outcome as a row in the
 * progress window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Threading.Tasks;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles
{
    /// <summary>
    /// This is wizard for manage profiles.
    /// </summary>
    public partial class ManageProfilesWizardDlg : Form, IWizard
    {
       
        #region Variables

        /// <summary>
        /// The single parameter object shared by the wizard and every step it creates; steps and
        /// the copy routine read and write it.
        /// </summary>
        private WizardParams wizardParams;
        /// <summary>
        /// The step now shown in pnlWizardBody; its NextStep and PrevStep types drive navigation,
        /// and it is disposed when replaced.
        /// </summary>
        private IWizardStep currentStep;
        /// <summary>
        /// Static, so one value is shared by every instance of this dialog; only Back sets it true,
        /// while Next and Cancel reset it to false.
        /// </summary>
        public static bool isBackBtn = false;
        /// <summary>
        /// Filled as each copy task is started and then assigned to wizardParams.TargetDevices once
        /// all tasks finish.
        /// </summary>
        private List<InnerDevice> _newDestDevices = new List<InnerDevice>();
        bool iccResult;
        bool auth_error;
        #endregion

        #region Constructor, disposing

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageProfilesWizardDlg"/> class.
        /// </summary>
        /// <param name="pWizardParams">The p wizard params.</param>
        public ManageProfilesWizardDlg(WizardParams pWizardParams)
        {
            // Must run before InitCurrentStep, which uses pnlWizardBody, the labels and the
            // buttons created here.
            InitializeComponent();
            WindowManager.SetFormIcon(this);
            wizardParams = pWizardParams;
            // Set before the first step is created, so that step already receives params that
            // point back to this form.
            wizardParams.Wizard = this;
            // If FirstWizardStepType is null, InitCurrentStep sets DialogResult OK and closes the
            // form from inside the constructor.
            InitCurrentStep(wizardParams.FirstWizardStepType);
            WindowManager.SetFormIcon(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Inits the current step.
        /// </summary>
        /// <param name="currentStepType">Type of the current step.</param>
        protected void InitCurrentStep(Type currentStepType)
        {
            // Null only on the first call; otherwise the old step is removed from the panel and
            // then disposed before its replacement is built.
            if (currentStep != null)
            {
                this.pnlWizardBody.Controls.Clear();
                ((UserControl)currentStep).Dispose();
            }

            // A null step type marks the end of the wizard, so the dialog closes with DialogResult
            // OK.
            if (currentStepType == null)
            {
                Cursor.Current = Cursors.Default;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }

            // The type needs a public parameterless constructor and must be both an IWizardStep
            // and a UserControl, or the creation or the casts throw.
            currentStep = (IWizardStep)System.Activator.CreateInstance(currentStepType);
            pnlWizardBody.Controls.Add((UserControl)currentStep);
            currentStep.WizardParams = wizardParams;
            // Focus moves to Next only if it is enabled at this point, after the step's
            // WizardParams setter may have changed it through NextButtonEnable.
            if (btnNext.Enabled)
            {
                btnNext.Select();
            }
            this.lblTitle.Text = currentStep.Title;
            this.lblSubTitle.Text = currentStep.Subtitle;
            // The last step, one with no NextStep, shows the localized Finish caption instead of
            // Next.
            if (currentStep.NextStep == null)
            {
                this.btnNext.Text = LocalizeManager.GetLocalized(@"wizard_button_caption_Finish");
            }
            else
            {
                this.btnNext.Text = LocalizeManager.GetLocalized(@"wizard_button_caption_Next");
            }
            // Back is enabled only when the step names a previous step.
            btnBack.Enabled = (currentStep.PrevStep != null);

            // The custom button's caption and visibility are taken from each new step.
            this.btnCustom.Text = currentStep.CustomButtonTitle;
            this.btnCustom.Visible = currentStep.CustomButtonVisible;
        }

        /// <summary>
        /// Handles the Click event of the btnNext control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnNextClick(object sender, EventArgs e)
        {
            // If the step's NextButtonClick returns false, for example when validation fails, the
            // current step stays shown and the cursor is restored.
            isBackBtn = false;
            Cursor.Current = Cursors.WaitCursor;
            if (!currentStep.NextButtonClick())
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            // On the last step the copy runs first. The following InitCurrentStep(null) then
            // disposes the step and sets DialogResult OK, whatever CopyProfileList returned.
            if (currentStep.NextStep == null)
            {
                CopyProfileList();
                this.Close();
            }
            InitCurrentStep(currentStep.NextStep);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handles the Click event of the btnBack control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnBackClick(object sender, EventArgs e)
        {
            // Back does not check any result from PrevButtonClick; navigation always follows.
            isBackBtn = true;
            Cursor.Current = Cursors.WaitCursor;
            currentStep.PrevButtonClick();
            // PrevStep is read from the old step as the argument, before InitCurrentStep disposes
            // that step.
            InitCurrentStep(currentStep.PrevStep);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancel closes with DialogResult.Cancel, and no copy is started.
        /// </summary>
        private void btnCancelClick(object sender, EventArgs e)
        {
            isBackBtn = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The custom button has no behaviour of its own; the current step handles the click.
        /// </summary>
        private void ButtonCustomClick(object sender, EventArgs e)
        {
            currentStep.ParentFormCustomButtonClick();
        }

        
        /// <summary>
        /// F1 opens the help topic registered for the manage-profiles wizard.
        /// </summary>
        private void ManageProfilesHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.ManageProfilesWizard);
        }

        /// <summary>
        /// Steps use this through IWizard to allow or block Next; InitCurrentStep also reads it to
        /// decide whether Next gets focus.
        /// </summary>
        public bool NextButtonEnable
        {
            get
            {
                return this.btnNext.Enabled;
            }
            set
            {
                this.btnNext.Enabled = value;
            }
        }

        /// <summary>
        /// DestDevices is passed as the progress parameter, but CopyThreadMethod reads its devices
        /// from wizardParams instead. Returns false when the user cancelled the progress window.
        /// </summary>
        private bool CopyProfileList()
        {
            LoadingWindow progress = CreateProgress(LocalizeManager.GetLocalized(@"manage_profile_title"),
                true, false, this.CopyThreadMethod, wizardParams.DestDevices);

            // The wizard stays hidden while the modal progress window runs, so only the progress
            // window is visible.
            this.Visible = false;//Hide form
            progress.ShowDialog();
            if (progress.IsCanceled)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a LoadingWindow with the details pane open. Its columns come from one localized
        /// string split on ';', so a value such as "A;B;C" gives three columns.
        /// </summary>
        static internal LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter)
        {
            LoadingWindow progress = new LoadingWindow();
            progress.SetWindowCaption(caption);
            progress.IsCloseOnCancel(isCloseOnCancel);
           
            progress.DisableCancelButton = disableCancelButton;

            progress.ProcessParamsDelegate = threadMethod;
            progress.EnanleDetails = true;
            progress.OpenDetails();

            String progressColumns = LocalizeManager.GetLocalized(@"MsProgressColumns");
            progress.SetColumns(progressColumns.Split(';'));
            return progress;
        }

        /// <summary>
        /// Sends the media profile list held in the model to the device; any exception is turned
        /// into a false result.
        /// </summary>
        bool ImportMediaProfile(UIController uIController)
        {
            try
            {
                uIController.MediaCatalogController.ImportMediaProfile(wizardParams._ManageProfilesModelObj.MediaProfileListObj);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same pattern as the media import, but for the size profile list.
        /// </summary>
        bool ImportSizeProfile(UIController uIController)
        {
            try
            {
                uIController.MediaCatalogController.ImportSizeProfile(wizardParams._ManageProfilesModelObj.SizeProfileListObj);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the controller's own success flag; exceptions also give false.
        /// </summary>
        bool ImportICCProfile(UIController uIController)
        {
            try
            {
                return uIController.MediaCatalogController.importICCprofileData();
            }
            catch(Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Copy thread method
        /// </summary>
        /// <param name="progSender">progress sender</param>
        /// <param name="manageProfilesModelObj">object[]</param>
        private void CopyThreadMethod(IProgressSender progSender, Object[] manageProfilesModelObj)
        {
            // One task is started per target device so that all devices are processed at the same
            // time, and the method waits for them all before it reports the summary.
            List<Task> tasks = new List<Task>();
            try
            {
                bool error = false;
                // Sets this thread's UI culture to its culture before the localized text below is
                // looked up.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                progSender.SetHeaderText(LocalizeManager.GetLocalized(@"settingData"));
                int mediaToCopy;
                int sizeToCopy;
                // Copied into locals before the tasks start; a value of zero skips that profile
                // kind for every device.
                mediaToCopy = wizardParams.MediaToCopy;
                sizeToCopy = wizardParams.SizeToCopy;


                // Each foreach iteration has its own device variable, so every task lambda
                // captures its own device.
                foreach (InnerDevice device in wizardParams.TargetDevices)
                {
                    Task task = Task.Factory.StartNew(() => {
                        // Each task builds its own UIController for its device and checks
                        // import/export and ICC support before any work.
                        UIController uIController = new UIController(device.DeviceID);

                        bool IsSupportedImportExport = uIController.CheckImportExportSupport(device.DeviceID);
                        bool isSupportedICC = uIController.CheckICCSupport(device.DeviceID);
                        if (mediaToCopy != 0)
                        {
                            // Media profiles are processed only for the BothProfile and
                            // MediaProfile actions.
                            if (wizardParams.Action == ActionType.BothProfile || wizardParams.Action == ActionType.MediaProfile)
                            {
                                bool resultMediaImport = false;
                                if (wizardParams != null)
                                {
                                    // The device whose ID equals SourceDeviceID is counted as a
                                    // success without any import.
                                    if (device.DeviceID == wizardParams.SourceDeviceID)
                                    {
                                        resultMediaImport = true;
                                    }
                                    else
                                    {
                                        resultMediaImport = ImportMediaProfile(uIController);
                                    }
                                }
                                else
                                {
                                    resultMediaImport = ImportMediaProfile(uIController);
                                }
                                // The outcome is stored in device.MediaResult and also added as a
                                // progress row with a success or error icon.
                                if (resultMediaImport)
                                {
                                    device.MediaResult = ResultType.Success;
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                                LocalizeManager.GetLocalized(@"manage_profile_type_media"),
                                                LocalizeManager.GetLocalized(@"rst_result_success"),
                                                String.Empty,
                                                ProgressSenderIconList.successfully);
                                }
                                else
                                {
                                    // error is one local captured by every task; tasks only set it
                                    // to true, and it is read after WaitAll.
                                    error = true;
                                    device.MediaResult = ResultType.Failed;
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                                LocalizeManager.GetLocalized(@"manage_profile_type_media"),
                                                LocalizeManager.GetLocalized(@"rst_result_failed"),
                                                String.Empty,
                                                ProgressSenderIconList.error);
                                }

                            }
                        }

                        if (sizeToCopy != 0)
                        {
                            // Size profiles follow the same rules as media: action check, source
                            // device skipped as success, result stored in SizeResult.
                            if (wizardParams.Action == ActionType.BothProfile || wizardParams.Action == ActionType.SizeProfile)
                            {
                                bool resultSizeImport = false;
                                if (wizardParams != null)
                                {
                                    if (device.DeviceID == wizardParams.SourceDeviceID)
                                    {
                                        resultSizeImport = true;

                                    }
                                    else
                                    {
                                        resultSizeImport = ImportSizeProfile(uIController);
                                    }
                                }
                                else
                                {
                                    resultSizeImport = ImportSizeProfile(uIController);
                                }
                                if (resultSizeImport)
                                {
                                    device.SizeResult = ResultType.Success;
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                                LocalizeManager.GetLocalized(@"manage_profile_type_size"),
                                                LocalizeManager.GetLocalized(@"rst_result_success"),
                                                String.Empty,
                                                ProgressSenderIconList.successfully);
                                }
                                else
                                {
                                    error = true;
                                    device.SizeResult = ResultType.Failed;
                                    CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                                LocalizeManager.GetLocalized(@"manage_profile_type_size"),
                                                LocalizeManager.GetLocalized(@"rst_result_failed"),
                                                String.Empty,
                                                ProgressSenderIconList.error);
                                }

                            }
                        }

                        if (wizardParams.ExportICCData || wizardParams.ImportICCData)
                        {
                            // These locals hide the fields of the same names; each task has its
                            // own pair.
                            bool iccResult = false;
                            bool auth_error = false;
                            // Import is attempted only when file names are set or ImportICCData is
                            // true, and the device supports both import/export and ICC; the login
                            // check follows the import.
                            if ((wizardParams._ICCDataFilenames != null || wizardParams.ImportICCData) 
                                && IsSupportedImportExport && isSupportedICC)
                            {
                                iccResult = ImportICCProfile(uIController);
                                auth_error = uIController.CheckLogin_Auth(device.DeviceID);
                            }
                            // Outcomes are tested in order: authentication failure, then success
                            // (which also needs import_Media_Size), then unsupported, then a
                            // general failure. For example, a supported device whose import
                            // returns true while import_Media_Size is false is reported as unable
                            // to import.
                            if (auth_error)
                            {
                                error = true;
                                CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                            LocalizeManager.GetLocalized(@"ICC_profile_data"),
                                            LocalizeManager.GetLocalized(@"rst_result_failed"),
                                            LocalizeManager.GetLocalized(@"Authentication_failed"),
                                            ProgressSenderIconList.error);
                            }
                            else if(iccResult && wizardParams.import_Media_Size)
                            {
                                CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                            LocalizeManager.GetLocalized(@"ICC_profile_data"),
                                            LocalizeManager.GetLocalized(@"rst_result_success"),
                                            String.Empty,
                                            ProgressSenderIconList.successfully);
                            }
                            else if (!IsSupportedImportExport || !isSupportedICC)
                            {
                                error = true;
                                CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                            LocalizeManager.GetLocalized(@"ICC_profile_data"),
                                            LocalizeManager.GetLocalized(@"rst_result_failed"),
                                            LocalizeManager.GetLocalized(@"Not_supported"),
                                            ProgressSenderIconList.error);
                            }
                            else
                            {
                                error = true;
                                CoperUtilites.AddExtendedDeviceMessage(progSender, device.DeviceID,
                                            LocalizeManager.GetLocalized(@"ICC_profile_data"),
                                            LocalizeManager.GetLocalized(@"rst_result_failed"),
                                            LocalizeManager.GetLocalized(@"Unable_to_import_ICC_profile_data"),
                                            ProgressSenderIconList.error);
                            }
                        }
                        Thread.Sleep(100);
                    });
                    // Added on the calling thread as each task starts, so the list holds every
                    // target device in loop order, whatever its task's outcome.
                    _newDestDevices.Add(device);
                    tasks.Add(task);
                }
                // Blocks until all tasks end. An exception thrown in a task surfaces here as an
                // AggregateException and is handled by the catch below.
                Task.WaitAll(tasks.ToArray());

                // The devices in the new list carry the MediaResult and SizeResult values set by
                // the tasks.
                wizardParams.TargetDevices = _newDestDevices;
                progSender.ThreadFinished();
                // The header shows the error text if any device hit any failure; it shows the
                // success text only when none did.
                if (error)
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized(@"manage_profile_copying_error"));
                }
                else
                {
                    progSender.SetHeaderText(LocalizeManager.GetLocalized(@"manage_profile_copying_success"));
                }
            }
            catch (Exception e)
            {
                // Reports the exception message as an error row and still signals completion to
                // the progress window.
                progSender.SendMessage(e.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
                return;
            }
        }
        #endregion
    }
}
