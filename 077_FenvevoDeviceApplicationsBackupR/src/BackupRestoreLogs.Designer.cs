namespace Fenvevo.Device.Applications.BackupRestore.Gui
{
    partial class BackupRestoreLogs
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreLogs));
            this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBackup = new System.Windows.Forms.Panel();
            this.lblBackup = new System.Windows.Forms.Label();
            this.pnlLastExecutionLog = new System.Windows.Forms.Panel();
            this.lblLastExecutionLog = new System.Windows.Forms.Label();
            this.pnlExecutionStartTime = new System.Windows.Forms.Panel();
            this.tbExecutionStartTime = new System.Windows.Forms.TextBox();
            this.lblExecutionStartTime = new System.Windows.Forms.Label();
            this.pnlExecutionEndTime = new System.Windows.Forms.Panel();
            this.tbExecutionEndTime = new System.Windows.Forms.TextBox();
            this.lblExecutionEndTime = new System.Windows.Forms.Label();
            this.pnlExecutionResult = new System.Windows.Forms.Panel();
            this.tbExecutionResult = new System.Windows.Forms.TextBox();
            this.lblExecutionResult = new System.Windows.Forms.Label();
            this.pnlExecutionSaveTo = new System.Windows.Forms.Panel();
            this.tbExecutionSaveTo = new System.Windows.Forms.TextBox();
            this.lblExecutionSaveTo = new System.Windows.Forms.Label();
            this.pnlExecutionAutoNormal = new System.Windows.Forms.Panel();
            this.tbExecutionAutoManual = new System.Windows.Forms.TextBox();
            this.lblExecutionAutoManual = new System.Windows.Forms.Label();
            this.pnlLastSuccessLog = new System.Windows.Forms.Panel();
            this.lblLastSuccessLog = new System.Windows.Forms.Label();
            this.pnlSuccessStartTime = new System.Windows.Forms.Panel();
            this.lblSuccessStartTime = new System.Windows.Forms.Label();
            this.tbSuccessStartTime = new System.Windows.Forms.TextBox();
            this.pnlSuccessEndTime = new System.Windows.Forms.Panel();
            this.lblSuccessEndTime = new System.Windows.Forms.Label();
            this.tbSuccessEndTime = new System.Windows.Forms.TextBox();
            this.pnlSuccessSaveTo = new System.Windows.Forms.Panel();
            this.lblSuccessSaveTo = new System.Windows.Forms.Label();
            this.tbSuccessSaveTo = new System.Windows.Forms.TextBox();
            this.labelRecycledContent = new System.Windows.Forms.Label();
            this.pnlSuccessAutoManual = new System.Windows.Forms.Panel();
            this.tbSuccessAutoManual = new System.Windows.Forms.TextBox();
            this.lblSuccessAutoManual = new System.Windows.Forms.Label();
            this.labelDimensionUnit = new System.Windows.Forms.Label();
            this.pnlRestore = new System.Windows.Forms.Panel();
            this.lblRestore = new System.Windows.Forms.Label();
            this.pnlRestoreStartTime = new System.Windows.Forms.Panel();
            this.tbRestoreStartTime = new System.Windows.Forms.TextBox();
            this.lblRestoreStartTime = new System.Windows.Forms.Label();
            this.pnlRestoreEndTime = new System.Windows.Forms.Panel();
            this.tbRestoreEndTime = new System.Windows.Forms.TextBox();
            this.lblRestoreEndTime = new System.Windows.Forms.Label();
            this.pnlRestoreResult = new System.Windows.Forms.Panel();
            this.tbRestoreResult = new System.Windows.Forms.TextBox();
            this.lblRestoreResult = new System.Windows.Forms.Label();
            this.pnlRestoreSaveTo = new System.Windows.Forms.Panel();
            this.tbRestoreSaveTo = new System.Windows.Forms.TextBox();
            this.lblRestoreSaveTo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlRestoreDataName = new System.Windows.Forms.Panel();
            this.tbRestoreDataName = new System.Windows.Forms.TextBox();
            this.lblRestoreDataName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolTipBackupResult = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipRestoreResult = new System.Windows.Forms.ToolTip(this.components);
            this.flowPanelDetails.SuspendLayout();
            this.pnlBackup.SuspendLayout();
            this.pnlLastExecutionLog.SuspendLayout();
            this.pnlExecutionStartTime.SuspendLayout();
            this.pnlExecutionEndTime.SuspendLayout();
            this.pnlExecutionResult.SuspendLayout();
            this.pnlExecutionSaveTo.SuspendLayout();
            this.pnlExecutionAutoNormal.SuspendLayout();
            this.pnlLastSuccessLog.SuspendLayout();
            this.pnlSuccessStartTime.SuspendLayout();
            this.pnlSuccessEndTime.SuspendLayout();
            this.pnlSuccessSaveTo.SuspendLayout();
            this.pnlSuccessAutoManual.SuspendLayout();
            this.pnlRestore.SuspendLayout();
            this.pnlRestoreStartTime.SuspendLayout();
            this.pnlRestoreEndTime.SuspendLayout();
            this.pnlRestoreResult.SuspendLayout();
            this.pnlRestoreSaveTo.SuspendLayout();
            this.pnlRestoreDataName.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelDetails
            // 
            resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
            this.flowPanelDetails.BackColor = System.Drawing.Color.White;
            this.flowPanelDetails.Controls.Add(this.pnlBackup);
            this.flowPanelDetails.Controls.Add(this.pnlLastExecutionLog);
            this.flowPanelDetails.Controls.Add(this.pnlExecutionStartTime);
            this.flowPanelDetails.Controls.Add(this.pnlExecutionEndTime);
            this.flowPanelDetails.Controls.Add(this.pnlExecutionResult);
            this.flowPanelDetails.Controls.Add(this.pnlExecutionSaveTo);
            this.flowPanelDetails.Controls.Add(this.pnlExecutionAutoNormal);
            this.flowPanelDetails.Controls.Add(this.pnlLastSuccessLog);
            this.flowPanelDetails.Controls.Add(this.pnlSuccessStartTime);
            this.flowPanelDetails.Controls.Add(this.pnlSuccessEndTime);
            this.flowPanelDetails.Controls.Add(this.pnlSuccessSaveTo);
            this.flowPanelDetails.Controls.Add(this.pnlSuccessAutoManual);
            this.flowPanelDetails.Controls.Add(this.pnlRestore);
            this.flowPanelDetails.Controls.Add(this.pnlRestoreStartTime);
            this.flowPanelDetails.Controls.Add(this.pnlRestoreEndTime);
            this.flowPanelDetails.Controls.Add(this.pnlRestoreResult);
            this.flowPanelDetails.Controls.Add(this.pnlRestoreSaveTo);
            this.flowPanelDetails.Controls.Add(this.pnlRestoreDataName);
            this.flowPanelDetails.Name = "flowPanelDetails";
            // 
            // pnlBackup
            // 
            resources.ApplyResources(this.pnlBackup, "pnlBackup");
            this.pnlBackup.Controls.Add(this.lblBackup);
            this.pnlBackup.Name = "pnlBackup";
            // 
            // lblBackup
            // 
            resources.ApplyResources(this.lblBackup, "lblBackup");
            this.lblBackup.Name = "lblBackup";
            // 
            // pnlLastExecutionLog
            // 
            this.pnlLastExecutionLog.Controls.Add(this.lblLastExecutionLog);
            resources.ApplyResources(this.pnlLastExecutionLog, "pnlLastExecutionLog");
            this.pnlLastExecutionLog.Name = "pnlLastExecutionLog";
            // 
            // lblLastExecutionLog
            // 
            resources.ApplyResources(this.lblLastExecutionLog, "lblLastExecutionLog");
            this.lblLastExecutionLog.Name = "lblLastExecutionLog";
            // 
            // pnlExecutionStartTime
            // 
            this.pnlExecutionStartTime.Controls.Add(this.tbExecutionStartTime);
            this.pnlExecutionStartTime.Controls.Add(this.lblExecutionStartTime);
            resources.ApplyResources(this.pnlExecutionStartTime, "pnlExecutionStartTime");
            this.pnlExecutionStartTime.Name = "pnlExecutionStartTime";
            // 
            // tbExecutionStartTime
            // 
            resources.ApplyResources(this.tbExecutionStartTime, "tbExecutionStartTime");
            this.tbExecutionStartTime.Name = "tbExecutionStartTime";
            // 
            // lblExecutionStartTime
            // 
            resources.ApplyResources(this.lblExecutionStartTime, "lblExecutionStartTime");
            this.lblExecutionStartTime.Name = "lblExecutionStartTime";
            // 
            // pnlExecutionEndTime
            // 
            this.pnlExecutionEndTime.Controls.Add(this.tbExecutionEndTime);
            this.pnlExecutionEndTime.Controls.Add(this.lblExecutionEndTime);
            resources.ApplyResources(this.pnlExecutionEndTime, "pnlExecutionEndTime");
            this.pnlExecutionEndTime.Name = "pnlExecutionEndTime";
            // 
            // tbExecutionEndTime
            // 
            resources.ApplyResources(this.tbExecutionEndTime, "tbExecutionEndTime");
            this.tbExecutionEndTime.Name = "tbExecutionEndTime";
            // 
            // lblExecutionEndTime
            // 
            resources.ApplyResources(this.lblExecutionEndTime, "lblExecutionEndTime");
            this.lblExecutionEndTime.Name = "lblExecutionEndTime";
            // 
            // pnlExecutionResult
            // 
            this.pnlExecutionResult.Controls.Add(this.tbExecutionResult);
            this.pnlExecutionResult.Controls.Add(this.lblExecutionResult);
            resources.ApplyResources(this.pnlExecutionResult, "pnlExecutionResult");
            this.pnlExecutionResult.Name = "pnlExecutionResult";
            // 
            // tbExecutionResult
            // 
            resources.ApplyResources(this.tbExecutionResult, "tbExecutionResult");
            this.tbExecutionResult.Name = "tbExecutionResult";
            // 
            // lblExecutionResult
            // 
            resources.ApplyResources(this.lblExecutionResult, "lblExecutionResult");
            this.lblExecutionResult.Name = "lblExecutionResult";
            // 
            // pnlExecutionSaveTo
            // 
            this.pnlExecutionSaveTo.Controls.Add(this.tbExecutionSaveTo);
            this.pnlExecutionSaveTo.Controls.Add(this.lblExecutionSaveTo);
            resources.ApplyResources(this.pnlExecutionSaveTo, "pnlExecutionSaveTo");
            this.pnlExecutionSaveTo.Name = "pnlExecutionSaveTo";
            // 
            // tbExecutionSaveTo
            // 
            resources.ApplyResources(this.tbExecutionSaveTo, "tbExecutionSaveTo");
            this.tbExecutionSaveTo.Name = "tbExecutionSaveTo";
            // 
            // lblExecutionSaveTo
            // 
            resources.ApplyResources(this.lblExecutionSaveTo, "lblExecutionSaveTo");
            this.lblExecutionSaveTo.Name = "lblExecutionSaveTo";
            // 
            // pnlExecutionAutoNormal
            // 
            this.pnlExecutionAutoNormal.Controls.Add(this.tbExecutionAutoManual);
            this.pnlExecutionAutoNormal.Controls.Add(this.lblExecutionAutoManual);
            resources.ApplyResources(this.pnlExecutionAutoNormal, "pnlExecutionAutoNormal");
            this.pnlExecutionAutoNormal.Name = "pnlExecutionAutoNormal";
            // 
            // tbExecutionAutoManual
            // 
            resources.ApplyResources(this.tbExecutionAutoManual, "tbExecutionAutoManual");
            this.tbExecutionAutoManual.Name = "tbExecutionAutoManual";
            // 
            // lblExecutionAutoManual
            // 
            resources.ApplyResources(this.lblExecutionAutoManual, "lblExecutionAutoManual");
            this.lblExecutionAutoManual.Name = "lblExecutionAutoManual";
            // 
            // pnlLastSuccessLog
            // 
            this.pnlLastSuccessLog.Controls.Add(this.lblLastSuccessLog);
            resources.ApplyResources(this.pnlLastSuccessLog, "pnlLastSuccessLog");
            this.pnlLastSuccessLog.Name = "pnlLastSuccessLog";
            // 
            // lblLastSuccessLog
            // 
            resources.ApplyResources(this.lblLastSuccessLog, "lblLastSuccessLog");
            this.lblLastSuccessLog.Name = "lblLastSuccessLog";
            // 
            // pnlSuccessStartTime
            // 
            this.pnlSuccessStartTime.Controls.Add(this.lblSuccessStartTime);
            this.pnlSuccessStartTime.Controls.Add(this.tbSuccessStartTime);
            resources.ApplyResources(this.pnlSuccessStartTime, "pnlSuccessStartTime");
            this.pnlSuccessStartTime.Name = "pnlSuccessStartTime";
            // 
            // lblSuccessStartTime
            // 
            resources.ApplyResources(this.lblSuccessStartTime, "lblSuccessStartTime");
            this.lblSuccessStartTime.Name = "lblSuccessStartTime";
            // 
            // tbSuccessStartTime
            // 
            resources.ApplyResources(this.tbSuccessStartTime, "tbSuccessStartTime");
            this.tbSuccessStartTime.Name = "tbSuccessStartTime";
            // 
            // pnlSuccessEndTime
            // 
            this.pnlSuccessEndTime.Controls.Add(this.lblSuccessEndTime);
            this.pnlSuccessEndTime.Controls.Add(this.tbSuccessEndTime);
            resources.ApplyResources(this.pnlSuccessEndTime, "pnlSuccessEndTime");
            this.pnlSuccessEndTime.Name = "pnlSuccessEndTime";
            // 
            // lblSuccessEndTime
            // 
            resources.ApplyResources(this.lblSuccessEndTime, "lblSuccessEndTime");
            this.lblSuccessEndTime.Name = "lblSuccessEndTime";
            // 
            // tbSuccessEndTime
            // 
            resources.ApplyResources(this.tbSuccessEndTime, "tbSuccessEndTime");
            this.tbSuccessEndTime.Name = "tbSuccessEndTime";
            // 
            // pnlSuccessSaveTo
            // 
            this.pnlSuccessSaveTo.Controls.Add(this.lblSuccessSaveTo);
            this.pnlSuccessSaveTo.Controls.Add(this.tbSuccessSaveTo);
            this.pnlSuccessSaveTo.Controls.Add(this.labelRecycledContent);
            resources.ApplyResources(this.pnlSuccessSaveTo, "pnlSuccessSaveTo");
            this.pnlSuccessSaveTo.Name = "pnlSuccessSaveTo";
            // 
            // lblSuccessSaveTo
            // 
            resources.ApplyResources(this.lblSuccessSaveTo, "lblSuccessSaveTo");
            this.lblSuccessSaveTo.Name = "lblSuccessSaveTo";
            // 
            // tbSuccessSaveTo
            // 
            resources.ApplyResources(this.tbSuccessSaveTo, "tbSuccessSaveTo");
            this.tbSuccessSaveTo.Name = "tbSuccessSaveTo";
            // 
            // labelRecycledContent
            // 
            resources.ApplyResources(this.labelRecycledContent, "labelRecycledContent");
            this.labelRecycledContent.Name = "labelRecycledContent";
            // 
            // pnlSuccessAutoManual
            // 
            this.pnlSuccessAutoManual.Controls.Add(this.tbSuccessAutoManual);
            this.pnlSuccessAutoManual.Controls.Add(this.lblSuccessAutoManual);
            this.pnlSuccessAutoManual.Controls.Add(this.labelDimensionUnit);
            resources.ApplyResources(this.pnlSuccessAutoManual, "pnlSuccessAutoManual");
            this.pnlSuccessAutoManual.Name = "pnlSuccessAutoManual";
            // 
            // tbSuccessAutoManual
            // 
            resources.ApplyResources(this.tbSuccessAutoManual, "tbSuccessAutoManual");
            this.tbSuccessAutoManual.Name = "tbSuccessAutoManual";
            // 
            // lblSuccessAutoManual
            // 
            resources.ApplyResources(this.lblSuccessAutoManual, "lblSuccessAutoManual");
            this.lblSuccessAutoManual.Name = "lblSuccessAutoManual";
            // 
            // labelDimensionUnit
            // 
            resources.ApplyResources(this.labelDimensionUnit, "labelDimensionUnit");
            this.labelDimensionUnit.Name = "labelDimensionUnit";
            // 
            // pnlRestore
            // 
            resources.ApplyResources(this.pnlRestore, "pnlRestore");
            this.pnlRestore.Controls.Add(this.lblRestore);
            this.pnlRestore.Name = "pnlRestore";
            // 
            // lblRestore
            // 
            resources.ApplyResources(this.lblRestore, "lblRestore");
            this.lblRestore.Name = "lblRestore";
            // 
            // pnlRestoreStartTime
            // 
            this.pnlRestoreStartTime.Controls.Add(this.tbRestoreStartTime);
            this.pnlRestoreStartTime.Controls.Add(this.lblRestoreStartTime);
            resources.ApplyResources(this.pnlRestoreStartTime, "pnlRestoreStartTime");
            this.pnlRestoreStartTime.Name = "pnlRestoreStartTime";
            // 
            // tbRestoreStartTime
            // 
            resources.ApplyResources(this.tbRestoreStartTime, "tbRestoreStartTime");
            this.tbRestoreStartTime.Name = "tbRestoreStartTime";
            // 
            // lblRestoreStartTime
            // 
            resources.ApplyResources(this.lblRestoreStartTime, "lblRestoreStartTime");
            this.lblRestoreStartTime.Name = "lblRestoreStartTime";
            // 
            // pnlRestoreEndTime
            // 
            this.pnlRestoreEndTime.Controls.Add(this.tbRestoreEndTime);
            this.pnlRestoreEndTime.Controls.Add(this.lblRestoreEndTime);
            resources.ApplyResources(this.pnlRestoreEndTime, "pnlRestoreEndTime");
            this.pnlRestoreEndTime.Name = "pnlRestoreEndTime";
            // 
            // tbRestoreEndTime
            // 
            resources.ApplyResources(this.tbRestoreEndTime, "tbRestoreEndTime");
            this.tbRestoreEndTime.Name = "tbRestoreEndTime";
            // 
            // lblRestoreEndTime
            // 
            resources.ApplyResources(this.lblRestoreEndTime, "lblRestoreEndTime");
            this.lblRestoreEndTime.Name = "lblRestoreEndTime";
            // 
            // pnlRestoreResult
            // 
            this.pnlRestoreResult.Controls.Add(this.tbRestoreResult);
            this.pnlRestoreResult.Controls.Add(this.lblRestoreResult);
            resources.ApplyResources(this.pnlRestoreResult, "pnlRestoreResult");
            this.pnlRestoreResult.Name = "pnlRestoreResult";
            // 
            // tbRestoreResult
            // 
            resources.ApplyResources(this.tbRestoreResult, "tbRestoreResult");
            this.tbRestoreResult.Name = "tbRestoreResult";
            // 
            // lblRestoreResult
            // 
            resources.ApplyResources(this.lblRestoreResult, "lblRestoreResult");
            this.lblRestoreResult.Name = "lblRestoreResult";
            // 
            // pnlRestoreSaveTo
            // 
            this.pnlRestoreSaveTo.Controls.Add(this.tbRestoreSaveTo);
            this.pnlRestoreSaveTo.Controls.Add(this.lblRestoreSaveTo);
            this.pnlRestoreSaveTo.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlRestoreSaveTo, "pnlRestoreSaveTo");
            this.pnlRestoreSaveTo.Name = "pnlRestoreSaveTo";
            // 
            // tbRestoreSaveTo
            // 
            resources.ApplyResources(this.tbRestoreSaveTo, "tbRestoreSaveTo");
            this.tbRestoreSaveTo.Name = "tbRestoreSaveTo";
            // 
            // lblRestoreSaveTo
            // 
            resources.ApplyResources(this.lblRestoreSaveTo, "lblRestoreSaveTo");
            this.lblRestoreSaveTo.Name = "lblRestoreSaveTo";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlRestoreDataName
            // 
            this.pnlRestoreDataName.Controls.Add(this.tbRestoreDataName);
            this.pnlRestoreDataName.Controls.Add(this.lblRestoreDataName);
            this.pnlRestoreDataName.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlRestoreDataName, "pnlRestoreDataName");
            this.pnlRestoreDataName.Name = "pnlRestoreDataName";
            // 
            // tbRestoreDataName
            // 
            resources.ApplyResources(this.tbRestoreDataName, "tbRestoreDataName");
            this.tbRestoreDataName.Name = "tbRestoreDataName";
            // 
            // lblRestoreDataName
            // 
            resources.ApplyResources(this.lblRestoreDataName, "lblRestoreDataName");
            this.lblRestoreDataName.Name = "lblRestoreDataName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.buttonClose);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // BackupRestoreLogs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowPanelDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupRestoreLogs";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BackupRestoreLogs_FormClosed);
            this.flowPanelDetails.ResumeLayout(false);
            this.pnlBackup.ResumeLayout(false);
            this.pnlBackup.PerformLayout();
            this.pnlLastExecutionLog.ResumeLayout(false);
            this.pnlLastExecutionLog.PerformLayout();
            this.pnlExecutionStartTime.ResumeLayout(false);
            this.pnlExecutionStartTime.PerformLayout();
            this.pnlExecutionEndTime.ResumeLayout(false);
            this.pnlExecutionEndTime.PerformLayout();
            this.pnlExecutionResult.ResumeLayout(false);
            this.pnlExecutionResult.PerformLayout();
            this.pnlExecutionSaveTo.ResumeLayout(false);
            this.pnlExecutionSaveTo.PerformLayout();
            this.pnlExecutionAutoNormal.ResumeLayout(false);
            this.pnlExecutionAutoNormal.PerformLayout();
            this.pnlLastSuccessLog.ResumeLayout(false);
            this.pnlLastSuccessLog.PerformLayout();
            this.pnlSuccessStartTime.ResumeLayout(false);
            this.pnlSuccessStartTime.PerformLayout();
            this.pnlSuccessEndTime.ResumeLayout(false);
            this.pnlSuccessEndTime.PerformLayout();
            this.pnlSuccessSaveTo.ResumeLayout(false);
            this.pnlSuccessSaveTo.PerformLayout();
            this.pnlSuccessAutoManual.ResumeLayout(false);
            this.pnlSuccessAutoManual.PerformLayout();
            this.pnlRestore.ResumeLayout(false);
            this.pnlRestore.PerformLayout();
            this.pnlRestoreStartTime.ResumeLayout(false);
            this.pnlRestoreStartTime.PerformLayout();
            this.pnlRestoreEndTime.ResumeLayout(false);
            this.pnlRestoreEndTime.PerformLayout();
            this.pnlRestoreResult.ResumeLayout(false);
            this.pnlRestoreResult.PerformLayout();
            this.pnlRestoreSaveTo.ResumeLayout(false);
            this.pnlRestoreSaveTo.PerformLayout();
            this.pnlRestoreDataName.ResumeLayout(false);
            this.pnlRestoreDataName.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
        private System.Windows.Forms.Panel pnlBackup;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.Panel pnlLastExecutionLog;
        private System.Windows.Forms.Label lblLastExecutionLog;
        private System.Windows.Forms.Panel pnlExecutionStartTime;
        private System.Windows.Forms.Label lblExecutionStartTime;
        private System.Windows.Forms.Panel pnlExecutionSaveTo;
        private System.Windows.Forms.Label lblExecutionSaveTo;
        private System.Windows.Forms.Panel pnlExecutionEndTime;
        private System.Windows.Forms.Label lblExecutionEndTime;
        private System.Windows.Forms.Panel pnlSuccessEndTime;
        private System.Windows.Forms.Panel pnlExecutionResult;
        private System.Windows.Forms.Label lblExecutionResult;
        private System.Windows.Forms.Panel pnlSuccessStartTime;
        private System.Windows.Forms.Panel pnlSuccessSaveTo;
        private System.Windows.Forms.Label labelRecycledContent;
        private System.Windows.Forms.Panel pnlExecutionAutoNormal;
        private System.Windows.Forms.Label lblExecutionAutoManual;
        private System.Windows.Forms.Panel pnlLastSuccessLog;
        private System.Windows.Forms.Label lblLastSuccessLog;
        private System.Windows.Forms.Panel pnlSuccessAutoManual;
        private System.Windows.Forms.Label labelDimensionUnit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox tbExecutionSaveTo;
        private System.Windows.Forms.TextBox tbExecutionEndTime;
        private System.Windows.Forms.TextBox tbSuccessEndTime;
        private System.Windows.Forms.TextBox tbExecutionResult;
        private System.Windows.Forms.TextBox tbExecutionStartTime;
        private System.Windows.Forms.TextBox tbSuccessStartTime;
        private System.Windows.Forms.TextBox tbExecutionAutoManual;
        private System.Windows.Forms.Label lblSuccessStartTime;
        private System.Windows.Forms.Label lblSuccessEndTime;
        private System.Windows.Forms.Label lblSuccessSaveTo;
        private System.Windows.Forms.Label lblSuccessAutoManual;
        private System.Windows.Forms.Panel pnlRestore;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Panel pnlRestoreStartTime;
        private System.Windows.Forms.TextBox tbRestoreStartTime;
        private System.Windows.Forms.Label lblRestoreStartTime;
        private System.Windows.Forms.Panel pnlRestoreEndTime;
        private System.Windows.Forms.TextBox tbRestoreEndTime;
        private System.Windows.Forms.Label lblRestoreEndTime;
        private System.Windows.Forms.Panel pnlRestoreResult;
        private System.Windows.Forms.TextBox tbRestoreResult;
        private System.Windows.Forms.Label lblRestoreResult;
        private System.Windows.Forms.TextBox tbSuccessAutoManual;
        private System.Windows.Forms.TextBox tbSuccessSaveTo;
        private System.Windows.Forms.Panel pnlRestoreSaveTo;
        private System.Windows.Forms.TextBox tbRestoreSaveTo;
        private System.Windows.Forms.Label lblRestoreSaveTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlRestoreDataName;
        private System.Windows.Forms.TextBox tbRestoreDataName;
        private System.Windows.Forms.Label lblRestoreDataName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolTip toolTipBackupResult;
        private System.Windows.Forms.ToolTip toolTipRestoreResult;
    }
}
