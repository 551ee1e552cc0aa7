/*
 * Builds the AirPrint section for WC3 devices. The section is shown only when the KMWS mode flag
 * reads "On", and in single-set style also only when the geolocation setting is present. Ten
 * properties are added in a fixed order. The first six (SSL, IPP, IPPS, auto IP, Bonjour and
 * AirPrint enable) are marked invisible, so they travel with the section without being displayed.
 * Geolocation and the three coordinate track bars stay visible.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class AirPrintSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        /// <summary>
        /// MultiSetStyle only decides whether the geolocation presence condition is added. The
        /// property list is identical in both styles.
        /// </summary>
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            // TBLs convert to MFPs configure with enable/disable AirPrint only.
            // Other settings for AirPrint should be issued by default.
            // So make elements invisible.
            SectionCondition conditionAirPrint = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            conditionAirPrint.Value = "On";
            sectionEntity.AddCondition(conditionAirPrint);
            // detect if security settings icon visible
            if (!MultiSetStyle)
            {
                SectionCondition conditionSecurity = new SectionCondition(UIProperty.KMWS_AIRPRINT_GEOLOCATION);
                // The security condition only requires the setting to be present.
                conditionSecurity.IsNotNull = true;
                sectionEntity.AddCondition(conditionSecurity);
            }

            // Each property pairs its value ID with an access ID. List properties that set
            // ValuesPropertyId also name a separate ID for their set of choices.
            ListPropertyEntity prop1 = new ListPropertyEntity(UIProperty.KMWS_SSL_ENABLED);
            prop1.PropertyAccessID = UIProperty.KMWS_SSL_ENABLED_ACCESS;
            prop1.IsInvisible = true;

            ListPropertyEntity prop2 = new ListPropertyEntity(UIProperty.DEV_NETWORKIPP);
            prop2.PropertyAccessID = UIProperty.DEV_NETWORKIPP_ACCESS;
            prop2.IsInvisible = true;

            ListPropertyEntity prop3 = new ListPropertyEntity(UIProperty.KMWS_IPPS_ENABLED);
            prop3.PropertyAccessID = UIProperty.KMWS_IPPS_ENABLED_ACCESS;
            prop3.IsInvisible = true;

            // Auto IP takes XML attribute and parameter IDs, not the _ACCESS and _VALUES IDs used
            // by its neighbours.
            ListPropertyEntity prop4 = new ListPropertyEntity(UIProperty.KMWS_IPV4_AUTO_IP);
            prop4.PropertyAccessID = UIProperty.XML_KMWS_IPV4_AUTO_IP_ATTRIB;
            prop4.ValuesPropertyId = UIProperty.XML_KMWS_IPV4_AUTO_IP_PARAM;
            prop4.IsInvisible = true;

            ListPropertyEntity prop5 = new ListPropertyEntity(UIProperty.KMWS_IPV4_BONJOUR);
            prop5.PropertyAccessID = UIProperty.KMWS_IPV4_BONJOUR_ACCESS;
            prop5.IsInvisible = true;

            ListPropertyEntity prop6 = new ListPropertyEntity(UIProperty.KMWS_AIRPRINT_ENABLE);
            prop6.PropertyAccessID = UIProperty.KMWS_AIRPRINT_ENABLE_ACCESS;
            prop6.ValuesPropertyId = UIProperty.KMWS_AIRPRINT_ENABLE_VALUES;
            prop6.IsInvisible = true;

            ListPropertyEntity prop7 = new ListPropertyEntity(UIProperty.KMWS_AIRPRINT_GEOLOCATION);
            prop7.PropertyAccessID = UIProperty.KMWS_AIRPRINT_GEOLOCATION_ACCESS;
            prop7.ValuesPropertyId = UIProperty.KMWS_AIRPRINT_GEOLOCATION_VALUES;

            TrackBarPropertyEntity prop8 = new TrackBarPropertyEntity(UIProperty.KMWS_AIRPRINT_LATITUDE);
            prop8.PropertyAccessID = UIProperty.KMWS_AIRPRINT_LATITUDE_ACCESS;
            prop8.LimitPropertyId = UIProperty.KMWS_AIRPRINT_LATITUDE_RANGE;
            // A step of 0.000001 gives six decimal places, e.g. a latitude of 35.681236. Longitude
            // below uses the same step.
            prop8.DecimalStep = 0.000001M;

            TrackBarPropertyEntity prop9 = new TrackBarPropertyEntity(UIProperty.KMWS_AIRPRINT_LONGITUDE);
            prop9.PropertyAccessID = UIProperty.KMWS_AIRPRINT_LONGITUDE_ACCESS;
            prop9.LimitPropertyId = UIProperty.KMWS_AIRPRINT_LONGITUDE_RANGE;
            prop9.DecimalStep = 0.000001M;

            // Altitude sets no DecimalStep, so it keeps the TrackBarPropertyEntity default of 0.
            TrackBarPropertyEntity prop10 = new TrackBarPropertyEntity(UIProperty.KMWS_AIRPRINT_ALTITUDE);
            prop10.PropertyAccessID = UIProperty.KMWS_AIRPRINT_ALTITUDE_ACCESS;
            prop10.LimitPropertyId = UIProperty.KMWS_AIRPRINT_ALTITUDE_RANGE;
            // The array order is the order in which the ten properties are added to the section.
            sectionEntity.AddProperties(new PropertyEntity[] { prop1, prop2, prop3, prop4, prop5, prop6, prop7, prop8, prop9, prop10 });

            return sectionEntity;
        }

        #endregion
    }
}
