using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
    {
        /// <summary>
        /// Lists the two SMTP domain restriction settings with no generation or condition.
        /// </summary>
        public class SmtpDomainRestrictionSectionEntBuilder : ISectionEntityBuilder
        {
            #region ISectionEntityBuilder Members

            public SectionEntity InitSectionEntity(bool MultiSetStyle)
            {
                SectionEntity sectionEntity = new SectionEntity();
                PropertyEntity prop = new PropertyEntity(10122);
                prop.PropertyAccessID = 1058698;
                PropertyEntity prop2=new PropertyEntity(10123);
                prop2.PropertyAccessID = 1058699;
                sectionEntity.AddProperties(new PropertyEntity[] { prop,prop2 });
                return sectionEntity;
            }

            #endregion
        }
    }
