/*
 * Builds the SNMP v1/v2c settings section: eight panels in a flow panel inside a collapsible
 * section, holding on/off radio pairs and text fields. The constructor hooks the expand event and
 * registers the five text boxes with two character-set checkers handed to the base class. It also
 * moves labels to the right for right-to-left cultures. InitSectionEntity tags each panel with its
 * UIProperty key and returns the entity that SnmpV1V2SectionEntBuilder makes for the current
 * MultiSetStyle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class SnmpV1V2Section : PropSectionControl        
    {
        private string sectionId;
        private SnmpV1V2SectionEntBuilder sectionEntityBuilder;

        public SnmpV1V2Section()
        {
            // Default id; the public SectionId setter can replace it.
            sectionId = "SnmpV1V2Section";
            sectionEntityBuilder = new SnmpV1V2SectionEntBuilder();

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);

            // System name, location and contact share one checker. The two community strings get a
            // separate checker with the same pattern, so each group is added to the base
            // independently.
            TextBoxValueCharSetChecker device_v1v2_charSetChecker = new TextBoxValueCharSetChecker(
                CharPatterns.A1);
            device_v1v2_charSetChecker.RegisterTextBox(textBoxSysName);
            device_v1v2_charSetChecker.RegisterTextBox(textBoxSysLocation);
            device_v1v2_charSetChecker.RegisterTextBox(textBoxSysContact);
            AddValueChecker(device_v1v2_charSetChecker);

            TextBoxValueCharSetChecker device_v1v2_snmp_charSetChecker = new TextBoxValueCharSetChecker(
                CharPatterns.A1); 
            device_v1v2_snmp_charSetChecker.RegisterTextBox(tbxReadCommunity);
            device_v1v2_snmp_charSetChecker.RegisterTextBox(textBoxWriteCommunity);
            AddValueChecker(device_v1v2_snmp_charSetChecker);

            // The culture is read once, during construction; a later change to the thread culture
            // does not redo the layout.
            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Boolean isRightToLeft = currentCulture.TextInfo.IsRightToLeft;
            this.UpdateControlOrientation(isRightToLeft);
        }

        #region DockContent Overrides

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
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        #endregion DockContent Overrides

        protected override SectionEntity InitSectionEntity()
        {
            // Each of the eight panels in flowPanel gets its property key; the radio buttons
            // inside keep their own ON/OFF tags from the designer.
            pnlSNMPv1v2c.Tag = UIProperty.KMWS_SNMP_ENABLED;
            pnlReadCommunity.Tag = UIProperty.KMWS_SNMP_READ_COMMUNITY;
            panelWriteCommunity.Tag = UIProperty.KMWS_SNMP_WRITE_COMMUNITY;
            panelSysContact.Tag = UIProperty.KMWS_SNMP_SYS_CONTACT;
            panelSysName.Tag = UIProperty.KMWS_SNMP_SYS_NAME;
            panelSysLocation.Tag = UIProperty.KMWS_SNMP_SYS_LOCATION;
            panelHP.Tag = UIProperty.KMWS_SNMP_HP_COMPATIBILITY;
            panelTraps.Tag = UIProperty.KMWS_SNMP_AUTH_TRAPS;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Does nothing when isRightToLeft is false, so the designer layout stays.
        /// </summary>
        private void UpdateControlOrientation(Boolean isRightToLeft)
        {
            if (isRightToLeft)
            {
                foreach (Control panel in this.flowPanel.Controls)
                {
                    // Exact type match: subclasses of Panel or Label are skipped. Only labels one
                    // level inside each panel move; text boxes and radio buttons keep their place.
                    if (panel.GetType() == typeof(Panel))
                    {
                        Panel pnlIsRightToLeft = (Panel)panel;
                        foreach (Control control in pnlIsRightToLeft.Controls)
                        {
                            if (control.GetType() == typeof(Label))
                            {
                                Label lblIsRightToLeft = (Label)control;
                                // Right docking pins the caption to its panel's right edge, with
                                // the text in the top-right corner.
                                lblIsRightToLeft.TextAlign = ContentAlignment.TopRight;
                                lblIsRightToLeft.Dock = DockStyle.Right;
                            }
                        }
                    }
                }
            } 
        }
    }
}
