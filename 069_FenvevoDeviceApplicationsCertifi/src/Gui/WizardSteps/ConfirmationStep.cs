/*
 * Builds the last, read-only summary page of the certificate wizard from the shared WizardParams
 * object. Assigning WizardParams runs PopulateStep at once. PopulateStep may re-check the
 * certificate file, enables or disables the wizard's Next button, and writes either one error line
 * or a full summary into the rich text box. PrevStep picks the page to go back to from the action
 * and, for imports, from whether assignment follows the import. NextButtonClick only marks the
 * parameters as confirmed, and NextStep is null.
 */
namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
	using System;
	using System.Windows.Forms;
	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using System.Text;
	using Fenvevo.Device.Applications.CertificateSetup.Helpers;
	using System.Linq;

	public class ConfirmationStep : UserControl, IWizardStep
	{
		public ConfirmationStep()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		#region IWizardStep Members

		public string Title
		{
			get
			{
				return LocalizeManager.GetLocalized("cert_title_confirmation");
			}
		}

		public string Subtitle
		{
			get
			{
				return string.Empty;
			}
		}

		public Type NextStep
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Reads the wizardParams field directly, so it throws if WizardParams has not been
		/// assigned yet.
		/// </summary>
		public Type PrevStep
		{
			get
			{
				switch (wizardParams.Action)
				{
					case ActionType.Import:
						return (this.wizardParams.AssignCertAfterImport)
							? typeof(SelectProtocolsStep)
							: typeof(ImportCertificateStep);
					case ActionType.Delete:
						return typeof(DeleteCertificateStep);
					case ActionType.Assign:
						return typeof(SelectProtocolsStep);
					case ActionType.Import_Assign:
						return null;
					case ActionType.SetScep:
						return typeof(SetScepStep);
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Only records the confirmation on the shared parameters; this step performs no
		/// certificate work itself.
		/// </summary>
		public bool NextButtonClick()
		{
			wizardParams.IsConfirmed = true;
			return true;
		}

		public void PrevButtonClick()
		{
		}

		public void CancelButtonClick()
		{
		}

		/// <summary>
		/// The setter calls PopulateStep at once, so the object must already hold Action, Type,
		/// paths, devices and a Wizard reference when it is assigned.
		/// </summary>
		public WizardParams WizardParams
		{
			set
			{
				wizardParams = value;
				PopulateStep();
			}
			get
			{
				return wizardParams;
			}
		}

		#endregion

		private void PopulateStep()
		{
			StringBuilder sb = new StringBuilder(4096);

			// The file is checked again only when Delete or Assign works from a certificate file.
			// Other actions keep the IsValidData value left by earlier steps.
			if ((wizardParams.Action == ActionType.Delete && wizardParams.DeletionType == DeletionType.Certificate) ||
			   (wizardParams.Action == ActionType.Assign && wizardParams.DeletionType == DeletionType.Certificate))
			{
				// Types other than Device and Root leave IsValidData unchanged.
				switch (this.wizardParams.Type)
				{
					case CertType.Device:
                        {
                            // Device certificates are checked with the password the user entered,
                            // and root certificates with an empty password.
                            wizardParams.IsValidData = X509ValidityHelper.IsValidCertificate(wizardParams.CertificateFilePath,
                                wizardParams.CertificatePassword);
							break;
                        }
					case CertType.Root:
                        {
                            wizardParams.IsValidData = X509ValidityHelper.IsValidCertificate(wizardParams.CertificateFilePath,
                                string.Empty);
							break;
                        }
				}
			}

			// Next is enabled exactly when the data is valid, so an invalid summary cannot be
			// confirmed.
			this.wizardParams.Wizard.NextButtonEnable = this.wizardParams.IsValidData;
			
			if (!wizardParams.IsValidData)
			{
				// Device imports get the data error text and every other invalid case gets the
				// certificate error text. In both cases the summary stops after that one line.
				if (this.wizardParams.Action == ActionType.Import &&
					this.wizardParams.Type == CertType.Device)
				{
					sb.AppendLine(LocalizeManager.GetLocalized("cert_invalid_data_message"));
					textBoxSettings.Text = sb.ToString();
					return;
				}
				else
				{
					sb.AppendLine(LocalizeManager.GetLocalized("cert_invalid_certificate_message"));
					textBoxSettings.Text = sb.ToString();
					return;
				}
			}

			sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_target_devices"));

			if (this.wizardParams.Action == ActionType.Import && this.wizardParams.Type == CertType.Device)
			{
				// The projection also carries the certificate file name, but only the device model
				// and IP address are printed.
				foreach (var d in wizardParams.SetUpItems.Select(dev => new { InnerDevice = dev.InnerDevice, certFileName = dev.CertificateFileName }))
				{
					sb.AppendFormat("        {0} ({1})\n", d.InnerDevice.Model, d.InnerDevice.IpAddress);
				}
			}
			else
			{
				foreach (InnerDevice d in wizardParams.DestDevices)
				{
					sb.AppendFormat("        {0} ({1})\n", d.Model, d.IpAddress);
				}
			}

			sb.AppendLine();

			// actionLoc is used as a format string, and its {0} is filled with the localized
			// certificate type.
			string actionLoc = this.WizardParams.GetActionLocalized();
			string certTypeLoc = this.WizardParams.GetCertificateTypeLocalized();

			sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_action"));
			sb.AppendFormat("        {0}\n", string.Format(actionLoc, certTypeLoc));
			if (this.WizardParams.AssignCertAfterImport)
			{
				sb.AppendFormat("        {0}\n", string.Format(LocalizeManager.GetLocalized("cert_confirm_info_action_assign"), certTypeLoc));
			}
			sb.Append("\n");
			sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_type"));
			sb.AppendFormat("        {0}\n\n", certTypeLoc);

			// Adds a section that depends on the action. Import of a device certificate shows the
			// protocols when assigning, then the CSV path. Import of a root certificate shows the
			// certificate path. Delete and Assign show the protocols (Assign only), then the
			// subject or the file path, chosen by DeletionType. SetScep and any other action add
			// nothing here.
			switch (this.WizardParams.Action)
			{
				case ActionType.Import:
					{
						switch (this.wizardParams.Type)
						{
							case CertType.Device:
								{
									if (this.WizardParams.AssignCertAfterImport)
									{
										sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_protocols"));
										foreach (BoundedObject protocol in wizardParams.AssignedProtocols)
										{
											sb.AppendFormat("        {0}\n", protocol.Name);
										}
										sb.AppendFormat("\n");
									}
									sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_conf_file_name"));
									sb.AppendFormat("        {0}\n\n", wizardParams.CsvFilePath);
									break;
								}
							case CertType.Root:
								{
									sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_file_name"));
									sb.AppendFormat("        {0}\n\n", wizardParams.CertificateFilePath);
									break;
								}
						}
						break;
					}
				case ActionType.Delete:
				case ActionType.Assign:
					{
						if (this.WizardParams.Action.Equals(ActionType.Assign))
						{
							sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_protocols"));
							foreach (BoundedObject protocol in wizardParams.AssignedProtocols)
							{
								sb.AppendFormat("        {0}\n", protocol.Name);
							}
							sb.AppendFormat("\n");
						}
						switch (wizardParams.DeletionType)
						{
							case DeletionType.Subject:
								{
									sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_subject"));
									sb.AppendFormat("        {0}\n\n", wizardParams.CertificateSubject);
									break;
								}
							case DeletionType.Certificate:
								{
									sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_file_name"));
									sb.AppendFormat("        {0}\n\n", wizardParams.CertificateFilePath);
									break;
								}
						}
						break;
					}
			}

			// The text box is written once, after the whole summary has been built.
			this.textBoxSettings.Text = sb.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows.Forms Class Composition Designer generated code

		/// <summary>
		/// Required method for Windows.Forms Class Composition Designer support. Do not modify the
		/// contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationStep));
			this.textBoxSettings = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// textBoxSettings
			// 
			resources.ApplyResources(this.textBoxSettings, "textBoxSettings");
			this.textBoxSettings.BackColor = System.Drawing.Color.White;
			this.textBoxSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSettings.Name = "textBoxSettings";
			this.textBoxSettings.ReadOnly = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxSettings);
			this.Name = "ConfirmationStep";
			this.ResumeLayout(false);

		}

		#endregion

		#region Fields

		/// <summary>
		/// Shared wizard state, set only through the WizardParams property.
		/// </summary>
		private WizardParams wizardParams;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.RichTextBox textBoxSettings;

		#endregion
	}
}
