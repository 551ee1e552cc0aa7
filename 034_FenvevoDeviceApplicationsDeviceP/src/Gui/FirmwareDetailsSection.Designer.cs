using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	internal sealed partial class FirmwareDetailsSection
	{
		private System.ComponentModel.IContainer components;
		private CollapsiblePanel cpnlSection;
		private Label lblBottom;
		private Panel pnlContent;
		private Label lblPanelCtrlSystemAppFirmware;
		private Label label20;
		private Label lblAuthAppFirmware;
		private Label label22;
		private Label lblWebPgAppFirmware;
		private Label label2;
		private Label lblFaxAppFirmware;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label lblSystmSettingAppFirmware;
		private Label lblSendAppFirmware;
		private Label label9;
		private Label lblBoxAppFirmware;
		private Label lblMaintenaceAppFirmware;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label lblCmnBasicAppFirmware;
		private Label label16;
		private Label lblPrintAppFirmware;
		private Label lblCopyAppFirmware;
		private Label lblExtServicePlatformFirmware;
		private Label label3;
		private Label lblProductLinePlatformFirmware;
		private Label label7;
		private Label lblSvcCoopAppFirmware;
		private Label label8;
		private Label lblPackageVersionInfo;
		private Label lblBrowserFirmware;
		private Label lblPanelFirmware;
		private Label lblHomeApp;
		private Label lblExternalPrintApp;
		private Label label10;
		private Label label11;
		private Label label15;
		private Label label17;
		private Label label18;

		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareDetailsSection));
			this.cpnlSection = new CollapsiblePanel();
			this.pnlContent = new Panel();
			this.lblHomeApp = new Label();
			this.lblExternalPrintApp = new Label();
			this.lblBrowserFirmware = new Label();
			this.lblPanelFirmware = new Label();
			this.lblPackageVersionInfo = new Label();
			this.lblSvcCoopAppFirmware = new Label();
			this.label8 = new Label();
			this.lblProductLinePlatformFirmware = new Label();
			this.label7 = new Label();
			this.lblExtServicePlatformFirmware = new Label();
			this.label3 = new Label();
			this.lblPanelCtrlSystemAppFirmware = new Label();
			this.label20 = new Label();
			this.lblAuthAppFirmware = new Label();
			this.label22 = new Label();
			this.lblWebPgAppFirmware = new Label();
			this.label2 = new Label();
			this.lblFaxAppFirmware = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.lblSystmSettingAppFirmware = new Label();
			this.lblSendAppFirmware = new Label();
			this.label9 = new Label();
			this.lblBoxAppFirmware = new Label();
			this.lblMaintenaceAppFirmware = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.lblCmnBasicAppFirmware = new Label();
			this.label16 = new Label();
			this.lblPrintAppFirmware = new Label();
			this.lblCopyAppFirmware = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label15 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.lblBottom = new Label();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.pnlContent);
			this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = Color.AliceBlue;
			this.cpnlSection.TitleForeColor = SystemColors.ControlText;
			this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_PanelExpanding);
			this.cpnlSection.PanelExpanded += new EventHandler(this.cpnlSection_PanelExpanded);
			this.cpnlSection.PanelCollapsing += new EventHandler(this.cpnlSection_PanelCollapsing);
			// 
			// pnlContent
			// 
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Controls.Add(this.lblHomeApp);
			this.pnlContent.Controls.Add(this.lblExternalPrintApp);
			this.pnlContent.Controls.Add(this.lblBrowserFirmware);
			this.pnlContent.Controls.Add(this.lblPanelFirmware);
			this.pnlContent.Controls.Add(this.lblPackageVersionInfo);
			this.pnlContent.Controls.Add(this.lblSvcCoopAppFirmware);
			this.pnlContent.Controls.Add(this.label8);
			this.pnlContent.Controls.Add(this.lblProductLinePlatformFirmware);
			this.pnlContent.Controls.Add(this.label7);
			this.pnlContent.Controls.Add(this.lblExtServicePlatformFirmware);
			this.pnlContent.Controls.Add(this.label3);
			this.pnlContent.Controls.Add(this.lblPanelCtrlSystemAppFirmware);
			this.pnlContent.Controls.Add(this.label20);
			this.pnlContent.Controls.Add(this.lblAuthAppFirmware);
			this.pnlContent.Controls.Add(this.label22);
			this.pnlContent.Controls.Add(this.lblWebPgAppFirmware);
			this.pnlContent.Controls.Add(this.label2);
			this.pnlContent.Controls.Add(this.lblFaxAppFirmware);
			this.pnlContent.Controls.Add(this.label4);
			this.pnlContent.Controls.Add(this.label5);
			this.pnlContent.Controls.Add(this.label6);
			this.pnlContent.Controls.Add(this.lblSystmSettingAppFirmware);
			this.pnlContent.Controls.Add(this.lblSendAppFirmware);
			this.pnlContent.Controls.Add(this.label9);
			this.pnlContent.Controls.Add(this.lblBoxAppFirmware);
			this.pnlContent.Controls.Add(this.lblMaintenaceAppFirmware);
			this.pnlContent.Controls.Add(this.label12);
			this.pnlContent.Controls.Add(this.label13);
			this.pnlContent.Controls.Add(this.label14);
			this.pnlContent.Controls.Add(this.lblCmnBasicAppFirmware);
			this.pnlContent.Controls.Add(this.label16);
			this.pnlContent.Controls.Add(this.lblPrintAppFirmware);
			this.pnlContent.Controls.Add(this.lblCopyAppFirmware);
			this.pnlContent.Controls.Add(this.label10);
			this.pnlContent.Controls.Add(this.label11);
			this.pnlContent.Controls.Add(this.label15);
			this.pnlContent.Controls.Add(this.label17);
			this.pnlContent.Controls.Add(this.label18);
			this.pnlContent.Controls.Add(this.lblBottom);
			this.pnlContent.Name = "pnlContent";
			// 
			// lblHomeApp
			// 
			resources.ApplyResources(this.lblHomeApp, "lblHomeApp");
			this.lblHomeApp.Name = "lblHomeApp";
			// 
			// lblExternalPrintApp
			// 
			resources.ApplyResources(this.lblExternalPrintApp, "lblExternalPrintApp");
			this.lblExternalPrintApp.Name = "lblExternalPrintApp";
			// 
			// lblBrowserFirmware
			// 
			resources.ApplyResources(this.lblBrowserFirmware, "lblBrowserFirmware");
			this.lblBrowserFirmware.Name = "lblBrowserFirmware";
			// 
			// lblPanelFirmware
			// 
			resources.ApplyResources(this.lblPanelFirmware, "lblPanelFirmware");
			this.lblPanelFirmware.Name = "lblPanelFirmware";
			// 
			// lblPackageVersionInfo
			// 
			resources.ApplyResources(this.lblPackageVersionInfo, "lblPackageVersionInfo");
			this.lblPackageVersionInfo.Name = "lblPackageVersionInfo";
			// 
			// lblSvcCoopAppFirmware
			// 
			resources.ApplyResources(this.lblSvcCoopAppFirmware, "lblSvcCoopAppFirmware");
			this.lblSvcCoopAppFirmware.Name = "lblSvcCoopAppFirmware";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// lblProductLinePlatformFirmware
			// 
			resources.ApplyResources(this.lblProductLinePlatformFirmware, "lblProductLinePlatformFirmware");
			this.lblProductLinePlatformFirmware.Name = "lblProductLinePlatformFirmware";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// lblExtServicePlatformFirmware
			// 
			resources.ApplyResources(this.lblExtServicePlatformFirmware, "lblExtServicePlatformFirmware");
			this.lblExtServicePlatformFirmware.Name = "lblExtServicePlatformFirmware";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblPanelCtrlSystemAppFirmware
			// 
			resources.ApplyResources(this.lblPanelCtrlSystemAppFirmware, "lblPanelCtrlSystemAppFirmware");
			this.lblPanelCtrlSystemAppFirmware.Name = "lblPanelCtrlSystemAppFirmware";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// lblAuthAppFirmware
			// 
			resources.ApplyResources(this.lblAuthAppFirmware, "lblAuthAppFirmware");
			this.lblAuthAppFirmware.Name = "lblAuthAppFirmware";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// lblWebPgAppFirmware
			// 
			resources.ApplyResources(this.lblWebPgAppFirmware, "lblWebPgAppFirmware");
			this.lblWebPgAppFirmware.Name = "lblWebPgAppFirmware";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lblFaxAppFirmware
			// 
			resources.ApplyResources(this.lblFaxAppFirmware, "lblFaxAppFirmware");
			this.lblFaxAppFirmware.Name = "lblFaxAppFirmware";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// lblSystmSettingAppFirmware
			// 
			resources.ApplyResources(this.lblSystmSettingAppFirmware, "lblSystmSettingAppFirmware");
			this.lblSystmSettingAppFirmware.Name = "lblSystmSettingAppFirmware";
			// 
			// lblSendAppFirmware
			// 
			resources.ApplyResources(this.lblSendAppFirmware, "lblSendAppFirmware");
			this.lblSendAppFirmware.Name = "lblSendAppFirmware";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// lblBoxAppFirmware
			// 
			resources.ApplyResources(this.lblBoxAppFirmware, "lblBoxAppFirmware");
			this.lblBoxAppFirmware.Name = "lblBoxAppFirmware";
			// 
			// lblMaintenaceAppFirmware
			// 
			resources.ApplyResources(this.lblMaintenaceAppFirmware, "lblMaintenaceAppFirmware");
			this.lblMaintenaceAppFirmware.Name = "lblMaintenaceAppFirmware";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// lblCmnBasicAppFirmware
			// 
			resources.ApplyResources(this.lblCmnBasicAppFirmware, "lblCmnBasicAppFirmware");
			this.lblCmnBasicAppFirmware.Name = "lblCmnBasicAppFirmware";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// lblPrintAppFirmware
			// 
			resources.ApplyResources(this.lblPrintAppFirmware, "lblPrintAppFirmware");
			this.lblPrintAppFirmware.Name = "lblPrintAppFirmware";
			// 
			// lblCopyAppFirmware
			// 
			resources.ApplyResources(this.lblCopyAppFirmware, "lblCopyAppFirmware");
			this.lblCopyAppFirmware.Name = "lblCopyAppFirmware";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// FirmwareDetailsSection
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.DoubleBuffered = true;
			this.Name = "FirmwareDetailsSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
