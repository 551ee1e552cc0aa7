/*
 * Supplies the WSD-SCAN property section: a collapsible panel holding an on/off radio row and a
 * timer row, exposed to the PropSectionControl base through overridden properties and hooks. The
 * constructor wires the panel's expanding event, and InitSectionEntity tags both row panels with
 * their setting keys and hands entity creation to WsdScanSectionEntBuilder.
 */
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class WsdScanSection : PropSectionControl
    {
        /// <summary>
        /// Starts as the type name and can be replaced through SectionId.
        /// </summary>
        private string sectionId; 
        private WsdScanSectionEntBuilder sectionEntityBuilder;

        public WsdScanSection()
        {
            sectionId = "WsdScanSection";
            sectionEntityBuilder = new WsdScanSectionEntBuilder();
            components = null;
            InitializeComponent();
            // Subscribed only after InitializeComponent, which creates cpnlSection; subscribing
            // earlier would hit a null field.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region Properties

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

        #endregion Properties

        #region Methods

        protected override SectionEntity InitSectionEntity()
        {
            pnlWsdsProtocol.Tag = UIProperty.KMWS_WSD_SCAN_ENABLED;
            pnlTimer.Tag = UIProperty.KMWS_WSD_SCAN_TIMER;

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle); 
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel(); 
        }

        #endregion Methods
    }
}
