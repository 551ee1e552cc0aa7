/*
 * Builds the protocol settings section: seven check boxes, each in its own panel inside the flow
 * panel of a collapsible section. The constructor wires the expand event and sets localized
 * captions; InitSectionEntity tags each panel with its UIProperty key, then returns the entity
 * that ProtocolSectionEntBuilder makes for the current MultiSetStyle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class ProtocolSection : PropSectionControl
    {
        /// <summary>
        /// Default id of this section; the public SectionId setter can replace it.
        /// </summary>
        private string sectionId;
        private ProtocolSectionEntBuilder sectionEntityBuilder;

        public ProtocolSection()
        {
            sectionId = "ProtokolSection";
            sectionEntityBuilder = new ProtocolSectionEntBuilder();

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Hooks the inherited expand handler; cpnlSection only exists once InitializeComponent
            // has run.
            cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);

            // Captions are assigned after InitializeComponent has applied the designer resources,
            // so these ResourceService strings are the last values set.
            cpnlSection.Text = ResourceService.GetString("string_protocol_settings");
            cbxFtp.Text = ResourceService.GetString("string_ftp");
            cbxSmb.Text = ResourceService.GetString("string_smb");
            cbxNetWare.Text = ResourceService.GetString("string_netware");
            cbxIpp.Text = ResourceService.GetString("string_ipp");
            cbxAppleTalk.Text = ResourceService.GetString("string_appletalk");
            cbxSmtp.Text = ResourceService.GetString("string_smtp");
            cbxNetBeui.Text = ResourceService.GetString("string_netbeui");
        }

        #region DockContent Overrides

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

        #endregion DockContent Overrides

        protected override SectionEntity InitSectionEntity()
        {
            // The key goes on the panel, not on the check box inside it; all seven panels are
            // tagged before the builder runs.
            pnlFtp.Tag = UIProperty.DEV_NETWORKFTP;
            pnlSmb.Tag = UIProperty.DEV_NETWORKSMB;
            pnlNetWare.Tag = UIProperty.DEV_NETWORKNETWARE;
            pnlIpp.Tag = UIProperty.DEV_NETWORKIPP;
            pnlAppleTalk.Tag = UIProperty.DEV_NETWORKAPPLETALK;
            pnlSmtp.Tag = UIProperty.DEV_NETWORKSMTP;
            pnlNetBeui.Tag = UIProperty.DEV_NETWORKNETBEUI;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// Uses the base class's standard multi-set panel with nothing added.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
    }
}
