/*
 * Describes the AppleTalk network section for WC3 devices, shown only when the KMWS mode flag
 * equals "On". It holds an AppleTalk protocol switch plus printer name and zone name properties.
 * MultiSetStyle is not read, so both styles get the same three properties.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class AppleTalkSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
            SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            // The protocol switch is a list with no ValuesPropertyId. The two names are plain
            // PropertyEntity values tied to their access IDs.
            ListPropertyEntity prop5077 = new ListPropertyEntity(UIProperty.DEV_NETWORKAPPLETALK);
            prop5077.PropertyAccessID = UIProperty.DEV_NETWORKAPPLETALK_ACCESS;
            PropertyEntity prop10102=new PropertyEntity(UIProperty.KMWS_APPLETALK_PRINTER_NAME);
            prop10102.PropertyAccessID = UIProperty.KMWS_APPLETALK_PRINTER_NAME_ACCESS;
            PropertyEntity prop10103=new PropertyEntity(UIProperty.KMWS_APPLETALK_ZONE_NAME);
            prop10103.PropertyAccessID = UIProperty.KMWS_APPLETALK_ZONE_NAME_ACCESS;

            sectionEntity.AddProperties(new PropertyEntity[] { prop5077, prop10102, prop10103 });
            return sectionEntity;
        }

        #endregion
    }
}
