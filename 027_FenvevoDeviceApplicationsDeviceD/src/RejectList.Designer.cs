namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	partial class RejectList
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejectList));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlNumbersList = new System.Windows.Forms.Panel();
			this.btnDelete1 = new System.Windows.Forms.Button();
			this.btnModify1 = new System.Windows.Forms.Button();
			this.btnAdd1 = new System.Windows.Forms.Button();
			this.listViewNumbers = new System.Windows.Forms.ListView();
			this.columnNumber = new System.Windows.Forms.ColumnHeader();
			this.lblForward = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlNumbersList.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlNumbersList);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlNumbersList
			// 
			this.pnlNumbersList.Controls.Add(this.btnDelete1);
			this.pnlNumbersList.Controls.Add(this.btnModify1);
			this.pnlNumbersList.Controls.Add(this.btnAdd1);
			this.pnlNumbersList.Controls.Add(this.listViewNumbers);
			this.pnlNumbersList.Controls.Add(this.lblForward);
			resources.ApplyResources(this.pnlNumbersList, "pnlNumbersList");
			this.pnlNumbersList.Name = "pnlNumbersList";
			//
			// btnDelete1
			// 
			resources.ApplyResources(this.btnDelete1, "btnDelete1");
			this.btnDelete1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete1.Name = "btnDelete1";
			this.btnDelete1.UseVisualStyleBackColor = false;
			this.btnDelete1.Click += new System.EventHandler(this.ButtonDeleteClick);
			//
			// btnModify1
			// 
			resources.ApplyResources(this.btnModify1, "btnModify1");
			this.btnModify1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnModify1.Name = "btnModify1";
			this.btnModify1.UseVisualStyleBackColor = false;
			this.btnModify1.Click += new System.EventHandler(this.ButtonModifyClick);
			//
			// btnAdd1
			// 
			resources.ApplyResources(this.btnAdd1, "btnAdd1");
			this.btnAdd1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd1.Name = "btnAdd1";
			this.btnAdd1.UseVisualStyleBackColor = false;
			this.btnAdd1.Click += new System.EventHandler(this.ButtonAddClick);
			//
			// listViewNumbers
			//
			resources.ApplyResources(this.listViewNumbers, "listViewNumbers");
			this.listViewNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnNumber });
			this.listViewNumbers.FullRowSelect = true;
			this.listViewNumbers.Name = "listViewNumbers";
			this.listViewNumbers.UseCompatibleStateImageBehavior = false;
			this.listViewNumbers.View = System.Windows.Forms.View.Details;
			this.listViewNumbers.SelectedIndexChanged += new System.EventHandler(this.ListViewKeysSelectedIndexChanged);
			this.listViewNumbers.DoubleClick += new System.EventHandler(this.ButtonModifyClick);
			this.listViewNumbers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewNumbersColumnClick);
			// 
			// columnNumber
			// 
			resources.ApplyResources(this.columnNumber, "columnNumber");
			// 
			// lblForward
			// 
			resources.ApplyResources(this.lblForward, "lblForward");
			this.lblForward.Name = "lblForward";
			// 
			// RejectList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "RejectList";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlNumbersList.ResumeLayout(false);
			this.pnlNumbersList.PerformLayout();
			this.ResumeLayout(false);
		}

		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;

		private System.Windows.Forms.Panel pnlNumbersList;
		private System.Windows.Forms.Label lblForward;
		private System.Windows.Forms.ListView listViewNumbers;
		private System.Windows.Forms.ColumnHeader columnNumber;
		private System.Windows.Forms.Button btnDelete1;
		private System.Windows.Forms.Button btnModify1;
		private System.Windows.Forms.Button btnAdd1;
	}
}
