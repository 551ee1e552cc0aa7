/*
 * Edits AirPrint settings: an On/Off pair for AirPrint, an On/Off pair for geolocation, and
 * latitude, longitude and altitude fields. Latitude and longitude are held as integers in
 * millionths of a degree; RenderPropertyValue divides them for display and GetPropertyValue
 * multiplies the field text back. Whether AirPrint can be switched is driven by the related
 * properties in InterSectionalDependence, whose value and availability bitmaps are filled here and
 * read through IsDepPropertyOn. Turning AirPrint on locks its radios, seeds that bitmap, raises a
 * global event and opens the geolocation rows. StartLoading and FinishLoading bracket a load, and
 * geolocation changes made during it do not force AirPrint on.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Messaging;
using System.Linq;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class AirPrintSection : PropSectionControl, ISectionDependency
    {
        /// <summary>
        /// Compared against upper-cased property values, so "on" and "On" both count as on.
        /// </summary>
        private const string ON = "ON";

        /// <summary>
        /// Default identifier for import/export; the SectionId setter may replace it.
        /// </summary>
        private string sectionId = "AirPrintSection";
        private AirPrintSectionEntBuilder sectionEntityBuilder = new AirPrintSectionEntBuilder();
        /// <summary>
        /// Used by radioAirPrintOn_MouseUp to broadcast that AirPrint was switched on.
        /// </summary>
        private readonly IEventManager _eventManager = EventManagerFactory.GetEventManager();
        /// <summary>
        /// True only between StartLoading and FinishLoading; radioGeolocationOn_CheckedChanged
        /// reads it to avoid switching AirPrint on while values are being loaded.
        /// </summary>
        private bool isLoading = false;

        #region Constructor

        public AirPrintSection()
            : base()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection does not exist before that
            // call.
            cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
        }
        #endregion
        #region Properties

        /// <summary>
        /// SectionId property. Used to identify section in import/export.
        /// </summary>
        public override string SectionId
        {
            set { sectionId = value; }
            get { return sectionId; }
        }

        /// <summary>
        /// This is reference to the Panel, which represents the section.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        /// <summary>
        /// This is reference to the Panel with the properties.
        /// </summary>
        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        #endregion
        #region Abstract Methods

        /// <summary>
        /// This function is used to set PropertyIDs of the properties.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            // The geolocation row panels are tagged with their property IDs before the entity is
            // built; pnlAirPrintEnabled gets no tag here.
            pnlGeolocation.Tag = UIProperty.KMWS_AIRPRINT_GEOLOCATION;
            pnlLatitude.Tag = UIProperty.KMWS_AIRPRINT_LATITUDE;
            pnlLongitude.Tag = UIProperty.KMWS_AIRPRINT_LONGITUDE;
            pnlAltitude.Tag = UIProperty.KMWS_AIRPRINT_ALTITUDE;
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// This method should be overrided in derived classes to retrieve properties
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Latitude and longitude are read from the field text in decimal degrees and converted
            // to integer millionths; every other property, altitude included, comes from the base
            // class.
            switch (property.PropertyID)
            {
                //Latitude numeric up down
                case UIProperty.KMWS_AIRPRINT_LATITUDE:
                    // An empty field falls back to the base value instead of parsing.
                    if (String.IsNullOrEmpty(numLatitude.Text))
                        return (base.GetPropertyValue(property));
                    else
                    {
                        // For example "-12.5" becomes -12500000; the (int) cast drops any fraction
                        // below a millionth, and the result is also written back into
                        // property.Value.
                        property.Value =
                            (int)(double.Parse(numLatitude.Text) * 1000000);
                        return (property.Value);
                    }
                //Longitude numeric up down
                case UIProperty.KMWS_AIRPRINT_LONGITUDE:
                    if (String.IsNullOrEmpty(numLongitude.Text))
                        return (base.GetPropertyValue(property));
                    else
                    {
                        property.Value =
                            (int)(double.Parse(numLongitude.Text) * 1000000);
                        return (property.Value);
                    }
                default:
                    return (base.GetPropertyValue(property));
            }
        }

        /// <summary>
        /// This method should be overrided in derived classes to render properties.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            switch (property.PropertyID)
            {
                //AirPrint enabled radio control group
                case UIProperty.KMWS_AIRPRINT_ENABLE:
                    // Nothing is changed when the enable property is not available.
                    if (GetPropertyById(UIProperty.KMWS_AIRPRINT_ENABLE).Available)
                    {
                        bool isAvailable = false;
                        // A zero ValuesBitMap means no values are recorded yet, and only then does
                        // the loop below seed value bits from the related properties.
                        bool isNotNull = InterSectionalDependence.ValuesBitMap == 0;
                        bool isBindedPropertyNotNull = false;

                        // For each related property the availability bit comes from Available in
                        // multi-set style, otherwise from having a non-null value; the value bit
                        // is set true only when the value reads ON.
                        foreach (int controlNumber in InterSectionalDependence.relatedProps)
                        {
                            PropertyEntity qProp = GetPropertyById(controlNumber);
                            isAvailable = MultiSetStyle ? qProp.Available : qProp != null && qProp.Value != null;
                            if (!isBindedPropertyNotNull)
                                isBindedPropertyNotNull = qProp != null && qProp.Value != null;
                            InterSectionalDependence.setValueToAvaliableBitMap(controlNumber, isAvailable);
                            if (isAvailable && isNotNull)
                                InterSectionalDependence.setValueToBitMap(controlNumber,
                                    qProp.Value != null && qProp.Value.ToString().ToUpper().Equals(ON));
                        }
                        // In multi-set style with an empty bitmap and no related property holding
                        // a value, the radios are left as they are.
                        if (isNotNull && MultiSetStyle && !isBindedPropertyNotNull)
                            break;

                        // When the dependency is on, AirPrint is forced On and both radios are
                        // locked; otherwise both are unlocked and Off is checked.
                        if (InterSectionalDependence.IsDepPropertyOn())
                        {
                            radioAirPrintOn.Enabled =
                                radioAirPrintOff.Enabled = false;
                            radioAirPrintOn.Checked = true;
                        }
                        else
                        {
                            radioAirPrintOn.Enabled =
                                radioAirPrintOff.Enabled = true;
                            radioAirPrintOff.Checked = true;
                        }
                    }
                    break;
                case UIProperty.KMWS_AIRPRINT_GEOLOCATION:
                case UIProperty.KMWS_AIRPRINT_LATITUDE:
                case UIProperty.KMWS_AIRPRINT_LONGITUDE:
                case UIProperty.KMWS_AIRPRINT_ALTITUDE:
                    //Converting from millions
                    if (property.PropertyID != UIProperty.KMWS_AIRPRINT_ALTITUDE && property.PropertyID != UIProperty.KMWS_AIRPRINT_GEOLOCATION)
                    {
                        // Stored millionths become degrees before rendering, e.g. 35681236 becomes
                        // 35.681236; geolocation and altitude are rendered unconverted.
                        if (property.Value != null)
                            property.Value = Convert.ToDecimal(Convert.ToDouble(property.Value as int?) / 1000000);
                    }
                    // The base class renders first, so the enable decisions below override
                    // whatever enabled state it applied.
                    base.RenderPropertyValue(property);
                    PropertyEntity geoLocSetting = GetPropertyById(UIProperty.KMWS_AIRPRINT_GEOLOCATION);
                    // Geolocation counts as on when it is available and reads ON, or, in multi-set
                    // style, when it is available but has no common value.
                    bool isParentON = geoLocSetting.Available && geoLocSetting.Value != null && geoLocSetting.Value.ToString().ToUpper().Equals(ON)
                        || MultiSetStyle && geoLocSetting.Available && geoLocSetting.Value == null;

                    // With neither AirPrint radio checked, the row simply follows the geolocation
                    // setting.
                    if ((!radioAirPrintOn.Checked && !radioAirPrintOff.Checked))
                        SetPropertyEnabled(property.PropertyID, isParentON || radioAirPrintOn.Checked);
                    else
                    {
                        bool isGpsRadiosUnchecked = !radioGeolocationOn.Checked && !radioGeolocationOff.Checked;
                        // The geolocation row itself is enabled only while it is available and
                        // AirPrint is On.
                        if (property.PropertyID == geoLocSetting.PropertyID)
                            SetPropertyEnabled(property.PropertyID, geoLocSetting.Available && radioAirPrintOn.Checked);
                             
                        else
                        {
                            // A coordinate row is enabled when geolocation and the dependency are
                            // both on, or when neither geolocation radio is checked and AirPrint
                            // is On.
                            bool isEnabled = isParentON && InterSectionalDependence.IsDepPropertyOn()
                                || (isGpsRadiosUnchecked && radioAirPrintOn.Checked);
                            SetPropertyEnabled(property.PropertyID, isEnabled);
                        }
                    }
                    // Final override: the three coordinate rows stay disabled unless both
                    // Geolocation On and AirPrint On are checked.
                    if (!radioGeolocationOn.Checked || !radioAirPrintOn.Checked)
                    {
                        SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LATITUDE, false);
                        SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LONGITUDE, false);
                        SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_ALTITUDE, false);
                    }
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }
        }

        #endregion

        #region Additional Methods

        /// <summary>
        /// This method creates and adds to m_AdditionalMultiSetPanel
        /// controls that are specific to particular settings only.
        /// For example, some additional radio buttons or checkboxes.
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        #endregion
        
        
        #region ISectionDependency Members

        public override void StartLoading()
        {
            // The flag is set before base.StartLoading so that any CheckedChanged raised during
            // the load sees it.
            isLoading = true;
            base.StartLoading();
            bool isAvailable = false;
            // Only the availability bitmap is refreshed here; value bits are left to
            // RenderPropertyValue and SetInitialBitMask.
            foreach (int controlNumber in InterSectionalDependence.relatedProps)
            {
                PropertyEntity qProp = GetPropertyById(controlNumber);
                isAvailable = MultiSetStyle ? qProp.Available : qProp != null && qProp.Value != null;
                InterSectionalDependence.setValueToAvaliableBitMap(controlNumber, isAvailable);
            }

        }

        public override void FinishLoading()
        {
            base.FinishLoading();
            // Cleared after the base finishes, so changes raised by the load itself stay
            // suppressed.
            isLoading = false;
        }

        /// <summary>
        /// A radio sender enables the coordinates when Geolocation is On or neither radio is
        /// checked; any other sender (a numeric field) ensures both AirPrint and Geolocation end up
        /// On.
        /// </summary>
        private void UpdateGeolocationSettings(object sender)
        {
            if (sender is RadioButton)
            {
                bool isEnabled = (radioGeolocationOn.Checked
                        || !radioGeolocationOn.Checked && !radioGeolocationOff.Checked);
                SetGeoilocationSettingsEnabled(isEnabled, null);
            }
            else
            {
                if (!radioAirPrintOn.Checked && !radioAirPrintOff.Checked)
                {
                    radioAirPrintOn.Checked = true;
                    // A new checked RadioButton is passed because the handler only reads
                    // sender.Checked; the null event args are not used.
                    radioAirPrintOn_MouseUp(new RadioButton {Checked = true}, null);
                }

                if (!radioGeolocationOn.Checked && !radioGeolocationOff.Checked)
                    radioGeolocationOn.Checked = true;
            }
        }

        /// <summary>
        /// A null flag toggles only the coordinate rows; true toggles the geolocation row and
        /// enables the coordinates only if Geolocation On is checked; false toggles the geolocation
        /// row alone. isEnabled is returned unchanged so callers can branch on it.
        /// </summary>
        private bool SetGeoilocationSettingsEnabled(bool isEnabled, bool? isGeolocationEnabledSetting)
        {
            if (isGeolocationEnabledSetting == null)
            {
                SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LATITUDE, isEnabled);
                SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LONGITUDE, isEnabled);
                SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_ALTITUDE, isEnabled);
            }
            else
            {
                if ((bool) isGeolocationEnabledSetting)
                {
                    SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_GEOLOCATION, isEnabled);
                    bool isLocationsSettingsOn = (isEnabled && radioGeolocationOn.Checked);
                    SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LATITUDE, isLocationsSettingsOn);
                    SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_LONGITUDE, isLocationsSettingsOn);
                    SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_ALTITUDE, isLocationsSettingsOn);
                }
                else
                {
                    SetPropertyEnabled(UIProperty.KMWS_AIRPRINT_GEOLOCATION, isEnabled);
                }
            }
            return isEnabled;
        }

        /// <summary>
        /// An empty bitmap is seeded with the fixed mask 26; otherwise every related bit except SSL
        /// is set true and then one entry is put back.
        /// </summary>
        private void SetInitialBitMask()
        {
            if (InterSectionalDependence.ValuesBitMap == 0)
                InterSectionalDependence.ValuesBitMap = 26;
            else
            {
                bool isParentPropOn = InterSectionalDependence.IsPropertyOn(UIProperty.KMWS_SSL_ENABLED);
                // Read before the loop overwrites the bits: with SSL on it keeps the previous IPP
                // bit, otherwise the previous IPPS bit.
                bool isMaskValueToSet = isParentPropOn ? InterSectionalDependence.IsPropertyOn(UIProperty.DEV_NETWORKIPP) : InterSectionalDependence.IsPropertyOn(UIProperty.KMWS_IPPS_ENABLED);

                foreach (var prop in InterSectionalDependence.relatedProps.Where(prop => prop != UIProperty.KMWS_SSL_ENABLED))
                {
                    InterSectionalDependence.setValueToBitMap(prop, true);
                }
                InterSectionalDependence.setValueToBitMap(isParentPropOn ? UIProperty.DEV_NETWORKIPP : UIProperty.KMWS_IPPS_ENABLED, isMaskValueToSet);
                
            }
        }
        #endregion

        /// <summary>
        /// Shared by both geolocation radios and the three numeric fields; turning geolocation on
        /// outside a load also turns AirPrint on.
        /// </summary>
        private void radioGeolocationOn_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGeolocationSettings(sender);
            if (radioGeolocationOn.Checked && !radioAirPrintOn.Checked && !isLoading)
            {
                radioAirPrintOn.Checked = true;
                radioAirPrintOn_MouseUp(new RadioButton { Checked = true }, null);
            }
        }

        private void radioAirPrintOn_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts only for a checked sender, so it runs on user clicks on radioAirPrintOn and on
            // the synthetic calls made elsewhere in this class.
            if ((sender as RadioButton).Checked)
            {
                // Once on, both AirPrint radios are locked, so the user cannot switch AirPrint off
                // from this section.
                radioAirPrintOn.Enabled = radioAirPrintOff.Enabled = false;
                SetInitialBitMask();

                GlobalEventArgs args = new GlobalEventArgs(DeviceNetworkSettingsDlg.AirPrintEventArg);
                _eventManager.FireEvent(DeviceNetworkSettingsDlg.AirPrintEvent, this, args);

                // Passing true as the second argument enables the geolocation row and, if
                // Geolocation On is checked, the coordinate rows.
                SetGeoilocationSettingsEnabled(true, true);
            }
        }

        #region ISectionDependency Members

        public void UpdateDependentProperties(bool isDepCalled)
        {
            PropertyEntity qProp = GetPropertyById(UIProperty.KMWS_AIRPRINT_ENABLE);
            if (qProp.Available)
            {
                // The dependency result both sets the geolocation row's enabled state and chooses
                // the radio state, locked On or unlocked Off.
                if (SetGeoilocationSettingsEnabled(InterSectionalDependence.IsDepPropertyOn(), true))
                {
                    radioAirPrintOn.Enabled = radioAirPrintOff.Enabled = false;
                    radioAirPrintOn.Checked = true;
                }
                else
                {
                    radioAirPrintOn.Enabled = radioAirPrintOff.Enabled = true;
                    radioAirPrintOff.Checked = true;
                }
            }
        }

        #endregion
    }
}
