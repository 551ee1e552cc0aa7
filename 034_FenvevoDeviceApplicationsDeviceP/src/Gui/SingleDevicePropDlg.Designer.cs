namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
    partial class SingleDevicePropDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleDevicePropDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imglstStatus = new System.Windows.Forms.ImageList(this.components);
            this.pnlProperties = new Fenvevo.Core.Common.Gui.PropertiesPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.bgwSave = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // pnlProperties
            // 
            resources.ApplyResources(this.pnlProperties, "pnlProperties");
            this.pnlProperties.BackColor = System.Drawing.Color.White;
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlProperties_Scroll);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bgwSave
            // 
            this.bgwSave.WorkerReportsProgress = true;
            this.bgwSave.WorkerSupportsCancellation = true;
            this.bgwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSave_DoWork);
            this.bgwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSave_RunWorkerCompleted);
            this.bgwSave.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSave_ProgressChanged);
            // 
            // SingleDevicePropDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlProperties);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "SingleDevicePropDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.SingleDevicePropDlg_Load);
            this.Shown += new System.EventHandler(this.SingleDevicePropForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SingleDevicePropDlg_FormClosed);
            this.Move += new System.EventHandler(this.SingleDevicePropDlg_Move);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imglstStatus;
        private Fenvevo.Core.Common.Gui.PropertiesPanel pnlProperties;
        private System.Windows.Forms.Button btnRefresh;
        private System.ComponentModel.BackgroundWorker bgwSave;
    }
}
