using System;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// The control provides a functionality for changing properties of the given section.
    /// </summary>
    public partial class PrintQuality : PropSectionControl
    {
        private string sectionId = "Print quality";

        /// <summary>
        /// Sets section entity builder.
        /// </summary>
        private PrintQualitySectEntBuilder sectionEntityBuilder = new PrintQualitySectEntBuilder();

        /// <summary>
        /// Initializes a new instance of the PrintQuality.
        /// </summary>
        public PrintQuality()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Handles expansion of the collapsible section panel.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }

        /// <summary>
        /// Gets or sets the section identifier.
        /// </summary>
        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// Gets the section panel which size is modified depending on
        /// a quantity of additional panels attached.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        /// <summary>
        /// Gets the panel that contains property panels.
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Initializes a section entity.
        /// </summary>
        /// <returns>Section entity.</returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's Tag holds the property ID it displays; these IDs must match the ones
            // used in RenderPropertyValue and UpdateTonnerSaveLevel.
            this.pnlEcoPrint.Tag = UIProperty.PRN_ECO_PRINT;      this.pnlEcoPrintLevel.Tag = UIProperty.PRN_ECO_PRINT_LEVEL; 
            this.pnlResolution.Tag = UIProperty.PRN_RESOLUTION;    this.panelTone.Tag = UIProperty.PRN_TONE;        this.pnlKir.Tag = UIProperty.PRN_KIR;
            this.panelGlossMode.Tag = UIProperty.PRN_GLOSS_MODE;   this.panelColorMode.Tag = UIProperty.PRN_COLOR_MODE;

            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }
 
        /// <summary>
        /// Renders a property value on a form.
        /// </summary>
        /// <param name="property">Property entity to show.</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
             if( property.PropertyID == UIProperty.PRN_GLOSS_MODE && property.Value != null)
             {
                 // Device gloss values "Low" and "High" are rewritten to the display values "Off"
                 // and "On" before rendering; any other value passes through unchanged.
                 if (property.Value.ToString() == "Low")
                 {
                     property.Value = "Off";
                 }
                 else if (property.Value.ToString() == "High")
                 {
                     property.Value = "On";
                 }  
             }
             else if( property.PropertyID == UIProperty.PRN_COLOR_MODE && property.Value != null && property.Value.ToString() == "Color")
             {
                 // Only the colour-mode value "Color" is renamed for display; other colour modes
                 // render as received.
                 property.Value = "Mode Color";
             }
             else if (property.PropertyID == UIProperty.PRN_ECO_PRINT_LEVEL)
             {
                 // The level must be rendered before its enabled state is recomputed, otherwise
                 // the refresh would act on the previous value.
                 base.RenderPropertyValue(property);
                 this.UpdateTonnerSaveLevel();
                 return;
             }       

             base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Sets an additional multiset panel.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Changing economy printing re-evaluates whether the economy level can be edited.
        /// </summary>
        private void ComboBoxEcoPrintSelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateTonnerSaveLevel();
        }

        private void UpdateTonnerSaveLevel()
        {
            // Nothing changes when the level property is missing or not available, so the level's
            // enabled state depends on economy printing only when the device offers that setting.
            PropertyEntity levelProperty = GetPropertyById(UIProperty.PRN_ECO_PRINT_LEVEL);

            // проверяем нужно вообще в таком раскладе редактировать этот параметр или нет
            if (levelProperty != null && levelProperty.Available)
            {
                PropertyPanelDescription levelProeprtyPanelDescr = GetPropertyPanelDescription(UIProperty.PRN_ECO_PRINT_LEVEL);

                if (levelProeprtyPanelDescr != null)
                {
                    // A null selection counts as "On", so the level stays editable until economy
                    // printing is explicitly set to something other than "On".
                    bool enableState = cmbEcoPrint.SelectedValue == null || cmbEcoPrint.SelectedValue.ToString().Equals("On");
                    SetPropertyEnabled(UIProperty.PRN_ECO_PRINT_LEVEL, enableState);
                }
            }
        }

    }
}
