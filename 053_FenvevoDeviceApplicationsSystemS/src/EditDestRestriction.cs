/*
 * Shows the edit-destination-restriction section as two drop-down rows inside a collapsible panel,
 * and plugs into the PropSectionControl base through the SectionId, SectionPanel and FlowPanel
 * overrides. InitSectionEntity tags each row panel with its property ID and then lets the builder
 * create the entity for the current MultiSetStyle.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class EditDestRestriction : PropSectionControl
    {
        private string _sectionId = "Edit destination restriction";
        private readonly EditDestRestrictionEntityBuilder _sectionEntityBuilder = new EditDestRestrictionEntityBuilder();
        
        public override string SectionId
        {
            get { return _sectionId; }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return flowPanel; }
        }

        public EditDestRestriction()
        {
            InitializeComponent();
            // The base class handles section expansion. This subscription must follow
            // InitializeComponent, because cpnlSection exists only after that call.
            cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;
        }

        public override void Collapse(bool isCollapsed)
        {
            this.cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            panelAddressBook.Tag = 31311;
            panelOneTouch.Tag = 31312;
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
    }
}
