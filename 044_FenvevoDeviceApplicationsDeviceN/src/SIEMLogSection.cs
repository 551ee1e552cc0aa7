/*
 * Shows a device's syslog settings as a collapsible section and enables or disables its rows to
 * match the syslog switch and the protocol choice. The constructor builds the designer controls
 * and registers a character-set checker on the server-name box. InitSectionEntity tags each row
 * panel with its property id before the builder creates the section entity. After the model loads,
 * FinishLoading and the change handler both call UpdateControlStates, which sets each row's
 * enabled state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public partial class SIEMLogSection : PropSectionControl
	{
		/// <summary>
		/// Lets FinishUpdate be passed to Invoke so it runs on the control's UI thread.
		/// </summary>
		private delegate void DUpdateResolution();

		private string                    sectionId;
		private SIEMLogSectionEntBuilder  sectionEntityBuilder;
		
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		#region INetworkSettingsControl Members

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		public SIEMLogSection()
		{
			sectionId           = "SIEMLogSection";
			sectionEntityBuilder     = new SIEMLogSectionEntBuilder();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

			// The checker holds the server-name box and is given to the base class through
			// AddValueChecker.
			TextBoxValueCharSetChecker  tbxValueCharSetCheckerServerName   = new TextBoxValueCharSetChecker();
			tbxValueCharSetCheckerServerName.RegisterTextBox(this.tbxSyslogServerName);

			AddValueChecker(tbxValueCharSetCheckerServerName);
		}

		protected override SectionEntity InitSectionEntity()
		{
			// Each Tag links a row panel to the property id it shows, and all are set before the
			// entity is built.
			pnlSyslog.Tag			= (int)PropertyIds.SyslogSetting;
			pnlSyslogServerName.Tag = (int)PropertyIds.SyslogServerName;
			pnlSyslogPortNumber.Tag = (int)PropertyIds.PortNumber;
			pnlSyslogProtocolMode.Tag = (int)PropertyIds.SyslogProtocol;
			pnlTLSmode.Tag          = (int)PropertyIds.TLSmode;
			pnlFacilityNumber.Tag	= (int)PropertyIds.FacilityNumber;
			pnlRangeOfSeverity.Tag	= (int)PropertyIds.RangeOfSeverity;

			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}
		#endregion INetworkSettingsControl Members

		#region SectionControl Members

		public override void FinishLoading()
		{
			// Typically, one or more of the controls in the section will be
			// scoped to be enabled or disabled based on some other property's
			// value.  Property dependencies will be enforced by the Set
			// methods, but the user interface will not be updated as the
			// model is read in.  This method is overriden to automatically
			// update the controls *after* the model has been loaded so that
			// the user interface control states reflect the current model.
		
			// Backup property state.
			SectionEntity sectionEntity = GetSectionEntity();
			// Flags are saved by position, so the restore loop needs Properties to keep the same
			// order and count while FinishUpdate runs.
			List<bool> propertyRendered = new List<bool>();
			List<bool> propertyChanged  = new List<bool>();
			foreach(PropertyEntity p in sectionEntity.Properties)
			{
				propertyRendered.Add(p.IsPropertyRendered);
				propertyChanged.Add(p.IsChanged);
				// Both flags are cleared during the enable pass and put back afterwards, so the
				// properties keep the rendered and changed state they had when loaded.
				p.IsPropertyRendered = false;
				p.IsChanged           = false;
				
			}
			// Update the UI controls.
			if(InvokeRequired)
			{
				// Invoke is synchronous, so the restore below runs only after the update finishes.
				DUpdateResolution fn = new DUpdateResolution(FinishUpdate);
				Invoke(fn, new object[] { });
			}
			else
			{
				FinishUpdate();
			}
			// Restore property state.           
			for(int i = 0; i < propertyRendered.Count; i++)
			{
				sectionEntity.Properties[i].IsPropertyRendered = propertyRendered[i];
				sectionEntity.Properties[i].IsChanged          = propertyChanged[i];
			}		
			base.FinishLoading();
		}

		#endregion SectionControl Members

		#region Private Members

		/// <summary>
		/// In single-device mode, a row is enabled only if the On radio is checked and the property
		/// is already enabled. TLS mode also needs the protocol box at the TLS index, so syslog On
		/// with a non-TLS protocol enables every row but TLS mode. In multi-set style, only the TLS
		/// row is gated.
		/// </summary>
		private void UpdateControlStates()
		{
			// SyslogServer使用時、以下項目をSyslogServer使用可否に従い制御する
			bool isSyslogOn = false;

			// SyslogServer使用可否判定
			isSyslogOn = radioSyslog_On.Checked;

			if (!MultiSetStyle)
			{
				SetPropertyEnabled((int)PropertyIds.SyslogServerName, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.SyslogServerName)));
				SetPropertyEnabled((int)PropertyIds.PortNumber, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.PortNumber)));
				SetPropertyEnabled((int)PropertyIds.SyslogProtocol, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.SyslogProtocol)));
				SetPropertyEnabled((int)PropertyIds.TLSmode, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.TLSmode)) 
					&& comboBoxSyslogProtocolMode.SelectedIndexExt == (int)SyslogProtocol_Constants.TLS);
				SetPropertyEnabled((int)PropertyIds.FacilityNumber, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.FacilityNumber)));
				SetPropertyEnabled((int)PropertyIds.RangeOfSeverity, 
					isSyslogOn && IsPropertyEnabled(GetPropertyById((int)PropertyIds.RangeOfSeverity)));
			}
			else
			{
				SetPropertyEnabled((int)PropertyIds.TLSmode, 
					IsPropertyEnabled(GetPropertyById((int)PropertyIds.TLSmode)) 
					&& comboBoxSyslogProtocolMode.SelectedIndexExt == (int)SyslogProtocol_Constants.TLS);
			}
		}

		/// <summary>
		/// The designer attaches this handler to the On radio's CheckedChanged and to the protocol
		/// box's SelectedIndexChanged.
		/// </summary>
		private void radioSyslog_On_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void FinishUpdate()
		{
			UpdateControlStates();
		}

		#endregion Private Members
		
	}
}
