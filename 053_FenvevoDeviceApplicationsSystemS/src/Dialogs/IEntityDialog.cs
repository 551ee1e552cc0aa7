/*
 * Declares the controls an entity edit dialog exposes to its presenter: the form, OK and Cancel
 * buttons, and a name text box.
 */
using System.Windows.Forms;


namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    public interface IEntityDialog
    {
        Form Current { get; }

        Button ButtonOk { get; }
        Button ButtonCancel { get; }
    }

    public interface IFunctionButtonNameDialog : IEntityDialog
    {
        TextBox TextBoxFunctionButtonName { get; }
    }
}
