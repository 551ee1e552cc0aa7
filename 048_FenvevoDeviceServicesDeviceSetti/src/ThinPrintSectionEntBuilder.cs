using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// ThinPrint page for WC3 devices. It needs setting 1059575 to be "On" and 10230 to carry a
    /// value.
    /// </summary>
    public class ThinPrintSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            //attach generation condition to device
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            // The variable is reused, but both conditions are already added.
            condition = new SectionCondition(10230);
            condition.IsNotNull = true;
            sectionEntity.AddCondition(condition);

            ListPropertyEntity prop10230 = new ListPropertyEntity(10230);
            prop10230.PropertyAccessID = 1058806;
            TrackBarPropertyEntity prop10231 = new TrackBarPropertyEntity(10231);
            prop10231.PropertyAccessID = 1058807;
            prop10231.LimitPropertyId = 2107383;
            ListPropertyEntity prop10232 = new ListPropertyEntity(10232);
            prop10232.PropertyAccessID = 1058808;            
            sectionEntity.AddProperties(new PropertyEntity[] { prop10230, prop10231, prop10232 });

            return sectionEntity;
        }

        #endregion
    }
}
