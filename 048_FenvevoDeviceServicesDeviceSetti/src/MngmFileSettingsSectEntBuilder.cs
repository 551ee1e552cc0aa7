/*
 * Builds the Management: File settings section, placed under a single section condition. It holds
 * one file-upload restriction list property plus sixteen file-related properties. Most of these
 * are lists with access and values properties, and there are also one track bar with a limit
 * property and two plain entities. The condition is marked GetValueOnly, so in
 * MultiSetFlowController.CheckSection's condition loop it only fetches a value and is never
 * compared against anything.
 */
namespace Fenvevo.Device.Services.DeviceSettings {
    
    /// <summary>
    /// Implementing class for initializing Management: File section.
    /// </summary>
    public class MngmFileSettingsSectEntBuilder : ISectionEntityBuilder {
        
        /// <summary>
        /// Implements ISectionEntityBuilder.InitSectionEntity
        /// </summary>
        /// <see cref="ISectionEntityBuilder.InitSectionEntity"/>
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
            SectionEntity section = new SectionEntity();

            // Operator ID 2104418 has the 2097152 bit set. CheckSection therefore reads it from
            // the destination controller rather than the source, stores the result in the
            // condition's Value, and skips the comparison because of GetValueOnly.
            section.AddCondition(new SectionCondition(2104418){GetValueOnly = true});

            ListPropertyEntity p_91 = new ListPropertyEntity(6766);
            p_91.PropertyAccessID = 1055342;
            p_91.ValuesPropertyId = 2104408;
            ListPropertyEntity p_11 = new ListPropertyEntity(6767);
            p_11.PropertyAccessID = 1055343;
            p_11.ValuesPropertyId = 2104409;
            ListPropertyEntity p_12 = new ListPropertyEntity(6768);
            p_12.PropertyAccessID = 1055344;
            p_12.ValuesPropertyId = 2104410;
            ListPropertyEntity p_13 = new ListPropertyEntity(6781);
            p_13.PropertyAccessID = 1055357;
            p_13.ValuesPropertyId = 2104429;
            // This is the only track bar in the section. Its LimitPropertyId makes
            // LoadPropertyExtendedParams read a two-element range from the device and use it as
            // MinValue and MaxValue.
            TrackBarPropertyEntity p_21 = new TrackBarPropertyEntity(6769);
            p_21.PropertyAccessID = 1055345;
            p_21.LimitPropertyId = 2104411;
            ListPropertyEntity p_22 = new ListPropertyEntity(6770);
            p_22.PropertyAccessID = 1055346;
            p_22.ValuesPropertyId = 2104412;
            ListPropertyEntity p_24 = new ListPropertyEntity(6772);
            p_24.PropertyAccessID = 1055348;
            p_24.ValuesPropertyId = 2104414;
            ListPropertyEntity p_25 = new ListPropertyEntity(6773);
            p_25.PropertyAccessID = 1055349;
            p_25.ValuesPropertyId = 2104415;
            // This is a plain entity, so LoadPropertyExtendedParams matches none of its type
            // branches and only the value and access are loaded.
            PropertyEntity p_27 = new PropertyEntity(6774);
            p_27.PropertyAccessID = 1055350;
            ListPropertyEntity p_28 = new ListPropertyEntity(6775);
            p_28.PropertyAccessID = 1055351;
            p_28.ValuesPropertyId = 2104416;
            PropertyEntity p_29 = new PropertyEntity(6776);
            p_29.PropertyAccessID = 1055352;
            ListPropertyEntity p_2A = new ListPropertyEntity(6778);
            p_2A.PropertyAccessID = 1055354;
            p_2A.ValuesPropertyId = 2104419;
            ListPropertyEntity p_2B = new ListPropertyEntity(6779);
            p_2B.PropertyAccessID = 1055355;
            p_2B.ValuesPropertyId = 2104420;
            ListPropertyEntity p_2C = new ListPropertyEntity(6780);
            p_2C.PropertyAccessID = 1055356;
            p_2C.ValuesPropertyId = 2104421;
            ListPropertyEntity p_2D = new ListPropertyEntity(6777);
            p_2D.PropertyAccessID = 1055353;
            p_2D.ValuesPropertyId = 2104417;
            ListPropertyEntity p_22_1 = new ListPropertyEntity(6771);
            p_22_1.PropertyAccessID = 1055347;
            p_22_1.ValuesPropertyId = 2104413;

            ListPropertyEntity p_file_upload_restrict_capability = new ListPropertyEntity(20100);
            p_file_upload_restrict_capability.PropertyAccessID = 1068676;
            p_file_upload_restrict_capability.ValuesPropertyId = 2117252;

            // The upload restriction is listed first, and the others do not follow creation order:
            // p_22_1 comes straight after p_22, and p_27 comes before p_25. CheckSection visits
            // them in the section's stored order unless priority ordering is enabled.
            section.AddProperties(p_file_upload_restrict_capability, p_91, p_11, p_12, p_13, p_21, p_22, p_22_1, p_27, p_25, p_29, p_28, p_24, p_2A, p_2B, p_2C, p_2D);

            return section;
        }

    }

}
