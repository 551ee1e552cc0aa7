using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// Lists the two POP3 domain restriction settings with no generation or condition.
    /// </summary>
    public class Pop3DomainRestrictionSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            PropertyEntity prop=new PropertyEntity(10132);
            prop.PropertyAccessID = 1058708;
            PropertyEntity prop2=new PropertyEntity(10133);
            prop2.PropertyAccessID = 1058709;

            // Both properties are added in one call, so their order in the array is their order on
            // the page.
            sectionEntity.AddProperties(new PropertyEntity[] { prop, prop2 });
            return sectionEntity;
        }

        #endregion
    }
}
