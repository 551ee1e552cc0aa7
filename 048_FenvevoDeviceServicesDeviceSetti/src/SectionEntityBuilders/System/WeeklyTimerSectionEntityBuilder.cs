/*
 * Builds the WC3 weekly timer section, guarded by a condition that expects On for id 1059575, and
 * adds nine properties one by one as they are created, so add order equals creation order.
 * multiSetStyle is ignored. Access ids equal the property id plus 1048576, and values or limit ids
 * the property id plus 2097152, e.g. 30008 yields 1078584 and 2127160.
 */
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    public sealed class WeeklyTimerSectionEntityBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder メンバ
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity section = new SectionEntity();

            section.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition onCondition =
                new SectionCondition( 1059575);

            onCondition.Value = "On";

            section.AddCondition(onCondition);

            // timerMode uses the highest property id, 30008, yet is added first.
            ListPropertyEntity timerMode =
                new ListPropertyEntity( 30008);

            timerMode.PropertyAccessID = 1078584;
            timerMode.ValuesPropertyId = 2127160;

            section.AddProperty(timerMode);

            // Sunday has only a mode entry; Monday and Tuesday pair a mode list with a plain time
            // entry, and Wednesday pairs its mode with two track bars.
            ListPropertyEntity sundayMode =
                new ListPropertyEntity( 30000);

            sundayMode.PropertyAccessID = 1078576;
            sundayMode.ValuesPropertyId = 2127152;

            section.AddProperty(sundayMode);

            ListPropertyEntity mondayMode =
                new ListPropertyEntity( 30001);

            mondayMode.PropertyAccessID = 1078577;
            mondayMode.ValuesPropertyId = 2127153;

            section.AddProperty(mondayMode);

            PropertyEntity mondayTime = new PropertyEntity( 30002);             
            mondayTime.PropertyAccessID = 1078578;

            section.AddProperty(mondayTime);

            ListPropertyEntity tuesdayMode =
                new ListPropertyEntity( 30003);

            tuesdayMode.PropertyAccessID = 1078579;
            tuesdayMode.ValuesPropertyId = 2127155;

            section.AddProperty(tuesdayMode);

            PropertyEntity tuesdayTime = new PropertyEntity( 30004);
            tuesdayTime.PropertyAccessID = 1078580;

            section.AddProperty(tuesdayTime);

            ListPropertyEntity wednesdayMode =
                new ListPropertyEntity( 30005);

            wednesdayMode.PropertyAccessID = 1078581;
            wednesdayMode.ValuesPropertyId = 2127157;

            section.AddProperty(wednesdayMode);

            TrackBarPropertyEntity wednesdayOnAfter =
                new TrackBarPropertyEntity( 30006);

            wednesdayOnAfter.PropertyAccessID = 1078582;
            wednesdayOnAfter.LimitPropertyId = 2127158;

            section.AddProperty(wednesdayOnAfter);

            // This is the only entity in the section with a StepPropertyId; 2127161 is the one id
            // here that the offset does not tie to a property of this section.
            TrackBarPropertyEntity wednesdayOffAfter =
                new TrackBarPropertyEntity( 30007);

            wednesdayOffAfter.PropertyAccessID = 1078583;
            wednesdayOffAfter.LimitPropertyId = 2127159;
            wednesdayOffAfter.StepPropertyId = 2127161;

            section.AddProperty(wednesdayOffAfter);

            return section;
        }
        #endregion
    }
}
