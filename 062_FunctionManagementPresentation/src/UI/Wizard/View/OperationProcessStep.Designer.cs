namespace FunctionManagement.Presentation.UI.Wizard.View
{
	partial class OperationProcessStep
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationProcessStep));
			this.listViewDevices = new System.Windows.Forms.ListView();
			this.columnHeaderModelName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderIPAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderHostName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderResult = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderReason = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonSaveResult = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.groupBoxSeparator = new System.Windows.Forms.GroupBox();
			this.labelCanceledCount = new System.Windows.Forms.Label();
			this.labelCanceled = new System.Windows.Forms.Label();
			this.labelFailedCount = new System.Windows.Forms.Label();
			this.labelWaitingCount = new System.Windows.Forms.Label();
			this.labelProcessingCount = new System.Windows.Forms.Label();
			this.labelCompletedCount = new System.Windows.Forms.Label();
			this.labelTotalCount = new System.Windows.Forms.Label();
			this.labelFailed = new System.Windows.Forms.Label();
			this.labelCompleted = new System.Windows.Forms.Label();
			this.labelWaiting = new System.Windows.Forms.Label();
			this.labelProcessing = new System.Windows.Forms.Label();
			this.labelDeviceCount = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.tableLayoutPanelDetails = new System.Windows.Forms.TableLayoutPanel();
			this.labelOptionalFunctionNameHeader = new System.Windows.Forms.Label();
			this.labelOptionalFunctionName = new System.Windows.Forms.Label();
			this.tableLayoutPanelOptionalFunctionName = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelProgress = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelDetails.SuspendLayout();
			this.tableLayoutPanelOptionalFunctionName.SuspendLayout();
			this.tableLayoutPanelProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewDevices
			// 
			resources.ApplyResources(this.listViewDevices, "listViewDevices");
			this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderModelName,
            this.columnHeaderIPAddress,
            this.columnHeaderHostName,
            this.columnHeaderResult,
            this.columnHeaderReason});
			this.listViewDevices.FullRowSelect = true;
			this.listViewDevices.HideSelection = false;
			this.listViewDevices.Name = "listViewDevices";
			this.listViewDevices.SmallImageList = this.imageList;
			this.listViewDevices.UseCompatibleStateImageBehavior = false;
			this.listViewDevices.View = System.Windows.Forms.View.Details;
			this.listViewDevices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewDevicesColumnClick);
			// 
			// columnHeaderModelName
			// 
			resources.ApplyResources(this.columnHeaderModelName, "columnHeaderModelName");
			// 
			// columnHeaderIPAddress
			// 
			resources.ApplyResources(this.columnHeaderIPAddress, "columnHeaderIPAddress");
			// 
			// columnHeaderHostName
			// 
			resources.ApplyResources(this.columnHeaderHostName, "columnHeaderHostName");
			// 
			// columnHeaderResult
			// 
			resources.ApplyResources(this.columnHeaderResult, "columnHeaderResult");
			// 
			// columnHeaderReason
			// 
			resources.ApplyResources(this.columnHeaderReason, "columnHeaderReason");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "printer.ico");
			// 
			// buttonSaveResult
			// 
			resources.ApplyResources(this.buttonSaveResult, "buttonSaveResult");
			this.buttonSaveResult.Name = "buttonSaveResult";
			this.buttonSaveResult.UseVisualStyleBackColor = true;
			this.buttonSaveResult.Click += new System.EventHandler(this.ButtonSaveResultClick);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// groupBoxSeparator
			// 
			resources.ApplyResources(this.groupBoxSeparator, "groupBoxSeparator");
			this.groupBoxSeparator.Name = "groupBoxSeparator";
			this.groupBoxSeparator.TabStop = false;
			// 
			// labelCanceledCount
			// 
			resources.ApplyResources(this.labelCanceledCount, "labelCanceledCount");
			this.labelCanceledCount.Name = "labelCanceledCount";
			// 
			// labelCanceled
			// 
			resources.ApplyResources(this.labelCanceled, "labelCanceled");
			this.labelCanceled.Name = "labelCanceled";
			// 
			// labelFailedCount
			// 
			resources.ApplyResources(this.labelFailedCount, "labelFailedCount");
			this.labelFailedCount.Name = "labelFailedCount";
			// 
			// labelWaitingCount
			// 
			resources.ApplyResources(this.labelWaitingCount, "labelWaitingCount");
			this.labelWaitingCount.Name = "labelWaitingCount";
			// 
			// labelProcessingCount
			// 
			resources.ApplyResources(this.labelProcessingCount, "labelProcessingCount");
			this.labelProcessingCount.Name = "labelProcessingCount";
			// 
			// labelCompletedCount
			// 
			resources.ApplyResources(this.labelCompletedCount, "labelCompletedCount");
			this.labelCompletedCount.Name = "labelCompletedCount";
			// 
			// labelTotalCount
			// 
			resources.ApplyResources(this.labelTotalCount, "labelTotalCount");
			this.labelTotalCount.Name = "labelTotalCount";
			// 
			// labelFailed
			// 
			resources.ApplyResources(this.labelFailed, "labelFailed");
			this.labelFailed.Name = "labelFailed";
			// 
			// labelCompleted
			// 
			resources.ApplyResources(this.labelCompleted, "labelCompleted");
			this.labelCompleted.Name = "labelCompleted";
			// 
			// labelWaiting
			// 
			resources.ApplyResources(this.labelWaiting, "labelWaiting");
			this.labelWaiting.Name = "labelWaiting";
			// 
			// labelProcessing
			// 
			resources.ApplyResources(this.labelProcessing, "labelProcessing");
			this.labelProcessing.Name = "labelProcessing";
			// 
			// labelDeviceCount
			// 
			resources.ApplyResources(this.labelDeviceCount, "labelDeviceCount");
			this.labelDeviceCount.Name = "labelDeviceCount";
			// 
			// labelMessage
			// 
			resources.ApplyResources(this.labelMessage, "labelMessage");
			this.labelMessage.Name = "labelMessage";
			// 
			// tableLayoutPanelDetails
			// 
			resources.ApplyResources(this.tableLayoutPanelDetails, "tableLayoutPanelDetails");
			this.tableLayoutPanelDetails.Controls.Add(this.labelDeviceCount, 0, 0);
			this.tableLayoutPanelDetails.Controls.Add(this.labelCompleted, 0, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelCanceledCount, 5, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelTotalCount, 1, 0);
			this.tableLayoutPanelDetails.Controls.Add(this.labelWaitingCount, 5, 0);
			this.tableLayoutPanelDetails.Controls.Add(this.labelCanceled, 4, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelCompletedCount, 1, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelFailedCount, 3, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelWaiting, 4, 0);
			this.tableLayoutPanelDetails.Controls.Add(this.labelProcessing, 2, 0);
			this.tableLayoutPanelDetails.Controls.Add(this.labelFailed, 2, 1);
			this.tableLayoutPanelDetails.Controls.Add(this.labelProcessingCount, 3, 0);
			this.tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
			// 
			// labelOptionalFunctionNameHeader
			// 
			resources.ApplyResources(this.labelOptionalFunctionNameHeader, "labelOptionalFunctionNameHeader");
			this.labelOptionalFunctionNameHeader.Name = "labelOptionalFunctionNameHeader";
			// 
			// labelOptionalFunctionName
			// 
			resources.ApplyResources(this.labelOptionalFunctionName, "labelOptionalFunctionName");
			this.labelOptionalFunctionName.Name = "labelOptionalFunctionName";
			// 
			// tableLayoutPanelOptionalFunctionName
			// 
			resources.ApplyResources(this.tableLayoutPanelOptionalFunctionName, "tableLayoutPanelOptionalFunctionName");
			this.tableLayoutPanelOptionalFunctionName.Controls.Add(this.labelOptionalFunctionNameHeader, 0, 0);
			this.tableLayoutPanelOptionalFunctionName.Controls.Add(this.labelOptionalFunctionName, 1, 0);
			this.tableLayoutPanelOptionalFunctionName.Name = "tableLayoutPanelOptionalFunctionName";
			// 
			// tableLayoutPanelProgress
			// 
			resources.ApplyResources(this.tableLayoutPanelProgress, "tableLayoutPanelProgress");
			this.tableLayoutPanelProgress.Controls.Add(this.tableLayoutPanelOptionalFunctionName, 0, 0);
			this.tableLayoutPanelProgress.Controls.Add(this.labelMessage, 0, 1);
			this.tableLayoutPanelProgress.Controls.Add(this.progressBar, 0, 2);
			this.tableLayoutPanelProgress.Name = "tableLayoutPanelProgress";
			// 
			// OperationProcessStep
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelProgress);
			this.Controls.Add(this.tableLayoutPanelDetails);
			this.Controls.Add(this.groupBoxSeparator);
			this.Controls.Add(this.buttonSaveResult);
			this.Controls.Add(this.listViewDevices);
			this.Name = "OperationProcessStep";
			this.tableLayoutPanelDetails.ResumeLayout(false);
			this.tableLayoutPanelDetails.PerformLayout();
			this.tableLayoutPanelOptionalFunctionName.ResumeLayout(false);
			this.tableLayoutPanelOptionalFunctionName.PerformLayout();
			this.tableLayoutPanelProgress.ResumeLayout(false);
			this.tableLayoutPanelProgress.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView listViewDevices;
		private System.Windows.Forms.ColumnHeader columnHeaderModelName;
		private System.Windows.Forms.ColumnHeader columnHeaderIPAddress;
		private System.Windows.Forms.ColumnHeader columnHeaderHostName;
		private System.Windows.Forms.ColumnHeader columnHeaderResult;
		private System.Windows.Forms.ColumnHeader columnHeaderReason;
		private System.Windows.Forms.Button buttonSaveResult;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox groupBoxSeparator;
		private System.Windows.Forms.Label labelCanceledCount;
		private System.Windows.Forms.Label labelCanceled;
		private System.Windows.Forms.Label labelFailedCount;
		private System.Windows.Forms.Label labelWaitingCount;
		private System.Windows.Forms.Label labelProcessingCount;
		private System.Windows.Forms.Label labelCompletedCount;
		private System.Windows.Forms.Label labelTotalCount;
		private System.Windows.Forms.Label labelFailed;
		private System.Windows.Forms.Label labelCompleted;
		private System.Windows.Forms.Label labelWaiting;
		private System.Windows.Forms.Label labelProcessing;
		private System.Windows.Forms.Label labelDeviceCount;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetails;
		private System.Windows.Forms.Label labelOptionalFunctionNameHeader;
		private System.Windows.Forms.Label labelOptionalFunctionName;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOptionalFunctionName;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProgress;
	}
}
