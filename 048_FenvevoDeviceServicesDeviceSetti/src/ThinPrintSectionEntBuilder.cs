/*
 * Describes the ThinPrint section for WC3 devices. It is shown only when the KMWS mode flag is
 * "On" and the ThinPrint setting itself is present. It holds the ThinPrint switch, the port as a
 * track bar and an over-SSL list.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class ThinPrintSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            //attach generation condition to device
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            // The variable is pointed at a new object only after the first condition has been
            // added, so the section keeps two separate conditions.
            condition = new SectionCondition(UIProperty.KMWS_THINPRINT);
            condition.IsNotNull = true;
            sectionEntity.AddCondition(condition);

            ListPropertyEntity prop10230 = new ListPropertyEntity(UIProperty.KMWS_THINPRINT);
            prop10230.PropertyAccessID = UIProperty.KMWS_THINPRINT_ACCESS;
            TrackBarPropertyEntity prop10231 = new TrackBarPropertyEntity(UIProperty.KMWS_THINPRINT_PORT_NUMBER);
            prop10231.PropertyAccessID = UIProperty.KMWS_THINPRINT_PORT_NUMBER_ACCESS;
            // The port limits come from a _VALUES ID rather than a _RANGE ID.
            prop10231.LimitPropertyId = UIProperty.KMWS_THINPRINT_PORT_NUMBER_VALUES;
            ListPropertyEntity prop10232 = new ListPropertyEntity(UIProperty.KMWS_THINPRINT_OVER_SSL);
            prop10232.PropertyAccessID = UIProperty.KMWS_THINPRINT_OVER_SSL_ACCESS;            
            sectionEntity.AddProperties(new PropertyEntity[] { prop10230, prop10231, prop10232 });

            return sectionEntity;
        }

        #endregion
    }
}
