namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
	partial class SelectSourcePackageFileStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSourcePackageFileStep));
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblPackage = new System.Windows.Forms.Label();
			this.txbFile = new System.Windows.Forms.TextBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblVersionValue = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.lblNameValue = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.ButtonBrowseClick);
			// 
			// lblPackage
			// 
			resources.ApplyResources(this.lblPackage, "lblPackage");
			this.lblPackage.Name = "lblPackage";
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
			// lblVersion
			// 
			resources.ApplyResources(this.lblVersion, "lblVersion");
			this.lblVersion.Name = "lblVersion";
			// 
			// lblVersionValue
			// 
			resources.ApplyResources(this.lblVersionValue, "lblVersionValue");
			this.lblVersionValue.Name = "lblVersionValue";
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.lblNameValue);
			this.pnlMain.Controls.Add(this.lblName);
			this.pnlMain.Controls.Add(this.lblPackage);
			this.pnlMain.Controls.Add(this.lblVersionValue);
			this.pnlMain.Controls.Add(this.btnBrowse);
			this.pnlMain.Controls.Add(this.lblVersion);
			this.pnlMain.Controls.Add(this.txbFile);
			this.pnlMain.Controls.Add(this.lblFile);
			this.pnlMain.Name = "pnlMain";
			// 
			// lblNameValue
			// 
			resources.ApplyResources(this.lblNameValue, "lblNameValue");
			this.lblNameValue.Name = "lblNameValue";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialog.RestoreDirectory = true;
			// 
			// SelectSourcePackageFileStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlMain);
			this.Name = "SelectSourcePackageFileStep";
			resources.ApplyResources(this, "$this");
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblPackage;
		private System.Windows.Forms.TextBox txbFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblVersionValue;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblNameValue;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
