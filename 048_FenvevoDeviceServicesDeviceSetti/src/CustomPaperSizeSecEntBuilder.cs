/*
 * Builds a WC3 section of one list entity and two track-bar entities. It is guarded by a condition
 * that UIProperty.XML_IS_KMWS_MODE has the value "On". InitDependencyProperties runs first and
 * adds a value-only condition on 60328. It then takes one of two exclusive paths. The single-set
 * path adds hidden dependency entities. The multi-set path adds value-only conditions that stand
 * for those same entities.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class CustomPaperSizeSecEntBuilder : IDependencySectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity secEnt = new SectionEntity();
            secEnt.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition1 = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition1.Value = "On";
            secEnt.AddCondition(condition1);

            // Pass the same flag here; only one of the two branches in InitDependencyProperties
            // runs for any given value.
            this.InitDependencyProperties(secEnt, MultiSetStyle);

            ListPropertyEntity ent60328 = new ListPropertyEntity(60328);
            ent60328.PropertyAccessID = 1108904;
            ent60328.ValuesPropertyId = 2157480;

            // Track-bar access and limit IDs are the entity ID plus 1048576 and plus 2097152, so
            // 60330 gives 1108906 and 2157482.
            TrackBarPropertyEntity ent60330 = new TrackBarPropertyEntity(60330);
            ent60330.PropertyAccessID = 1108906;
            ent60330.LimitPropertyId = 2157482;

            TrackBarPropertyEntity ent60331 = new TrackBarPropertyEntity(60331);
            ent60331.PropertyAccessID = 1108907;
            ent60331.LimitPropertyId = 2157483;

            secEnt.AddProperties(new PropertyEntity[] { ent60328,ent60330, ent60331 });

            return secEnt;
        }

        /// <summary>
        /// Condition 60328 uses the entity ID of the list entity created in InitSectionEntity, not
        /// its access ID.
        /// </summary>
        public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
        {

            SectionCondition condition_1 = new SectionCondition(60328);
            condition_1.GetValueOnly = true;
            sectionEntity.AddCondition(condition_1);

            // Single-set branch: adds hidden 60184, then 60334, 60336, 60335 and 60337, in that
            // order, directly to Properties. None of them has an access ID or a values ID.
            if (!multiSet)
            {
                ListPropertyEntity dependencyProperty_60184 = new ListPropertyEntity(60184);
                dependencyProperty_60184.IsInvisible = true;
                sectionEntity.Properties.Add(dependencyProperty_60184);

                // The variable suffixes 714 to 717 do not line up with the IDs; go by the
                // constructor arguments.
                ListPropertyEntity dependencyProperty_714 = new ListPropertyEntity(60334);
                ListPropertyEntity dependencyProperty_717 = new ListPropertyEntity(60336);
                ListPropertyEntity dependencyProperty_715 = new ListPropertyEntity(60335);
                ListPropertyEntity dependencyProperty_716 = new ListPropertyEntity(60337);
                sectionEntity.Properties.Add(dependencyProperty_714);
                sectionEntity.Properties.Add(dependencyProperty_717);
                sectionEntity.Properties.Add(dependencyProperty_715);
                sectionEntity.Properties.Add(dependencyProperty_716);
            }

            // Multi-set branch: adds value-only conditions 2157486 to 2157489. Each one is an ID
            // from 60334 to 60337 plus 2097152; for example, 60334 gives 2157486.
            if (multiSet)
            {
                SectionCondition condition_2 = new SectionCondition(2157486);
                condition_2.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2);

                SectionCondition condition_3 = new SectionCondition(2157487);
                condition_3.GetValueOnly = true;
                sectionEntity.AddCondition(condition_3);

                SectionCondition condition_4 = new SectionCondition(2157488);
                condition_4.GetValueOnly = true;
                sectionEntity.AddCondition(condition_4);

                SectionCondition condition_5 = new SectionCondition(2157489);
                condition_5.GetValueOnly = true;
                sectionEntity.AddCondition(condition_5);
            }
            return;
        }
    }
}
