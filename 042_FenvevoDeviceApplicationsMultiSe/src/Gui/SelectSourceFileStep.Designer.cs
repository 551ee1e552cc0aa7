namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
	partial class SelectSourceFileStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSourceFileStep));
			this.lblFilePath = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.tbxFilePath = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlEncoding = new System.Windows.Forms.Panel();
			this.cmbEncoding = new System.Windows.Forms.ComboBox();
			this.lblEncoding = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.pnlEncoding.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFilePath
			// 
			resources.ApplyResources(this.lblFilePath, "lblFilePath");
			this.lblFilePath.Name = "lblFilePath";
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// tbxFilePath
			// 
			resources.ApplyResources(this.tbxFilePath, "tbxFilePath");
			this.tbxFilePath.Name = "tbxFilePath";
			this.tbxFilePath.TextChanged += new System.EventHandler(this.tbxFilePath_TextChanged);
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.lblFilePath);
			this.panel1.Controls.Add(this.tbxFilePath);
			this.panel1.Controls.Add(this.btnBrowse);
			this.panel1.Name = "panel1";
			// 
			// pnlEncoding
			// 
			this.pnlEncoding.Controls.Add(this.cmbEncoding);
			this.pnlEncoding.Controls.Add(this.lblEncoding);
			resources.ApplyResources(this.pnlEncoding, "pnlEncoding");
			this.pnlEncoding.Name = "pnlEncoding";
			// 
			// cmbEncoding
			// 
			this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEncoding.FormattingEnabled = true;
			resources.ApplyResources(this.cmbEncoding, "cmbEncoding");
			this.cmbEncoding.Name = "cmbEncoding";
			// 
			// lblEncoding
			// 
			resources.ApplyResources(this.lblEncoding, "lblEncoding");
			this.lblEncoding.Name = "lblEncoding";
			// 
			// SelectSourceFileStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlEncoding);
			this.Controls.Add(this.panel1);
			this.Name = "SelectSourceFileStep";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.SelectSourceFileStep_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlEncoding.ResumeLayout(false);
			this.pnlEncoding.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox tbxFilePath;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlEncoding;
		private System.Windows.Forms.ComboBox cmbEncoding;
		private System.Windows.Forms.Label lblEncoding;
		#endregion
	}
}
