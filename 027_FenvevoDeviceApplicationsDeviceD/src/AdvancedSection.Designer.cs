using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using System.Windows.Forms;
using Fenvevo.Core.Common;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Data.DeviceInfoData;
namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	public class AdvancedSection : PropSectionControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSection));
			this.cpnlSection = new AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlAuto = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.trackAuto = new System.Windows.Forms.TrackBar();
			this.pnlManual = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackManual = new System.Windows.Forms.TrackBar();
			this.pnlTextPhoto = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.trackTextPhoto = new System.Windows.Forms.TrackBar();
			this.pnlText = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.trackText = new System.Windows.Forms.TrackBar();
			this.pnlPhoto = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.trackPhoto = new System.Windows.Forms.TrackBar();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlAuto.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackAuto)).BeginInit();
			this.pnlManual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackManual)).BeginInit();
			this.pnlTextPhoto.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackTextPhoto)).BeginInit();
			this.pnlText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackText)).BeginInit();
			this.pnlPhoto.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackPhoto)).BeginInit();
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
			this.flowPanel.Controls.Add(this.pnlAuto);
			this.flowPanel.Controls.Add(this.pnlManual);
			this.flowPanel.Controls.Add(this.pnlTextPhoto);
			this.flowPanel.Controls.Add(this.pnlText);
			this.flowPanel.Controls.Add(this.pnlPhoto);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlAuto
			// 
			this.pnlAuto.Controls.Add(this.label11);
			this.pnlAuto.Controls.Add(this.label6);
			this.pnlAuto.Controls.Add(this.label1);
			this.pnlAuto.Controls.Add(this.trackAuto);
			resources.ApplyResources(this.pnlAuto, "pnlAuto");
			this.pnlAuto.Name = "pnlAuto";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// trackAuto
			// 
			resources.ApplyResources(this.trackAuto, "trackAuto");
			this.trackAuto.LargeChange = 1;
			this.trackAuto.Maximum = 3;
			this.trackAuto.Minimum = -3;
			this.trackAuto.Name = "trackAuto";
			// 
			// pnlManual
			// 
			this.pnlManual.Controls.Add(this.label12);
			this.pnlManual.Controls.Add(this.label7);
			this.pnlManual.Controls.Add(this.label2);
			this.pnlManual.Controls.Add(this.trackManual);
			resources.ApplyResources(this.pnlManual, "pnlManual");
			this.pnlManual.Name = "pnlManual";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// trackManual
			// 
			resources.ApplyResources(this.trackManual, "trackManual");
			this.trackManual.LargeChange = 1;
			this.trackManual.Maximum = 3;
			this.trackManual.Minimum = -3;
			this.trackManual.Name = "trackManual";
			// 
			// pnlTextPhoto
			// 
			this.pnlTextPhoto.Controls.Add(this.label13);
			this.pnlTextPhoto.Controls.Add(this.label8);
			this.pnlTextPhoto.Controls.Add(this.label3);
			this.pnlTextPhoto.Controls.Add(this.trackTextPhoto);
			resources.ApplyResources(this.pnlTextPhoto, "pnlTextPhoto");
			this.pnlTextPhoto.Name = "pnlTextPhoto";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// trackTextPhoto
			// 
			resources.ApplyResources(this.trackTextPhoto, "trackTextPhoto");
			this.trackTextPhoto.LargeChange = 1;
			this.trackTextPhoto.Maximum = 3;
			this.trackTextPhoto.Minimum = -3;
			this.trackTextPhoto.Name = "trackTextPhoto";
			// 
			// pnlText
			// 
			this.pnlText.Controls.Add(this.label14);
			this.pnlText.Controls.Add(this.label9);
			this.pnlText.Controls.Add(this.label4);
			this.pnlText.Controls.Add(this.trackText);
			resources.ApplyResources(this.pnlText, "pnlText");
			this.pnlText.Name = "pnlText";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// trackText
			// 
			resources.ApplyResources(this.trackText, "trackText");
			this.trackText.LargeChange = 1;
			this.trackText.Maximum = 3;
			this.trackText.Minimum = -3;
			this.trackText.Name = "trackText";
			// 
			// pnlPhoto
			// 
			this.pnlPhoto.Controls.Add(this.label15);
			this.pnlPhoto.Controls.Add(this.label10);
			this.pnlPhoto.Controls.Add(this.label5);
			this.pnlPhoto.Controls.Add(this.trackPhoto);
			resources.ApplyResources(this.pnlPhoto, "pnlPhoto");
			this.pnlPhoto.Name = "pnlPhoto";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// trackPhoto
			// 
			resources.ApplyResources(this.trackPhoto, "trackPhoto");
			this.trackPhoto.LargeChange = 1;
			this.trackPhoto.Maximum = 3;
			this.trackPhoto.Minimum = -3;
			this.trackPhoto.Name = "trackPhoto";
			// 
			// AdvancedSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "AdvancedSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlAuto.ResumeLayout(false);
			this.pnlAuto.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackAuto)).EndInit();
			this.pnlManual.ResumeLayout(false);
			this.pnlManual.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackManual)).EndInit();
			this.pnlTextPhoto.ResumeLayout(false);
			this.pnlTextPhoto.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackTextPhoto)).EndInit();
			this.pnlText.ResumeLayout(false);
			this.pnlText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackText)).EndInit();
			this.pnlPhoto.ResumeLayout(false);
			this.pnlPhoto.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackPhoto)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		
		public const string SectionName = "Copy exposure";
		
		private const int AutoPropertyId = 6107;
		private const int ManualPropertyId = 6108;
		private const int TextPhotoPropertyId = 6109;
		private const int TextPropertyId = 6110;
		private const int PhotoPropertyId = 6111;
		
		private bool justChange = false;

		public AdvancedSection()
		{
			InitializeComponent();
			this.cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
		}

		private string sectionId = SectionName;
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}
		public override System.Windows.Forms.Panel SectionPanel
		{
			get
			{
				return this.cpnlSection;
			}
		}
		protected override System.Windows.Forms.Panel FlowPanel
		{
			get { return this.flowPanel; }
		}
		
		private AutoSizeCollapsible cpnlSection;
		private TrackBar trackAuto;
		private Panel pnlAuto;
		private FlowLayoutPanel flowPanel;
		private Label label1;
		private Panel pnlManual;
		private Label label2;
		private TrackBar trackManual;
		private Panel pnlTextPhoto;
		private Label label3;
		private TrackBar trackTextPhoto;
		private Panel pnlText;
		private Label label4;
		private TrackBar trackText;
		private Panel pnlPhoto;
		private Label label5;
		private TrackBar trackPhoto;
		private Label label11;
		private Label label6;
		private Label label12;
		private Label label7;
		private Label label13;
		private Label label8;
		private Label label14;
		private Label label9;
		private Label label15;
		private Label label10;
		
		private bool autoAvailable = true;
		private bool AutoAvailable
		{
			set
			{
				this.autoAvailable = value;
				PropertyPanelDescription autoPropertyPanelDescription = this.GetPropertyPanelDescription(AutoPropertyId);
				PropertyEntity autoPropertyEntity = this.GetSectionEntity().GetProperty(AutoPropertyId);
				if (autoPropertyPanelDescription != null && autoPropertyEntity.Available)
				{
                    autoPropertyPanelDescription.SetControlEnabled(trackAuto, this.autoAvailable);
                    if (!this.autoAvailable)
                        RenderPropertyValue(autoPropertyEntity);
					SetPropertyEnabled(AutoPropertyId, this.autoAvailable);
				}
			}
		}

        public void SetAutoAvailable(bool enabled)
        {
            AutoAvailable = (GetFlowController().GetDeviceGeneration() != DeviceGeneration.MANTRA) || enabled;
        }
		
		private string quality = null;
		private string color = null;
		
		private AdvancedSectionSectEntBuilder sectionEntityBuilder = new AdvancedSectionSectEntBuilder();

		protected override SectionEntity InitSectionEntity()
		{
			pnlAuto.Tag =
				AutoPropertyId;
			pnlManual.Tag =
				ManualPropertyId;
			pnlText.Tag =
				TextPropertyId;
			pnlTextPhoto.Tag =
				TextPhotoPropertyId;
			pnlPhoto.Tag =
				PhotoPropertyId;
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}
		
		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}

	}
}
