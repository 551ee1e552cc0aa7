/*
 * Builds a five-property transmission section guarded by a non-null condition on id 5020, without
 * setting DeviceGeneration. Access ids are the property id plus 1048576, e.g. 6155 + 1048576 =
 * 1054731.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class TransmitSettingsSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder メンバ

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sec = new SectionEntity();

            SectionCondition isConditionMet =
                new SectionCondition( 5020);

            isConditionMet.IsNotNull = true;

            sec.AddCondition(isConditionMet);

            // Values ids rise with the property id: 6155 through 6158 map to 2104189 through
            // 2104192.
            ListPropertyEntity bandWidth = new ListPropertyEntity( 6155);
            bandWidth.PropertyAccessID = 1054731;
            bandWidth.ValuesPropertyId = 2104189;

            // highCompressLevel (6157) is created before pdfCompressLevel (6156), and the add
            // array keeps that order.
            ListPropertyEntity highCompressLevel =
                new ListPropertyEntity( 6157);
            highCompressLevel.PropertyAccessID =
                1054733;
            highCompressLevel.ValuesPropertyId = 2104191;

            ListPropertyEntity pdfCompressLevel =
                new ListPropertyEntity( 6156);
            pdfCompressLevel.PropertyAccessID =
                1054732;
            pdfCompressLevel.ValuesPropertyId = 2104190;

            ListPropertyEntity prioritizeAccuracy =
                new ListPropertyEntity( 6158);
            prioritizeAccuracy.PropertyAccessID =
                1054734;
            prioritizeAccuracy.ValuesPropertyId = 2104192;

            TrackBarPropertyEntity ocrRejectionPer =
                new TrackBarPropertyEntity( 6159);
            ocrRejectionPer.PropertyAccessID =
                1054735;
            // The limit id is only assigned in multi-set style; otherwise ocrRejectionPer keeps
            // whatever LimitPropertyId its constructor leaves.
            if (MultiSetStyle)
                ocrRejectionPer.LimitPropertyId = 2104193;

            sec.AddProperties(new PropertyEntity[] {
                bandWidth, highCompressLevel, pdfCompressLevel,
                prioritizeAccuracy, ocrRejectionPer
            });

            return sec;
        }

        #endregion
    }
}
