/*
 * Describes the NetBEUI section for Cassiopeia and Saturn WC3 devices and for GDI3 devices. It
 * holds a protocol switch list plus workgroup and comment properties, and adds no section
 * conditions.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class NetBeuiSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder 成员

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            // The three generations are OR-ed into a single DeviceGeneration value.
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
            ListPropertyEntity prop = new ListPropertyEntity(UIProperty.DEV_NETWORKNETBEUI);
            prop.PropertyAccessID = UIProperty.DEV_NETWORKNETBEUI_ACCESS;
            PropertyEntity prop2=new PropertyEntity(UIProperty.KMWS_NETBEUI_WORKGROUP);
            prop2.PropertyAccessID = UIProperty.KMWS_NETBEUI_WORKGROUP_ACCESS;            
            PropertyEntity prop3 = new PropertyEntity(UIProperty.KMWS_NETBEUI_COMMENT);
            prop3.PropertyAccessID = UIProperty.KMWS_NETBEUI_COMMENT_ACCESS;
            sectionEntity.AddProperties(new PropertyEntity[] { prop, prop2, prop3 });
            return sectionEntity;
        }

        #endregion
    }
}
