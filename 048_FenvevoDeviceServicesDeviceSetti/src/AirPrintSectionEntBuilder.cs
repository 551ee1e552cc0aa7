using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// AirPrint page for WC3 devices, gated on setting 1059575 being "On".
    /// </summary>
    public class AirPrintSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            // TBLs convert to MFPs configure with enable/disable AirPrint only.
            // Other settings for AirPrint should be issued by default.
            // So make elements invisible.
            SectionCondition conditionAirPrint = new SectionCondition(1059575);
            conditionAirPrint.Value = "On";
            sectionEntity.AddCondition(conditionAirPrint);
            // detect if security settings icon visible
            if (!MultiSetStyle)
            {
                SectionCondition conditionSecurity = new SectionCondition(10351);
                // The security condition only requires the setting to be present.
                conditionSecurity.IsNotNull = true;
                sectionEntity.AddCondition(conditionSecurity);
            }

            ListPropertyEntity prop1 = new ListPropertyEntity(10200);
            prop1.PropertyAccessID = 1058776;
            // The first six entries are invisible and keep their values without showing them.
            prop1.IsInvisible = true;

            ListPropertyEntity prop2 = new ListPropertyEntity(5076);
            prop2.PropertyAccessID = 1053652;
            prop2.IsInvisible = true;

            ListPropertyEntity prop3 = new ListPropertyEntity(10093);
            prop3.PropertyAccessID = 1058669;
            prop3.IsInvisible = true;

            ListPropertyEntity prop4 = new ListPropertyEntity(10017);
            prop4.PropertyAccessID = 1058593;
            prop4.ValuesPropertyId = 2107169;
            prop4.IsInvisible = true;

            ListPropertyEntity prop5 = new ListPropertyEntity(10005);
            prop5.PropertyAccessID = 1058581;
            prop5.IsInvisible = true;

            ListPropertyEntity prop6 = new ListPropertyEntity(10350);
            prop6.PropertyAccessID = 1058926;
            prop6.ValuesPropertyId = 2107502;
            prop6.IsInvisible = true;

            // Properties 10351 to 10354 are the visible ones.
            ListPropertyEntity prop7 = new ListPropertyEntity(10351);
            prop7.PropertyAccessID = 1058927;
            prop7.ValuesPropertyId = 2107503;

            TrackBarPropertyEntity prop8 = new TrackBarPropertyEntity(10352);
            prop8.PropertyAccessID = 1058928;
            prop8.LimitPropertyId = 2107504;
            // A step of 0.000001 lets the track bar move through six decimal places.
            prop8.DecimalStep = 0.000001M;

            TrackBarPropertyEntity prop9 = new TrackBarPropertyEntity(10353);
            prop9.PropertyAccessID = 1058929;
            prop9.LimitPropertyId = 2107505;
            prop9.DecimalStep = 0.000001M;

            TrackBarPropertyEntity prop10 = new TrackBarPropertyEntity(10354);
            prop10.PropertyAccessID = 1058930;
            prop10.LimitPropertyId = 2107506;
            sectionEntity.AddProperties(new PropertyEntity[] { prop1, prop2, prop3, prop4, prop5, prop6, prop7, prop8, prop9, prop10 });

            return sectionEntity;
        }

        #endregion
    }
}
