/*
 * Shows an address book setting as one collapsible section holding a drop-down list inside a flow
 * panel. The constructor sets the section id and entity builder, builds the controls, then listens
 * for the section expanding. InitSectionEntity tags the address book panel and has the builder
 * create the entity for the current multi-set style.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Resources;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class DeviceAddressBookSetting : PropSectionControl
    {
        private string _sectionId;

        private readonly DeviceAddressBookSectEntBuilder _sectionEntityBuilder;

        public override string SectionId => _sectionId;

        public override Panel SectionPanel => cpnlSection;

        protected override Panel FlowPanel => flowPanel;

        public DeviceAddressBookSetting()
        {
            _sectionId = SettingTitles.SectionDeviceAddressBook;
            _sectionEntityBuilder = new DeviceAddressBookSectEntBuilder();

            InitializeComponent();

            // This must follow InitializeComponent, because cpnlSection is null until that call
            // creates it.
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        public override void Collapse(bool isCollapsed)
        {
            // True hides the section body and false shows it.
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()

        {
            panelAddressBook.Tag = 60649;
            
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the standard extra panel for multi-set mode, with nothing specific to this
            // section.
            SetStandartAdditinalMultiSetPanel();
        }

        private void DeviceAddressBookSetting_Load(object sender, EventArgs e)
        {

        }
    }
}
