/*
 * Provides the ThinPrint settings section, a collapsible panel with rows for on/off, port (1 to
 * 65535) and SSL. When the section entity is created, each row panel gets its UI property key as
 * its Tag. Building the entity is then handed to a dedicated builder, using the current multi-set
 * style.
 */
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public partial class ThinPrintSection : PropSectionControl
	{
		#region section variables
		private string sectionId = "ThinPrintSection";
		private ThinPrintSectionEntBuilder sectionEntityBuilder = new ThinPrintSectionEntBuilder();
		#endregion
		#region constructor
		public ThinPrintSection()
		{
			InitializeComponent();
			// The expanding handler is attached only after InitializeComponent, because
			// cpnlSection does not exist until that call has run.
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
		}
		#endregion

		#region interface implementation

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

		protected override void SetAdditinalMultiSetPanel()
		{
			this.SetStandartAdditinalMultiSetPanel();

		}

		protected override SectionEntity InitSectionEntity()
		{
            pnlThinprint.Tag = UIProperty.KMWS_THINPRINT;
            pnlPort.Tag = UIProperty.KMWS_THINPRINT_PORT_NUMBER;
            pnlThinprint_ssl.Tag = UIProperty.KMWS_THINPRINT_OVER_SSL;
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}
	}
}
