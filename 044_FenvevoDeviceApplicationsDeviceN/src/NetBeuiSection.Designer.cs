namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	partial class NetBeuiSection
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
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetBeuiSection));
		    this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
		    this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
		    this.pnlNetBEUI = new System.Windows.Forms.Panel();
		    this.radioNetBEUIOff = new System.Windows.Forms.RadioButton();
		    this.radioNetBEUIOn = new System.Windows.Forms.RadioButton();
		    this.lblNetBEUI = new System.Windows.Forms.Label();
		    this.panelBrowseMaster = new System.Windows.Forms.Panel();
		    this.radioBrowseMasterOff = new System.Windows.Forms.RadioButton();
		    this.radioBrowseMasterOn = new System.Windows.Forms.RadioButton();
		    this.labelBrowseMaster = new System.Windows.Forms.Label();
		    this.pnlPrinterName = new System.Windows.Forms.Panel();
		    this.tbxPrinterName = new System.Windows.Forms.TextBox();
		    this.lblPrinterName = new System.Windows.Forms.Label();
		    this.pnlWorkgroup = new System.Windows.Forms.Panel();
		    this.tbxWorkgroup = new System.Windows.Forms.TextBox();
		    this.lblWorkgroup = new System.Windows.Forms.Label();
		    this.pnlComment = new System.Windows.Forms.Panel();
		    this.textBoxComment = new System.Windows.Forms.TextBox();
		    this.lblComment = new System.Windows.Forms.Label();
		    this.cpnlSection.SuspendLayout();
		    this.flowPanel.SuspendLayout();
		    this.pnlNetBEUI.SuspendLayout();
		    this.panelBrowseMaster.SuspendLayout();
		    this.pnlPrinterName.SuspendLayout();
		    this.pnlWorkgroup.SuspendLayout();
		    this.pnlComment.SuspendLayout();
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
		    this.flowPanel.Controls.Add(this.pnlNetBEUI);
		    this.flowPanel.Controls.Add(this.panelBrowseMaster);
		    this.flowPanel.Controls.Add(this.pnlPrinterName);
		    this.flowPanel.Controls.Add(this.pnlWorkgroup);
		    this.flowPanel.Controls.Add(this.pnlComment);
		    this.flowPanel.Name = "flowPanel";
		    // 
		    // pnlNetBEUI
		    // 
		    this.pnlNetBEUI.Controls.Add(this.radioNetBEUIOff);
		    this.pnlNetBEUI.Controls.Add(this.radioNetBEUIOn);
		    this.pnlNetBEUI.Controls.Add(this.lblNetBEUI);
		    resources.ApplyResources(this.pnlNetBEUI, "pnlNetBEUI");
		    this.pnlNetBEUI.Name = "pnlNetBEUI";
		    // 
		    // radioNetBEUIOff
		    // 
		    resources.ApplyResources(this.radioNetBEUIOff, "radioNetBEUIOff");
		    this.radioNetBEUIOff.Name = "radioNetBEUIOff";
		    this.radioNetBEUIOff.Tag = "Off";
		    this.radioNetBEUIOff.UseVisualStyleBackColor = true;
		    // 
		    // radioNetBEUIOn
		    // 
		    resources.ApplyResources(this.radioNetBEUIOn, "radioNetBEUIOn");
		    this.radioNetBEUIOn.Name = "radioNetBEUIOn";
		    this.radioNetBEUIOn.Tag = "On";
		    this.radioNetBEUIOn.UseVisualStyleBackColor = true;
		    // 
		    // lblNetBEUI
		    // 
		    resources.ApplyResources(this.lblNetBEUI, "lblNetBEUI");
		    this.lblNetBEUI.Name = "lblNetBEUI";
		    // 
		    // panelBrowseMaster
		    // 
		    this.panelBrowseMaster.Controls.Add(this.radioBrowseMasterOff);
		    this.panelBrowseMaster.Controls.Add(this.radioBrowseMasterOn);
		    this.panelBrowseMaster.Controls.Add(this.labelBrowseMaster);
		    resources.ApplyResources(this.panelBrowseMaster, "panelBrowseMaster");
		    this.panelBrowseMaster.Name = "panelBrowseMaster";
		    // 
		    // radioBrowseMasterOff
		    // 
		    resources.ApplyResources(this.radioBrowseMasterOff, "radioBrowseMasterOff");
		    this.radioBrowseMasterOff.Name = "radioBrowseMasterOff";
		    this.radioBrowseMasterOff.Tag = "OFF";
		    this.radioBrowseMasterOff.UseVisualStyleBackColor = true;
		    // 
		    // radioBrowseMasterOn
		    // 
		    resources.ApplyResources(this.radioBrowseMasterOn, "radioBrowseMasterOn");
		    this.radioBrowseMasterOn.Name = "radioBrowseMasterOn";
		    this.radioBrowseMasterOn.Tag = "ON";
		    this.radioBrowseMasterOn.UseVisualStyleBackColor = true;
		    // 
		    // labelBrowseMaster
		    // 
		    resources.ApplyResources(this.labelBrowseMaster, "labelBrowseMaster");
		    this.labelBrowseMaster.Name = "labelBrowseMaster";
		    // 
		    // pnlPrinterName
		    // 
		    this.pnlPrinterName.Controls.Add(this.tbxPrinterName);
		    this.pnlPrinterName.Controls.Add(this.lblPrinterName);
		    resources.ApplyResources(this.pnlPrinterName, "pnlPrinterName");
		    this.pnlPrinterName.Name = "pnlPrinterName";
		    // 
		    // tbxPrinterName
		    // 
		    this.tbxPrinterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    resources.ApplyResources(this.tbxPrinterName, "tbxPrinterName");
		    this.tbxPrinterName.Name = "tbxPrinterName";
		    this.tbxPrinterName.ReadOnly = true;
		    // 
		    // lblPrinterName
		    // 
		    resources.ApplyResources(this.lblPrinterName, "lblPrinterName");
		    this.lblPrinterName.Name = "lblPrinterName";
		    // 
		    // pnlWorkgroup
		    // 
		    this.pnlWorkgroup.Controls.Add(this.tbxWorkgroup);
		    this.pnlWorkgroup.Controls.Add(this.lblWorkgroup);
		    resources.ApplyResources(this.pnlWorkgroup, "pnlWorkgroup");
		    this.pnlWorkgroup.Name = "pnlWorkgroup";
		    // 
		    // tbxWorkgroup
		    // 
		    this.tbxWorkgroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    resources.ApplyResources(this.tbxWorkgroup, "tbxWorkgroup");
		    this.tbxWorkgroup.Name = "tbxWorkgroup";
		    // 
		    // lblWorkgroup
		    // 
		    resources.ApplyResources(this.lblWorkgroup, "lblWorkgroup");
		    this.lblWorkgroup.Name = "lblWorkgroup";
		    // 
		    // pnlComment
		    // 
		    this.pnlComment.Controls.Add(this.textBoxComment);
		    this.pnlComment.Controls.Add(this.lblComment);
		    resources.ApplyResources(this.pnlComment, "pnlComment");
		    this.pnlComment.Name = "pnlComment";
		    // 
		    // textBoxComment
		    // 
		    this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    resources.ApplyResources(this.textBoxComment, "textBoxComment");
		    this.textBoxComment.Name = "textBoxComment";
		    // 
		    // lblComment
		    // 
		    resources.ApplyResources(this.lblComment, "lblComment");
		    this.lblComment.Name = "lblComment";
		    // 
		    // NetBeuiSection
		    // 
		    this.Controls.Add(this.cpnlSection);
		    this.Name = "NetBeuiSection";
		    resources.ApplyResources(this, "$this");
		    this.cpnlSection.ResumeLayout(false);
		    this.cpnlSection.PerformLayout();
		    this.flowPanel.ResumeLayout(false);
		    this.pnlNetBEUI.ResumeLayout(false);
		    this.pnlNetBEUI.PerformLayout();
		    this.panelBrowseMaster.ResumeLayout(false);
		    this.panelBrowseMaster.PerformLayout();
		    this.pnlPrinterName.ResumeLayout(false);
		    this.pnlPrinterName.PerformLayout();
		    this.pnlWorkgroup.ResumeLayout(false);
		    this.pnlWorkgroup.PerformLayout();
		    this.pnlComment.ResumeLayout(false);
		    this.pnlComment.PerformLayout();
		    this.ResumeLayout(false);

		}
		#endregion

	    private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
	    private System.Windows.Forms.FlowLayoutPanel flowPanel;
	    private System.Windows.Forms.Panel pnlWorkgroup;
	    private System.Windows.Forms.TextBox tbxWorkgroup;
	    private System.Windows.Forms.Label lblWorkgroup;
	    private System.Windows.Forms.Panel pnlComment;
	    private System.Windows.Forms.Label lblComment;
	    private System.Windows.Forms.Panel pnlNetBEUI;
	    private System.Windows.Forms.RadioButton radioNetBEUIOff;
	    private System.Windows.Forms.RadioButton radioNetBEUIOn;
	    private System.Windows.Forms.Label lblNetBEUI;
	    private System.Windows.Forms.Panel pnlPrinterName;
	    private System.Windows.Forms.TextBox tbxPrinterName;
	    private System.Windows.Forms.Label lblPrinterName;
	    private System.Windows.Forms.Panel panelBrowseMaster;
	    private System.Windows.Forms.RadioButton radioBrowseMasterOff;
	    private System.Windows.Forms.RadioButton radioBrowseMasterOn;
	    private System.Windows.Forms.Label labelBrowseMaster;
	    private System.Windows.Forms.TextBox textBoxComment;
	}
}
