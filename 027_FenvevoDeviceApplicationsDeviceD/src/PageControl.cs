/*
 * A collapsible section of page settings (duplex, copies, orientation, reduction print) that plugs
 * into the PropSectionControl base through overrides. The constructor builds the designer controls
 * and hooks the section's expanding event. InitSectionEntity tags panels with property IDs and
 * delegates entity creation to PageControlSectEntBuilder, passing the current MultiSetStyle.
 * RenderPropertyValue intercepts the two duplex properties and passes every other property to the
 * base.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// Control Collapsible section for PageControle (Duplex, Copy, Orient)
    /// </summary>
    public partial class PageControl : PropSectionControl
    {
        /// <summary>
        /// Identificator PageControl
        /// </summary>
        private string sectionId;
        private PageControlSectEntBuilder sectionEntityBuilder;
        /// <summary>
        /// Constructor
        /// </summary>
        public PageControl()
        {
            sectionId = "Page control";
            this.sectionEntityBuilder = new PageControlSectEntBuilder();
            InitializeComponent();
            // Must follow InitializeComponent, because cpnlSection is created there and would
            // still be null before it.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }
        #region Base Members

        /// <summary>
        /// Identificator of section
        /// </summary>
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        /// <summary>
        /// To get Conane Panel
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// To get Flow Panel
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Initialize of instance of SectionEntity
        /// </summary>
        /// <returns>SectionEntity</returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each Tag holds the panel's property ID as an int, linking that panel to a property.
            pnlDuplex.Tag = ((int)PropertyEnum.ePROP_DEFAULT_DUPLEX_TYPE);
            pnlCopies.Tag = ((int)PropertyEnum.ePROP_DEFAULT_COPIES);
            pnlOrientation.Tag = ((int)PropertyEnum.ePROP_ORIENTATION_TYPE);
            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        /// <summary>
        /// To show values in active panels
        /// </summary>
        /// <param name="property">PropertyEntity</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            switch (property.PropertyID) {
                // The value "Yes" enables the duplex panel and any other string disables it. A
                // null or non-string value leaves Enabled unchanged. Either way the property is
                // marked rendered without calling the base.
                case (int)PropertyEnum.ePROP_ENABLE_DUPLEX:
                    String duplexValue = property.Value as String;
                    if (duplexValue != null)
                        pnlDuplex.Enabled = duplexValue.Equals("Yes");
                    property.IsPropertyRendered = true;
                    break;
                case (int)PropertyEnum.ePROP_DEFAULT_DUPLEX_TYPE:
                    base.RenderPropertyValue(property);
                    // This overrides any earlier ENABLE_DUPLEX result, so whichever of the two
                    // duplex properties renders last decides pnlDuplex.Enabled.
                    pnlDuplex.Enabled = MultiSetStyle;
                    break;
                default:
                base.RenderPropertyValue(property);
                break;
            }
        }

        /// <summary>
        /// Additional PropSectionControl in MultiSet
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
        #endregion
    }
}
