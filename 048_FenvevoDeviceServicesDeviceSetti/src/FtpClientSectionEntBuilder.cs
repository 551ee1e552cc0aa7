using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// FTP client page for WC3 devices, shown only while setting 1059575 reads "On".
    /// </summary>
    public class FtpClientSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);
            ListPropertyEntity prop5073 = new ListPropertyEntity(5073);
            prop5073.PropertyAccessID = 1053649;
            TrackBarPropertyEntity prop10171=new TrackBarPropertyEntity(10171);
            prop10171.PropertyAccessID=1058747;
            ListPropertyEntity prop10172=new ListPropertyEntity(10172);
            prop10172.PropertyAccessID = 1058748;
            // The array order sets the display order: list, then track bar, then list.
            sectionEntity.AddProperties(new PropertyEntity[]{prop5073,prop10171,prop10172});

            return sectionEntity;
        }

        #endregion
    }
}
