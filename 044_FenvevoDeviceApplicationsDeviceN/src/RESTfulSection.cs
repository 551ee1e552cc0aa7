using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public partial class RESTfulSection : PropSectionControl
	{
		private delegate void DUpdateResolution();

		/// <summary>
		/// Ids looked up in UpdateControlStates to check whether either REST setting is hidden.
		/// </summary>
		private const int RESTServiceAccessPropertyId = 60033;
		private const int RESTUserAccessPropertyId    = 60036;

		private string                    sectionId;
		private RESTfulSectionEntBuilder  sectionEntityBuilder;
		
		public RESTfulSection()
		{
			sectionId           = "RESTfulSection";
			sectionEntityBuilder     = new RESTfulSectionEntBuilder();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
		}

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

		protected override SectionEntity InitSectionEntity()
		{
			// Each panel's Tag holds the id of the property it shows; both are set before the
			// section entity is built.
			pnlRESTAPIService.Tag = (int)PropertyIds.RESTSettings;
			pnlRESTAPIUser.Tag    = (int)PropertyIds.RESTUserSettings;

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
			// Saved flags are restored by index, so Properties must keep the same count and order
			// while FinishUpdate runs.
			List<bool> propertyRendered = new List<bool>();
			List<bool> propertyChanged  = new List<bool>();
			foreach(PropertyEntity p in sectionEntity.Properties)
			{
				propertyRendered.Add(p.IsPropertyRendered);
				propertyChanged.Add(p.IsChanged);
				// Flags are cleared for the update pass; anything that pass sets on them is
				// overwritten by the restore below.
				p.IsPropertyRendered = false;
				p.IsChanged           = false;
				
			}
			// Update the UI controls.
			if(InvokeRequired)
			{
				DUpdateResolution fn = new DUpdateResolution(FinishUpdate);
				// Invoke blocks until FinishUpdate has run on the UI thread, so the restore never
				// runs before the update.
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

		private void UpdateControlStates()
		{
			// RESTfulAPI設定の使用可否判定
			PropertyEntity restService = GetPropertyById(RESTServiceAccessPropertyId);
			PropertyEntity restUser    = GetPropertyById(RESTUserAccessPropertyId);
			// If either property is hidden, neither control's enabled state is touched.
			if ((restService.Access != PropertyEntity.PropertyAccess.NotSupported) &&
				(restUser.Access    != PropertyEntity.PropertyAccess.NotSupported) )
			{

				bool isRESTEnabled = IsRESTEnabled();

				// 「RESTfulAPI設定」「ユーザー設定の利用」をRESTfulAPIの使用可否に従い制御する
				SetPropertyEnabled((int)PropertyIds.RESTSettings, isRESTEnabled);
				// Both settings follow the same result, so they are enabled or disabled together.
				SetPropertyEnabled((int)PropertyIds.RESTUserSettings, isRESTEnabled);
			}
		}

		private void FinishUpdate()
		{
			UpdateControlStates();
		}

		/// <summary>The RESTful API is usable when REST (60033) or REST over SSL (60036) is on.</summary>
		private bool IsRESTEnabled()
		{
			return "On".Equals(System.Convert.ToString(GetPropertyById(RESTServiceAccessPropertyId).Value))
				|| "On".Equals(System.Convert.ToString(GetPropertyById(RESTUserAccessPropertyId).Value));
		}

		#endregion Private Members
		
	}
}
