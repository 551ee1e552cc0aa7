/*
 * Hosts an FTP server on/off radio pair inside a collapsible section for the device network
 * settings view. The constructor builds the designer controls, hooks the section's expanding event
 * and creates the entity builder. When the section entity is requested, the FTP panel is first
 * tagged with its settings key, and the builder then produces the entity for the current multi-set
 * style.
 */
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class FTPServerSection : PropSectionControl
    {
        /// <summary>
        /// Default identifier; the setter can replace it.
        /// </summary>
        string sectionId = "FtpServerSection";

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }
        #region InterfaceImplementation

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }
        #endregion
        #region -----------------GUI builder methods-------------------
        private FTPServerSectionEntBuilder sectionEntityBuilder;
        #endregion

        public FTPServerSection()
        {
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

            sectionEntityBuilder = new FTPServerSectionEntBuilder();
        }
        protected override SectionEntity InitSectionEntity()
        {
            // Tags the panel holding the "ON"/"OFF"-tagged radios with the FTP-enabled property
            // key before the builder runs.
            pnlFtpServer.Tag = UIProperty.KMWS_FTP_SERVER_ENABLED;
            return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }
        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
       
    }
}
