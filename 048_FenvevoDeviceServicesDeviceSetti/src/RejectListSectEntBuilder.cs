/*
 * Builds the fax reject-number section, shown only when fax firmware is present. Its one list
 * property holds reject numbers under FAX_REJECTNUMBER and carries FAX_MAXREJECT as its secondary
 * ID.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class RejectListSectEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// Holds the property made by the latest InitSectionEntity call. Each call replaces it.
        /// </summary>
        private ListPropertyEntity propNumbers;      

        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();

            SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
            condition.IsNotNull = true;
            sectionEntity.AddCondition(condition);
            
            propNumbers = new ListPropertyEntity(UIProperty.FAX_REJECTNUMBER);
            propNumbers.PropertyAccessID = UIProperty.FAX_REJECTNUMBER_ACCESS;
            propNumbers.SecondaryPropertyId = UIProperty.FAX_MAXREJECT;
            sectionEntity.AddProperties(new PropertyEntity[] { propNumbers });
            return sectionEntity;
        }

        #endregion
    }
}
