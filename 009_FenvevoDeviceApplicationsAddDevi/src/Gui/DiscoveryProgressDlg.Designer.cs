namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    partial class DiscoveryProgressDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCancel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPrepare;
        private System.Windows.Forms.Timer timerPulse;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryProgressDlg));
            this.labelTop = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.backgroundWorkerCancel = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPrepare = new System.ComponentModel.BackgroundWorker();
            this.timerPulse = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelTop
            // 
            resources.ApplyResources(this.labelTop, "labelTop");
            this.labelTop.Name = "labelTop";
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // backgroundWorkerCancel
            // 
            this.backgroundWorkerCancel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCancel_DoWork);
            this.backgroundWorkerCancel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCancel_RunWorkerCompleted);
            // 
            // backgroundWorkerPrepare
            // 
            this.backgroundWorkerPrepare.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPrepare_DoWork);
            this.backgroundWorkerPrepare.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPrepare_RunWorkerCompleted);
            // 
            // timerPulse
            // 
            this.timerPulse.Interval = 500;
            this.timerPulse.Tick += new System.EventHandler(this.timerPulse_Tick);
            // 
            // DiscoveryProgressDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoveryProgressDlg";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.DiscoveryProgress_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DiscoveryProgressDlg_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DiscoveryProgressDlg_HelpRequested);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
