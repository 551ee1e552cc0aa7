namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
    /// <summary>
    /// This class is partial class of InformationStepControl.
    /// </summary>
    partial class InformationStepControl
    {
        /// <summary>
        /// if true, it uses managed resource releases for destorying, otherwise release only not managed resources.
        /// </summary>
        /// <param name="disposing"> if true, it uses managed resource releases for destorying, otherwise release only not managed resources </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationStepControl));
            this.backgroundWorkerRetrieve = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRetrieveElatec = new System.ComponentModel.BackgroundWorker();
            this.tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.panelCenter.SuspendLayout();
            this.tablePanel.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.pnlInformation);
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // backgroundWorkerRetrieve
            // 
            this.backgroundWorkerRetrieve.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerRetrieveDoWork);
            this.backgroundWorkerRetrieve.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRetrieve_RunWorkerCompleted);
            // 
            // backgroundWorkerRetrieveElatec
            // 
            this.backgroundWorkerRetrieveElatec.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerRetrieveDoWorkElatec);
            this.backgroundWorkerRetrieveElatec.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRetrieve_RunWorkerCompletedElatec);
            // 
            // tablePanel
            // 
            resources.ApplyResources(this.tablePanel, "tablePanel");
            this.tablePanel.Controls.Add(this.pnlStatus, 0, 0);
            this.tablePanel.Name = "tablePanel";
            // 
            // pnlStatus
            // 
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            this.tablePanel.SetColumnSpan(this.pnlStatus, 2);
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Name = "pnlStatus";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // pnlInformation
            // 
            this.pnlInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlInformation.Controls.Add(this.tablePanel);
            resources.ApplyResources(this.pnlInformation, "pnlInformation");
            this.pnlInformation.Name = "pnlInformation";
            // 
            // InformationStepControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "InformationStepControl";
            this.panelCenter.ResumeLayout(false);
            this.tablePanel.ResumeLayout(false);
            this.tablePanel.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlInformation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
        /// <summary>
        /// Uses asynchronous event, initializes a variable.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerRetrieve;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uses for showing firmware upgrade table. This is can be modified by designer.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tablePanel;

        /// <summary>
        /// UseS for showing panel above the tablepanel. This is can be modified by designer.
        /// </summary>
        private System.Windows.Forms.Panel pnlStatus;

        /// <summary>
        /// Uses for showing "plase wait while the information is retriving.." string.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;

        private System.ComponentModel.BackgroundWorker backgroundWorkerRetrieveElatec;

        private System.Windows.Forms.Panel pnlInformation;

    }
}
