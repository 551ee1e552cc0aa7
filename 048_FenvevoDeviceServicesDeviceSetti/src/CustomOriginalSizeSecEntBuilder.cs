/*
 * Builds a WC3 section of one list entity and two track-bar entities. It is guarded by a condition
 * that UIProperty.XML_IS_KMWS_MODE has the value "On". InitDependencyProperties runs before the
 * visible entities are created. It adds a value-only condition on 60329, then takes one of two
 * exclusive branches. The single-set branch adds hidden dependency list entities. The multi-set
 * branch adds value-only conditions for those same entities.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class CustomOriginalSizeSecEntBuilder : IDependencySectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity secEnt = new SectionEntity();
            secEnt.DeviceGeneration = DeviceGeneration.WC3;

            SectionCondition condition1 = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
            condition1.Value = "On";
            secEnt.AddCondition(condition1);

            // Pass the same flag here; exactly one of the two branches in InitDependencyProperties
            // runs.
            this.InitDependencyProperties(secEnt, MultiSetStyle);

            ListPropertyEntity ent60329 = new ListPropertyEntity(60329);
            ent60329.PropertyAccessID = 1108905;
            ent60329.ValuesPropertyId = 2157481;

            // Track-bar access and limit IDs are the entity ID plus 1048576 and plus 2097152, so
            // 60332 gives 1108908 and 2157484.
            TrackBarPropertyEntity ent60332 = new TrackBarPropertyEntity(60332);
            ent60332.PropertyAccessID = 1108908;
            ent60332.LimitPropertyId = 2157484;

            TrackBarPropertyEntity ent60333 = new TrackBarPropertyEntity(60333);
            ent60333.PropertyAccessID = 1108909;
            ent60333.LimitPropertyId = 2157485;

            secEnt.AddProperties(new PropertyEntity[] { ent60329, ent60332, ent60333});

            return secEnt;
        }

        /// <summary>
        /// Condition 60329 refers to the list entity built in InitSectionEntity by its entity ID,
        /// not by its access ID.
        /// </summary>
        public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
        {
            SectionCondition condition_1 = new SectionCondition(60329);
            condition_1.GetValueOnly = true;
            sectionEntity.AddCondition(condition_1);

            // Single-set branch: adds hidden 60184, then 60338, 60340, 60339 and 60341, in that
            // order, directly to Properties. None of them has an access ID or a values ID.
            if (!multiSet)
            {
                ListPropertyEntity dependencyProperty_60184 = new ListPropertyEntity(60184);
                dependencyProperty_60184.IsInvisible = true;
                sectionEntity.Properties.Add(dependencyProperty_60184);

                // The variable suffixes 718 to 721 do not match the constructor arguments; go by
                // the IDs passed in.
                ListPropertyEntity dependencyProperty_718 = new ListPropertyEntity(60338);
                ListPropertyEntity dependencyProperty_719 = new ListPropertyEntity(60340);
                ListPropertyEntity dependencyProperty_720 = new ListPropertyEntity(60339);
                ListPropertyEntity dependencyProperty_721 = new ListPropertyEntity(60341);
                sectionEntity.Properties.Add(dependencyProperty_718);
                sectionEntity.Properties.Add(dependencyProperty_719);
                sectionEntity.Properties.Add(dependencyProperty_720);
                sectionEntity.Properties.Add(dependencyProperty_721);
            }

            // Multi-set branch: adds value-only conditions 2157490 to 2157493 instead of the
            // entities. Each one is an ID from 60338 to 60341 plus 2097152; for example, 60338
            // gives 2157490.
            if(multiSet)
            {
                SectionCondition condition_2 = new SectionCondition(2157490);
                condition_2.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2);

                SectionCondition condition_3 = new SectionCondition(2157491);
                condition_3.GetValueOnly = true;
                sectionEntity.AddCondition(condition_3);

                SectionCondition condition_4 = new SectionCondition(2157492);
                condition_4.GetValueOnly = true;
                sectionEntity.AddCondition(condition_4);

                SectionCondition condition_5 = new SectionCondition(2157493);
                condition_5.GetValueOnly = true;
                sectionEntity.AddCondition(condition_5);
            }
            return;
        }
    }
}
