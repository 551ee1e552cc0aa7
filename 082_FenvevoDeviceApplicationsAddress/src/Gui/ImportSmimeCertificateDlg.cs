/*
 * Runs a dialog where the user picks an installation area from a drop-down and a certificate file.
 * Both choices go into static properties, so they persist after the dialog instance is gone.
 * Closing with OK is blocked unless a path is set and its extension is .crt, .pem, .der or .cer.
 * VerifyEmail separately reads a certificate file and checks that the stored e-mail appears
 * exactly in its subject alternative name.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using ControllerException = Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.SmimeCertificateControllerException;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	public partial class ImportSmimeCertificateDlg : Form
	{
		#region Class BoundedObject
		/// <summary>
		/// Pairs a localized display name with an arbitrary value; ToString returns that localized
		/// name, so list controls display it.
		/// </summary>
		public class BoundedObject
		{
			#region Class properties
			private string name;

			public string Name
			{
				get
				{
					return name;
				}
				set
				{
					// Stores the localized text rather than the key that was passed in.
					value = name = LocalizeManager.GetLocalized(value);
				}
			}
			#endregion
			public object Value { get; set; }

			#region Class cunstructors
			public BoundedObject(string name, object value)
			{
				Name = name;
				Value = value;
			}
			#endregion

			#region Class methods
			public override string ToString()
			{
				return this.name;
			}
			#endregion
		}
		#endregion

		#region Class members
		private readonly string insArea;
		#endregion

		#region Class properties
		public static string installationArea { get; set; }
		public static string cFilePath { get; set; }

		public string email { get; set; }
		#endregion

		#region Constructors
		public ImportSmimeCertificateDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates ImportSmimeCertificateDlg.
		/// </summary>
		/// <param name="insArea">Initially selected installation area.</param>
		/// <param name="email">E-mail address the certificate is checked against.</param>
		public ImportSmimeCertificateDlg(string insArea, string email)
			: this()
		{
			// Seeds both the instance field and the static area, and clears the static path so a
			// path left by an earlier dialog is not accepted.
			this.insArea = ImportSmimeCertificateDlg.installationArea = insArea;
			this.email = email;
			ImportSmimeCertificateDlg.cFilePath = string.Empty;
		}
		#endregion

		#region Class methods
		private void PrepareUIControls()
		{
			// Matches on displayed text, and the last match wins. With no match the selection
			// stays unchanged, and installationArea keeps the constructor's value.
			for (int i = 0; i < cmbInstallationArea.Items.Count; i++)
			{
				if (cmbInstallationArea.GetItemText(cmbInstallationArea.Items[i]).Equals(insArea))
				{
					cmbInstallationArea.SelectedIndex = i;
				}
			}
		}
		#endregion

		#region Event handlers
		private void ImportCertificateDlg_Load(object sender, EventArgs e)
		{
			PrepareUIControls();
		}

		private void btnSpecify_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Only the file name is shown; the full path is stored in cFilePath by the FileOk
				// handler, which runs before ShowDialog returns.
				tbPath.Text = Path.GetFileName(openFileDialog.FileName);
			}
		}

		private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ImportSmimeCertificateDlg.cFilePath = (sender as OpenFileDialog).FileName;
		}

		private void ImportCertificateDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			string extension = System.IO.Path.GetExtension(ImportSmimeCertificateDlg.cFilePath);
			// Cancelling closes without any validation.
			if (this.DialogResult == DialogResult.Cancel)
			{
				return;
			}
			if (String.IsNullOrEmpty(ImportSmimeCertificateDlg.cFilePath))
			{
				MessageBox.Show(LocalizeManager.GetLocalized("cert_path_error"), LocalizeManager.GetLocalized("cert_open_file_caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				return;
			}
			// These comparisons are case-sensitive, so a file ending in ".CER" is rejected.
			if ((extension.Equals(".crt") == false) &&
				(extension.Equals(".pem") == false) &&
				(extension.Equals(".der") == false) &&
                (extension.Equals(".cer") == false))
			{
				MessageBox.Show(LocalizeManager.GetLocalized("cert_load_error"), LocalizeManager.GetLocalized("cert_open_file_caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
				return;
			}
			return;
		}

		public bool VerifyEmail(string filePath)
		{
			string fileName = null;
			X509SmimeCertificateHelper cert = new X509SmimeCertificateHelper(this.ReadFromFile(filePath, ref fileName));

			X509Certificate2 orignalCert = cert.GetX509Certificate();

			string rfc822Name4Certificate = string.Empty;
			if (orignalCert.Extensions != null && orignalCert.Extensions.Count > 0)
			{
				System.Security.Cryptography.X509Certificates.X509Extension ext = orignalCert.Extensions["2.5.29.17"];
				if (ext != null)
				{
					rfc822Name4Certificate = ext.Format(false);
				}
			}
	
			if (email != null && rfc822Name4Certificate != null && HasExactAltNameEntry(rfc822Name4Certificate, email))
			{
				return true;
			}

			return false;
		}

		private static bool HasExactAltNameEntry(string formatted, string address)
		{
			foreach (string part in formatted.Split(new char[] { ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int sep = part.IndexOfAny(new char[] { '=', ':' });
				string value = (sep >= 0 ? part.Substring(sep + 1) : part).Trim();
				if (string.Equals(value, address, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the file's bytes and sets fileName to its bare name. A missing file, or any
		/// other failure, surfaces as a controller exception with reason FileAccessError; existing
		/// controller exceptions are rethrown unwrapped.
		/// </summary>
		protected byte[] ReadFromFile(string filePath, ref string fileName)
		{
			try
			{
				FileInfo file = new FileInfo(filePath);
				if (file.Exists)
				{
					fileName = file.Name;
					return File.ReadAllBytes(filePath);
				}
				else
				{
					throw new ControllerException(Reason.FileAccessError);
				}
			}
			catch (ControllerException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new ControllerException(Reason.FileAccessError, "", ex);
			}
		}

		private void cmbInstallationArea_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Records the displayed text of the chosen item as the static area.
			ImportSmimeCertificateDlg.installationArea = cmbInstallationArea.SelectedItem.ToString();
		}
		#endregion
	}
}
