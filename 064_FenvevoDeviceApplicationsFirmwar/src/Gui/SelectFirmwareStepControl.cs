/*
 * Wizard step where the user picks a firmware file by typing a path or browsing with a file
 * dialog. Every change to the text box raises FileNameChanged with a flag that is true only when
 * the box is non-empty. FileName reads and writes that box directly.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    internal partial class SelectFirmwareStepControl : BaseFirmwareUpgradeWizardControl
    {
        public event EventHandler<BoolEventArgs> FileNameChanged;

        public string FileName
        {
            get { return textBoxFile.Text; }
            set { textBoxFile.Text = value; }
        }

        public SelectFirmwareStepControl()
        {
            InitializeComponent();
        }

        private void ButtonBrowseClick(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.RestoreDirectory = true;
                // Cancelling the dialog keeps the current text. An accepted file is written to the
                // text box, which in turn raises FileNameChanged through the TextChanged handler.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxFile.Text = fileDialog.FileName;
                }
            }
        }

        private void TextBoxFileTextChanged(object sender, EventArgs e)
        {
            if (FileNameChanged != null)
            {
                FileNameChanged(this, new BoolEventArgs(!string.IsNullOrEmpty(textBoxFile.Text)));
            }
        }
    }
}
