using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Shows NetBEUI settings only on the WC3Cassiopeia, WC3Saturn and GDI3 generations, which are
    /// combined as flags.
    /// </summary>
    public class NetBeuiSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder 成员

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
            // No ValuesPropertyId is set, so this list does not name a property to load its
            // choices from.
            ListPropertyEntity prop = new ListPropertyEntity(5079);
            prop.PropertyAccessID = 1053655;
            PropertyEntity prop2=new PropertyEntity(10108);
            prop2.PropertyAccessID = 1058684;            
            PropertyEntity prop3 = new PropertyEntity(10109);
            prop3.PropertyAccessID = 1058685;
            sectionEntity.AddProperties(new PropertyEntity[] { prop, prop2, prop3 });
            return sectionEntity;
        }

        #endregion
    }
}
