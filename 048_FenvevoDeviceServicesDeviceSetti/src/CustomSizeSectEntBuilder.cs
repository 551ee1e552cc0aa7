/*
 * Builds the custom paper size section. It adds three conditions on the paper source and media
 * type settings, each checked in multi-set too and read only for its value. These are followed by
 * four track bars and two plain properties. Each track bar has its own access ID and limit ID.
 * MultiSetStyle does not change the result.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;
using Fenvevo.Device.Services.DeviceSettings.Resources;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class CustomSizeSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            // All three conditions set GetValueOnly and carry no Value or IsNotNull test, unlike
            // the conditions in the other builders here.
            SectionCondition scPaperSource1Media = new SectionCondition(5400);
            scPaperSource1Media.IsCheckInMultiset = true;
            scPaperSource1Media.GetValueOnly = true;

            SectionCondition scPaperSource2Media = new SectionCondition(2104166);
            scPaperSource2Media.IsCheckInMultiset = true;
            scPaperSource2Media.GetValueOnly = true;

            SectionCondition scMediaType = new SectionCondition(6125);
            scMediaType.IsCheckInMultiset = true;
            scMediaType.GetValueOnly = true;

            sectionEntity.AddCondition(scPaperSource1Media);
            sectionEntity.AddCondition(scPaperSource2Media);
            sectionEntity.AddCondition(scMediaType);
            

            // 5421 and 6126 get no access ID, while every track bar below gets one.
            PropertyEntity prop5421 = new PropertyEntity(5421);
            PropertyEntity prop6126 = new PropertyEntity(6126);
            TrackBarPropertyEntity prop5405 = new TrackBarPropertyEntity(5405);
            prop5405.PropertyAccessID = 1053981;
            prop5405.LimitPropertyId  = 2104270;

            TrackBarPropertyEntity prop5406 = new TrackBarPropertyEntity(5406);
            prop5406.PropertyAccessID = 1053982;
            prop5406.LimitPropertyId = 2104271;

            TrackBarPropertyEntity prop5407 = new TrackBarPropertyEntity(5407);
            prop5407.PropertyAccessID = 1053983;
            prop5407.LimitPropertyId = 2104272;

            TrackBarPropertyEntity prop5408 = new TrackBarPropertyEntity(5408);
            prop5408.PropertyAccessID = 1053984;
            prop5408.LimitPropertyId = 2104273;
            // The track bars come first in the section even though 5421 and 6126 were created
            // before them.
            sectionEntity.AddProperties(new PropertyEntity[] { prop5405, prop5406, prop5407, prop5408,prop5421,prop6126 });

            return sectionEntity;
        }

        #endregion
    }
}
