/*
 * Builds the wizard's step presenters, each paired with a new view and sharing the same master
 * presenter.
 */
namespace FunctionManagement.Presentation.Utility {
    using System.Collections.Generic;

    using FunctionManagement.Presentation.UI.Wizard;
    using FunctionManagement.Presentation.UI.Wizard.Presenter;
    using FunctionManagement.Presentation.UI.Wizard.View;

    public sealed class WizardStepsBuilder {
        #region Public Methods

        public List<PresenterStepBase> GetWizardSteps(MasterWizardPresenter presenter) {
            // Every call creates fresh views and presenters. The list holds them in this order:
            // select function, choose activation mode, choose keys, confirmation, operation
            // process.
            var wizardSteps = new List<PresenterStepBase> {
                new SelectOptionalFunctionStepPresenter(new SelectOptionalFunctionStep(), presenter),
                new ChooseActivateModeStepPresenter(new ChooseActivateModeStep(), presenter),
                new ChooseActivationKeysStepPresenter(new ChooseActivationKeysStep(), presenter),
                new ConfirmationStepPresenter(new ConfirmationStep(), presenter),
                new OperationProcessStepPresenter(new OperationProcessStep(), presenter)
            };

            return wizardSteps;
        }

        #endregion
    }
}
