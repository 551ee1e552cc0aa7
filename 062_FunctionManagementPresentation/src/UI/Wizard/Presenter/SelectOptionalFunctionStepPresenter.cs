/*
 * Drives the wizard step where the user picks one optional kit. On init it lists the wizard's
 * kits, reselects the kit already stored in the parameters, hides Back, and enables Next only
 * while a kit is selected. Each selection change is written straight back to SelectedOptionalKit,
 * which later steps read, and column clicks re-sort the list through a comparer shared with the
 * view.
 */
using System.Windows.Forms;
using FunctionManagement.Presentation.UI.Wizard.View;
using FunctionManagement.Presentation.Utility;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
  sealed class SelectOptionalFunctionStepPresenter : PresenterStepBase
  {
    private readonly SelectOptionalFunctionStep _wizardStep;
    private readonly ListViewItemComparer _listViewItemSorter = new ListViewItemComparer(SortOrder.Ascending);

    public override IWizardStep Step { get { return _wizardStep; } }

    public SelectOptionalFunctionStepPresenter(SelectOptionalFunctionStep wizardStep, MasterWizardPresenter wizardPresenter)
    : base(wizardPresenter)
    {
      _wizardStep = wizardStep;
      _wizardStep.ListViewItemSorter = _listViewItemSorter;
      AttachEventHandlers();
    }

    #region ### IStepPresenter API ###

    /// <summary>
    /// Initialize the Step to configure view elements.
    /// </summary>
    public override void InitStep()
    {
      _wizardStep.ShowOptionalFunctions(WizardPresenter.WizardModel.WizardParams.OptionalKits);
      // Reselecting the stored kit keeps the earlier choice when the user returns to this step.
      _wizardStep.SelectOptionalFunction(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit);
      WizardPresenter.WizardDialog.ButtonBack.Visible = false;
      WizardPresenter.WizardDialog.ButtonBack.Enabled = false;

      UpdateNavigationBar();
    }

    #endregion

    #region ### Private members ###

    protected override void AttachEventHandlers()
    {
      base.AttachEventHandlers();
      _wizardStep.SelectedIndexChanged += WizardStepSelectedIndexChanged;
      _wizardStep.ListViewColumnClick += ListViewColumnClick;
    }

    protected override void DettachEventHandlers()
    {
      base.DettachEventHandlers();
      _wizardStep.SelectedIndexChanged -= WizardStepSelectedIndexChanged;
      _wizardStep.ListViewColumnClick -= ListViewColumnClick;
    }

    private void WizardStepSelectedIndexChanged()
    {
      // The view may return null when nothing is selected; that clears the stored kit and disables
      // Next.
      WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit = _wizardStep.GetSelectedOptionalKitItem();
      UpdateNavigationBar();
    }

    private void ListViewColumnClick(int columnIndex)
    {
      // Each click flips the order whatever column was clicked, so a click on a new column
      // reverses the current order rather than starting ascending.
      _wizardStep.ListViewSortOrder = ClassUtility.GetOppositeSortOrder(_wizardStep.ListViewSortOrder);
      _listViewItemSorter.ColumnIndex = columnIndex;
      _listViewItemSorter.SortingOrder = _wizardStep.ListViewSortOrder;
      _wizardStep.SortListViewItems();
    }

    private void UpdateNavigationBar()
    {
      // Next is enabled only while a kit is stored, and Cancel is always enabled on this step.
      WizardPresenter.WizardDialog.ButtonNext.Enabled = WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit != null;
      WizardPresenter.WizardDialog.ButtonCancel.Enabled = true;
    }
    #endregion
  }
}
