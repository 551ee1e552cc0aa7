/*
 * Shows two drop-down lists, one per report panel, inside a collapsible section, and gets the
 * section's data model from a builder. The constructor sets the section id and builder before
 * building the controls, then hooks the expand event. The overridden properties expose the
 * collapsible section and its inner flow panel. InitSectionEntity tags each report panel with its
 * property key, then asks the builder for the entity in the current multi-set style.
 */
using log4net;
using System;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class MngmReport : Fenvevo.Device.Applications.CommonDeviceProperties.PropSectionControl
    {

        private string sectionId;
        private ILog logger;

        private MngmReportSectionEntityBuilder sectionEntityBuilder;


        public MngmReport()
        {
            sectionId = "ManagementReport";
            logger = log4net.LogManager.GetLogger("fenvevo.log");

            sectionEntityBuilder = new MngmReportSectionEntityBuilder();

            InitializeComponent();
            // Subscribed only after InitializeComponent, because cpnlSection does not exist until
            // that method creates it.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        public override string SectionId
        {
            get
            {
                return sectionId;
            }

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

        protected override Services.DeviceSettings.SectionEntity InitSectionEntity()
        {
            pnlOutgoingReport.Tag = UIProperty.FAX_OUTGOINGREPORT;
            pnlIncommingReport.Tag = UIProperty.FAX_INCOMINGREPORT;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

    }
}
