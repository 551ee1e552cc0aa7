using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    /// <summary>
    /// The small window FrontPanelTemplateDlg shows while it reads the device's workflows: a
    /// marquee bar over its owner until form_Close.
    /// </summary>
    public class ProgressBar : Form
    {
        public ProgressBar()
        {
            System.Windows.Forms.ProgressBar bar = new System.Windows.Forms.ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.SetBounds(12, 36, 296, 22);
            Label label = new Label();
            label.Text = "Reading the workflows from the device...";
            label.SetBounds(12, 10, 296, 20);
            Controls.Add(label);
            Controls.Add(bar);
            ClientSize = new Size(320, 70);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Front Panel Templates";
        }

        /// <summary>Closes the window once the reading is over.</summary>
        public void form_Close()
        {
            Close();
        }
    }
}
