namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	partial class AuthenticationSettingsDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBoxLogin = new System.Windows.Forms.GroupBox();
			this.radioButtonOff = new System.Windows.Forms.RadioButton();
			this.radioButtonLocal = new System.Windows.Forms.RadioButton();
			this.radioButtonNetwork = new System.Windows.Forms.RadioButton();
			this.labelServerName = new System.Windows.Forms.Label();
			this.textBoxServerName = new System.Windows.Forms.TextBox();
			this.labelDomainName = new System.Windows.Forms.Label();
			this.textBoxDomainName = new System.Windows.Forms.TextBox();
			this.checkBoxKeyboardLogin = new System.Windows.Forms.CheckBox();
			this.checkBoxPermitUnknownJob = new System.Windows.Forms.CheckBox();
			this.buttonAdvanced = new System.Windows.Forms.Button();
			this.buttonFunctionLogin = new System.Windows.Forms.Button();
			this.buttonFunctionLogin2 = new System.Windows.Forms.Button();
			this.buttonGuestDefault = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxLogin.SuspendLayout();
			this.SuspendLayout();
			// groupBoxLogin
			this.groupBoxLogin.Controls.Add(this.radioButtonOff);
			this.groupBoxLogin.Controls.Add(this.radioButtonLocal);
			this.groupBoxLogin.Controls.Add(this.radioButtonNetwork);
			this.groupBoxLogin.Name = "groupBoxLogin";
			this.groupBoxLogin.Location = new System.Drawing.Point(12, 12);
			this.groupBoxLogin.Size = new System.Drawing.Size(360, 100);
			this.groupBoxLogin.Text = "User login";
			this.radioButtonOff.Name = "radioButtonOff";
			this.radioButtonOff.Location = new System.Drawing.Point(12, 20);
			this.radioButtonOff.Size = new System.Drawing.Size(330, 22);
			this.radioButtonOff.Text = "Off";
			this.radioButtonLocal.Name = "radioButtonLocal";
			this.radioButtonLocal.Location = new System.Drawing.Point(12, 44);
			this.radioButtonLocal.Size = new System.Drawing.Size(330, 22);
			this.radioButtonLocal.Text = "Local authentication";
			this.radioButtonNetwork.Name = "radioButtonNetwork";
			this.radioButtonNetwork.Location = new System.Drawing.Point(12, 68);
			this.radioButtonNetwork.Size = new System.Drawing.Size(330, 22);
			this.radioButtonNetwork.Text = "Network authentication";
			// server and domain
			this.labelServerName.Name = "labelServerName";
			this.labelServerName.Location = new System.Drawing.Point(12, 124);
			this.labelServerName.Size = new System.Drawing.Size(120, 20);
			this.labelServerName.Text = "Server name:";
			this.textBoxServerName.Name = "textBoxServerName";
			this.textBoxServerName.Location = new System.Drawing.Point(140, 121);
			this.textBoxServerName.Size = new System.Drawing.Size(232, 20);
			this.labelDomainName.Name = "labelDomainName";
			this.labelDomainName.Location = new System.Drawing.Point(12, 152);
			this.labelDomainName.Size = new System.Drawing.Size(120, 20);
			this.labelDomainName.Text = "Domain name:";
			this.textBoxDomainName.Name = "textBoxDomainName";
			this.textBoxDomainName.Location = new System.Drawing.Point(140, 149);
			this.textBoxDomainName.Size = new System.Drawing.Size(232, 20);
			// check boxes
			this.checkBoxKeyboardLogin.Name = "checkBoxKeyboardLogin";
			this.checkBoxKeyboardLogin.Location = new System.Drawing.Point(12, 180);
			this.checkBoxKeyboardLogin.Size = new System.Drawing.Size(360, 22);
			this.checkBoxKeyboardLogin.Text = "Keyboard login";
			this.checkBoxPermitUnknownJob.Name = "checkBoxPermitUnknownJob";
			this.checkBoxPermitUnknownJob.Location = new System.Drawing.Point(12, 204);
			this.checkBoxPermitUnknownJob.Size = new System.Drawing.Size(360, 22);
			this.checkBoxPermitUnknownJob.Text = "Permit printing of jobs without a login ID";
			// the dialogs of the further settings
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.Location = new System.Drawing.Point(12, 234);
			this.buttonAdvanced.Size = new System.Drawing.Size(176, 25);
			this.buttonAdvanced.Text = "Advanced...";
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			this.buttonFunctionLogin.Name = "buttonFunctionLogin";
			this.buttonFunctionLogin.Location = new System.Drawing.Point(196, 234);
			this.buttonFunctionLogin.Size = new System.Drawing.Size(176, 25);
			this.buttonFunctionLogin.Text = "Function login...";
			this.buttonFunctionLogin.Click += new System.EventHandler(this.buttonFunctionLogin_Click);
			this.buttonFunctionLogin2.Name = "buttonFunctionLogin2";
			this.buttonFunctionLogin2.Location = new System.Drawing.Point(12, 263);
			this.buttonFunctionLogin2.Size = new System.Drawing.Size(176, 25);
			this.buttonFunctionLogin2.Text = "Function login 2...";
			this.buttonFunctionLogin2.Click += new System.EventHandler(this.buttonFunctionLogin2_Click);
			this.buttonGuestDefault.Name = "buttonGuestDefault";
			this.buttonGuestDefault.Location = new System.Drawing.Point(196, 263);
			this.buttonGuestDefault.Size = new System.Drawing.Size(176, 25);
			this.buttonGuestDefault.Text = "Guest authorization...";
			this.buttonGuestDefault.Click += new System.EventHandler(this.buttonGuestDefault_Click);
			// buttons
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Location = new System.Drawing.Point(216, 302);
			this.buttonOK.Size = new System.Drawing.Size(75, 25);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Location = new System.Drawing.Point(297, 302);
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// AuthenticationSettingsDlg
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 339);
			this.Controls.Add(this.groupBoxLogin);
			this.Controls.Add(this.labelServerName);
			this.Controls.Add(this.textBoxServerName);
			this.Controls.Add(this.labelDomainName);
			this.Controls.Add(this.textBoxDomainName);
			this.Controls.Add(this.checkBoxKeyboardLogin);
			this.Controls.Add(this.checkBoxPermitUnknownJob);
			this.Controls.Add(this.buttonAdvanced);
			this.Controls.Add(this.buttonFunctionLogin);
			this.Controls.Add(this.buttonFunctionLogin2);
			this.Controls.Add(this.buttonGuestDefault);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.groupBoxLogin.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBoxLogin;
		private System.Windows.Forms.RadioButton radioButtonOff;
		private System.Windows.Forms.RadioButton radioButtonLocal;
		private System.Windows.Forms.RadioButton radioButtonNetwork;
		private System.Windows.Forms.Label labelServerName;
		private System.Windows.Forms.TextBox textBoxServerName;
		private System.Windows.Forms.Label labelDomainName;
		private System.Windows.Forms.TextBox textBoxDomainName;
		private System.Windows.Forms.CheckBox checkBoxKeyboardLogin;
		private System.Windows.Forms.CheckBox checkBoxPermitUnknownJob;
		private System.Windows.Forms.Button buttonAdvanced;
		private System.Windows.Forms.Button buttonFunctionLogin;
		private System.Windows.Forms.Button buttonFunctionLogin2;
		private System.Windows.Forms.Button buttonGuestDefault;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
