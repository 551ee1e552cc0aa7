/*
 * Describes the SMTP domain restriction section as two plain properties, the restriction setting
 * and the domain names, each tied to its access ID. No generation or condition is set, and
 * MultiSetStyle is not read.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
    {
        public class SmtpDomainRestrictionSectionEntBuilder : ISectionEntityBuilder
        {
            #region ISectionEntityBuilder Members

            public SectionEntity InitSectionEntity(bool MultiSetStyle)
            {
                SectionEntity sectionEntity = new SectionEntity();
                PropertyEntity prop = new PropertyEntity(UIProperty.KMWS_SMTP_DOMAIN_RESTRICTION);
                prop.PropertyAccessID = UIProperty.KMWS_SMTP_DOMAIN_RESTRICTION_ACCESS;
                PropertyEntity prop2=new PropertyEntity(UIProperty.KMWS_SMTP_DOMAIN_NAMES);
                prop2.PropertyAccessID = UIProperty.KMWS_SMTP_DOMAIN_NAMES_ACCESS;
                sectionEntity.AddProperties(new PropertyEntity[] { prop,prop2 });
                return sectionEntity;
            }

            #endregion
        }
    }
