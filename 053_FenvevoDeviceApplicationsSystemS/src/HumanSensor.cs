/*
 * Shows a collapsible human sensor section with an On/Off radio pair and a level drop-down, hosted
 * by the PropSectionControl base. InitSectionEntity first asks the model handler for the logic
 * type of property 60061 on the dialog's device model. It then tags both panels with property ids
 * and builds the section entity for the current multi-set style. Each time a property renders or
 * the On radio changes, property 60061 is enabled unconditionally when the always-on flag is set,
 * and otherwise only while On is checked. Expanding the panel goes to the base's
 * cpnlSection_OnPanelExpanding handler.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;

using log4net;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{

	/// <summary>
	/// For describe the individual of Human sensor panel
	/// </summary>
	public class HumanSensor : PropSectionControl
	{
		/// <summary>
		/// For logging
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		private string _sectionId;
		private bool isMotionSensorAlwaysOn;
		private readonly ListPropertyEntity supportedLevel;
		private readonly EmptyStringEditBoxChecker emptyStringEditBoxChecker;
		private readonly HumanSensorSectEntityBuilder _sectionEntityBuilder;

		#region Constructor

		/// <summary>
		/// The setting human sensor panel constructor.
		/// </summary>
		public HumanSensor()
		{
			_sectionId = "HumanSensor";
			this.supportedLevel = new ListPropertyEntity(-1);
			this.emptyStringEditBoxChecker = new EmptyStringEditBoxChecker(true);

			this._sectionEntityBuilder = new HumanSensorSectEntityBuilder();

			InitializeComponent();

			this.cpnlMotionSensor.PanelExpanding += cpnlSection_OnPanelExpanding;
		}

		#endregion

		#region Method

		public override string SectionId
		{
			get
			{
				return _sectionId;
			}
		}

		public override Panel SectionPanel
		{
			get
			{
				return this.cpnlMotionSensor;
			}
		}

		protected override Panel FlowPanel
		{
			get
			{
				return this.flowPanel;
			}
		}

		/// <summary>
		/// For fill the action to execute in <see cref="PropSectionControl.Collapse(Boolean)"/>.
		/// </summary>
		/// <param name="isCollapsed">
		/// The boolean value which is the authority about whether or not
		/// the section panel will be collapsed.
		/// </param>
		public override void Collapse(bool isCollapsed)
		{
			this.cpnlMotionSensor.Collapsed = isCollapsed;
		}

		protected override SectionEntity InitSectionEntity()
		{
			// Get the always on mode or not information from the device for clear function
			initializeMotionSensorMode();

			// Both panels carry property ids; 60061, the level panel's id, is the one later passed
			// to SetPropertyEnabled by the render and radio paths.
			this.pnlHumanSensorPanel.Tag = 60060;
			this.pnlHumanSensorPanelLevel.Tag = 60061;

			return this._sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			base.RenderPropertyValue(property);

			log.Debug("Human sensor render property id: " + property.PropertyID);

			property.IsPropertyRendered = true;

			// Same rule as UpdateControlStates: with always-on the level property stays enabled,
			// otherwise it follows the On radio, so Off checked passes false for 60061. If
			// InitSectionEntity has not run yet, the flag is still false and the radio decides.
			if (this.isMotionSensorAlwaysOn == true)
			{
				this.SetPropertyEnabled(60061, true);
			}
			else
			{
				this.SetPropertyEnabled(60061, this.radioHumanSensorPanelOn.Checked);
			}
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		/// <summary>
		/// UI Enable/Disable Control
		/// </summary>
		private void UpdateControlStates()
		{
			// Check the always on mode
			if (this.isMotionSensorAlwaysOn == true)
			{
				this.SetPropertyEnabled(60061, true);
			}
			else
			{
				this.SetPropertyEnabled(60061, this.radioHumanSensorPanelOn.Checked);
			}
		}

		private void radioHumanSensorPanelOn_CheckedChanged(object sender, EventArgs e)
		{
			// Selecting Off unchecks On, which also raises CheckedChanged, so this single handler
			// covers switching in both directions.
			this.UpdateControlStates();
		}

		private void FinishUpdate()
		{
			this.UpdateControlStates();
		}

		public override SectionEntity GetSaveSection()
		{
			return base.GetSaveSection();
		}

		/// <summary>
		/// Requires Owner to be a SectionsDialog: any other owner throws InvalidCastException at
		/// the cast, and a null Owner throws NullReferenceException when DeviceId is read.
		/// </summary>
		public void initializeMotionSensorMode()
		{
			ModelHandler modelhandler = ModelHandler.getModelHandler();

			// Only the first device is consulted, so in a multi-set that device's mode decides for
			// all. The dialog's devices (a launcher's dialog has no workbench).
			var workman = ((SectionsDialog)Owner).DeviceId;
			// A missing BASE_MODEL_NAME or a non-string value becomes null through the as cast,
			// and that null is passed on as the model name.
			string model_name = DeviceInfoMemoryDB.GetPropertyByColumnName(workman, "BASE_MODEL_NAME") as string;

			modelhandler.getWsdlAccess(60061, model_name);

			int logicType = modelhandler.getLogicType(60061, model_name);

			// A logic type of 2 sets always-on and any other value clears it, so each call
			// overwrites the flag from the current device's model.
			if (logicType == 2)
			{
				isMotionSensorAlwaysOn = true;
			}
			else
			{
				isMotionSensorAlwaysOn = false;
			}
		}
		#endregion

		private delegate void DUpdateResolution();

		#region nviewer.common.designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HumanSensor));
			this.cpnlMotionSensor = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlHumanSensorPanel = new System.Windows.Forms.Panel();
			this.radioHumanSensorPanelOff = new System.Windows.Forms.RadioButton();
			this.radioHumanSensorPanelOn = new System.Windows.Forms.RadioButton();
			this.lblHumanSensorPanel = new System.Windows.Forms.Label();
			this.pnlHumanSensorPanelLevel = new System.Windows.Forms.Panel();
			this.comboBoxHumanSensorPanelLevel = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblHumanSensorPanelLevel = new System.Windows.Forms.Label();
			this.cpnlMotionSensor.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlHumanSensorPanel.SuspendLayout();
			this.pnlHumanSensorPanelLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlMotionSensor
			// 
			resources.ApplyResources(this.cpnlMotionSensor, "cpnlMotionSensor");
			this.cpnlMotionSensor.BackColor = System.Drawing.Color.White;
			this.cpnlMotionSensor.Collapsed = false;
			this.cpnlMotionSensor.Controls.Add(this.flowPanel);
			this.cpnlMotionSensor.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			this.cpnlMotionSensor.Name = "cpnlMotionSensor";
			this.cpnlMotionSensor.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlMotionSensor.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlHumanSensorPanel);
			this.flowPanel.Controls.Add(this.pnlHumanSensorPanelLevel);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlHumanSensorPanel
			// 
			this.pnlHumanSensorPanel.BackColor = System.Drawing.Color.Transparent;
			this.pnlHumanSensorPanel.Controls.Add(this.radioHumanSensorPanelOff);
			this.pnlHumanSensorPanel.Controls.Add(this.radioHumanSensorPanelOn);
			this.pnlHumanSensorPanel.Controls.Add(this.lblHumanSensorPanel);
			resources.ApplyResources(this.pnlHumanSensorPanel, "pnlHumanSensorPanel");
			this.pnlHumanSensorPanel.Name = "pnlHumanSensorPanel";
			// 
			// radioHumanSensorPanelOff
			// 
			resources.ApplyResources(this.radioHumanSensorPanelOff, "radioHumanSensorPanelOff");
			this.radioHumanSensorPanelOff.Name = "radioHumanSensorPanelOff";
			this.radioHumanSensorPanelOff.Tag = "OFF";
			this.radioHumanSensorPanelOff.UseVisualStyleBackColor = true;
			// 
			// radioHumanSensorPanelOn
			// 
			resources.ApplyResources(this.radioHumanSensorPanelOn, "radioHumanSensorPanelOn");
			this.radioHumanSensorPanelOn.Name = "radioHumanSensorPanelOn";
			this.radioHumanSensorPanelOn.Tag = "ON";
			this.radioHumanSensorPanelOn.UseVisualStyleBackColor = true;
			this.radioHumanSensorPanelOn.CheckedChanged += new System.EventHandler(this.radioHumanSensorPanelOn_CheckedChanged);
			// 
			// lblHumanSensorPanel
			// 
			resources.ApplyResources(this.lblHumanSensorPanel, "lblHumanSensorPanel");
			this.lblHumanSensorPanel.Name = "lblHumanSensorPanel";
			// 
			// pnlHumanSensorPanelLevel
			// 
			this.pnlHumanSensorPanelLevel.BackColor = System.Drawing.Color.Transparent;
			this.pnlHumanSensorPanelLevel.Controls.Add(this.comboBoxHumanSensorPanelLevel);
			this.pnlHumanSensorPanelLevel.Controls.Add(this.lblHumanSensorPanelLevel);
			resources.ApplyResources(this.pnlHumanSensorPanelLevel, "pnlHumanSensorPanelLevel");
			this.pnlHumanSensorPanelLevel.Name = "pnlHumanSensorPanelLevel";
			// 
			// comboBoxHumanSensorPanelLevel
			// 
			this.comboBoxHumanSensorPanelLevel.AllowDrop = true;
			this.comboBoxHumanSensorPanelLevel.DataSourceExt = null;
			this.comboBoxHumanSensorPanelLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHumanSensorPanelLevel.FormattingEnabled = true;
			this.comboBoxHumanSensorPanelLevel.IsMultiSetStyle = false;
			resources.ApplyResources(this.comboBoxHumanSensorPanelLevel, "comboBoxHumanSensorPanelLevel");
			this.comboBoxHumanSensorPanelLevel.Name = "comboBoxHumanSensorPanelLevel";
			this.comboBoxHumanSensorPanelLevel.SelectedIndexExt = -1;
			this.comboBoxHumanSensorPanelLevel.SelectedLSItem = null;
			this.comboBoxHumanSensorPanelLevel.SelectedLSString = null;
			// 
			// lblHumanSensorPanelLevel
			// 
			resources.ApplyResources(this.lblHumanSensorPanelLevel, "lblHumanSensorPanelLevel");
			this.lblHumanSensorPanelLevel.Name = "lblHumanSensorPanelLevel";
			// 
			// HumanSensor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cpnlMotionSensor);
			this.Name = "HumanSensor";
			this.cpnlMotionSensor.ResumeLayout(false);
			this.cpnlMotionSensor.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlHumanSensorPanel.ResumeLayout(false);
			this.pnlHumanSensorPanel.PerformLayout();
			this.pnlHumanSensorPanelLevel.ResumeLayout(false);
			this.pnlHumanSensorPanelLevel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private AutoSizeCollapsible cpnlMotionSensor;
		private FlowLayoutPanel flowPanel;
		private Panel pnlHumanSensorPanel;
		private RadioButton radioHumanSensorPanelOff;
		private RadioButton radioHumanSensorPanelOn;
		private Label lblHumanSensorPanel;
		private Panel pnlHumanSensorPanelLevel;
		/// <summary>
		/// The level drop-down sits in pnlHumanSensorPanelLevel, the panel tagged 60061, whose
		/// property id UpdateControlStates and RenderPropertyValue enable or disable.
		/// </summary>
		private ComboBoxExt comboBoxHumanSensorPanelLevel;
		private Label lblHumanSensorPanelLevel;
		#endregion
	}
}
