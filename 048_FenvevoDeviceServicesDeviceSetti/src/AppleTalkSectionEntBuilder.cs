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
            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            ListPropertyEntity prop5077 = new ListPropertyEntity(5077);
            prop5077.PropertyAccessID = 1053653;
            PropertyEntity prop10102=new PropertyEntity(10102);
            prop10102.PropertyAccessID = 1058678;
            PropertyEntity prop10103=new PropertyEntity(10103);
            prop10103.PropertyAccessID = 1058679;

            sectionEntity.AddProperties(new PropertyEntity[] { prop5077, prop10102, prop10103 });
            return sectionEntity;
        }

        #endregion
    }
}
