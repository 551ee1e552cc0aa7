namespace FunctionManagement.Presentation.UI.Wizard
{
    using System;
    using System.Windows.Forms;
    using FunctionManagement.Presentation.UI.Wizard.Model;
    using FunctionManagement.Presentation.UI.Wizard.Presenter;
    using FunctionManagement.Presentation.Utility;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Strings = FunctionManagement.Presentation.Resources.Strings.StringResource;

    /// <summary>
    ///  MasterWizardPresenter class
    /// </summary>
    public sealed class MasterWizardPresenter : PresenterBase
    {
        /// <summary>
        /// Object of IMasterWizardDialog
        /// </summary>
        private readonly IMasterWizardDialog _wizardDialog;

        /// <summary>
        /// Object of MasterWizardModel
        /// </summary>
        private readonly WizardModel _wizardModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterWizardPresenter"/> class.
        /// </summary>
        /// <param name="wizardDialog">The wizard dialog.</param>
        /// <param name="wizardParam">The wizard input information.</param>
        public MasterWizardPresenter(
            IMasterWizardDialog wizardDialog,
            WizardParams wizardParam)
        {
            this._wizardDialog = wizardDialog;
           
            // The step list is built with this presenter, so every step exists before the model is
            // initialized.
            this._wizardModel = new WizardModel(
                                    wizardParam,
                                    new WizardStepsBuilder().GetWizardSteps(this));
            // Init must run before anything reads CurrentStep or CurrentPresenter.
            this._wizardModel.Init();
           
            this._wizardDialog.WindowTitle = Strings.WIZARD_DIALOG_MANAGE_OPTIONAL_FUNCTIONS_TITLE;
            
            WindowManager.SetFormIcon(this._wizardDialog.Current);

            // Centering is skipped when no workbench window exists.
            if (WorkbenchForm.Instance != null)
            {
                WindowManager.Instance().CenterFormTo(wizardDialog.Current, WorkbenchForm.Instance);
            }

            // Handlers are attached before the first step is shown, so model changes raised from
            // then on redraw the dialog.
            AttachEventHandlers();

            // The first step is shown here and again from OnDialogShown, so its InitStep runs
            // twice.
            ShowCurrentStep();
        }

        /// <summary>
        /// Gets the wizard dialog.
        /// </summary>
        /// <value>The wizard dialog.</value>
        public IMasterWizardDialog WizardDialog
        {
            get { return this._wizardDialog; }
        }

        /// <summary>
        /// Gets the wizard model info
        /// </summary>
        /// <value>The wizard model info</value>
        public WizardModel WizardModel
        {
            get { return this._wizardModel; }
        }

        /// <summary>
        /// Attachs the event handlers.
        /// </summary>
        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();

            this._wizardDialog.DialogShown += OnDialogShown;
            this._wizardDialog.DialogClosed += DialogClosedEventHandler;

            this._wizardDialog.ButtonNext.Click += ButtonNextEventHandler;
            this._wizardDialog.ButtonBack.Click += ButtonBackEventHandler;
            this._wizardDialog.ButtonCancel.Click += ButtonCancelEventHandler;

            this._wizardDialog.HelpKeyEvent += this.HelpKeyEventHandler;

            this._wizardModel.PropertyChanged += WizardModelPropertyChanged;
            this._wizardModel.CurrentStepChanged += WizardModelCurrentStepChanged;
        }

        /// <summary>
        /// Deattachs the event handlers.
        /// </summary>
        protected override void DettachEventHandlers()
        {
            base.DettachEventHandlers();

            this._wizardDialog.DialogShown -= OnDialogShown;
            this._wizardDialog.DialogClosed -= DialogClosedEventHandler;

            this._wizardDialog.ButtonNext.Click -= ButtonNextEventHandler;
            this._wizardDialog.ButtonBack.Click -= ButtonBackEventHandler;
            this._wizardDialog.ButtonCancel.Click -= ButtonCancelEventHandler;

            this._wizardDialog.HelpKeyEvent -= this.HelpKeyEventHandler;

            this._wizardModel.PropertyChanged -= WizardModelPropertyChanged;
            this._wizardModel.CurrentStepChanged -= WizardModelCurrentStepChanged;
        }

        /// <summary>
        /// Execute whenever the dialog is shown.
        /// </summary>
        private void OnDialogShown()
        {
            ShowCurrentStep();
        }

        /// <summary>
        /// Dialogs the closed event handler.
        /// </summary>
        private void DialogClosedEventHandler()
        {
            // Only the step presenters are disposed here. The dialog itself is disposed by the
            // caller's using block.
            foreach (var step in this._wizardModel.WizardPresenterSteps)
            {
                step.Dispose();
            }
        }

        /// <summary>
        /// Helps the key event handler.
        /// </summary>
        private void HelpKeyEventHandler()
        {
            // The help file language selects the new or old topic table. The topic key is this
            // class's name, so renaming the class changes which help topic is looked up.
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                Help.ShowHelp(
                WorkbenchForm.Instance,
                WorkbenchForm.Instance.HelpFilePath,
                HelpNavigator.Topic,
                HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                Help.ShowHelp(
                WorkbenchForm.Instance,
                WorkbenchForm.Instance.HelpFilePath,
                HelpNavigator.Topic,
                HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }
        }

        /// <summary>
        /// Shows the current step.
        /// </summary>
        private void ShowCurrentStep()
        {
            // Title and subtitle are set before the step control is placed in the dialog.
            this._wizardDialog.HeaderTitle = this._wizardModel.CurrentStep.Title;
            this._wizardDialog.HeaderSubtitle = this._wizardModel.CurrentStep.Subtitle;

            // The cast through object requires every step to be a UserControl; any other type
            // throws InvalidCastException.
            this._wizardDialog.ShowStep((UserControl)(object)this._wizardModel.CurrentStep);

            // InitStep runs after the control is placed, so a step can rely on its control already
            // being in the dialog.
            this._wizardModel.CurrentPresenter.InitStep();
        }

        /// <summary>
        /// Handles the CurrentStepChanged event of the WizardModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WizardModelCurrentStepChanged(object sender, EventArgs e)
        {
            ShowCurrentStep();
        }

        /// <summary>
        /// Handles the PropertyChanged event of the WizardModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void WizardModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any model property change redraws the whole current step, including a fresh
            // InitStep.
            ShowCurrentStep();
        }

        /// <summary>
        /// Handles the EventHandler for ButtonNext
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonNextEventHandler(object sender, EventArgs e)
        {
            // The current step presenter decides whether a move is allowed. A refused move leaves
            // the dialog unchanged.
            if (this._wizardModel.CurrentPresenter.CanMoveNext())
            {
                this._wizardModel.CurrentPresenter.NextStep();
            }
        }

        /// <summary>
        /// Handles the EventHandler for ButtonBack.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="eventArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonBackEventHandler(object sender, EventArgs eventArgs)
        {
            if (this._wizardModel.CurrentPresenter.CanMoveBack())
            {
                this._wizardModel.CurrentPresenter.PreviousStep();
            }
        }

        /// <summary>
        /// Handles the EventHandler for ButtonCancel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ButtonCancelEventHandler(object sender, EventArgs e)
        {
            // buttonCancel carries DialogResult.Cancel and is the form's CancelButton, so a click
            // or Esc closes the modal form whatever CanCancel returns. This handler only lets the
            // step react.
            if (this._wizardModel.CurrentPresenter.CanCancel())
            {
                this._wizardModel.CurrentPresenter.Cancel();
            }
        }
    }
}
