/*
 * Modal dialog that lets the user pick a background picture for the device map and closes with OK
 * only once the path is valid. Browse opens a file picker, loads the chosen file as an image, and
 * puts the path in the text box only if the file decodes and is below a size limit. OK checks the
 * text box again: it must be non-empty, name an existing file, have a .bmp or .jpg extension, and
 * load as a Bitmap. The chosen path is exposed through BackgroundFileFullPath, which reads and
 * writes the text box directly.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Threading;
using log4net;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceMap.Gui
{
    public class ImportBackgroundDlg : Form
    {
        #region Private Instance Variables

            private Label lblSelBG;
            private Button btnBrowse;
            private TextBox tbxBG;
            private Button btnCancel;
            private Button btnOK;
            /// <summary>
            /// Container for designer components, released in Dispose; the controls themselves are
            /// disposed through the form's Controls collection.
            /// </summary>
            private IContainer components = null;

        #endregion

        #region Constructor

            public ImportBackgroundDlg()
            {
                InitializeComponent();
                // F1 or the help button opens the application help file at a fixed topic for this
                // dialog.
                HelpRequested += new HelpEventHandler(ImportBackgroundDlg_HelpRequested);
            }

        #endregion

        #region Properties

            internal String BackgroundFileFullPath
            {
                get { return tbxBG.Text; }
                // Setting the property pre-fills the text box, and the OK checks then validate
                // that text like typed input.
                set { tbxBG.Text = value; }
            }

        #endregion

        #region Events

            private void ImportBackgroundDlg_HelpRequested(object sender, HelpEventArgs e)
            {
                Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "20519.html");
            }

            private void btnBrowse_Click(object sender, EventArgs e)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                Image bmp = null;

                try
                {
                    ofd.Title = ResourceService.GetString("select_map_bg_title");
                    ofd.CheckFileExists = true;
                    ofd.Multiselect = false;
                    // The resource text supplies the filter label, and the pattern after the pipe
                    // limits the list to BMP and JPG files.
                    ofd.Filter = ResourceService.GetString("image_file_filter") + "|*.BMP;*.JPG;";
                    ofd.FilterIndex = 0;
                    ofd.RestoreDirectory = true;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // Any load error is swallowed and bmp stays null, which sends the flow to
                        // the invalid-picture message below.
                        try
                        {
                            bmp = Image.FromFile(ofd.FileName);
                        }
                        catch (Exception) { }
                        // Both sides must be below the limit: a 1799 x 1999 picture is accepted,
                        // while 1800 x 1000 fails on width. For right-to-left UI cultures the
                        // message box is right-aligned with RTL reading order, and every message
                        // in this dialog follows that pattern.
                        if (bmp != null && (bmp.Width < 1800 && bmp.Height < 2000))
                            tbxBG.Text = ofd.FileName;
                        else
                        if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                finally
                {
                    // Disposed in finally so the picker is released even when loading the image or
                    // showing the message throws.
                    if (ofd != null)
                        ofd.Dispose();
                }
            }

            private void btnOK_Click(object sender, EventArgs e)
            {
                // Four checks run in order, and each failure shows a message, focuses the box and
                // leaves the dialog open: empty text, file not found, wrong extension, and a file
                // that does not decode.
                if (tbxBG.Text == null || tbxBG.Text.Length == 0)
                {
                    if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(this, ResourceService.GetString("msg_bg_empty"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, ResourceService.GetString("msg_bg_empty"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbxBG.Focus();
                }
                else
                if (!System.IO.File.Exists(tbxBG.Text))
                {
                    if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                        MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbxBG.Focus();
                    tbxBG.SelectAll();
                }
                else
                {
                    // The extension is everything from the last dot, lower-cased:
                    // "C:\maps\floor.JPG" gives ".jpg" and passes, while a path with no dot gives
                    // an empty string and fails.
                    int index = tbxBG.Text.LastIndexOf('.');
                    String extent = index < 0 ? String.Empty : (tbxBG.Text.Substring(index)).ToLower();
                    if (!extent.Equals(".bmp") && !extent.Equals(".jpg"))
                    {
                        if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        tbxBG.Focus();
                        tbxBG.SelectAll();
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Building a Bitmap and disposing it at once only proves that the file
                            // decodes; the picture itself is not kept.
                            using (new Bitmap(tbxBG.Text)) { }
                        }
                        catch (Exception ex)
                        {
                            // The exception goes to the device map logger at debug level before
                            // the user sees the generic invalid message.
                            DeviceMap.logger.Debug("ImportBackgroundDlg.btnOK_Click()", ex);
                            if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                                MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(this, ResourceService.GetString("msg_bg_invalid"), WorkbenchForm.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            tbxBG.Focus();
                            tbxBG.SelectAll();
                            return;
                        }
                        // Reached only after every check has passed; DialogResult is the value
                        // that ShowDialog returns.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }

            private void btnCancel_Click(object sender, EventArgs e)
            {
                // btnCancel also has DialogResult.Cancel set in the designer and is the form's
                // CancelButton, so Escape closes the dialog with Cancel too.
                DialogResult = DialogResult.Cancel;
                Close();
            }

        #endregion

        #region Dispose

            protected override void Dispose(bool disposing)
            {
                // Designer components are released only when disposing is true; base.Dispose then
                // releases the form and its controls.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion

        #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportBackgroundDlg));
                this.lblSelBG = new System.Windows.Forms.Label();
                this.btnBrowse = new System.Windows.Forms.Button();
                this.tbxBG = new System.Windows.Forms.TextBox();
                this.btnCancel = new System.Windows.Forms.Button();
                this.btnOK = new System.Windows.Forms.Button();
                this.SuspendLayout();
                // 
                // lblSelBG
                // 
                resources.ApplyResources(this.lblSelBG, "lblSelBG");
                this.lblSelBG.Name = "lblSelBG";
                // 
                // btnBrowse
                // 
                resources.ApplyResources(this.btnBrowse, "btnBrowse");
                this.btnBrowse.Name = "btnBrowse";
                this.btnBrowse.UseVisualStyleBackColor = true;
                this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
                // 
                // tbxBG
                // 
                resources.ApplyResources(this.tbxBG, "tbxBG");
                this.tbxBG.MaximumSize = new System.Drawing.Size(300, 20);
                this.tbxBG.MinimumSize = new System.Drawing.Size(300, 20);
                this.tbxBG.Name = "tbxBG";
                // 
                // btnCancel
                // 
                resources.ApplyResources(this.btnCancel, "btnCancel");
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.UseVisualStyleBackColor = true;
                this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
                // 
                // btnOK
                // 
                resources.ApplyResources(this.btnOK, "btnOK");
                this.btnOK.Name = "btnOK";
                this.btnOK.UseVisualStyleBackColor = true;
                this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
                // 
                // ImportBackgroundDlg
                // 
                this.AcceptButton = this.btnOK;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.btnCancel;
                this.Controls.Add(this.btnOK);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.lblSelBG);
                this.Controls.Add(this.btnBrowse);
                this.Controls.Add(this.tbxBG);
                this.DoubleBuffered = true;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "ImportBackgroundDlg";
                this.ResumeLayout(false);
                this.PerformLayout();
            }

        #endregion
    }
}
