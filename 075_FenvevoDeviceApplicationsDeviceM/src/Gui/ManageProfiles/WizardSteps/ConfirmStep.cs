/*
 * Shows the final page of the profile-copy wizard: a read-only summary of the chosen targets,
 * profile types, method, source and ICC choice, plus a save-to-file export run from the wizard's
 * custom button. The button handler picks a file path, fixes its extension and opens a modal
 * LoadingWindow whose process thread is StartCopy. StartCopy starts worker threads that write the
 * media and size profile lists as CSV or XML and gathers XML temp files and ICC data files into
 * filesToZip. For the both-profiles action it then packs that list into a zip at
 * wizardParams.FilePath. The threads share this instance's fields and report through one progress
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using Core.CoreServices;

using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps;
using System.Threading;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
	public class ConfirmStep : UserControl, IWizardStep
	{
	    /// <summary>
	    /// Shared wizard state. The property setter and FillInfo dereference it, so it must be set
	    /// before the control loads.
	    /// </summary>
	    private WizardParams wizardParams = null;
        /// <summary>
        /// Paths to pack into the zip: XML temp files written for a ".zip" target plus any ICC data
        /// files. StartCopy replaces it with a new list on each run, so files from an earlier
        /// export are not packed again.
        /// </summary>
        private List<string> filesToZip = new List<string>();

	    /// <summary>
	    /// Export destination chosen in ParentFormCustomButtonClick. StartCopy writes files only
	    /// when it is non-empty, and its extension selects CSV, XML or zip handling.
	    /// </summary>
	    private string targetFilePath;
	   
        /// <summary>
        /// File the media XML writer actually wrote: a temp file when the target is a zip,
        /// otherwise the target itself.
        /// </summary>
        private string tmpMFileName;
        private string tmpSFileName;

        /// <summary>
        /// Set once ICC data files have been read for the current export.
        /// </summary>
        private bool isTempFileExported;

        /// <summary>
        /// Results of the store calls, written by the worker threads and read back by the same
        /// thread to choose the progress message.
        /// </summary>
        private bool Mediaxml;
        private bool Sizexml;
        private bool Mediacsv;
        private bool Sizecsv;

        /// <summary>
        /// Last profile lists fetched from the controller by the writer threads.
        /// </summary>
        private List<MediaGroupObj> mediaProfileList;
        private List<SizeProfileObj> sizeProfileList;

		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        private System.ComponentModel.IContainer components;
        private SaveFileDialog saveFileDialog;
        private System.Windows.Forms.RichTextBox textBoxSettings;

		public WizardParams WizardParams
		{
			get { return wizardParams; }
			set 
			{
				wizardParams = value; 
				// Assigning a null value throws here, because the wizard is reached through the
				// new value. IsNextAvailable always returns true, so the Next/Finish button is
				// always enabled on this step.
				wizardParams.Wizard.NextButtonEnable = IsNextAvailable();
				// Rebuilds the summary immediately, so it reflects the parameters even if they
				// change after the control has loaded.
				FillInfo();
			}
		}

        /// <summary>
        /// Callback function, that called when user click next button
        /// </summary>
        public bool NextButtonClick()
        {
			// Nothing needs validating on this page, so the wizard may always move on.
			return true;
        }

        /// <summary>
        /// Callback function, that called when user click previous button
        /// </summary>
		public void PrevButtonClick()
        {
        }

        /// <summary>
        /// Callback function, that called when user click cancel button
        /// </summary>
        public void CancelButtonClick()
        {
        }

        /// <summary>
        /// Return true if next button is enable (or wizard in finish state)
        /// </summary>
        private bool IsNextAvailable()
        {
			return true;
        }

        /// <summary>
        /// Get flag if custom button on wizard is visible
        /// </summary>
        public bool CustomButtonVisible
        {
            get 
            {
				// The save-to-file button is offered only when the profiles come from a device; a
				// file source has nothing new to export.
				if (wizardParams.Specify == SpecifyType.FromDevice)
					return true;
				
				return false;
            }
        }

        /// <summary>
        /// Get Title for custom button on wizard
        /// </summary>
        public string CustomButtonTitle
        {
            get { return LocalizeManager.GetLocalized("saveToFile"); }
        }

		/// <summary>
		/// Null marks this as the last step of the wizard.
		/// </summary>
		public Type NextStep { get { return null; } }
		public Type PrevStep 
		{ 
			get 
			{ 
				// Going back returns to whichever source-selection page matches how the source was
				// specified.
				if (wizardParams.Specify == SpecifyType.FromDevice)
					return typeof(SelectSourceDeviceStep);
				
				return typeof(SelectSourceFileStep);
			} 
		}

		public string Subtitle { get { return LocalizeManager.GetLocalized("CONFIRMATION_SUB"); } }

		public string Title { get { return LocalizeManager.GetLocalized("CONFIRMATION"); } }

        /// <summary>
        /// Callback function, that called when user click wizard custom button
        /// </summary>
		public void ParentFormCustomButtonClick()
		{
            // Both profile types together are saved as one zip archive; a single type is saved as
            // an XML or CSV file.
            if (wizardParams.Action == ActionType.BothProfile)
                saveFileDialog.Filter = LocalizeManager.GetLocalized("MsZipFileFilter");
            else
                saveFileDialog.Filter = LocalizeManager.GetLocalized("MsXmlCsvFilefltr");
			
			// Owned by this control so the dialog is modal to it. On cancel, nothing is exported.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
                string filename = saveFileDialog.FileName;
				// Keeps the name exactly as the dialog returned it, so it can be restored if the
				// extension lookup throws.
				string filenameWithoutExt = saveFileDialog.FileName; 

				// Check if the extension was specified
				try
				{
					string extensionSelected = SelectedExtension(saveFileDialog);
					// Compares case-insensitively. For example, with a ".zip" filter, "profiles"
					// becomes "profiles.zip", "p.ZIP" is left alone, and "p.xml" becomes
					// "p.xml.zip".
					if (Path.GetExtension(saveFileDialog.FileName).ToLower() != extensionSelected.ToLower())
					{
						filename += extensionSelected;
					}
				}
				catch
				{
					// Any failure while reading the filter, such as an index outside the filter
					// list, falls back to the name the user typed.
					filename = filenameWithoutExt;
				}
                
                // Both copies are needed. FilePath is where ZipFiles writes and the path shown in
                // progress messages, while targetFilePath decides the output format in StartCopy.
                wizardParams.FilePath = filename;
                targetFilePath = filename;
                
                // Blocks here until the progress window is closed.
                MCopy();  
			}
		}

        public ConfirmStep()
        {
            // Creates the rich text box and save dialog. WizardParams must still be assigned
            // before FillInfo can run.
            InitializeComponent();
        }

        private void ConfirmStepLoad(object sender, EventArgs e)
        {
            // Refreshes the summary on load, in addition to the refresh done by the WizardParams
            // setter.
            FillInfo();
            
        }

        private void FillInfo()
        {
            // Builds the summary in sections separated by blank lines: target devices, profile
            // types, copy method, source, and, for device exports of both types, whether ICC data
            // is included.
            StringBuilder result = new StringBuilder();

            int mediaToCopy = wizardParams.MediaToCopy;
            int sizeToCopy = wizardParams.SizeToCopy;

            result.AppendLine(LocalizeManager.GetLocalized("manage_profile_target_devices"));
            foreach (InnerDevice device in wizardParams.TargetDevices)
            {
                result.AppendFormat("\t{0}", GetShortDeviceInformation(device.DeviceID));
                result.AppendLine();
            }
            result.AppendFormat("{0}{1}", LocalizeManager.GetLocalized("TARGET_FEATURE"), ":");
            result.AppendLine();

            // For both profiles, each type is listed only when its count is non-zero. For example,
            // MediaToCopy 3 and SizeToCopy 0 lists only the media line.
            if (wizardParams.Action == ActionType.BothProfile)
            {
                if (mediaToCopy != 0)
                {
                    result.AppendFormat("\t{0}", LocalizeManager.GetLocalized("manage_profile_type_media"));                    
                    result.AppendLine();
                }
                if (sizeToCopy != 0)
                {
                    // This line has no newline of its own; the two AppendLine calls after the
                    // branch end it and add the blank separator.
                    result.AppendFormat("\t{0}", LocalizeManager.GetLocalized("manage_profile_type_size"));
                }
            }
            else if (wizardParams.Action == ActionType.SizeProfile)
            {
                result.AppendFormat("\t{0}", LocalizeManager.GetLocalized("manage_profile_type_size"));
            }
            else
            {
                result.AppendFormat("\t{0}", LocalizeManager.GetLocalized("manage_profile_type_media"));
            }

            result.AppendLine();
            result.AppendLine();

            result.Append(LocalizeManager.GetLocalized("METHOD"));
            
            // The localized label and value are appended without a separator, so any spacing comes
            // from the resource strings.
            if (wizardParams.Specify == SpecifyType.FromDevice)            
                result.Append(LocalizeManager.GetLocalized("FROM_DEVICE"));
            else
                result.Append(LocalizeManager.GetLocalized("FROM_FILE"));

            result.AppendLine();
            result.AppendLine();

            result.Append(LocalizeManager.GetLocalized("SOURCE"));
            if (wizardParams.Specify == SpecifyType.FromDevice)
            {
                // For a device source, the source is shown as the device's name and address; for a
                // file source, as the path.
                result.AppendFormat("{0}", GetShortDeviceInformation(wizardParams.SourceDeviceID));
            }
            else
            {
                result.AppendFormat("{0}", wizardParams.FilePathSource);
            }
            result.AppendLine();
            result.AppendLine();

            // The ICC line appears only in the one case where ICC data can be exported: a device
            // source with both profile types.
            if (wizardParams.Specify == SpecifyType.FromDevice && wizardParams.Action == ActionType.BothProfile)
            {
                result.Append(LocalizeManager.GetLocalized("Export_ICC_data_confirm"));
                if (wizardParams.ExportICCData)
                    result.Append(LocalizeManager.GetLocalized("yes"));
                else
                    result.Append(LocalizeManager.GetLocalized("no"));
            }
                        
            textBoxSettings.Text = result.ToString();
            // Remove selection
            textBoxSettings.SelectAll();
            textBoxSettings.SelectionFont = textBoxSettings.Font;
            textBoxSettings.Select(0, 0);
        }

        public static string GetShortDeviceInformation(string deviceID)
        {
            // Formats a device as "NAME (ADDRESS)" from two columns of the in-memory device table,
            // keyed by device ID.
            return DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "DISPLAY_NAME") + " (" +
                   DeviceInfoMemoryDB.GetPropertyByColumnName(deviceID, "IP_ADDRESS") + ")";
        }

        private string SelectedExtension(FileDialog dialog)
        {
            // A dialog filter alternates description and pattern, separated by '|', and
            // FilterIndex counts from 1. The pattern of entry n is therefore at position
            // (n-1)*2+1. For example, with "A|*.zip|B|*.xml" and FilterIndex 2, position 3 is
            // "*.xml", giving ".xml". For a pattern listing several extensions, only the text
            // after the last dot is returned.
            return Path.GetExtension(dialog.Filter.Split('|')[(dialog.FilterIndex - 1)*2 + 1]);
        }

        public void MCopy()
        {
            LoadingWindow uploadLoadingWindow = null;
			uploadLoadingWindow = new LoadingWindow();            
			// StartCopy becomes the window's worker. It expects a Hashtable carrying the window's
			// progress sender under "progress-sender".
			uploadLoadingWindow.ProcessTread = new Thread(new ParameterizedThreadStart(StartCopy));
			uploadLoadingWindow.Text = LocalizeManager.GetLocalized("manage_profile_title");
			uploadLoadingWindow.SetHeaderText(LocalizeManager.GetLocalized("copy_profiles_data"));
			// An empty target path means a copy to devices rather than to a file, so the progress
			// list uses the standard columns instead of the file columns.
			if (String.IsNullOrEmpty(targetFilePath))
			{
                CoperUtilites.SetProgressStandardColumns(uploadLoadingWindow);
			}
			else
			{
                CoperUtilites.SetProgressFileColumns(uploadLoadingWindow);			 
			}
			uploadLoadingWindow.IsCloseOnCancel(true);
			uploadLoadingWindow.EnanleDetails = true;
			uploadLoadingWindow.OpenDetails();
			// Modal: the caller waits here until the progress window closes.
			uploadLoadingWindow.ShowDialog();
        }

        void StartCopy(object threadData)
        {
            CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: StartCopy");

            IProgressSender progressSender = null;
            // Without thread data there is no progress sender to report to, so the method returns
            // without calling ThreadFinished.
            if (threadData != null)
            {
                progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];
                // The overall result is set to success at the start, and nothing in this method
                // sets it back to false. Failures show up only as individual progress entries.
                progressSender.Result = true;
            }
            else
                return;

            try
            {                
                filesToZip = new List<string>();
                // Clearing the previous run's ICC list means the later null check reflects only
                // this export.
                wizardParams._ICCDataFilenames = null;

                if (!string.IsNullOrEmpty(targetFilePath))
                {
                    // The CSV writers are started without Join. They run alongside the rest of
                    // this method, and both write to the same targetFilePath.
                    if (Path.GetExtension(targetFilePath).ToLower() == ".csv")
                    {
                        if (wizardParams.MediaToCopy != 0)
                        {
                            Thread threadMediaReceiving = new Thread(WriteToMediaCSV);
                            Hashtable subThreadData = new Hashtable();
                            subThreadData["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                            threadMediaReceiving.Start(subThreadData);                           
                        }
                        if (wizardParams.SizeToCopy != 0)
                        {
                            Thread threadSizeReceiving = new Thread(WriteToSizeCSV);
                            Hashtable subThreadData = new Hashtable();
                            subThreadData["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                            threadSizeReceiving.Start(subThreadData);                            
                        }
                    }                    
                    else
                    {
                        if (wizardParams.MediaToCopy != 0)
                        {
                            Thread threadMediaReceiving = new Thread(WriteToMediaXml);
                            Hashtable subThreadData = new Hashtable();
                            subThreadData["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                            threadMediaReceiving.Start(subThreadData);
                            // Each XML writer is joined before the next starts. Media therefore
                            // finishes before size begins, and both have added their temp files to
                            // filesToZip before ZipFiles reads it.
                            threadMediaReceiving.Join();
                        }
                        if (wizardParams.SizeToCopy != 0)
                        {
                            Thread threadSizeReceiving = new Thread(WriteToSizeXml);
                             Hashtable subThreadData = new Hashtable();
                            subThreadData["progress-sender"] = ((Hashtable)threadData)["progress-sender"];
                            threadSizeReceiving.Start(subThreadData);
                            threadSizeReceiving.Join();
                        }
                    }

                    if (wizardParams.ExportICCData)            //EXPORT ICC
                    {
                        {
                            // ICC data is read only if the device supports import/export and ICC
                            // and the import_Media_Size flag is set. The returned paths are then
                            // added to the zip list.
                            if (wizardParams._importExportSupportedDeviceID && wizardParams._ICCSupportedDeviceID && wizardParams.import_Media_Size)
                            {
                                try
                                {
                                    wizardParams._ICCDataFilenames = wizardParams.UiCtrl.ReadICCdata(); // Get Filename+path

                                    if (wizardParams._ICCDataFilenames != null)
                                    {
                                        CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: EXPORT: _ICCDataFilenames = " + wizardParams._ICCDataFilenames);
                                        foreach (string file in wizardParams._ICCDataFilenames)
                                        {
                                            filesToZip.Add(file);
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    log.Error("ManageProfiles.ConfirmStep.ExportICCProfileData() - Exception: " + exception.Message);

                                    // A web failure underneath the read is reported as an
                                    // authentication failure; any other exception gets the generic
                                    // message.
                                    if (exception.InnerException is System.Net.WebException)
                                        CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("ICC_profile_data"),
                                            LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("Authentication_failed"), ProgressSenderIconList.error, true);
                                    else
                                        CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("ICC_profile_data"),
                                            LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("Unable_to_export_ICC_profile_data"), ProgressSenderIconList.error, true);
                                }

                                // A cancel returns here without calling ThreadFinished.
                                if (progressSender.IsCanceled)
                                    return;
                            }

                            // The outcome comes from the ICC list. If paths were read, the entry
                            // is a success. If either support flag is off, it is "not supported".
                            // Otherwise it is a general export failure.
                            if (wizardParams._ICCDataFilenames != null)
                            {
                                isTempFileExported = true;
                                CoperUtilites.WriteLog("ManageProfiles.ICCProfileData() - TempFileExported: " + isTempFileExported.ToString());
                                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("ICC_profile_data"),
                                    LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.successfully, true);
                            }
                            else if (!wizardParams._importExportSupportedDeviceID || !wizardParams._ICCSupportedDeviceID)
                            {
                                CoperUtilites.WriteLog("Cannot export ICC profile data.");
                                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("ICC_profile_data"),
                                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("Not_supported"), ProgressSenderIconList.error, true);
                            }
                            else
                            {
                                CoperUtilites.WriteLog("Cannot export ICC profile data.");
                                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("ICC_profile_data"),
                                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("Unable_to_export_ICC_profile_data"), ProgressSenderIconList.error, true);
                            }
                        }
                    }
                }
                Thread.Sleep(100);
            }
            catch (Exception)
            {
            }

            // Only the both-profiles action produces an archive. Single-type exports were already
            // written straight to the target file by the writers.
            if (wizardParams.Action == ActionType.BothProfile) // Zip option
            {
                    if (filesToZip != null)
                    {
                        try
                        {
                            ZipFiles();
                        }
                        catch (Exception)
                        {
                            CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                            CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                                LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
                        }
                    }
                    else
                    {
                        CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                        CoperUtilites.WriteLog(LocalizeManager.GetLocalized("cantCreateFile"));

                        CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                            LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);          
                    }
            }
            // Tells the progress window the worker is done. This is reached only when StartCopy
            // did not return early.
            progressSender.ThreadFinished();
        }
        
        /// <summary>
        /// Stores the controller's media list into the CSV target. The failure entry from the catch
        /// block and the early return both happen on this thread.
        /// </summary>
        private void WriteToMediaCSV(object threadData)
        {
            if (threadData == null)
                return;
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            try
            {
                mediaProfileList = wizardParams.UiCtrl.MediaGroupListObject;                
                Mediacsv = wizardParams.UiCtrl.StoreToCSVFile(targetFilePath, mediaProfileList);
            }
            catch (Exception)
            {
                    CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                    CoperUtilites.WriteLog(LocalizeManager.GetLocalized("cantCreateFile"));

                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
                
                return;
            }
            if (progressSender.IsCanceled)
                return;

            // Success or failure is reported only for a media-only export. When both types go to
            // CSV, this writer adds no entry of its own.
            if (wizardParams.Action == ActionType.MediaProfile)
            {
                if (Mediacsv)
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_media"),
                        LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.successfully, true);
                else
                {
                    CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: EXPORT: Cannot export Media group");
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_media"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("unable_export_media_profiles"), ProgressSenderIconList.error, true);
                }
            }
        }

        /// <summary>
        /// Mirrors WriteToMediaCSV for the size profile list, reporting only for a size-only
        /// export.
        /// </summary>
        private void WriteToSizeCSV(object threadData)
        {
            if (threadData == null)
                return;
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            try
            {
                sizeProfileList = wizardParams.UiCtrl.SizeProfileListObject;                
                Sizecsv = wizardParams.UiCtrl.StoreToCSVFile(targetFilePath, sizeProfileList);
            }
            catch (Exception)
            {
                CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteLog(LocalizeManager.GetLocalized("cantCreateFile"));

                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
                return;
            }
            if (progressSender.IsCanceled)
                return;

            if (wizardParams.Action == ActionType.SizeProfile)
            {
                if (Sizecsv)
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_size"),
                        LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.successfully, true);
                else
                {
                    CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: EXPORT: Cannot export Size list");
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_size"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("unable_export_size_profiles"), ProgressSenderIconList.error, true);
                }
            }

        }

        private void WriteToMediaXml(object threadData)
        {
            if (threadData == null)
                return;
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            // For a zip target, the XML goes to a fixed name in the system temp folder for later
            // packing. Otherwise the target file itself is written. GetTempPath ends with a
            // separator, so plain concatenation gives a valid path.
            string zip = Path.GetExtension(targetFilePath).ToLower();
            if (zip == ".zip")
            {
                string filename = "Media Profiles.xml";
                tmpMFileName = Path.GetTempPath() + filename;
            }
            else
                tmpMFileName = targetFilePath;

            try
            {
                mediaProfileList = wizardParams.UiCtrl.MediaGroupListObject;                
            	Mediaxml = wizardParams.UiCtrl.StoreToXMLFile(tmpMFileName, mediaProfileList);
                // Only a successfully written temp file is queued for the archive. A direct XML
                // target is never added.
                if (zip == ".zip" && Mediaxml)
                	filesToZip.Add(tmpMFileName);
            }
            catch (Exception)
            {
                CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteLog(LocalizeManager.GetLocalized("cantCreateFile"));

                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
                return;
            }
            // A cancel after writing skips the checksum and the result message.
            if (progressSender.IsCanceled)
                return;

            // Applied to whichever file was written, whether or not StoreToXMLFile reported
            // success.
            CoperUtilites.AddChecksum(tmpMFileName);

            // For media-only and both-profile exports, exactly one of the two following blocks
            // adds an entry, depending on Mediaxml.
            if (wizardParams.Action == ActionType.MediaProfile || wizardParams.Action == ActionType.BothProfile)
            {
                if (Mediaxml)
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_media"),
                        LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.successfully, true);
            }

            if (wizardParams.Action == ActionType.MediaProfile || wizardParams.Action == ActionType.BothProfile)
            {
                if (!Mediaxml)
                {
                    CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: EXPORT: Cannot export Media group");
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_media"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("unable_export_media_profiles"), ProgressSenderIconList.error, true);
                }
            }
        }

        /// <summary>
        /// Same flow as WriteToMediaXml for the size list, using its own temp name, so the two
        /// files can sit side by side in the archive.
        /// </summary>
        private void WriteToSizeXml(object threadData)
        {
            if (threadData == null)
                return;
            IProgressSender progressSender = (IProgressSender)((Hashtable)threadData)["progress-sender"];

            string zip = Path.GetExtension(targetFilePath).ToLower();
            if (zip == ".zip")
            {
                string filename = "Size Profiles.xml";
                 tmpSFileName = Path.GetTempPath() + filename;
            }
            else
                tmpSFileName = targetFilePath;

            try
            {
                sizeProfileList = wizardParams.UiCtrl.SizeProfileListObject;
            	Sizexml = wizardParams.UiCtrl.StoreToXMLFile(tmpSFileName, sizeProfileList);
                if (zip == ".zip" && Sizexml)
                	filesToZip.Add(tmpSFileName);
            }
            catch (Exception)
            {
                CoperUtilites.WriteErrorLog("ManageProfiles: ConfirmStep: " + LocalizeManager.GetLocalized("cantCreateFile"));
                CoperUtilites.WriteLog(LocalizeManager.GetLocalized("cantCreateFile"));

                CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("CreateFile"), 
                    LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("UnknownError"), ProgressSenderIconList.error, true);
                return;
            }           
            if (progressSender.IsCanceled)
                return;

            CoperUtilites.AddChecksum(tmpSFileName);
 
            if (wizardParams.Action == ActionType.SizeProfile || wizardParams.Action == ActionType.BothProfile)
            {
                if (Sizexml)
                	CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_size"),
                		LocalizeManager.GetLocalized("Success"), string.Empty, ProgressSenderIconList.successfully, true);
            }

            if (wizardParams.Action == ActionType.SizeProfile || wizardParams.Action == ActionType.BothProfile)
            {
                if (!Sizexml)
                {
                    CoperUtilites.WriteLog("ManageProfiles.ConfirmStep: EXPORT: Cannot export Size list");
                    CoperUtilites.AddExtendedMessage(progressSender, wizardParams.FilePath, LocalizeManager.GetLocalized("manage_profile_type_size"),
                        LocalizeManager.GetLocalized("Failed"), LocalizeManager.GetLocalized("unable_export_size_profiles"), ProgressSenderIconList.error, true);
                }
            }
        }

        private void ZipFiles()
        {
            try
            {
                // FileMode.Create overwrites any existing file at FilePath. With an empty
                // filesToZip, the result is an archive with no entries.
                using (FileStream fsOut = new FileStream(wizardParams.FilePath, FileMode.Create, FileAccess.Write))
                using (ZipOutputStream zipStream = new ZipOutputStream(fsOut))
                {
                    // A null password leaves the archive unencrypted; any other value is handed to
                    // SharpZipLib as the archive password.
                    if (wizardParams.ZipPassword != null) 
                    {
                        zipStream.Password = wizardParams.ZipPassword;
                    }

                    ZipEntry entry;

                    foreach (string file in filesToZip)
                    {
                        // Entries are named by file name only, so every file sits at the archive
                        // root regardless of its source folder.
                        entry = new ZipEntry(Path.GetFileName(file));
                        zipStream.PutNextEntry(entry);
                        int count;
                        FileStream fs= new FileStream(file, FileMode.Open, FileAccess.Read);
                        do
                        {
                            // The buffer is one byte longer than the file, so the first Read
                            // normally returns the whole file and the next returns 0, ending the
                            // loop. A zero-byte Write is harmless.
                            byte[] buffer = new byte[fs.Length + 1];
                            count = fs.Read(buffer, 0, buffer.Length);
                            zipStream.Write(buffer, 0, count);
                        } while (count > 0);
                        zipStream.CloseEntry();
                        fs.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures while zipping are logged at debug level here and passed on to the
                // caller, which adds the progress message.
                log.Debug("ManageProfiles.ConfirmStep.MergeSavedTempFiles exception", exception);
                // Rethrows with the original stack, so StartCopy can turn the failure into a
                // progress message.
                throw;
            }
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmStep));
            this.textBoxSettings = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // textBoxSettings
            // 
            resources.ApplyResources(this.textBoxSettings, "textBoxSettings");
            this.textBoxSettings.BackColor = System.Drawing.Color.White;
            this.textBoxSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSettings.Name = "textBoxSettings";
            this.textBoxSettings.ReadOnly = true;
            // 
            // ConfirmStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.textBoxSettings);
            this.Name = "ConfirmStep";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }        
        #endregion

       
    }
}
