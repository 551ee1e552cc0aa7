/*
 * Provides a settings section: the designer builds a collapsible panel holding a top-down flow
 * panel with an On/Off radio pair and a port spinner (0 to 65535, default 443), and the overrides
 * expose those panels and a three-property SectionEntity.
 */
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using System.ComponentModel;
namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class IppOverSslSection : PropSectionControl
    {
        private IContainer components = null;
        /// <summary>
        /// Defaults to the type name; the SectionId setter can replace it.
        /// </summary>
        private string sectionId = "IppOverSslSection";

        public IppOverSslSection()
        {
            InitializeComponent();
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

        /// <summary>
        /// Return a collapsed panel.
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                // Returns the outer collapsible panel; FlowPanel below returns the inner flow
                // panel.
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

        /// <summary>
        /// Each call builds a new SectionEntity, adding inUse, port and pinUse in that order, each
        /// pairing a constructor number with a PropertyAccessID.
        /// </summary>
        protected override Fenvevo.Device.Services.DeviceSettings.SectionEntity InitSectionEntity()
        {
            SectionEntity section = new SectionEntity();

            PropertyEntity inUse = new PropertyEntity(5070);
            inUse.PropertyAccessID = 1053646;

            PropertyEntity port = new PropertyEntity(5071);
            port.PropertyAccessID = 1053647;

            PropertyEntity pinUse = new PropertyEntity(5072);
            pinUse.PropertyAccessID = 1053648;

            section.AddProperties(new PropertyEntity[]{inUse,
                                                       port,
                                                       pinUse});
            return section;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // Uses the standard multi-set panel setup with nothing section-specific.
            SetStandartAdditinalMultiSetPanel();
        }
    }
}
