/*
 * A fixed-size modal form with one name field and OK and Cancel buttons. It exposes these controls
 * through IFunctionButtonNameDialog so that other code can reach them. Cancel carries
 * DialogResult.Cancel and closes the form by itself. OK has no DialogResult, so clicking it or
 * pressing Enter only raises its Click event, and the form stays open until other code sets the
 * result.
 */
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    /// <summary>
    /// The name of a new function button (FunctionButtonsDialog's Add buttons): the name box, OK and
    /// Cancel. FunctionButtonNameDialogPresenter checks the name and closes it with OK.
    /// </summary>
    public class FunctionButtonNameDialog : Form, IFunctionButtonNameDialog
    {
        private readonly TextBox textBoxName;
        private readonly Button buttonOk;
        private readonly Button buttonCancel;

        public FunctionButtonNameDialog()
        {
            Label label = new Label { Text = LocalizeManager.GetLocalized("Name"), AutoSize = true, Location = new Point(12, 15) };
            textBoxName = new TextBox { Location = new Point(80, 12), Size = new Size(220, 22) };
            // No DialogResult is set here, unlike Cancel, so the entered name can be checked
            // before the form closes.
            buttonOk = new Button { Text = LocalizeManager.GetLocalized("OK"), Location = new Point(144, 48) };
            buttonCancel = new Button { Text = LocalizeManager.GetLocalized("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(225, 48) };
            Text = LocalizeManager.GetLocalized("Function button");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(312, 84);
            // Enter raises buttonOk's Click event, and Escape presses buttonCancel, which closes
            // the form with Cancel.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { label, textBoxName, buttonOk, buttonCancel });
        }

        public Form Current
        {
            // Returns the form itself, so code holding only the interface can show or close it.
            get { return this; }
        }

        public Button ButtonOk
        {
            get { return buttonOk; }
        }

        public Button ButtonCancel
        {
            get { return buttonCancel; }
        }

        public TextBox TextBoxFunctionButtonName
        {
            get { return textBoxName; }
        }
    }
}
