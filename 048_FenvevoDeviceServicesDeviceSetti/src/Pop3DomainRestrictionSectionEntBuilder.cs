/*
 * Describes the POP3 domain restriction section as two plain properties, the restriction setting
 * and the domain names, each paired with its access ID. No device generation or condition is set,
 * and MultiSetStyle is not read.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class Pop3DomainRestrictionSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            PropertyEntity prop=new PropertyEntity(UIProperty.KMWS_POP3_DOMAIN_RESTRICTION);
            prop.PropertyAccessID = UIProperty.KMWS_POP3_DOMAIN_RESTRICTION_ACCESS;
            PropertyEntity prop2=new PropertyEntity(UIProperty.KMWS_POP3_DOMAIN_NAMES);
            prop2.PropertyAccessID = UIProperty.KMWS_POP3_DOMAIN_NAMES_ACCESS;

            sectionEntity.AddProperties(new PropertyEntity[] { prop, prop2 });
            return sectionEntity;
        }

        #endregion
    }
}
