/*
 * A collapsible property section for NetWare settings, showing six rows: protocol on/off, bindery
 * mode on/off, frame type, primary file server, NDS tree and NDS context. The constructor builds
 * the controls, subscribes a handler to the collapsible panel's expanding event, and hands the
 * base class one character-set checker covering the three text boxes. The base class reaches the
 * controls through SectionId, SectionPanel and FlowPanel, and calls InitSectionEntity, which tags
 * each row panel with its property id before the builder creates the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

using ICSharpCode.Core;
using log4net;
namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class NetwareBasicSection : PropSectionControl
	{
		private string sectionId;
		/// <summary>
		/// Created once per instance and used by InitSectionEntity to build the section's entity.
		/// </summary>
		private NetwareBasicSectionEntBuilder sectionEntityBuilder;

		private System.ComponentModel.IContainer components = null;

		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlPrimaryFileServer;
		private System.Windows.Forms.TextBox tbxPrimaryFileServer;
		private System.Windows.Forms.Label lblPrimaryFileServer;
		private System.Windows.Forms.Panel pnlFrameType;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFrameType;
		private System.Windows.Forms.Label lblFrameType;
		private System.Windows.Forms.Panel pnlNetWareProtocol;
		private System.Windows.Forms.RadioButton radioNetWareProtocolOff;
		private System.Windows.Forms.RadioButton radioNetWareProtocolOn;
		private System.Windows.Forms.Label lblNetWareProtocol;
		private System.Windows.Forms.Panel panelBinderyMode;
		private System.Windows.Forms.RadioButton radioButtonBinderyModeOff;
		private System.Windows.Forms.RadioButton radioButtonBinderyModeOn;
		private System.Windows.Forms.Label labelBinderyMode;
		private System.Windows.Forms.Panel panelNdsTree;
		private System.Windows.Forms.TextBox textBoxNdsTree;
		private System.Windows.Forms.Label labelNdsTree;
		private System.Windows.Forms.Panel panelNdsContext;
		private System.Windows.Forms.TextBox textBoxNdsContext;
		private System.Windows.Forms.Label labelNdsContext;

		public NetwareBasicSection()
		{
			SectionId = "NetwareBasicSection";
			sectionEntityBuilder = new NetwareBasicSectionEntBuilder();
			components = null;

			InitializeComponent();

			// Subscribed only after InitializeComponent, because cpnlSection is null until then.
			cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

			// A single checker limited to CharPatterns.ALL_DEFINED_CHARS covers all three text
			// boxes and is passed to the base class through AddValueChecker.
			TextBoxValueCharSetChecker txtValueChecker = new TextBoxValueCharSetChecker(CharPatterns.ALL_DEFINED_CHARS);
			txtValueChecker.RegisterTextBox(tbxPrimaryFileServer);
			txtValueChecker.RegisterTextBox(textBoxNdsTree);
			txtValueChecker.RegisterTextBox(textBoxNdsContext);

			base.AddValueChecker(txtValueChecker);
		}

		#region base class visual inheritance definitions
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}
		#endregion

		protected override SectionEntity InitSectionEntity()
		{
			// Each row panel's Tag stores its property id as an int. These tags are set before the
			// builder runs, so all six are in place when the entity is created.
			pnlNetWareProtocol.Tag = (int)PSection.NetwareBasicSection_PropNetWareProtocol;
			panelBinderyMode.Tag = (int)PSection.NetwareBasicSection_PropBinderyMode;
			pnlFrameType.Tag = (int)PSection.NetwareBasicSection_PropFrameType;
			pnlPrimaryFileServer.Tag = (int)PSection.NetwareBasicSection_PropPrimaryFileServer;
			panelNdsTree.Tag = (int)PSection.NetwareBasicSection_PropNdsTree;
			panelNdsContext.Tag = (int)PSection.NetwareBasicSection_PropNdsContext;
			
			// MultiSetStyle is passed through, so the builder creates the entity for whichever
			// style the base class reports.
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			base.RenderPropertyValue(property);
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the collapsible panel, which is created with this container in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each radio button carries its value string in Tag: "Off"/"On" for the protocol and
		/// "OFF"/"ON" for bindery mode. The frame-type list gets its five items from resources and
		/// starts with no selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetwareBasicSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlNetWareProtocol = new System.Windows.Forms.Panel();
			this.radioNetWareProtocolOff = new System.Windows.Forms.RadioButton();
			this.radioNetWareProtocolOn = new System.Windows.Forms.RadioButton();
			this.lblNetWareProtocol = new System.Windows.Forms.Label();
			this.panelBinderyMode = new System.Windows.Forms.Panel();
			this.radioButtonBinderyModeOff = new System.Windows.Forms.RadioButton();
			this.radioButtonBinderyModeOn = new System.Windows.Forms.RadioButton();
			this.labelBinderyMode = new System.Windows.Forms.Label();
			this.pnlFrameType = new System.Windows.Forms.Panel();
			this.cmbFrameType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblFrameType = new System.Windows.Forms.Label();
			this.pnlPrimaryFileServer = new System.Windows.Forms.Panel();
			this.tbxPrimaryFileServer = new System.Windows.Forms.TextBox();
			this.lblPrimaryFileServer = new System.Windows.Forms.Label();
			this.panelNdsTree = new System.Windows.Forms.Panel();
			this.textBoxNdsTree = new System.Windows.Forms.TextBox();
			this.labelNdsTree = new System.Windows.Forms.Label();
			this.panelNdsContext = new System.Windows.Forms.Panel();
			this.textBoxNdsContext = new System.Windows.Forms.TextBox();
			this.labelNdsContext = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlNetWareProtocol.SuspendLayout();
			this.panelBinderyMode.SuspendLayout();
			this.pnlFrameType.SuspendLayout();
			this.pnlPrimaryFileServer.SuspendLayout();
			this.panelNdsTree.SuspendLayout();
			this.panelNdsContext.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.pnlNetWareProtocol);
			this.flowPanel.Controls.Add(this.panelBinderyMode);
			this.flowPanel.Controls.Add(this.pnlFrameType);
			this.flowPanel.Controls.Add(this.pnlPrimaryFileServer);
			this.flowPanel.Controls.Add(this.panelNdsTree);
			this.flowPanel.Controls.Add(this.panelNdsContext);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlNetWareProtocol
			// 
			this.pnlNetWareProtocol.Controls.Add(this.radioNetWareProtocolOff);
			this.pnlNetWareProtocol.Controls.Add(this.radioNetWareProtocolOn);
			this.pnlNetWareProtocol.Controls.Add(this.lblNetWareProtocol);
			resources.ApplyResources(this.pnlNetWareProtocol, "pnlNetWareProtocol");
			this.pnlNetWareProtocol.Name = "pnlNetWareProtocol";
			// 
			// radioNetWareProtocolOff
			// 
			resources.ApplyResources(this.radioNetWareProtocolOff, "radioNetWareProtocolOff");
			this.radioNetWareProtocolOff.Name = "radioNetWareProtocolOff";
			this.radioNetWareProtocolOff.Tag = "Off";
			this.radioNetWareProtocolOff.UseVisualStyleBackColor = true;
			// 
			// radioNetWareProtocolOn
			// 
			resources.ApplyResources(this.radioNetWareProtocolOn, "radioNetWareProtocolOn");
			this.radioNetWareProtocolOn.Name = "radioNetWareProtocolOn";
			this.radioNetWareProtocolOn.Tag = "On";
			this.radioNetWareProtocolOn.UseVisualStyleBackColor = true;
			// 
			// lblNetWareProtocol
			// 
			resources.ApplyResources(this.lblNetWareProtocol, "lblNetWareProtocol");
			this.lblNetWareProtocol.Name = "lblNetWareProtocol";
			// 
			// panelBinderyMode
			// 
			this.panelBinderyMode.Controls.Add(this.radioButtonBinderyModeOff);
			this.panelBinderyMode.Controls.Add(this.radioButtonBinderyModeOn);
			this.panelBinderyMode.Controls.Add(this.labelBinderyMode);
			resources.ApplyResources(this.panelBinderyMode, "panelBinderyMode");
			this.panelBinderyMode.Name = "panelBinderyMode";
			// 
			// radioButtonBinderyModeOff
			// 
			resources.ApplyResources(this.radioButtonBinderyModeOff, "radioButtonBinderyModeOff");
			this.radioButtonBinderyModeOff.Name = "radioButtonBinderyModeOff";
			this.radioButtonBinderyModeOff.Tag = "OFF";
			this.radioButtonBinderyModeOff.UseVisualStyleBackColor = true;
			// 
			// radioButtonBinderyModeOn
			// 
			resources.ApplyResources(this.radioButtonBinderyModeOn, "radioButtonBinderyModeOn");
			this.radioButtonBinderyModeOn.Name = "radioButtonBinderyModeOn";
			this.radioButtonBinderyModeOn.Tag = "ON";
			this.radioButtonBinderyModeOn.UseVisualStyleBackColor = true;
			// 
			// labelBinderyMode
			// 
			resources.ApplyResources(this.labelBinderyMode, "labelBinderyMode");
			this.labelBinderyMode.Name = "labelBinderyMode";
			// 
			// pnlFrameType
			// 
			this.pnlFrameType.Controls.Add(this.cmbFrameType);
			this.pnlFrameType.Controls.Add(this.lblFrameType);
			resources.ApplyResources(this.pnlFrameType, "pnlFrameType");
			this.pnlFrameType.Name = "pnlFrameType";
			// 
			// cmbFrameType
			// 
			this.cmbFrameType.DataSourceExt = null;
			this.cmbFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrameType.FormattingEnabled = true;
			this.cmbFrameType.IsMultiSetStyle = false;
			this.cmbFrameType.Items.AddRange(new object[] {
            resources.GetString("cmbFrameType.Items"),
            resources.GetString("cmbFrameType.Items1"),
            resources.GetString("cmbFrameType.Items2"),
            resources.GetString("cmbFrameType.Items3"),
            resources.GetString("cmbFrameType.Items4")});
            resources.ApplyResources(this.cmbFrameType, "cmbFrameType");
            this.cmbFrameType.Name = "cmbFrameType";
            this.cmbFrameType.SelectedIndexExt = -1;
            this.cmbFrameType.SelectedLSItem = null;
            this.cmbFrameType.SelectedLSString = null;
            // 
            // lblFrameType
            // 
            resources.ApplyResources(this.lblFrameType, "lblFrameType");
            this.lblFrameType.Name = "lblFrameType";
            // 
            // pnlPrimaryFileServer
            // 
            this.pnlPrimaryFileServer.Controls.Add(this.tbxPrimaryFileServer);
            this.pnlPrimaryFileServer.Controls.Add(this.lblPrimaryFileServer);
            resources.ApplyResources(this.pnlPrimaryFileServer, "pnlPrimaryFileServer");
            this.pnlPrimaryFileServer.Name = "pnlPrimaryFileServer";
            // 
            // tbxPrimaryFileServer
            // 
            this.tbxPrimaryFileServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxPrimaryFileServer, "tbxPrimaryFileServer");
            this.tbxPrimaryFileServer.Name = "tbxPrimaryFileServer";
            // 
            // lblPrimaryFileServer
            // 
            resources.ApplyResources(this.lblPrimaryFileServer, "lblPrimaryFileServer");
            this.lblPrimaryFileServer.Name = "lblPrimaryFileServer";
            // 
            // panelNdsTree
            // 
            this.panelNdsTree.Controls.Add(this.textBoxNdsTree);
            this.panelNdsTree.Controls.Add(this.labelNdsTree);
            resources.ApplyResources(this.panelNdsTree, "panelNdsTree");
            this.panelNdsTree.Name = "panelNdsTree";
            // 
            // textBoxNdsTree
            // 
            this.textBoxNdsTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxNdsTree, "textBoxNdsTree");
            this.textBoxNdsTree.Name = "textBoxNdsTree";
            // 
            // labelNdsTree
            // 
            resources.ApplyResources(this.labelNdsTree, "labelNdsTree");
            this.labelNdsTree.Name = "labelNdsTree";
            // 
            // panelNdsContext
            // 
            this.panelNdsContext.Controls.Add(this.textBoxNdsContext);
            this.panelNdsContext.Controls.Add(this.labelNdsContext);
            resources.ApplyResources(this.panelNdsContext, "panelNdsContext");
            this.panelNdsContext.Name = "panelNdsContext";
            // 
            // textBoxNdsContext
            // 
            this.textBoxNdsContext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxNdsContext, "textBoxNdsContext");
            this.textBoxNdsContext.Name = "textBoxNdsContext";
            // 
            // labelNdsContext
            // 
            resources.ApplyResources(this.labelNdsContext, "labelNdsContext");
            this.labelNdsContext.Name = "labelNdsContext";
            // 
            // NetwareBasicSection
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "NetwareBasicSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlNetWareProtocol.ResumeLayout(false);
            this.pnlNetWareProtocol.PerformLayout();
            this.panelBinderyMode.ResumeLayout(false);
            this.panelBinderyMode.PerformLayout();
            this.pnlFrameType.ResumeLayout(false);
            this.pnlFrameType.PerformLayout();
            this.pnlPrimaryFileServer.ResumeLayout(false);
            this.pnlPrimaryFileServer.PerformLayout();
            this.panelNdsTree.ResumeLayout(false);
            this.panelNdsTree.PerformLayout();
            this.panelNdsContext.ResumeLayout(false);
            this.panelNdsContext.PerformLayout();
            this.ResumeLayout(false);

		}

	}
}
