/*
 * Shows a collapsible property section with On/Off radio pairs for a USB filter and four log
 * printer filters, plus start-of-string and end-of-string text boxes, all laid out by the designer
 * code. The class overrides PropSectionControl members: SectionPanel and FlowPanel return the
 * designer's containers, and InitSectionEntity tags each row panel before handing entity creation
 * to the builder.
 */
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class APLFilterSection : PropSectionControl
    {
        private string sectionId = "APLFilterSection";
        private APLFilterSectionEntBuilder sectionEntityBuilder = new APLFilterSectionEntBuilder();

        public APLFilterSection()
        {
            InitializeComponent();

            this.cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;
        }

        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Stores each row panel's SpecialId in its Tag as an int; the radio buttons inside
            // already carry "On" and "Off" tags from the designer code.
            this.panelAPLUSBFilter.Tag = (int)SpecialId.APLUSBFilter;
            this.panelLogPrinterFilter1.Tag = (int)SpecialId.LogPrinterFilter1;
            this.panelLogPrinterFilter2.Tag = (int)SpecialId.LogPrinterFilter2;
            this.panelLogPrinterFilter3.Tag = (int)SpecialId.LogPrinterFilter3;
            this.panelLogPrinterFilter4.Tag = (int)SpecialId.LogPrinterFilter4;
            this.panelStartOfString.Tag = (int)SpecialId.StartOfString;
            this.panelEndOfString.Tag = (int)SpecialId.EndOfString;

            // The builder creates the entity and receives the current MultiSetStyle.
            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // Adds only the base class's standard extra multi-set panel.
            base.SetStandartAdditinalMultiSetPanel();
        }
    }
}
