using Fenvevo.Device.Services.DeviceSettings.Resources;
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
    /// <summary>
    /// Builds the report settings page, shown only for the WC3 generation and only while setting
    /// 1059575 reads "On".
    /// </summary>
    public sealed class ReportEntityBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);

            // The properties repeat in a five-step pattern (plain, plain, list, list or track
            // bar), and each access ID is the property ID plus 1048576, e.g. 30500 + 1048576 =
            // 1079076.
            PropertyEntity prop30500 = new PropertyEntity(30500);
            prop30500.PropertyAccessID = 1079076;
            sectionEntity.AddProperty(prop30500);

            PropertyEntity prop30501 = new PropertyEntity(30501);
            prop30501.PropertyAccessID = 1079077;
            sectionEntity.AddProperty(prop30501);

            // List entries take their choices from a values property; here 30502 maps to 2127654,
            // which is 30502 + 2097152.
            ListPropertyEntity prop30502 = new ListPropertyEntity(30502);
            prop30502.PropertyAccessID = 1079078;
            prop30502.ValuesPropertyId = 2127654;
            sectionEntity.AddProperty(prop30502);

            // Track bars read their range from a limit property, following the same offset: 30503
            // + 2097152 = 2127655.
            TrackBarPropertyEntity prop30503 = new TrackBarPropertyEntity(30503);
            prop30503.PropertyAccessID = 1079079;
            prop30503.LimitPropertyId = 2127655;
            sectionEntity.AddProperty(prop30503);

            // The order of AddProperty calls is the order the page lists the settings, so new
            // entries belong where they should appear.
            ListPropertyEntity prop30504 = new ListPropertyEntity(30504);
            prop30504.PropertyAccessID = 1079080;
            prop30504.ValuesPropertyId = 2127656;
            sectionEntity.AddProperty(prop30504);

            ListPropertyEntity prop30505 = new ListPropertyEntity(30505);
            prop30505.PropertyAccessID = 1079081;
            prop30505.ValuesPropertyId = 2127657;
            sectionEntity.AddProperty(prop30505);

            PropertyEntity prop30506 = new PropertyEntity(30506);
            prop30506.PropertyAccessID = 1079082;
            sectionEntity.AddProperty(prop30506);

            PropertyEntity prop30507 = new PropertyEntity(30507);
            prop30507.PropertyAccessID = 1079083;
            sectionEntity.AddProperty(prop30507);

            ListPropertyEntity prop30508 = new ListPropertyEntity(30508);
            prop30508.PropertyAccessID = 1079084;
            prop30508.ValuesPropertyId = 2127660;
            sectionEntity.AddProperty(prop30508);

            TrackBarPropertyEntity prop30509 = new TrackBarPropertyEntity(30509);
            prop30509.PropertyAccessID = 1079085;
            prop30509.LimitPropertyId = 2127661;
            sectionEntity.AddProperty(prop30509);

            ListPropertyEntity prop30510 = new ListPropertyEntity(30510);
            prop30510.PropertyAccessID = 1079086;
            prop30510.ValuesPropertyId = 2127662;
            sectionEntity.AddProperty(prop30510);

            PropertyEntity prop30511 = new PropertyEntity(30511);
            prop30511.PropertyAccessID = 1079087;
            sectionEntity.AddProperty(prop30511);

            PropertyEntity prop30512 = new PropertyEntity(30512);
            prop30512.PropertyAccessID = 1079088;
            sectionEntity.AddProperty(prop30512);

            ListPropertyEntity prop30513 = new ListPropertyEntity(30513);
            prop30513.PropertyAccessID = 1079089;
            prop30513.ValuesPropertyId = 2127665;
            sectionEntity.AddProperty(prop30513);

            TrackBarPropertyEntity prop30514 = new TrackBarPropertyEntity(30514);
            prop30514.PropertyAccessID = 1079090;
            prop30514.LimitPropertyId = 2127666;
            sectionEntity.AddProperty(prop30514);

            ListPropertyEntity prop30515 = new ListPropertyEntity(30515);
            prop30515.PropertyAccessID = 1079091;
            prop30515.ValuesPropertyId = 2127667;
            sectionEntity.AddProperty(prop30515);

            PropertyEntity prop30516 = new PropertyEntity(30516);
            prop30516.PropertyAccessID = 1079092;
            sectionEntity.AddProperty(prop30516);

            PropertyEntity prop30517 = new PropertyEntity(30517);
            prop30517.PropertyAccessID = 1079093;
            sectionEntity.AddProperty(prop30517);

            ListPropertyEntity prop30518 = new ListPropertyEntity(30518);
            prop30518.PropertyAccessID = 1079094;
            prop30518.ValuesPropertyId = 2127670;
            sectionEntity.AddProperty(prop30518);

            TrackBarPropertyEntity prop30519 = new TrackBarPropertyEntity(30519);
            prop30519.PropertyAccessID = 1079095;
            prop30519.LimitPropertyId = 2127671;
            sectionEntity.AddProperty(prop30519);

            // The section is built fresh on each call, and multiSetStyle does not change its
            // content.
            return sectionEntity;
        }

        #endregion
    }
}
