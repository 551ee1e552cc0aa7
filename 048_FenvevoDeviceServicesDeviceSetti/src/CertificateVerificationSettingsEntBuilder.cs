/*
 * Builds a WC3 settings section guarded by a SectionCondition that requires ID 1059575 to have the
 * value "On". InitDependencyProperties runs first and puts hidden entity 5011 into the section's
 * Properties. InitSectionEntity then adds its own entities one at a time through AddProperty.
 * These are a mix of list entities with values IDs, track-bar entities with limit IDs, and plain
 * entities with an access ID only. The section is returned after the last entity, 60386, is added.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class CertificateVerificationSettingsEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition = new SectionCondition(1059575);
            condition.Value = "On";
            sectionEntity.AddCondition(condition);

            // This call comes before every AddProperty call below, so entity 5011 is placed into
            // Properties ahead of every entity this method creates.
            this.InitDependencyProperties(sectionEntity, multiSetStyle);

            // Access IDs follow the entity ID plus 1048576, and values IDs follow the entity ID
            // plus 2097152. For example, 60287 gives 1108863 and 2157439.
            ListPropertyEntity ent60287 = new ListPropertyEntity(60287);
            ent60287.PropertyAccessID = 1108863;
            ent60287.ValuesPropertyId = 2157439;
            sectionEntity.AddProperty(ent60287);

            ListPropertyEntity ent60090 = new ListPropertyEntity(60090);
            ent60090.PropertyAccessID = 1108666;
            ent60090.ValuesPropertyId = 2157242;
            sectionEntity.AddProperty(ent60090);

            // Track-bar limit IDs use the same 2097152 offset as values IDs, so 60088 gives
            // 2157240.
            TrackBarPropertyEntity ent60088 = new TrackBarPropertyEntity(60088);
            ent60088.PropertyAccessID = 1108664;
            ent60088.LimitPropertyId = 2157240;
            sectionEntity.AddProperty(ent60088);

            TrackBarPropertyEntity ent60091 = new TrackBarPropertyEntity(60091);
            ent60091.PropertyAccessID = 1108667;
            ent60091.LimitPropertyId = 2157243;
            sectionEntity.AddProperty(ent60091);

            // Plain entities such as 60092, 60128, 60099, 60103, 60104 and 60129 get only an
            // access ID.
            PropertyEntity ent60092 = new PropertyEntity(60092);
            ent60092.PropertyAccessID = 1108668;
            sectionEntity.AddProperty(ent60092);

            TrackBarPropertyEntity ent60093 = new TrackBarPropertyEntity(60093);
            ent60093.PropertyAccessID = 1108669;
            ent60093.LimitPropertyId = 2157245;
            sectionEntity.AddProperty(ent60093);

            // The AddProperty calls are not in numeric order: 60096 is added between 60093 and
            // 60094, and 60128 is added before 60097. The calls run in the order written.
            ListPropertyEntity ent60096 = new ListPropertyEntity(60096);
            ent60096.PropertyAccessID = 1108672;
            ent60096.ValuesPropertyId = 2157248;
            sectionEntity.AddProperty(ent60096);

            TrackBarPropertyEntity ent60094 = new TrackBarPropertyEntity(60094);
            ent60094.PropertyAccessID = 1108670;
            ent60094.LimitPropertyId = 2157246;
            sectionEntity.AddProperty(ent60094);

            TrackBarPropertyEntity ent60095 = new TrackBarPropertyEntity(60095);
            ent60095.PropertyAccessID = 1108671;
            ent60095.LimitPropertyId = 2157247;
            sectionEntity.AddProperty(ent60095);

            PropertyEntity ent60128 = new PropertyEntity(60128);
            ent60128.PropertyAccessID = 1108704;
            sectionEntity.AddProperty(ent60128);

            ListPropertyEntity ent60097 = new ListPropertyEntity(60097);
            ent60097.PropertyAccessID = 1108673;
            ent60097.ValuesPropertyId = 2157249;
            sectionEntity.AddProperty(ent60097);

            TrackBarPropertyEntity ent60098 = new TrackBarPropertyEntity(60098);
            ent60098.PropertyAccessID = 1108674;
            ent60098.LimitPropertyId = 2157250;
            sectionEntity.AddProperty(ent60098);

            PropertyEntity ent60099 = new PropertyEntity(60099);
            ent60099.PropertyAccessID = 1108675;
            sectionEntity.AddProperty(ent60099);

            TrackBarPropertyEntity ent60100 = new TrackBarPropertyEntity(60100);
            ent60100.PropertyAccessID = 1108676;
            ent60100.LimitPropertyId = 2157252;
            sectionEntity.AddProperty(ent60100);
            // 60103 and 60104 are added before track bars 60101 and 60102.
            PropertyEntity ent60103 = new PropertyEntity(60103);
            ent60103.PropertyAccessID = 1108679;
            sectionEntity.AddProperty(ent60103);

            PropertyEntity ent60104 = new PropertyEntity(60104);
            ent60104.PropertyAccessID = 1108680;
            sectionEntity.AddProperty(ent60104);

            TrackBarPropertyEntity ent60101 = new TrackBarPropertyEntity(60101);
            ent60101.PropertyAccessID = 1108677;
            ent60101.LimitPropertyId = 2157253;
            sectionEntity.AddProperty(ent60101);

            TrackBarPropertyEntity ent60102 = new TrackBarPropertyEntity(60102);
            ent60102.PropertyAccessID = 1108678;
            ent60102.LimitPropertyId = 2157254;
            sectionEntity.AddProperty(ent60102);

            PropertyEntity ent60129 = new PropertyEntity(60129);
            ent60129.PropertyAccessID = 1108705;
            sectionEntity.AddProperty(ent60129);

            ListPropertyEntity ent60266 = new ListPropertyEntity(60266);
            ent60266.PropertyAccessID = 1108842;
            ent60266.ValuesPropertyId = 2157418;
            sectionEntity.AddProperty(ent60266);

            ListPropertyEntity ent60267 = new ListPropertyEntity(60267);
            ent60267.PropertyAccessID = 1108843;
            ent60267.ValuesPropertyId = 2157419;
            sectionEntity.AddProperty(ent60267);


            // 60386 is marked hidden but still gets both an access ID and a values ID.
            ListPropertyEntity ent60386 = new ListPropertyEntity(60386);
            ent60386.PropertyAccessID = 1108962;
            ent60386.ValuesPropertyId = 2157538;
            ent60386.IsInvisible = true;
            sectionEntity.AddProperty(ent60386);

            return sectionEntity;
        }

        /// <summary>
        /// Adds entity 5011 directly to the Properties collection instead of going through
        /// AddProperty. Its access ID, 1053658, does not follow the plus-1048576 pattern: 5011
        /// would give 1053587. Copy it exactly as written. The entity is hidden and flagged
        /// ReadOnlyAvailableInMultiSet.
        /// </summary>
        public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
        {
            ListPropertyEntity ent5011 = new ListPropertyEntity(5011);
            ent5011.PropertyAccessID = 1053658;
            ent5011.IsInvisible = true;
            ent5011.ReadOnlyAvailableInMultiSet = true;
            sectionEntity.Properties.Add(ent5011);

            return;
        }
    }
}
