using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// Asks for the password of a workflow protected by one, before its details are read from the
    /// device: the workflow's number under the caption the dialog gives it.
    /// </summary>
    public class PublicityPassword : Form
    {
        private readonly TextBox textPassword = new TextBox();

        public PublicityPassword(string caption, string workflowNumber)
        {
            Label label = new Label();
            label.Text = caption + " " + workflowNumber;
            label.SetBounds(12, 12, 296, 20);
            textPassword.UseSystemPasswordChar = true;
            textPassword.SetBounds(12, 38, 296, 22);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(126, 72, 88, 26);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(220, 72, 88, 26);
            Controls.AddRange(new Control[] { label, textPassword, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
        }

        /// <summary>The password the user entered.</summary>
        public string EnterPassword
        {
            get { return textPassword.Text; }
        }
    }
}
