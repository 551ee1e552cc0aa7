/*
 * Declares the title and subtitle that each wizard step exposes.
 */
using FunctionManagement.Presentation.UI.Wizard.Model;

namespace FunctionManagement.Presentation.UI.Wizard {
    public interface IWizardStep {
        string Title { get; }
        string Subtitle { get; }
    }
}
