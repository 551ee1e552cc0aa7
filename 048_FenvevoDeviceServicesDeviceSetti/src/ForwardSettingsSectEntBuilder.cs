/*
 * Builds a section of six reply and forwarding properties, guarded by a condition that requires id
 * 5020 to be non-null; MultiSetStyle is ignored. Access ids run from 1054756 to 1054761, each the
 * property id plus 1048576.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class ForwardSettingsSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder メンバ
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            SectionCondition jobAckCondition =
                new SectionCondition( 5020);

            jobAckCondition.IsNotNull = true;

            sec.AddCondition(jobAckCondition);

            ListPropertyEntity forwardActions =
                new ListPropertyEntity( 6180);
            forwardActions.PropertyAccessID = 1054756;
            forwardActions.ValuesPropertyId = 2104211;

            ListPropertyEntity replyContents =
                new ListPropertyEntity( 6181);
            replyContents.PropertyAccessID =
                1054757;
            replyContents.ValuesPropertyId = 2104212;

            ListPropertyEntity manualReply = new ListPropertyEntity( 6182);
            manualReply.PropertyAccessID = 1054758;
            manualReply.ValuesPropertyId = 2104213;

            // replyInterval and maxLineMess are created as ListPropertyEntity but held as
            // PropertyEntity, so only PropertyAccessID is set on them and they get no
            // ValuesPropertyId.
            PropertyEntity replyInterval = new ListPropertyEntity( 6183);
            replyInterval.PropertyAccessID = 1054759;

            PropertyEntity maxLineMess =
                new ListPropertyEntity( 6184);
            maxLineMess.PropertyAccessID = 1054760;

            ListPropertyEntity msMailAddr =
                new ListPropertyEntity( 6185);
            msMailAddr.PropertyAccessID =
                1054761;
            msMailAddr.ValuesPropertyId = 2104216;

            // The six entities go to the section in the same order they were created.
            sec.AddProperties(new PropertyEntity[] {
                forwardActions, replyContents, manualReply,
                replyInterval, maxLineMess, msMailAddr
            });

            return sec;
        }
        #endregion
    }
}
