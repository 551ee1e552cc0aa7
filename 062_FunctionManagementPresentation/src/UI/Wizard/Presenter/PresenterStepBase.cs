namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
    /// <summary>
    /// The presenter of one wizard step: its view, its start, and the moves the master wizard's
    /// buttons ask of it. By default Next and Back move one step and every move is allowed.
    /// </summary>
    public abstract class PresenterStepBase : PresenterBase
    {
        protected PresenterStepBase(MasterWizardPresenter wizardPresenter)
        {
            WizardPresenter = wizardPresenter;
        }

        protected MasterWizardPresenter WizardPresenter { get; private set; }

        public abstract IWizardStep Step { get; }

        public virtual void InitStep()
        {
        }

        public virtual bool CanMoveNext()
        {
            return true;
        }

        public virtual bool CanMoveBack()
        {
            return true;
        }

        public virtual bool CanCancel()
        {
            return true;
        }

        public virtual void NextStep()
        {
            WizardPresenter.WizardModel.NextStep();
        }

        public virtual void PreviousStep()
        {
            WizardPresenter.WizardModel.PreviousStep();
        }

        public virtual void Cancel()
        {
            WizardPresenter.WizardModel.Cancel();
        }
    }
}
