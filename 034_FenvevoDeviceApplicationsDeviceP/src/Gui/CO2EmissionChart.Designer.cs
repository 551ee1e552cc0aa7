#region Using directives

using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.CO2LogsController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Core.Workbench;
using ICSharpCode.Core;

#endregion

namespace Fenvevo.Device.Applications.DeviceProperties.Gui
{
	partial class CO2EmissionChart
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO2EmissionChart));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();

			this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.chartCO2Emissions = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.cboYear = new System.Windows.Forms.ComboBox();
			this.cboMode = new System.Windows.Forms.ComboBox();
			this.cboMonth = new System.Windows.Forms.ComboBox();
			this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.rbMonth = new System.Windows.Forms.RadioButton();
			this.rbYear = new System.Windows.Forms.RadioButton();
			this.cpnlSection.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chartCO2Emissions)).BeginInit();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();

			// cpnlSection
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.pnlContent);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_PanelExpanding);
			this.cpnlSection.PanelExpanded += new System.EventHandler(this.cpnlSection_PanelExpanded);
			this.cpnlSection.PanelCollapsing += new System.EventHandler(this.cpnlSection_PanelCollapsing);

			// pnlContent
			resources.ApplyResources(this.pnlContent, "pnlContent");
			this.pnlContent.Controls.Add(this.tableLayoutPanel1);
			this.pnlContent.Name = "pnlContent";

			// tableLayoutPanel1
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.chartCO2Emissions, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cboYear, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboMode, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboMonth, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowButtons, 2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";

			// chartCO2Emissions 
			resources.ApplyResources(this.chartCO2Emissions, "chartCO2Emissions");

			chartArea1.Name = "ChartArea1";
			this.chartCO2Emissions.ChartAreas.Add(chartArea1);

			this.tableLayoutPanel1.SetColumnSpan(this.chartCO2Emissions, 3);
			this.chartCO2Emissions.Name = "chartCO2Emissions";

			series1.ChartArea = "ChartArea1";
			series1.Name = "Series1";
			this.chartCO2Emissions.Series.Add(series1);
			this.chartCO2Emissions.MouseLeave += new System.EventHandler(this.chartCO2Emissions_MouseLeave);
			this.chartCO2Emissions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartCO2Emissions_MouseMove);

			// cboYear
			resources.ApplyResources(this.cboYear, "cboYear");
			this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboYear.FormattingEnabled = true;
			this.cboYear.Name = "cboYear";
			this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);

			// cboMode
			resources.ApplyResources(this.cboMode, "cboMode");
			this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Name = "cboMode";
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);

			// cboMonth
			resources.ApplyResources(this.cboMonth, "cboMonth");
			this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMonth.FormattingEnabled = true;
			this.cboMonth.Name = "cboMonth";
			this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);

			// flowButtons
			this.flowButtons.Controls.Add(this.rbMonth);
			this.flowButtons.Controls.Add(this.rbYear);
			resources.ApplyResources(this.flowButtons, "flowButtons");
			this.flowButtons.Name = "flowButtons";

			// rbMonth
			resources.ApplyResources(this.rbMonth, "rbMonth");
			this.rbMonth.Name = "rbMonth";
			this.rbMonth.UseVisualStyleBackColor = true;
			this.rbMonth.CheckedChanged += new System.EventHandler(this.rbMonth_CheckedChanged);

			// rbYear
			resources.ApplyResources(this.rbYear, "rbYear");
			this.rbYear.Name = "rbYear";
			this.rbYear.UseVisualStyleBackColor = true;
			this.rbYear.CheckedChanged += new System.EventHandler(this.rbYear_CheckedChanged);

			// CO2EmissionChart
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.DoubleBuffered = true;
			this.Name = "CO2EmissionChart";
			resources.ApplyResources(this, "$this");

			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chartCO2Emissions)).EndInit();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Fenvevo.Core.Common.Gui.CollapsiblePanel cpnlSection;
		private System.Windows.Forms.ComboBox cboMode;
		private System.Windows.Forms.ComboBox cboMonth;
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartCO2Emissions;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.FlowLayoutPanel flowButtons;
		private System.Windows.Forms.RadioButton rbMonth;
		private System.Windows.Forms.RadioButton rbYear;
	}
}
