using System;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using log4net;


namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Helper class that manages SMB synchronization sheme parameters editing
	/// </summary>
	public class SMBBrowser
	{
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		#region Private constatns

		/// <summary>
		/// Network path signature.
		/// </summary>
		private const string NetworkPathBegin = @"\\";

		/// <summary>
		/// Network path separator.
		/// </summary>
		private const char NetworkPathSeparator = '\\';

		/// <summary>
		/// Shell "Network" virtual folder (CSIDL_NETWORK), which has no named member in Environment.SpecialFolder.
		/// </summary>
		private const Environment.SpecialFolder NetworkFolder = (Environment.SpecialFolder)18;

		#endregion

		/// <summary>
		///  Gets \t\t SMB path from the folder select dialog.
		/// </summary>
		/// <param name="tbHost">\t Host name textbox</param>
		/// <param name="tbPath">\t Network path to sync text box </param>
		public void SMBBrowse(ref TextBox tbHost, ref TextBox tbPath)
		{
			string host = tbHost.Text;
			string path = tbPath.Text;
			// The dialog works on copies so the text boxes change only through the assignments
			// below, and keep their old text when the dialog is cancelled.
			SMBBrowse(ref host, tbHost.MaxLength, ref path, tbPath.MaxLength);
			tbHost.Text = host;
			tbPath.Text = path;
		}

		/// <summary>
		///  Gets \t\t SMB path from the folder select dialog.
		/// </summary>
		/// <param name="sourceHost">\t Host name textbox</param>
		/// <param name="HostMaxLength">Host text box max len</param>
		/// <param name="sourcePath">\t Network path to sync text box </param>
		/// <param name="PathMaxLength">Path text box max len</param>
		public void SMBBrowse(ref string sourceHost, int HostMaxLength, ref string sourcePath, int PathMaxLength)
		{
			var browseDialog = new FolderBrowserDialog();
			// rootFolder field in FolderBrowserDialog object is private. Use reflection to bypass this restriction.
			try
			{
				//Set the root folder to Network
				Type t = browseDialog.GetType();
				// If the private field is absent the exception is only logged, and the dialog
				// opens at its default root instead of the Network folder.
				var field = t.GetField("rootFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				field.SetValue(browseDialog, NetworkFolder);
			}
			catch (Exception ex)
			{
				log.Debug("SmbSection.buttonBrowse_Click   Exception catch: ", ex);
			}			

			string host = sourceHost;
			string folder = sourcePath;
			
			log.Debug("SmbSection->buttonBrowse_Click() (0) host = " + host + "  folder = " + folder);
			if (!string.IsNullOrEmpty(host) && !string.IsNullOrEmpty(folder))
			{
				log.Debug("SmbSection->buttonBrowse_Click() (01) NetworkPathBegin = \\\\  NetworkPathSeparator = " + NetworkPathSeparator);

				// Strips the leading "\\" and a trailing separator from the host and a leading
				// separator from the folder, so "\\srv\" and "\data" give "\\srv\data" rather than
				// doubled separators.
				if (host.StartsWith(NetworkPathBegin))
					host = host.Substring(2);
				if (host.EndsWith(NetworkPathSeparator.ToString()))
					host = host.Substring(0, host.Length - 1);
				if (folder.StartsWith(NetworkPathSeparator.ToString()))
					folder = folder.Substring(1);
				browseDialog.SelectedPath = NetworkPathBegin + host + NetworkPathSeparator + folder;
			}
			

			log.Debug("SmbSection->buttonBrowse_Click() (1)  browseDialog.SelectedPath  = " + browseDialog.SelectedPath);

			browseDialog.ShowNewFolderButton = false;
			// Loops until a path is accepted or the dialog is cancelled; each rejected choice
			// shows a message and reopens the dialog with the same selection.
			while (browseDialog.ShowDialog() == DialogResult.OK)
			{
				bool result = false;
				try
				{
					string networkPath = browseDialog.SelectedPath;
					log.Debug("SmbSection->buttonBrowse_Click() (2) browseDialog.SelectedPath = " + networkPath);

					// A local path is mapped to its share name; if no share matches, it stays
					// local and is rejected further down with the "NetPathRequired" message.
					if (!networkPath.StartsWith(NetworkPathBegin)) // Если это не мережевий шлях, визначим мережеве ім'я
					{
						string netPath = "";
						try
						{
							if (TryGetLocalFromUncDirectory(networkPath, out netPath))
							{
								networkPath = netPath;
							}
						}
						catch (ArgumentNullException anex)
						{
							log.Debug("SmbSection->buttonBrowse_Click() exception catch ", anex);
						}
					}
					log.Debug("SmbSection->buttonBrowse_Click() (3) corrected result = " + networkPath);

					if (networkPath.StartsWith(NetworkPathBegin))
					{
						host = networkPath.Substring(2);
						folder = "";
						int sep = host.IndexOf(NetworkPathSeparator);
						// With no separator after the host, for example "\\srv", folder stays
						// empty and the whole share root is used.
						if (sep > 0) // Заданий каталог на мережевому ресурсі
						{
							folder = host.Substring(sep + 1);
							host = host.Substring(0, sep);
						}

						// A host or folder longer than its box allows is rejected rather than
						// truncated, so a stored value is never cut short.
						if (HostMaxLength < host.Length)
						{
							if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
							{
								MessageBox.Show(LocalizeManager.GetLocalized("HostNameIsTooLong"),
								                LocalizeManager.GetLocalized("Information"),
								                MessageBoxButtons.OK,
								                MessageBoxIcon.Asterisk,
								                MessageBoxDefaultButton.Button1,
								                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
							}
							else
							{
								MessageBox.Show(LocalizeManager.GetLocalized("HostNameIsTooLong"),
								                LocalizeManager.GetLocalized("Information"),
								                MessageBoxButtons.OK,
								                MessageBoxIcon.Asterisk);
							}
							// Skips the final "NetPathRequired" message, since the length message
							// has already been shown.
							continue;
						}

						if (PathMaxLength < folder.Length)
						{
							if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
							{
								MessageBox.Show(LocalizeManager.GetLocalized("PathIsTooLong"),
								                LocalizeManager.GetLocalized("Information"),
								                MessageBoxButtons.OK,
								                MessageBoxIcon.Asterisk,
								                MessageBoxDefaultButton.Button1,
								                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
							}
							else
							{
								MessageBox.Show(LocalizeManager.GetLocalized("PathIsTooLong"),
								                LocalizeManager.GetLocalized("Information"),
								                MessageBoxButtons.OK,
								                MessageBoxIcon.Asterisk);
							}
							continue;
						}

						sourceHost = host;
						sourcePath = folder;
					  result = true;
					}
				}
				catch (NotSupportedException)
				{
					// do nothing
				}
				if (result) 
					return;
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				{
					MessageBox.Show(LocalizeManager.GetLocalized("NetPathRequired"),
					                LocalizeManager.GetLocalized("Information"),
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk,
					                MessageBoxDefaultButton.Button1,
					                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else
				{
					MessageBox.Show(LocalizeManager.GetLocalized("NetPathRequired"),
					                LocalizeManager.GetLocalized("Information"),
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
				}
			}
		}


		/// <summary>
		/// Determines, whether the provided local path is the network one, and gets the corresponding UNC.
		/// </summary>
		/// <param name="local">Path to construct UNC for.</param>
		/// <param name="unc">UNC path.</param>
		/// <exception cref="ArgumentNullException">If arguments was incorrectly provided.</exception>
		public static bool TryGetLocalFromUncDirectory(string local, out string unc)
		{
			log.Debug("SmbSection->TryGetLocalFromUncDirectory() start local = " + local);

			if (local == null || local == "")
			{
				unc = "";
				throw new ArgumentNullException("local");
			}
			int indexLast = local.LastIndexOf('\\');
			int indexFirst = local.IndexOf('\\');
			log.Debug("SmbSection->TryGetLocalFromUncDirectory() indexFirst = " + indexFirst + "  indexLast = " + indexLast);

			// Recursion stops once one backslash or none remains, such as "C:\a"; that path itself
			// is then the last one looked up.
			if (indexLast != indexFirst)
			{
				string leftPart = local.Substring(0, indexLast);
				string rightPart = local.Substring(indexLast);

				log.Debug("SmbSection->TryGetLocalFromUncDirectory() leftPart = " + leftPart + "  rightPart = " + rightPart);

				try
				{
					string tempPath = null;
					if (TryGetLocalFromUncDirectory(leftPart, out tempPath))
					{
						unc = tempPath + rightPart;
						log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 1 true    unc = " + unc);
						return true;
					}
				}
				catch (Exception ex)
				{
					log.Debug("SmbSection->TryGetLocalFromUncDirectory() exception catch ", ex);
				}
			}

			ManagementObjectSearcher mos = new ManagementObjectSearcher(
				@"SELECT Name FROM Win32_share WHERE path ='" + local.Replace(@"\", NetworkPathBegin).Replace("'", @"\'") + @"'");

			ManagementObjectCollection mbs = mos.Get();
			// Zero or several matching shares count as no match.
			if (mbs.Count == 1)
			{
				foreach (ManagementObject managementObject in mos.Get())
				{
					unc = managementObject["Name"] as string;
					// The UNC name is built from the local computer name and the share name, not
					// from the share path.
					unc = NetworkPathBegin + SystemInformation.ComputerName + @"\" + unc;
					log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 2 true    unc = " + unc);
					return true;
				}
			}
			unc = "";
			log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 3 false    unc = " + unc);
			return false;
		}
	}

}
