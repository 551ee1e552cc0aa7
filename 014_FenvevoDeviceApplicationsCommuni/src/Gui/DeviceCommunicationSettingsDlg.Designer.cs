namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
	partial class DeviceCommunicationSettingsDlg
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceCommunicationSettingsDlg));
			this.pnlProperties = new Fenvevo.Core.Common.Gui.PropertiesPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.imglstStatus = new System.Windows.Forms.ImageList(this.components);
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlProperties
			// 
			resources.ApplyResources(this.pnlProperties, "pnlProperties");
			this.pnlProperties.BackColor = System.Drawing.Color.White;
			this.pnlProperties.Name = "pnlProperties";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// imglstStatus
			// 
			this.imglstStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStatus.ImageStream")));
			this.imglstStatus.TransparentColor = System.Drawing.Color.White;
			this.imglstStatus.Images.SetKeyName(0, "device_ready.png");
			this.imglstStatus.Images.SetKeyName(1, "device_warnning.png");
			this.imglstStatus.Images.SetKeyName(2, "device_error.png");
			this.imglstStatus.Images.SetKeyName(3, "device_notconnected.png");
			this.imglstStatus.Images.SetKeyName(4, "device_busy.png");
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// DeviceCommunicationSettingsDlg
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlProperties);
			this.DoubleBuffered = true;
			this.MaximizeBox = false;
			this.Name = "DeviceCommunicationSettingsDlg";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Shown += new System.EventHandler(this.DeviceCommunicationSettings_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeviceCommunicationSettingsDlg_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceCommunicationSettingsDlg_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DeviceCommunicationSettingsDlg_HelpRequested);
			this.ResumeLayout(false);

		}
		
		#endregion

		private Fenvevo.Core.Common.Gui.PropertiesPanel pnlProperties;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList imglstStatus;
		private System.Windows.Forms.Button btnOk;
	}
}
