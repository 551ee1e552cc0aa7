/*
 * Builds the wizard's confirmation page from the shared wizard parameters. On init it relabels the
 * Next button as the start action and shows a text summary of the target devices, the activation
 * action, the licence mode and the selected optional kit. Going back moves one step in official
 * mode and two steps in trial mode.
 */
using System.Text;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.UI.Wizard.View;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Wizard.Presenter
{
  sealed class ConfirmationStepPresenter : PresenterStepBase
  {
    private readonly ConfirmationStep _wizardStep;

    public override IWizardStep Step { get { return _wizardStep; } }

    public ConfirmationStepPresenter(ConfirmationStep wizardStep, MasterWizardPresenter wizardPresenter)
    : base(wizardPresenter)
    {
      _wizardStep = wizardStep;
    }

    public override void InitStep()
    {
      WizardPresenter.WizardDialog.ButtonNext.Text = StringResource.WIZARD_DIALOG_BUTTON_TITLE_START;
      _wizardStep.ShowInformation(GetConfirmationInformation());
    }

    public override void PreviousStep()
    {
      // In official mode the base behaviour moves back one step; otherwise the model moves back
      // two steps, so one earlier step is passed over.
      if (WizardPresenter.WizardModel.WizardParams.IsOfficialMode)
        base.PreviousStep();
      else
        WizardPresenter.WizardModel.MoveStep(-2);
    }

    private string GetConfirmationInformation()
    {
      // 4096 is only the starting capacity; the builder grows if many devices are listed.
      var sb = new StringBuilder(4096);

      // Target device info
      sb.AppendLine(StringResource.CONFIRM_STEP_TARGET_DEVICES_MESSAGE);
      // Each device gets one tab-indented line with its model name and IP address in parentheses;
      // an empty device list leaves only the heading.
      foreach (var device in WizardPresenter.WizardModel.WizardParams.DestinationDevices)
      {
        sb.AppendFormat("\t{0} ({1})", device.ModelName, device.IpAddress);
        sb.AppendLine();
      }
      sb.AppendLine();

      // Optional functions actions info
      sb.AppendLine(StringResource.OPTIONAL_FUNCTION_ACTION_TITLE);
      sb.AppendFormat("\t{0}", StringResource.OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATION);
      // AppendLine with Environment.NewLine writes two line breaks, ending the tab-indented entry
      // and leaving a blank line before the next heading.
      sb.AppendLine(System.Environment.NewLine);

      // Licence mode
      sb.AppendLine(StringResource.OPTIONAL_FUNCTION_ACTIVATION_MODE_TITLE);
      sb.AppendFormat("\t{0}", WizardPresenter.WizardModel.WizardParams.IsOfficialMode
        ? StringResource.ACTIVATE_MODE_TYPE_OFFICIAL
        : StringResource.ACTIVATE_MODE_TYPE_TRIAL);
      sb.AppendLine(System.Environment.NewLine);

      // Optional functions names to apply
      sb.AppendLine(StringResource.OPTIONAL_FUNCTION_NAME_TITLE);
      // The last entry gets no trailing line break, so the summary ends right after the kit name.
      sb.AppendFormat("\t{0}"
        , ConverterHelper.OptionKitTypeToLocalizedStringConverter.GetString(WizardPresenter.WizardModel.WizardParams.SelectedOptionalKit.Type));

      return sb.ToString();
    }
  }
}
