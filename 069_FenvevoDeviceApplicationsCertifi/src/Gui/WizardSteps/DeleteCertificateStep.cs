/*
 * Lets the user pick the certificate to delete or assign, either by typing a subject or by
 * choosing a certificate file, with a password for device certificates. All state lives in the
 * shared WizardParams. Setting WizardParams loads the controls from it, and the control event
 * handlers write choices back and keep the wizard's Next button in step. Next and Prev both copy
 * the radio choice and the subject back. Delete moves on to ConfirmationStep, and any other action
 * moves to SelectProtocolsStep.
 */
namespace Fenvevo.Device.Applications.CertificateSetup.Gui.WizardSteps
{
	using System;
	using System.Windows.Forms;
	using Fenvevo.Device.Applications.CommonDeviceProperties;
	using log4net;

	public class DeleteCertificateStep : UserControl, IWizardStep
	{
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
		public DeleteCertificateStep()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		#region IWizardStep Members

		/// <summary>
		/// Actions other than Delete and Assign get an empty title.
		/// </summary>
		public string Title
		{
			get
			{
				switch (wizardParams.Action)
				{
					case ActionType.Delete:
						return LocalizeManager.GetLocalized("cert_title_select_an_certificate_to_delete");
					case ActionType.Assign:
						return LocalizeManager.GetLocalized("cert_title_select_an_certificate_to_assign");
					default:
						return string.Empty;
				}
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
				if (wizardParams.Action == ActionType.Delete)
				{
					return typeof(ConfirmationStep);
				}
				else
				{
					return typeof(SelectProtocolsStep);
				}
			}
		}

		/// <summary>
		/// Assign returns to SelectActionStep; every other action returns to SelectCertificateType.
		/// </summary>
		public Type PrevStep
		{
			get
			{
				if (wizardParams.Action == ActionType.Assign)
				{
					return typeof(SelectActionStep);
				}
				else
				{
					return typeof(SelectCertificateType);
				}
			}
		}

		/// <summary>
		/// Saves only the radio choice and, in subject mode, the subject text. The file path is
		/// stored by the FileOk handler and the password when focus leaves its box, so neither is
		/// read here.
		/// </summary>
		public bool NextButtonClick()
		{
			this.WizardParams.DeletionType = (rbnSelectSubject.Checked) ? DeletionType.Subject : DeletionType.Certificate;
			if (this.WizardParams.DeletionType.Equals(DeletionType.Subject))
			{
				this.WizardParams.CertificateSubject = tbSubject.Text;
			}
			return true;
		}

		/// <summary>
		/// Does the same capture as Next, so the choice is still there if the user comes back to
		/// this page.
		/// </summary>
		public void PrevButtonClick()
		{
			this.WizardParams.DeletionType = (rbnSelectSubject.Checked) ? DeletionType.Subject : DeletionType.Certificate;
			if (this.WizardParams.DeletionType.Equals(DeletionType.Subject))
			{
				this.WizardParams.CertificateSubject = tbSubject.Text;
			}
		}

		public void CancelButtonClick()
		{
		}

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

		/// <summary>
		/// Radio buttons are checked here only for Delete or Assign. Checking one raises
		/// CheckedChanged, which writes DeletionType back and enables the matching panels.
		/// </summary>
		private void PopulateStep()
		{
			if ((wizardParams.Action == ActionType.Delete || wizardParams.Action == ActionType.Assign) &&
				wizardParams.DeletionType == DeletionType.Subject)
			{
				rbnSelectSubject.Checked = true;
			}
			else if (wizardParams.Action == ActionType.Delete || wizardParams.Action == ActionType.Assign)
			{
				if (wizardParams.DeletionType == DeletionType.Certificate)
				{
					rbCertificate.Checked = true;
				}
			}

			// The password panel is visible only for device certificates; root certificates need
			// no password.
			pnlPassword.Visible = wizardParams.Type == CertType.Device;

			tbSubject.Text = wizardParams.CertificateSubject;
			tbPassword.Text = wizardParams.CertificatePassword;
			tbCertificate.Text = wizardParams.CertificateFilePath;

			this.openFileDialog.Filter = (wizardParams.Type == CertType.Device)
				? LocalizeManager.GetLocalized("cert_device_filter")
				: LocalizeManager.GetLocalized("cert_root_filter");

			EnableNextButton();
		}

		/// <summary>
		/// In subject mode, Next needs a saved or typed subject. In file mode, a device certificate
		/// needs both a path and a password, and a root certificate needs only a path. Other types
		/// leave the button as it is.
		/// </summary>
		private void EnableNextButton()
		{
			if (this.WizardParams.DeletionType == DeletionType.Subject)
			{
				this.wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CertificateSubject) || !string.IsNullOrEmpty(tbSubject.Text);
			}
			else
			{
				switch (wizardParams.Type)
				{
					case CertType.Device:
						this.wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CertificateFilePath) && !string.IsNullOrEmpty(wizardParams.CertificatePassword);
						break;
					case CertType.Root:
						{
							this.wizardParams.Wizard.NextButtonEnable = !string.IsNullOrEmpty(wizardParams.CertificateFilePath);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Both radio buttons are wired to this handler. The password panel is enabled only for a
		/// device certificate whose file has already been chosen.
		/// </summary>
		private void rbnSelectSubject_CheckedChanged(object sender, EventArgs e)
		{
			pnlCertificate.Enabled = !rbnSelectSubject.Checked;
			pnlPassword.Enabled = this.wizardParams.Type == CertType.Device && !string.IsNullOrEmpty(wizardParams.CertificateFilePath);
			tbSubject.Enabled = rbnSelectSubject.Checked;
			wizardParams.DeletionType = (rbnSelectSubject.Checked) ? DeletionType.Subject : DeletionType.Certificate;
			this.EnableNextButton();
		}

		/// <summary>
		/// FileOk runs before ShowDialog returns, so WizardParams already holds the path when the
		/// text box is filled in.
		/// </summary>
		private void btnCertificate_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				tbCertificate.Text = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Stores the chosen path. A root certificate enables Next at once, while a device
		/// certificate also needs text already in the password box.
		/// </summary>
		private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string fileName = (sender as OpenFileDialog).FileName;
			pnlPassword.Enabled = wizardParams.Type == CertType.Device;
			this.wizardParams.CertificateFilePath = fileName;
			this.wizardParams.Wizard.NextButtonEnable = wizardParams.Type == CertType.Root ||
					(this.wizardParams.Type == CertType.Device && !string.IsNullOrEmpty(this.tbPassword.Text));
		}

		/// <summary>
		/// Removes line breaks so the subject stays on one line. Setting Text raises this event
		/// once more, and that second pass finds no line break. Next and IsValidData both become
		/// true only in subject mode with non-empty text.
		/// </summary>
		private void tbSubject_TextChanged(object sender, EventArgs e)
		{
			TextBox tb = sender as TextBox;
			if (tb != null && tb.Text.Contains(Environment.NewLine))
			{
				tb.Text = tb.Text.Replace(Environment.NewLine, string.Empty);
			}
			this.wizardParams.Wizard.NextButtonEnable = this.wizardParams.IsValidData = rbnSelectSubject.Checked && !string.IsNullOrEmpty((sender as TextBox).Text);
		}

		/// <summary>
		/// Clicking either radio button resets AssignedProtocols to an empty list and recomputes
		/// IsValidData from subject mode and subject text.
		/// </summary>
		private void rbnSelectSubject_MouseClick(object sender, MouseEventArgs e)
		{
			this.wizardParams.AssignedProtocols = new System.Collections.Generic.List<BoundedObject>();
			this.wizardParams.IsValidData = rbnSelectSubject.Checked && !string.IsNullOrEmpty(tbSubject.Text);
		}

		/// <summary>
		/// The password reaches WizardParams only here, when focus leaves the box.
		/// </summary>
		private void tbPassword_Leave(object sender, EventArgs e)
		{
			wizardParams.CertificatePassword = tbPassword.Text;
		}

		/// <summary>
		/// In this handler, Next depends only on file mode being selected and the password box
		/// having text.
		/// </summary>
		private void tbPassword_TextChanged(object sender, EventArgs e)
		{
			this.wizardParams.Wizard.NextButtonEnable = rbCertificate.Checked && !string.IsNullOrEmpty((sender as TextBox).Text);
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
				new System.ComponentModel.ComponentResourceManager(typeof(DeleteCertificateStep));
			this.rbnSelectSubject = new System.Windows.Forms.RadioButton();
			this.pnlCertificate = new System.Windows.Forms.Panel();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.btnCertificate = new System.Windows.Forms.Button();
			this.tbCertificate = new System.Windows.Forms.TextBox();
			this.rbCertificate = new System.Windows.Forms.RadioButton();
			this.pnlDelete = new System.Windows.Forms.Panel();
			this.tbSubject = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pnlCertificate.SuspendLayout();
			this.pnlPassword.SuspendLayout();
			this.pnlDelete.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbnSelectSubject
			// 
			resources.ApplyResources(this.rbnSelectSubject, "rbnSelectSubject");
			this.rbnSelectSubject.Name = "rbnSelectSubject";
			this.rbnSelectSubject.TabStop = true;
			this.rbnSelectSubject.UseVisualStyleBackColor = true;
			this.rbnSelectSubject.CheckedChanged += new System.EventHandler(this.rbnSelectSubject_CheckedChanged);
			this.rbnSelectSubject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnSelectSubject_MouseClick);
			// 
			// pnlCertificate
			// 
			this.pnlCertificate.Controls.Add(this.pnlPassword);
			this.pnlCertificate.Controls.Add(this.btnCertificate);
			this.pnlCertificate.Controls.Add(this.tbCertificate);
			resources.ApplyResources(this.pnlCertificate, "pnlCertificate");
			this.pnlCertificate.Name = "pnlCertificate";
			// 
			// pnlPassword
			// 
			this.pnlPassword.Controls.Add(this.tbPassword);
			this.pnlPassword.Controls.Add(this.lblPassword);
			resources.ApplyResources(this.pnlPassword, "pnlPassword");
			this.pnlPassword.Name = "pnlPassword";
			// 
			// tbPassword
			// 
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			this.tbPassword.Leave += new System.EventHandler(this.tbPassword_Leave);
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// btnCertificate
			// 
			resources.ApplyResources(this.btnCertificate, "btnCertificate");
			this.btnCertificate.Name = "btnCertificate";
			this.btnCertificate.UseVisualStyleBackColor = true;
			this.btnCertificate.Click += new System.EventHandler(this.btnCertificate_Click);
			// 
			// tbCertificate
			// 
			resources.ApplyResources(this.tbCertificate, "tbCertificate");
			this.tbCertificate.Name = "tbCertificate";
			this.tbCertificate.ReadOnly = true;
			// 
			// rbCertificate
			// 
			resources.ApplyResources(this.rbCertificate, "rbCertificate");
			this.rbCertificate.Name = "rbCertificate";
			this.rbCertificate.TabStop = true;
			this.rbCertificate.UseVisualStyleBackColor = true;
			this.rbCertificate.CheckedChanged += new System.EventHandler(this.rbnSelectSubject_CheckedChanged);
			this.rbCertificate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbnSelectSubject_MouseClick);
			// 
			// pnlDelete
			// 
			this.pnlDelete.Controls.Add(this.tbSubject);
			this.pnlDelete.Controls.Add(this.rbnSelectSubject);
			this.pnlDelete.Controls.Add(this.rbCertificate);
			resources.ApplyResources(this.pnlDelete, "pnlDelete");
			this.pnlDelete.Name = "pnlDelete";
			// 
			// tbSubject
			// 
			resources.ApplyResources(this.tbSubject, "tbSubject");
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.TextChanged += new System.EventHandler(this.tbSubject_TextChanged);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlCertificate);
			this.Controls.Add(this.pnlDelete);
			this.Name = "DeleteCertificateStep";
			this.pnlCertificate.ResumeLayout(false);
			this.pnlCertificate.PerformLayout();
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			this.pnlDelete.ResumeLayout(false);
			this.pnlDelete.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Fields

		/// <summary>
		/// Shared wizard state. The handlers use it directly, so WizardParams must be set before
		/// the user works with the controls.
		/// </summary>
		private WizardParams wizardParams;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.RadioButton rbnSelectSubject;
		private System.Windows.Forms.Panel pnlCertificate;
		private System.Windows.Forms.Button btnCertificate;
		private System.Windows.Forms.TextBox tbCertificate;
		private System.Windows.Forms.RadioButton rbCertificate;
		private System.Windows.Forms.Panel pnlDelete;
		private System.Windows.Forms.TextBox tbSubject;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Panel pnlPassword;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Label lblPassword;
		#endregion
	}
}
