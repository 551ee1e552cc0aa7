namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
    partial class PollingOptionNode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PollingOptionNode));
            this.pnPolling = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.lbStatusInterval = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.nStatusInterval = new System.Windows.Forms.NumericUpDown();
            this.nTonerLevelInterval = new System.Windows.Forms.NumericUpDown();
            this.cbCounter = new System.Windows.Forms.CheckBox();
            this.nCounterInterval = new System.Windows.Forms.NumericUpDown();
            this.lbCounterInterval = new System.Windows.Forms.Label();
            this.lbTonerLevelInterval = new System.Windows.Forms.Label();
            this.cbToner = new System.Windows.Forms.CheckBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnPolling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTonerLevelInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nCounterInterval)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPolling
            // 
            this.pnPolling.BackColor = System.Drawing.Color.White;
            this.pnPolling.Collapsed = false;
            this.pnPolling.Controls.Add(this.pnlContent);
            this.pnPolling.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.pnPolling, "pnPolling");
            this.pnPolling.Name = "pnPolling";
            this.pnPolling.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.pnPolling.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // lbStatusInterval
            // 
            resources.ApplyResources(this.lbStatusInterval, "lbStatusInterval");
            this.lbStatusInterval.Name = "lbStatusInterval";
            // 
            // cbStatus
            // 
            resources.ApplyResources(this.cbStatus, "cbStatus");
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.UseVisualStyleBackColor = true;
            this.cbStatus.CheckedChanged += new System.EventHandler(this.cbStatus_CheckedChanged);
            // 
            // nStatusInterval
            // 
            resources.ApplyResources(this.nStatusInterval, "nStatusInterval");
            this.nStatusInterval.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nStatusInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nStatusInterval.Name = "nStatusInterval";
            this.nStatusInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // nTonerLevelInterval
            // 
            resources.ApplyResources(this.nTonerLevelInterval, "nTonerLevelInterval");
            this.nTonerLevelInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nTonerLevelInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nTonerLevelInterval.Name = "nTonerLevelInterval";
            this.nTonerLevelInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbCounter
            // 
            resources.ApplyResources(this.cbCounter, "cbCounter");
            this.cbCounter.Name = "cbCounter";
            this.cbCounter.UseVisualStyleBackColor = true;
            this.cbCounter.CheckedChanged += new System.EventHandler(this.cbCounter_CheckedChanged);
            // 
            // nCounterInterval
            // 
            resources.ApplyResources(this.nCounterInterval, "nCounterInterval");
            this.nCounterInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nCounterInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nCounterInterval.Name = "nCounterInterval";
            this.nCounterInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbCounterInterval
            // 
            resources.ApplyResources(this.lbCounterInterval, "lbCounterInterval");
            this.lbCounterInterval.Name = "lbCounterInterval";
            // 
            // lbTonerLevelInterval
            // 
            resources.ApplyResources(this.lbTonerLevelInterval, "lbTonerLevelInterval");
            this.lbTonerLevelInterval.Name = "lbTonerLevelInterval";
            // 
            // cbToner
            // 
            resources.ApplyResources(this.cbToner, "cbToner");
            this.cbToner.Name = "cbToner";
            this.cbToner.UseVisualStyleBackColor = true;
            this.cbToner.CheckedChanged += new System.EventHandler(this.cbToner_CheckedChanged);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.cbStatus);
            this.pnlContent.Controls.Add(this.cbCounter);
            this.pnlContent.Controls.Add(this.cbToner);
            this.pnlContent.Controls.Add(this.nTonerLevelInterval);
            this.pnlContent.Controls.Add(this.lbStatusInterval);
            this.pnlContent.Controls.Add(this.nCounterInterval);
            this.pnlContent.Controls.Add(this.lbTonerLevelInterval);
            this.pnlContent.Controls.Add(this.nStatusInterval);
            this.pnlContent.Controls.Add(this.lbCounterInterval);
            this.pnlContent.Name = "pnlContent";
            // 
            // PollingOptionNode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnPolling);
            this.Name = "PollingOptionNode";
            resources.ApplyResources(this, "$this");
            this.pnPolling.ResumeLayout(false);
            this.pnPolling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStatusInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTonerLevelInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nCounterInterval)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Fenvevo.Core.Common.Gui.CollapsiblePanel pnPolling;
        private System.Windows.Forms.Label lbTonerLevelInterval;
        private System.Windows.Forms.NumericUpDown nTonerLevelInterval;
        private System.Windows.Forms.NumericUpDown nStatusInterval;
        private System.Windows.Forms.Label lbCounterInterval;
        private System.Windows.Forms.CheckBox cbToner;
        private System.Windows.Forms.NumericUpDown nCounterInterval;
        private System.Windows.Forms.CheckBox cbStatus;
        private System.Windows.Forms.CheckBox cbCounter;
        private System.Windows.Forms.Label lbStatusInterval;
        private System.Windows.Forms.Panel pnlContent;
    }
}
