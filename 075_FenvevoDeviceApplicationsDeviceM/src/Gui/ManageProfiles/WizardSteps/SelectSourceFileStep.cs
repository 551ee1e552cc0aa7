/*
 * Lets the user pick a profile source file, checks it, and loads media profiles, size profiles or
 * both from it into the shared WizardParams. The WizardParams setter restores any saved path and
 * resets the copy counts. Browse opens a file dialog filtered by the chosen action and shows the
 * password panel when the file is an encrypted zip. NextButtonClick runs its checks in order and
 * stops at the first failure, showing a localized message and returning false. The last check,
 * ValidateFile, deserializes through two helpers that overwrite the shared list fields, and for
 * zip archives it first extracts the XML files to the temp folder through ExtractXmls.
 */
namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.Core;
    using Fenvevo.Core.Workspace;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Controllers.MediaCatalogController;

    // ReSharper disable once UnusedMember.Global
    /// <summary>
    /// Description of SelectSourceFileStep.
    /// </summary>
    public class SelectSourceFileStep : UserControl, IWizardStep
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The local WizardParams
        /// </summary>
        private WizardParams wizardParams;

        /// <summary>
        /// Source file filter ID
        /// </summary>
        private const string sourceFileFilter = "MsXmlCsvFilefltr";

        /// <summary>
        /// Source Zip file filter ID
        /// </summary>
        private const string sourceZipFileFilter = "source_file_filters";

        /// <summary>
        /// Media Profile file in Zip
        /// </summary>
        private string MediafileName;

        /// <summary>
        /// Size profile file in Zip
        /// </summary>
        private string SizefileName;
        private Button btnBrowse;
        /// <summary>
        /// Set read-only in InitializeComponent, so its text comes only from the Browse dialog or
        /// from a path restored by PopulateStep.
        /// </summary>
        private TextBox txbFile;
        private Label lblFile;
        private Panel pnlMain;

        /// <summary>
        /// The isEnabled property
        /// </summary>
        private bool isEnabled;

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private IContainer components;
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Declared variable for Media Profile Object
        /// </summary>
        private List<MediaGroupObj> mediaProfileListObj = new List<MediaGroupObj>();

        /// <summary>
        /// Declared variable for Size Profile Object
        /// </summary>
        private List<SizeProfileObj> sizeProfileListObj = new List<SizeProfileObj>();
        private Label lblDlgDes;
        /// <summary>
        /// Shown or hidden only by UpdatePasswordVisibility, which empties txtPassword whenever it
        /// hides this panel.
        /// </summary>
        private Panel pnlPassword;
        private Label lblPassword;
        /// <summary>
        /// ExtractXmls reads this text as the zip password, and applies it only when it is not
        /// empty.
        /// </summary>
        private PasswordTextBox txtPassword;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectSourceFileStep"/> class.
        /// </summary>
        public SelectSourceFileStep()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the WizardParams
        /// </summary>
        public WizardParams WizardParams
        {
            get { return this.wizardParams; }
            set
            {
                // The field is assigned before PopulateStep runs because PopulateStep reads
                // wizardParams.
                this.wizardParams = value;
                this.PopulateStep();
                // isEnabled is true here only when PopulateStep restored a saved path, so Next
                // stays disabled on a first visit until a file is browsed.
                this.wizardParams.Wizard.NextButtonEnable = this.isEnabled;
                // The copy counts and the import flag are reset on every assignment, so results
                // from an earlier pass through this step don't carry over until ValidateFile sets
                // them again.
                this.wizardParams.SizeToCopy = 0;
                this.wizardParams.MediaToCopy = 0;
                this.wizardParams.import_Media_Size = false;
            }
        }

        /// <summary>
        /// Gets the title
        /// </summary>
        public string Title
        {
            get { return LocalizeManager.GetLocalized("wSelectSourceFileStepSub"); }
        }

        /// <summary>
        /// Gets the SubTitle
        /// </summary>
        public string Subtitle
        {
            get { return LocalizeManager.GetLocalized("wSelectSourceFileStep"); }
        }

        /// <summary>
        /// Gets the Next Step
        /// </summary>
        public Type NextStep
        {
            // With PrevStep this places the step between SourceDeviceStep and ConfirmStep.
            get { return typeof(ConfirmStep); }
        }

        /// <summary>
        /// Gets the PrevStep
        /// </summary>
        public Type PrevStep
        {
            get { return typeof(SourceDeviceStep); }
        }

        /// <summary>
        /// Gets a value indicating whether CustomButtonVisible
        /// </summary>
        public bool CustomButtonVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the CustomButtonTitle
        /// </summary>
        public string CustomButtonTitle
        {
            get { return null; }
        }

        /// <summary>
        /// Parent Form Custom Button Click
        /// </summary>
        public void ParentFormCustomButtonClick()
        {
        }

        /// <summary>
        /// Next Button Click
        /// </summary>
        /// <returns>
        /// The value of next button clicked
        /// </returns>
        public bool NextButtonClick()
        {
            // Check File path is empty
            if (string.IsNullOrEmpty(this.txbFile.Text))
            {
                // Right-to-left UI cultures get the RightAlign and RtlReading options; every
                // message in this method follows the same two-branch pattern.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("filePathEmpty"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("filePathEmpty"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Returning false reports that the step's input is not accepted; wizardParams is
                // left unchanged on this path.
                return false;
            }

            // Check file is valid or not..
            try
            {
                // The file is opened and closed at once, so a locked or unreadable file shows up
                // as an IOException or UnauthorizedAccessException before any parsing is tried.
                using (File.OpenRead(this.txbFile.Text))
                {
                }
            }
            catch (Exception ex)
            {
                // Only I/O and access errors become a user message; any other exception is
                // rethrown by the bare throw with its stack trace intact.
                if (!(ex is IOException) && !(ex is UnauthorizedAccessException))
                {
                    throw;
                }

                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    // The caption is taken from ParentForm here, while later messages read
                    // Parent.Parent.Text, which needs the control to sit at least two levels
                    // inside a container.
                    MessageBox.Show(this, LocalizeManager.GetLocalized("can_not_read_data_from_file"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("can_not_read_data_from_file"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                return false;
            }

            // Check File is empty or not...
            FileInfo fi = new FileInfo(this.txbFile.Text);
            // A zero-length file is rejected before any parsing is tried.
            if (fi.Length == 0)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("select_profile_empty_settings"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("select_profile_empty_settings"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return false;
            }

            // The file is rejected only when both tests fail: the CheckSum call returns false and
            // GetFileType reports FileType.None. Passing either one lets it go on to ValidateFile.
            if ((DocumentController.CheckSum(this.txbFile.Text) == false) && (DocumentController.GetFileType(this.txbFile.Text) == DocumentController.FileType.None))
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(ResourceService.GetString("msg_file_invalid"), WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                return false;
            }

            // Deserialize the Media Profile
            if (!this.ValidateFile(this.txbFile.Text))
            {
                // if password protected ZIP and the password was wrong. 
                if (!this.wizardParams.importICCpassword && this.IsZipFile(this.txbFile.Text))
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("invalid_password_error"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("invalid_password_error"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("select_profile_empty_settings"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("select_profile_empty_settings"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                return false;
            }

            // The path is stored trimmed, and only after every check has passed.
            this.wizardParams.FilePathSource = this.txbFile.Text.Trim();

            return true;
        }

        /// <summary>
        /// Previous Button Click
        /// </summary>
        public void PrevButtonClick()
        {
        }

        /// <summary>
        /// Cancel Button Click
        /// </summary>
        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// ButtonBrowse Button Click
        /// </summary>
        /// <param name="sender">
        /// The sender parameter
        /// </param>
        /// <param name="e">
        /// The e is parameter
        /// </param>
        private void ButtonBrowseClick(object sender, EventArgs e)
        {
            // isEnabled is cleared at the start of each browse; the value is read again only in
            // the WizardParams setter.
            this.isEnabled = false;
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                // A dialog title is set only for media-profile imports; other actions keep the
                // dialog's default title.
                if (this.wizardParams.Action == ActionType.MediaProfile)
                {
                    dlgOpen.Title = ResourceService.GetString("select_profile_file");
                }

                // Set filter options and filter index  
                if (this.wizardParams.Action == ActionType.BothProfile)
                {
                    // Importing both profile kinds uses the zip filter resource, and single-kind
                    // imports use the other filter resource.
                    dlgOpen.Filter = ResourceService.GetString(SelectSourceFileStep.sourceZipFileFilter);
                }
                else
                {
                    dlgOpen.Filter = ResourceService.GetString(SelectSourceFileStep.sourceFileFilter);
                }

                // CheckFileExists makes the dialog accept only an existing file, and
                // RestoreDirectory puts back the process's current directory after the dialog
                // closes.
                dlgOpen.CheckFileExists = true;
                dlgOpen.FilterIndex = 0;
                dlgOpen.RestoreDirectory = true;

                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    // Next is enabled and the path saved as soon as a file is chosen, before any
                    // validation; NextButtonClick does the real checking later.
                    this.txbFile.Text = dlgOpen.FileName;
                    this.wizardParams.Wizard.NextButtonEnable = true;
                    this.wizardParams.FilePathSource = this.txbFile.Text;
                }
            }

            // Runs whether or not the dialog was confirmed, so the password panel always matches
            // whatever path is in txbFile.
            this.UpdatePasswordVisibility();
        }

        /// <summary>
        ///  Validates the file
        /// </summary>
        /// <param name="file">
        /// The file which has to be validated.
        /// </param>
        /// <returns>
        /// Value stating the validity of file
        /// true => Deserialize succesfull
        /// false => Deserialization failed
        /// </returns>
        private bool ValidateFile(string file)
        {
            // Starts false, so an empty path or a missing file returns false without any
            // deserialization.
            bool validationResult = false;
            if (!string.IsNullOrEmpty(file))
            {
                if (!File.Exists(file))
                {
                    validationResult = false;
                }
                else
                {
                    try
                    {
                        // Initiate the Manage Profile Object
                        ManageProfilesModelObj manageProfileModelObj = new ManageProfilesModelObj();

                        // call the deserialize function
                        if (this.wizardParams.Action == ActionType.MediaProfile)
                        {
                            try
                            {
                                // The helper replaces mediaProfileListObj through its out
                                // parameter, so the count and checks below see the list that was
                                // just read.
                                validationResult = this.DeserializeMediaProfiles(file);
                                manageProfileModelObj.MediaProfileListObj = new List<MediaGroupObj>();
                                manageProfileModelObj.MediaProfileListObj = this.mediaProfileListObj;
                                this.wizardParams.MediaToCopy = this.mediaProfileListObj.Count;
                                this.wizardParams._ManageProfilesModelObj = manageProfileModelObj;
                                // Counts groups whose MediaGroupId is null or empty. For example,
                                // three groups with one empty id give count 1, which marks the
                                // file invalid.
                                int count = 0;
                                foreach (MediaGroupObj mediagrp in this.mediaProfileListObj)
                                {
                                    if (string.IsNullOrEmpty(mediagrp.MediaGroupId))
                                    {
                                        count++;
                                    }
                                }

                                // An empty list is also invalid here. On failure the model is
                                // detached from wizardParams and MediaToCopy is set back to 0.
                                if (count > 0 || this.mediaProfileListObj.Count == 0)
                                {
                                    validationResult = false;
                                    this.wizardParams._ManageProfilesModelObj = null;
                                    this.wizardParams.MediaToCopy = 0;
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception while reading media profiles gives the same reset
                                // as invalid content, so this branch never reaches the outer
                                // catch.
                                validationResult = false;
                                this.wizardParams._ManageProfilesModelObj = null;
                                this.wizardParams.MediaToCopy = 0;
                            }
                        }
                        else if (this.wizardParams.Action == ActionType.SizeProfile)
                        {
                            // Unlike the media branch, this one has no inner catch; an exception
                            // from the size helper falls to the outer catch, which only sets the
                            // result to false.
                            validationResult = this.DeserializeSizeProfiles(file);
                            manageProfileModelObj.SizeProfileListObj = new List<SizeProfileObj>();
                            manageProfileModelObj.SizeProfileListObj = this.sizeProfileListObj;
                            this.wizardParams.SizeToCopy = this.sizeProfileListObj.Count;

                            int count = 0;
                            foreach (SizeProfileObj sizegrp in this.sizeProfileListObj)
                            {
                                // Every entry with a null SizeProfileId clears the model's size
                                // list and sets SizeToCopy to 0; one such entry is enough.
                                if (sizegrp.SizeProfileId == null)
                                {
                                    count++;
                                    manageProfileModelObj.SizeProfileListObj = null;
                                    this.wizardParams.SizeToCopy = 0;
                                }
                            }

                            if (count > 0)
                            {
                                validationResult = false;
                            }

                            // The model is attached even when validation failed, with its size
                            // list possibly null.
                            this.wizardParams._ManageProfilesModelObj = manageProfileModelObj;
                        }
                        else if (this.wizardParams.Action == ActionType.BothProfile)
                        {
                            // Check if file path contains a zip file
                            bool flagMedia = false;
                            bool flagSize = false;
                            // The zip test looks only at the extension of the path typed in
                            // txbFile, not at the file parameter.
                            if (this.IsZipFile(this.txbFile.Text))
                            {
                                // ExtractXmls records the temp paths of "Media Profiles.xml" and
                                // "Size Profiles.xml". If an archive lacks one of them, the
                                // matching field stays null.
                                this.ExtractXmls(this.txbFile.Text);
                                // If the archive held no "Media Profiles.xml" or "Size
                                // Profiles.xml", the matching path field is null when it is passed
                                // to the helper here.
                                flagMedia = this.DeserializeMediaProfiles(this.MediafileName);
                                flagSize = this.DeserializeSizeProfiles(this.SizefileName);
                            }
                            else
                            {
                                // A plain file is given to both helpers, so one file can provide
                                // media profiles, size profiles or both.
                                flagMedia = this.DeserializeMediaProfiles(file);
                                flagSize = this.DeserializeSizeProfiles(file);
                            }

                            // Empty lists are the defaults, so a kind that failed to deserialize
                            // counts as zero profiles instead of a null list.
                            manageProfileModelObj.MediaProfileListObj = new List<MediaGroupObj>();
                            manageProfileModelObj.SizeProfileListObj = new List<SizeProfileObj>();

                            int mediaprofilecount = 0;
                            int sizeprofilecount = 0;
                            if (flagMedia)
                            {
                                manageProfileModelObj.MediaProfileListObj = this.mediaProfileListObj;

                                foreach (MediaGroupObj mediagrp in this.mediaProfileListObj)
                                {
                                    if (string.IsNullOrEmpty(mediagrp.MediaGroupId))
                                    {
                                        mediaprofilecount++;
                                    }
                                }

                                // A media list with any group lacking an id is dropped as a whole,
                                // but the size list can still be imported alone.
                                if (mediaprofilecount > 0)
                                {
                                    manageProfileModelObj.MediaProfileListObj = null;
                                    this.wizardParams.MediaToCopy = 0;
                                }
                            }

                            if (flagSize)
                            {
                                manageProfileModelObj.SizeProfileListObj = this.sizeProfileListObj;

                                foreach (SizeProfileObj sizegrp in this.sizeProfileListObj)
                                {
                                    if (sizegrp.SizeProfileId == null)
                                    {
                                        sizeprofilecount++;
                                    }
                                }

                                // Same rule for sizes: one null SizeProfileId drops the whole size
                                // list and sets SizeToCopy to 0.
                                if (sizeprofilecount > 0)
                                {
                                    manageProfileModelObj.SizeProfileListObj = null;
                                    this.wizardParams.SizeToCopy = 0;
                                }
                            }

                            // Counts are taken from whichever lists survived. For example, 4 valid
                            // media groups and a size list with one null id give MediaToCopy 4 and
                            // SizeToCopy 0.
                            if (manageProfileModelObj.MediaProfileListObj != null)
                            {
                                this.wizardParams.MediaToCopy = manageProfileModelObj.MediaProfileListObj.Count;
                            }

                            if (manageProfileModelObj.SizeProfileListObj != null)
                            {
                                this.wizardParams.SizeToCopy = manageProfileModelObj.SizeProfileListObj.Count;
                            }

                            this.wizardParams._ManageProfilesModelObj = manageProfileModelObj;
                            // Only when both lists had bad ids is the result false here; control
                            // then falls through to the final return, which yields false.
                            if (mediaprofilecount > 0 && sizeprofilecount > 0)
                            {
                                validationResult = false;
                            }
                            else
                            {
                                // With nothing left to copy the file is rejected. Otherwise
                                // import_Media_Size marks that both kinds were handled, even if
                                // only one kind survived.
                                if (this.wizardParams.MediaToCopy == 0 && this.wizardParams.SizeToCopy == 0)
                                {
                                    validationResult = false;
                                }
                                else
                                {
                                    validationResult = true;
                                    this.wizardParams.import_Media_Size = true;
                                }

                                return validationResult;
                            }
                        }
                    }
                    catch
                    {
                        // Any exception thrown while building the model ends validation with
                        // false; wizardParams may keep values set before the throw.
                        validationResult = false;
                    }
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Deserialize Media Profiles.
        /// </summary>
        /// <param name="path">
        /// The path of media profile
        /// </param>
        /// <returns>
        /// True or false
        /// </returns>
        public bool DeserializeMediaProfiles(string path)
        {
            // The out argument overwrites the mediaProfileListObj field directly, and ValidateFile
            // depends on that side effect to read the result.
            return DocumentController.DeserializeMediaGroupFile(path, out this.mediaProfileListObj);
        }

        /// <summary>
        /// Deserialize Size Profiles
        /// </summary>
        /// <param name="path">
        /// The file path
        /// </param>
        /// <returns>
        /// True or false
        /// </returns>
        public bool DeserializeSizeProfiles(string path)
        {
            // The out argument overwrites the sizeProfileListObj field the same way, so call this
            // before reading the field.
            return DocumentController.DeserializeSizeProfileFile(path, out this.sizeProfileListObj);
        }

        /// <summary>
        /// Filling the Step Page with previous input data
        /// </summary>
        private void PopulateStep()
        {
            // Restores the previously chosen path when the wizard returns to this step; with no
            // saved path the text box and the Next state are left as they are.
            if (!string.IsNullOrEmpty(this.wizardParams.FilePathSource))
            {
                this.txbFile.Text = this.wizardParams.FilePathSource;
                // The chained assignment sets the wizard's Next button and the local isEnabled
                // flag together.
                this.isEnabled = this.wizardParams.Wizard.NextButtonEnable = true;
            }
        }

        /// <summary>
        /// Update the visibility of the password textbox.
        /// </summary>
        private void UpdatePasswordVisibility()
        {
            try
            {
                // The conditions short-circuit: the archive is opened only for a non-empty path
                // ending in .zip, and only the first entry's encryption flag decides the result.
                this.pnlPassword.Visible = !string.IsNullOrEmpty(this.txbFile.Text) && this.IsZipFile(this.txbFile.Text) && IsPasswordProtectedZipFile(this.txbFile.Text);
            }
            catch (Exception)
            {
                // An archive that cannot be read is treated as not protected.
                this.pnlPassword.Visible = false;
            }
            
            // Clear the password textbox when the panel is hidden (to avoid carry-over content)
            if (!(this.pnlPassword.Visible))
            {
                // Hiding the panel also discards any typed password, so it cannot be used for a
                // different file later.
                this.txtPassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// Check if the input file is a zip file.
        /// </summary>
        /// <param name="fileName">
        /// File name of the file to be checked.
        /// </param>
        /// <returns>
        /// Is it a zip file
        /// </returns>
        private bool IsZipFile(string fileName)
        {
            // Path.GetExtension keeps the leading dot, and lowering the case lets ".ZIP" match as
            // well.
            string fileExt = Path.GetExtension(fileName).ToLower();
            return fileExt == ".zip";
        }

        /// <summary>
        /// Checks whether the ZIP is password protected
        /// </summary>
        /// <param name="path">Path to check</param>
        /// <returns>True if the ZIP file is password protected, false otherwise</returns>
        public static bool IsPasswordProtectedZipFile(string path)
        {
            // Opening or reading a corrupt archive throws out of this method;
            // UpdatePasswordVisibility catches that and hides the panel.
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (var zip = new ZipInputStream(file))
            {
                ZipEntry firstEntry = zip.GetNextEntry();
                // An archive with no entries counts as not protected.
                return firstEntry != null && firstEntry.IsCrypted;
            }
        }

        /// <summary>
        /// Extract the media profile xml and zie profile xml file.
        /// </summary>
        /// <param name="fileName">The file name to be extract.</param>
        private void ExtractXmls(string fileName)
        {
            log.Debug("ExtractXmls(): unzip file");

            // Flags and paths are reset before every extraction so a previous archive's paths
            // cannot be reused; importICCpassword starts true and turns false only in the catch
            // below.
            this.wizardParams.ImportICCData = false;
            this.wizardParams.importICCpassword = true;
            this.MediafileName = null;
            this.SizefileName = null;
            // An entry whose name exactly matches one of these names sets ImportICCData; the names
            // are compared case-sensitively through Array.IndexOf.
            string[] fileSet = { "IEP_MED_S1", "IEP_MED_S2", "IEP_MED_S3" };
            string tempFolder = Path.GetFullPath(Path.GetTempPath());
            // The trailing separator keeps the prefix check below exact, so a folder such as
            // "Temp2" next to "Temp" does not count as inside it.
            if (!tempFolder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                tempFolder += Path.DirectorySeparatorChar;
            }
            
            using (FileStream fsInputstream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                using (ZipInputStream s = new ZipInputStream(fsInputstream))
                {
                    try
                    {
                        // The password is applied only when one was typed; an encrypted archive
                        // read without one fails in the catch below.
                        if (!this.txtPassword.Text.Equals(string.Empty))
                        {
                            s.Password = this.txtPassword.Text;
                        }

                        ZipEntry theEntry;
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            int i = Array.IndexOf(fileSet, theEntry.Name);
                            if (!this.wizardParams.ImportICCData && i > -1)
                            {
                                this.wizardParams.ImportICCData = true;
                            }

                            string filePath = Path.GetFullPath(Path.Combine(tempFolder, theEntry.Name));
                            // An entry name whose full path resolves outside the temp folder, for
                            // example one starting with "..\", is skipped and not written.
                            if (!filePath.StartsWith(tempFolder, StringComparison.OrdinalIgnoreCase))
                            {
                                log.Debug("Skipping zip entry outside the temp folder: " + theEntry.Name);
                                continue;
                            }
                            log.Debug("The filepath for each file: " + filePath);
                            // FileMode.Create replaces any file already at that temp path, so
                            // repeated imports overwrite earlier extractions.
                            using (FileStream streamWriter = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                            {
                                int size;
                                // The buffer is sized to the entry's declared size, and the loop
                                // copies chunks until Read returns 0.
                                byte[] data = new byte[theEntry.Size];
                                do
                                {
                                    size = s.Read(data, 0, data.Length);
                                    streamWriter.Write(data, 0, size);
                                }
                                while (size > 0);

                                streamWriter.Close();
                            }

                            // Exact name comparison: an entry stored as "sub/Media Profiles.xml"
                            // is extracted but not recorded as the media file.
                            if (theEntry.Name == "Media Profiles.xml")
                            {
                                this.MediafileName = filePath;
                            }
                            else if (theEntry.Name == "Size Profiles.xml")
                            {
                                this.SizefileName = filePath;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception ends extraction at once; paths recorded before it stay
                        // set, and the false flag makes NextButtonClick report a password error.
                        this.wizardParams.importICCpassword = false;
                        return;
                    }
                }
            }
        }

        #region#WindowsFormDesigner

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///  To dispose off the resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on the explicit Dispose path, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSourceFileStep));
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblDlgDes = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.pnlMain.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.ButtonBrowseClick);
            // 
            // txbFile
            // 
            resources.ApplyResources(this.txbFile, "txbFile");
            this.txbFile.Name = "txbFile";
            this.txbFile.ReadOnly = true;
            this.txbFile.TabStop = false;
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.lblDlgDes);
            this.pnlMain.Controls.Add(this.btnBrowse);
            this.pnlMain.Controls.Add(this.txbFile);
            this.pnlMain.Controls.Add(this.lblFile);
            this.pnlMain.Name = "pnlMain";
            // 
            // lblDlgDes
            // 
            resources.ApplyResources(this.lblDlgDes, "lblDlgDes");
            this.lblDlgDes.Name = "lblDlgDes";
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.lblPassword);
            this.pnlPassword.Controls.Add(this.txtPassword);
            resources.ApplyResources(this.pnlPassword, "pnlPassword");
            this.pnlPassword.Name = "pnlPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.IsChanged = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // SelectSourceFileStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlPassword);
            this.Controls.Add(this.pnlMain);
            this.Name = "SelectSourceFileStep";
            resources.ApplyResources(this, "$this");
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
