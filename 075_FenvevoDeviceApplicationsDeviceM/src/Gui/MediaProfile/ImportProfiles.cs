/*
 * Modal dialog that imports either media profiles or size profiles through the UIController,
 * depending on the type string passed to the constructor. Choosing or typing a path enables OK. OK
 * checks that the file exists, runs the DocumentController checksum and file-type test, and
 * deserializes the file into the controller; only then does it call the controller's import. Each
 * failing path sets the matching ImportMediaProfilesResult or ImportSizeProfilesResult flag to
 * false, and a successful import sets it to true, so the outcome is recorded on the controller and
 * not only in DialogResult.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.Resources;
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Common.CommonDefinition;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Device.DataAccess.NewUiDB;
using Fenvevo.Device.Controllers.MediaCatalogController;
using System.Globalization;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile
{
	public class ImportProfiles : System.Windows.Forms.Form
	{
        #region Local Varaibles, Constants, and/or Properties
        /// <summary>
        /// This is a resource key passed to ResourceService to fetch the file dialog's filter
        /// string; it is not the filter text itself.
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvFilefltr";

        private const string path = "";


        private UIController _uIController;           
        private ResourceManager commonResources;						
		#endregion

        #region Constructors

        /// <summary>
        /// The type string selects the mode: exactly "mediaprofile" (a case-sensitive Equals) means
        /// media profiles, and any other string means size profiles. It must not be null, because
        /// Equals is called on it. OK starts disabled until a path is entered.
        /// </summary>
        public ImportProfiles( UIController uIController, String type) : base()
		{
            commonResources = CommonStringResourceManager.StringResourceManager;
			InitializeComponent();
            _uIController = uIController;
            btnOK.Enabled = false;
            // _type has to be set before PrepareUiControls runs, because that method reads it to
            // choose the window title.
            _type = type;
            PrepareUiControls();            
		}
        #endregion

        #region Local Varaibles, Constants, and/or Properties
        /// <summary>
        /// The field initializer runs before the constructor body, so this empty value is always
        /// replaced by the constructor's argument.
        /// </summary>
        private String _type = "";
        #endregion
        
        #region Local Methods
        public void PrepareUiControls()
        {
            if (_type.Equals("mediaprofile"))
                this.Text = ResourceService.GetString("import_media_profiles");
            else
                this.Text = ResourceService.GetString("import_size_profiles");

        }

        private void btnFileBrowse_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (OpenFileDialog pDlg = new OpenFileDialog())
            {
                if (_type.Equals("mediaprofile"))
                    pDlg.Title = ResourceService.GetString("select_media_profile_file");
                else
                    pDlg.Title = ResourceService.GetString("select_size_profile_file");

                pDlg.CheckFileExists = true;
                pDlg.Filter = ResourceService.GetString(sourceFileFilter);
                pDlg.FilterIndex = 0;
                // RestoreDirectory puts the process's current directory back after browsing.
                pDlg.RestoreDirectory = true;

                if (pDlg.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text also raises tbxFile_TextChanged, which enables OK as well.
                    tbxFile.Text = pDlg.FileName;
                    btnOK.Enabled = true;
                }
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {//Check csv file
            // fileValidity starts as true, so an empty path skips every check below and goes
            // straight to the import. OK is disabled while the text is empty.
            bool fileValidity = true;
            bool fileException = false;
            try
            {
                if (!String.IsNullOrEmpty(tbxFile.Text))
                {
                    // A missing file is reported as an invalid file, not as a read error.
                    if (!File.Exists(tbxFile.Text.Trim()))
                    {
                        fileValidity = false;
                    }
                    else
                    {

                        // The file is rejected only when the checksum fails and GetFileType
                        // returns 0. A passing checksum, or any nonzero file type, continues to
                        // deserialization.
                        if (!DocumentController.CheckSum(tbxFile.Text) && DocumentController.GetFileType(tbxFile.Text) == 0)
                        {
                            // For right-to-left UI cultures the message box is shown right-aligned
                            // with RTL reading order.
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                                MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName,
                                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            else
                                MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName,
									MessageBoxButtons.OK, MessageBoxIcon.Error);                                                    
                            if (_type.Equals("mediaprofile"))
                                _uIController.ImportMediaProfilesResult = false;
                            else
                                _uIController.ImportSizeProfilesResult = false;
                            // Returns early after showing its own message, so the general
                            // invalid-file message below is not shown a second time; the dialog
                            // stays open.
                            return;
                        }
                        else
                        {
                            // The deserializer's return value becomes fileValidity; a false return
                            // and any thrown exception both count as an invalid file.
                            try
                            {
                                if (_type.Equals("mediaprofile"))
                                    fileValidity = _uIController.DeserializeMediaProfiles(tbxFile.Text);
                                else
                                    fileValidity = _uIController.DeserializeSizeProfiles(tbxFile.Text);
                            }
                            catch
                            {
                                fileValidity = false;
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                fileException = true;
                fileValidity = false;
                }
            catch (Exception)
            {
                fileValidity = false;
            }

            if (!fileValidity)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    if (fileException)
                        MessageBox.Show(ResourceService.GetString("can_not_read_data_from_file"), WorkspaceManager.Instance.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else            
                MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    if (fileException)
                        MessageBox.Show(ResourceService.GetString("can_not_read_data_from_file"), WorkspaceManager.Instance.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }
                                            
                // Focuses the path and selects its text so the user can type a new one; the dialog
                // stays open.
                tbxFile.Focus();
                tbxFile.SelectAll();
                if (_type.Equals("mediaprofile"))
                    _uIController.ImportMediaProfilesResult = false;
                else
                    _uIController.ImportSizeProfilesResult = false;
                return;
            }


            // The import runs only after the file has passed validation and deserialization.
            if (_type.Equals("mediaprofile"))
            {
                try
                {
                    _uIController.ImportMediaProfiles();
                    _uIController.ImportMediaProfilesResult = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception )
                {
                    // On import failure the flag is set to false, but DialogResult is still OK and
                    // the form closes at the final Close, so only the flag tells success from
                    // failure.
                    _uIController.ImportMediaProfilesResult = false;
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                try
                {
                    _uIController.ImportSizeProfiles();
                    _uIController.ImportSizeProfilesResult = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception )
                {
                    _uIController.ImportSizeProfilesResult = false;
                    this.DialogResult = DialogResult.OK;
                }
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {                        
            // Cancel leaves both import result flags unchanged.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only null or empty text disables OK, so whitespace-only text still enables it.
        /// </summary>
        private void tbxFile_TextChanged(object sender, System.EventArgs e)
        {
            if (String.IsNullOrEmpty(tbxFile.Text))
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }
        #endregion

        #region Methods
		/// <summary>
		/// Releases the designer container only on explicit disposal, not when called from a
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportProfiles));
			this.lblDlgDes = new System.Windows.Forms.Label();
			this.lblFileToImport = new System.Windows.Forms.Label();
			this.btnFileBrowse = new System.Windows.Forms.Button();
			this.tbxFile = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDlgDes
			// 
			resources.ApplyResources(this.lblDlgDes, "lblDlgDes");
			this.lblDlgDes.Name = "lblDlgDes";
			// 
			// lblFileToImport
			// 
			resources.ApplyResources(this.lblFileToImport, "lblFileToImport");
			this.lblFileToImport.Name = "lblFileToImport";
			// 
			// btnFileBrowse
			// 
			resources.ApplyResources(this.btnFileBrowse, "btnFileBrowse");
			this.btnFileBrowse.Name = "btnFileBrowse";
			this.btnFileBrowse.UseVisualStyleBackColor = true;
			this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
			// 
			// tbxFile
			// 
			resources.ApplyResources(this.tbxFile, "tbxFile");
			this.tbxFile.Name = "tbxFile";
			this.tbxFile.TextChanged += new System.EventHandler(this.tbxFile_TextChanged);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ImportProfiles
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnFileBrowse);
			this.Controls.Add(this.tbxFile);
			this.Controls.Add(this.lblFileToImport);
			this.Controls.Add(this.lblDlgDes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportProfiles";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        private Label lblDlgDes;
        private Label lblFileToImport;
        private Button btnFileBrowse;
        private TextBox tbxFile;
        private Button btnOK;
        private Button btnCancel;
		private System.ComponentModel.IContainer components;        
		#endregion

        #endregion
    }
}
