/*
 * Password policy section shown inside a SectionsDialog. It hands the base class its collapsible
 * panel and flow panel. A refresh lets the base load first and then clears both the
 * validity-period and password-length radio pairs while a rendering flag is set.
 * NotifyAboutPropertyChanged marks a property as changed and forwards it to the owning dialog,
 * except while that flag is set.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Services.DeviceSettings;
using System;

namespace Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity
{
	public partial class PasswordPolicySection : PropSectionControl
	{
		private const string _sectionId = "Password policy";
		private readonly ILog _logger;
		/// <summary>
		/// True only during the programmatic reset in TrueRefreshPane, so that the resulting
		/// changes are not reported as user edits.
		/// </summary>
		bool _isRendering;

		public override string SectionId
		{
			get { return _sectionId; }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		public PasswordPolicySection()
		{
			_logger = LogManager.GetLogger("fenvevo.log");
			_isRendering = false;

			InitializeComponent();
			cpnlSection.PanelExpanding += new System.EventHandler(cpnlSection_OnPanelExpanding);
		}

		public override void Collapse(bool isCollapsed)
		{
			cpnlSection.Collapsed = isCollapsed;
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}

		public override bool TrueRefreshPane(ISectionRefreshedListener sectionRefreshedListener)
		{
			// The base refresh runs first, so the radio reset below overrides whatever it
			// rendered, and its result is still what gets returned.
			var isSectionSupported = base.TrueRefreshPane(sectionRefreshedListener);

			_isRendering = true;
			try
			{
				// Setting both buttons of a pair to false leaves neither option selected.
				radioButtonValidityPeriodStateOn.Checked = radioButtonValidityPeriodStateOff.Checked = false;
				radioButtonPasswordLengthLengthLimit.Checked = radioButtonPasswordLengthOff.Checked = false;
			}
			finally
			{
				// The finally block clears the flag even if the reset throws, so later edits are
				// not silently ignored.
				_isRendering = false;
			}

			return isSectionSupported;
		}
		private void NotifyAboutPropertyChanged(PropertyEntity property)
		{
			if (null != property && !_isRendering)
			{
				property.IsChanged = true;
				property.IsPropertyRendered = true;
				// When Owner is not a SectionsDialog, the property is only marked locally and
				// nothing is forwarded.
				var parent = Owner as SectionsDialog;
				if (null != parent)
				{
					parent.NotifyAboutPropertyChanged(property);
				}
			}
		}
	}
}
