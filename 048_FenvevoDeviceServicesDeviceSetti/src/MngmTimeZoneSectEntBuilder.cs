/*
 * Builds the time zone section from two list properties, time zone and summer time, each with its
 * own values and access IDs. These are followed by two plain properties whose value and access IDs
 * are both -1. Entries go straight into sectionEntity.Properties instead of through AddProperties.
 * multiSetStyle is not read.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class MngmTimeZoneSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            //add offset hours
            ListPropertyEntity timezone0 = new ListPropertyEntity(UIProperty.SYS_TIMEZONE);
            timezone0.ValuesPropertyId = UIProperty.SYS_TIMEZONE_VALUES;
            timezone0.PropertyAccessID = UIProperty.SYS_TIMEZONE_ACCESS;
            sectionEntity.Properties.Add(timezone0);
            //add offset minutes
            ListPropertyEntity timezone1 = new ListPropertyEntity(UIProperty.SYS_SUMMERTIME);
            timezone1.ValuesPropertyId = UIProperty.SYS_SUMMERTIME_VALUES;
            timezone1.PropertyAccessID = UIProperty.SYS_SUMMERTIME_ACCESS;
            sectionEntity.Properties.Add(timezone1);

            // Both trailing entries share ID -1 and access ID -1, so they cannot be told apart by
            // ID.
            PropertyEntity prop5610 = new PropertyEntity(-1);
            prop5610.PropertyAccessID = -1;
            sectionEntity.Properties.Add(prop5610);
            PropertyEntity prop5611 = new PropertyEntity(-1);
            prop5611.PropertyAccessID = -1;
            sectionEntity.Properties.Add(prop5611);


            return sectionEntity;
        }

        #endregion
    }
}
