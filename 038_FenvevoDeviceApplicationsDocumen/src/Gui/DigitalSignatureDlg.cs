/*
 * Prompts for a document box password and, on a passing OK, stores the text in
 * DigitalSignatureValue.Password for the caller to read. The constructor builds the controls,
 * registers the password box with an empty-string checker, clears it and localizes the button,
 * label and window texts. btnOk carries DialogResult.OK and btnCancel carries DialogResult.Cancel,
 * so either button closes a dialog opened with ShowDialog.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;
using log4net;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
	public class DigitalSignatureDlg : Form
	{
		/// <summary>
		/// Stored only for callers; nothing in this dialog reads or sets it.
		/// </summary>
		private bool digitalSignature;
		private DigitalSignatureValue digitalSignatureValue = new DigitalSignatureValue();
		private readonly EmptyStringEditBoxChecker emptyChecker = new EmptyStringEditBoxChecker(true);
		
		public bool DigitalSignature
		{
			get
			{
				return digitalSignature;
			}
			set
			{
				digitalSignature = value;
			}
		}
		
		public DigitalSignatureValue DigitalSignatureValue
		{
			get
			{
				return digitalSignatureValue;
			}
		}
		
		public DigitalSignatureDlg()
		{
			/*
			 * The InitializeComponent() call is required for Windows Forms designer support.
			 */
			InitializeComponent();

            emptyChecker.RegisterTextBox(tbDigitalSignatureDPassword);
			
			RenderDigitalSignatureValue();
			
			btnCancel.Text = LocalizeManager.GetLocalized(ResourceService.GetString("button_cancel"));
			btnOk.Text = LocalizeManager.GetLocalized(ResourceService.GetString("button_ok"));
			label_password.Text = LocalizeManager.GetLocalized(ResourceService.GetString("label_password"));
			
			this.Text = LocalizeManager.GetLocalized(ResourceService.GetString("toolbar_download"));
			
			// Reset after construction so Password stays empty unless OK passes the check.
			digitalSignatureValue.Password = string.Empty ;
		}
		
		private void btnOk_Click(object sender, EventArgs e)
		{
			// When the registered box fails the empty check, an error box is shown and
			// DialogResult is set to None, which keeps the form open despite the button's OK
			// result.
			if (!emptyChecker.CheckAllAndAlarm(false))
			{
				TextBoxValueChecker.ShowErrorMessageBox(Text);
				DialogResult = DialogResult.None;
				return;			
			}
			
			// Copied only after a passing check, so Cancel leaves Password empty.
			digitalSignatureValue.Password = tbDigitalSignatureDPassword.Text;
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void tbPassword_TextChanged(object sender, EventArgs e)
		{
			if (tbDigitalSignatureDPassword.Text.Length == 0)
			{
				btnOk.Enabled = false;
			}
			else
			{
				btnOk.Enabled = true;
			}
		}
		
		
		/// <summary>
		/// Clearing the box raises TextChanged when it held text, which disables OK.
		/// </summary>
		public void RenderDigitalSignatureValue()
		{
			tbDigitalSignatureDPassword.Text = string.Empty;
		}
		
		#region  MyRegion 
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.tbDigitalSignatureDPassword = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.pnlDigitalSignature = new System.Windows.Forms.Panel();
			this.label_password = new System.Windows.Forms.Label();
			this.pnlDigitalSignature.SuspendLayout();
			this.SuspendLayout();
			this.tbDigitalSignatureDPassword.Location = new System.Drawing.Point(195, 43);
			this.tbDigitalSignatureDPassword.Name = "tbDigitalSignatureDPassword";
			this.tbDigitalSignatureDPassword.PasswordChar = '*';
			this.tbDigitalSignatureDPassword.Size = new System.Drawing.Size(269, 26);
			this.tbDigitalSignatureDPassword.TabIndex = 4;
			this.tbDigitalSignatureDPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(302, 95);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(103, 35);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(151, 95);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(103, 35);
			this.btnOk.TabIndex = 2;
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.pnlDigitalSignature.AutoSize = true;
			this.pnlDigitalSignature.Controls.Add(this.label_password);
			this.pnlDigitalSignature.Controls.Add(this.btnOk);
			this.pnlDigitalSignature.Controls.Add(this.btnCancel);
			this.pnlDigitalSignature.Controls.Add(this.tbDigitalSignatureDPassword);
			this.pnlDigitalSignature.Location = new System.Drawing.Point(12, 3);
			this.pnlDigitalSignature.Name = "pnlDigitalSignature";
			this.pnlDigitalSignature.Size = new System.Drawing.Size(481, 156);
			this.pnlDigitalSignature.TabIndex = 1;
			this.pnlDigitalSignature.Tag = "On";
			this.label_password.Location = new System.Drawing.Point(8, 46);
			this.label_password.Name = "label_password";
			this.label_password.Size = new System.Drawing.Size(100, 23);
			this.label_password.TabIndex = 0;
			this.label_password.Text = "Password";
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 164);
			this.Controls.Add(this.pnlDigitalSignature);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DigitalSignatureDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Document Box Password";
			this.pnlDigitalSignature.ResumeLayout(false);
			this.pnlDigitalSignature.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbDigitalSignatureDPassword;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel pnlDigitalSignature;
		private System.Windows.Forms.Label label_password;
		#endregion 
		
	}
}
