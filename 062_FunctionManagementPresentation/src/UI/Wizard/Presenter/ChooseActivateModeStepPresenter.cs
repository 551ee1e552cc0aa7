/*
 * Drives the wizard step where the user picks official or trial activation. InitStep copies
 * IsOfficialMode from the shared wizard parameters into the step's two mode flags. The step's
 * ActivateModeChanged event writes the official flag back, and NextStep branches on that stored
 * value. The constructor subscribes to the event and DettachEventHandlers removes the same
 * subscription.
 */
using FunctionManagement.Presentation.UI.Wizard.View;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
    /// <summary>
    /// Управляющий компонент шага выбора режима активации.
    /// </summary>
    internal sealed class ChooseActivateModeStepPresenter : PresenterStepBase
    {
        private readonly ChooseActivateModeStep _wizardStep;

        public override IWizardStep Step { get { return _wizardStep; } }

        
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="wizardStep">Шаг майтера.</param>
        /// <param name="wizardPresenter">Презентор майстера.</param>
        public ChooseActivateModeStepPresenter(ChooseActivateModeStep wizardStep, MasterWizardPresenter wizardPresenter)
            : base(wizardPresenter)
        {
            _wizardStep = wizardStep;
            AttachEventHandlers();
        }


        /// <summary>
        /// Инициализация текущего шага.
        /// </summary>
        public override void InitStep()
        {
            _wizardStep.OfficialMode = WizardPresenter.WizardModel.WizardParams.IsOfficialMode;
            // The two flags are always set as opposites, so exactly one mode shows as chosen when
            // the step opens.
            _wizardStep.TrialMode = !WizardPresenter.WizardModel.WizardParams.IsOfficialMode;

            // Back is shown and enabled and Next gets its standard caption on every entry to the
            // step, whatever an earlier step left there.
            WizardPresenter.WizardDialog.ButtonBack.Visible = true;
            WizardPresenter.WizardDialog.ButtonBack.Enabled = true;
            WizardPresenter.WizardDialog.ButtonNext.Text = 
                Resources.Strings.StringResource.WIZARD_DIALOG_BUTTON_TITLE_NEXT;
        }
        protected override void AttachEventHandlers()
        {
            base.AttachEventHandlers();
            _wizardStep.ActivateModeChanged += WizardStepActivateModeChanged;
        }

        /// <summary>
        /// Переход на следующий шаг.
        /// </summary>
        public override void NextStep()
        {
            // Official mode advances by NextStep; trial mode calls MoveStep(2) instead.
            if (WizardPresenter.WizardModel.WizardParams.IsOfficialMode)
            {
                WizardPresenter.WizardModel.NextStep();
            }
            else
            {
                WizardPresenter.WizardModel.MoveStep(2);
            }
        }

        /// <summary>
        /// Переход на предыдущий шаг.
        /// </summary>
        public override void PreviousStep()
        {
            WizardPresenter.WizardModel.PreviousStep();
        }

        protected override void DettachEventHandlers()
        {
            base.DettachEventHandlers();
            _wizardStep.ActivateModeChanged -= WizardStepActivateModeChanged;
        }

        /// <summary>
        /// Only OfficialMode is read back. Trial mode is kept as its negation, and InitStep relies
        /// on that when it rebuilds both flags.
        /// </summary>
        private void WizardStepActivateModeChanged()
        {
            WizardPresenter.WizardModel.WizardParams.IsOfficialMode = _wizardStep.OfficialMode;
        }
    }
}
