/*
 * Builds a collapsible settings section holding one ON/OFF radio pair, hosted by the
 * PropSectionControl base. The base reaches the layout through SectionPanel and FlowPanel.
 * InitSectionEntity tags the radio panel with a numeric property id and then has the builder
 * create the section entity for the current MultiSetStyle. Expanding the collapsible panel is
 * routed to the base's cpnlSection_OnPanelExpanding handler.
 */
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
	public class Allowlisting : PropSectionControl
	{
		internal static ILog log = LogManager.GetLogger("fenvevo.log");

		private readonly AllowlistingSectEntityBuilder sectionEntityBuilder;

		private string sectionId;

		public Allowlisting()
		{
			sectionEntityBuilder = new AllowlistingSectEntityBuilder();

			sectionId = "Allowlisting";

			InitializeComponent();

			// The handler is attached after InitializeComponent because cpnlSection is only
			// created there; subscribing earlier would throw a NullReferenceException.
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
		}

		public override string SectionId
		{
			get
			{
				return sectionId;
			}

			// Unlike the getter-only id in HumanSensor, this id can be replaced after
			// construction, so it need not stay "Allowlisting".
			set
			{
				sectionId = value;
			}
		}

		public override Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}

		protected override Panel FlowPanel
		{
			get
			{
				return flowPanel;
			}
		}

		public override void Collapse(bool isCollapsed)
		{
			cpnlSection.Collapsed = isCollapsed;
		}

		protected override SectionEntity InitSectionEntity()
		{
			// The panel is tagged with its property id on every call, before the section entity is
			// built by the builder for the current multi-set style.
			pnlAllowListing.Tag = 60346;

			return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Allowlisting));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlAllowListing = new System.Windows.Forms.Panel();
			this.rbAllowOff = new System.Windows.Forms.RadioButton();
			this.rbAllowOn = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlAllowListing.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlAllowListing);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlAllowListing
			// 
			this.pnlAllowListing.BackColor = System.Drawing.Color.Transparent;
			this.pnlAllowListing.Controls.Add(this.rbAllowOff);
			this.pnlAllowListing.Controls.Add(this.rbAllowOn);
			this.pnlAllowListing.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlAllowListing, "pnlAllowListing");
			this.pnlAllowListing.Name = "pnlAllowListing";
			// 
			// rbAllowOff
			// 
			resources.ApplyResources(this.rbAllowOff, "rbAllowOff");
			this.rbAllowOff.Name = "rbAllowOff";
			this.rbAllowOff.Tag = "OFF";
			this.rbAllowOff.UseVisualStyleBackColor = true;
			// 
			// rbAllowOn
			// 
			resources.ApplyResources(this.rbAllowOn, "rbAllowOn");
			this.rbAllowOn.Name = "rbAllowOn";
			this.rbAllowOn.Tag = "ON";
			this.rbAllowOn.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// Allowlisting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			resources.ApplyResources(this, "$this");
			this.Name = "Allowlisting";
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlAllowListing.ResumeLayout(false);
			this.pnlAllowListing.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private AutoSizeCollapsible cpnlSection;
		private FlowLayoutPanel flowPanel;
		private Panel pnlAllowListing;
		private RadioButton rbAllowOff;
		private RadioButton rbAllowOn;
		private Label label1;
		#endregion
	}
}
