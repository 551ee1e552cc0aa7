/*
 * Returns a SectionEntity built from fourteen entries added one at a time through AddProperty, in
 * the order written. DeviceGeneration is not set and MultiSetStyle is not read, so both styles get
 * the same section.
 */
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class WiFiDirectSettingsSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity val = new SectionEntity();
            // 60285 is the only hidden entry and is added first. Its ids follow the usual offsets
            // (1108861 and 2157437).
            val.AddProperty(new ListPropertyEntity(60285)
            {
                PropertyAccessID = 1108861,
                ValuesPropertyId = 2157437,
                IsInvisible = true
            });
            val.AddProperty(new ListPropertyEntity(10410)
            {
                PropertyAccessID = 1058986,
                ValuesPropertyId = 2107562
            });
            val.AddProperty(new PropertyEntity(10411)
            {
                PropertyAccessID = 1058987
            });
            // 10418 and 10419 come right after 10411 and ahead of 10412, so id order does not
            // decide where an entry lands.
            val.AddProperty(new PropertyEntity(10418)
            {
                PropertyAccessID = 1058994
            });
            val.AddProperty(new PropertyEntity(10419)
            {
                PropertyAccessID = 1058995
            });
            val.AddProperty(new PropertyEntity(10412)
            {
                PropertyAccessID = 1058988
            });
            val.AddProperty(new ListPropertyEntity(10413)
            {
                PropertyAccessID = 1058989,
                ValuesPropertyId = 2107565
            });
            val.AddProperty(new ListPropertyEntity(10414)
            {
                PropertyAccessID = 1058990,
                ValuesPropertyId = 2107566
            });
            // 10415 to 10417 are three track bars, each with a LimitPropertyId at property id +
            // 2097152 (10415 → 2107567), like the two in ProxyServerSettingsSectionEntBuilder.
            val.AddProperty(new TrackBarPropertyEntity(10415)
            {
                PropertyAccessID = 1058991,
                LimitPropertyId = 2107567
            });
            val.AddProperty(new TrackBarPropertyEntity(10416)
            {
                PropertyAccessID = 1058992,
                LimitPropertyId = 2107568
            });
            val.AddProperty(new TrackBarPropertyEntity(10417)
            {
                PropertyAccessID = 1058993,
                LimitPropertyId = 2107569
            });
            val.AddProperty(new PropertyEntity(10468)
            {
                PropertyAccessID = 1059044
            });
            // 60191 and 60202 close the section as lists whose values ids follow the same +
            // 2097152 offset (60191 → 2157343).
            val.AddProperty(new ListPropertyEntity(60191)
            {
                PropertyAccessID = 1108767,
                ValuesPropertyId = 2157343
            });
            val.AddProperty(new ListPropertyEntity(60202)
            {
                PropertyAccessID = 1108778,
                ValuesPropertyId = 2157354
            });
            return val;
        }
    }
}
