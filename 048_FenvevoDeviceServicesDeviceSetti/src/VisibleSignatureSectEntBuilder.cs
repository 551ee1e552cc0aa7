/*
 * Builds a section from six list entities, five plain entities and five track-bar entities, and
 * leaves DeviceGeneration unset. InitDependencyProperties runs after every entity has been created
 * but before AddProperties. In multi-set mode it adds value-only conditions that stand for the
 * five plain entities. In single-set mode it adds nothing.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class VisibleSignatureSectEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle )
          {
          SectionEntity secEnt = new SectionEntity();

          // For example, 60480 gives access ID 1109056 and values ID 2157632.
          ListPropertyEntity ent60480 = new ListPropertyEntity(60480);
          ent60480.PropertyAccessID = 1109056;
          ent60480.ValuesPropertyId = 2157632;

          ListPropertyEntity ent60481 = new ListPropertyEntity(60481);
          ent60481.PropertyAccessID = 1109057;
          ent60481.ValuesPropertyId = 2157633;

          ListPropertyEntity ent60484 = new ListPropertyEntity(60484);
          ent60484.PropertyAccessID = 1109060;
          ent60484.ValuesPropertyId = 2157636;

          ListPropertyEntity ent60486 = new ListPropertyEntity(60486);
          ent60486.PropertyAccessID = 1109062;
          ent60486.ValuesPropertyId = 2157638;

          ListPropertyEntity ent60487 = new ListPropertyEntity(60487);
          ent60487.PropertyAccessID = 1109063;
          ent60487.ValuesPropertyId = 2157639;

          ListPropertyEntity ent60492 = new ListPropertyEntity(60492);
          ent60492.PropertyAccessID = 1109068;
          ent60492.ValuesPropertyId = 2157644;


          // The plain entities 60482, 60483, 60485, 60488 and 60490 are the ones that the
          // multi-set conditions in InitDependencyProperties mirror.
          PropertyEntity ent60482 = new PropertyEntity(60482);
          ent60482.PropertyAccessID = 1109058;
          
          PropertyEntity ent60483 = new PropertyEntity(60483);
          ent60483.PropertyAccessID = 1109059;
          
          PropertyEntity ent60485 = new PropertyEntity(60485);
          ent60485.PropertyAccessID = 1109061;
          
          PropertyEntity ent60488 = new PropertyEntity(60488);
          ent60488.PropertyAccessID = 1109064;
          
          PropertyEntity ent60490 = new PropertyEntity(60490);
          ent60490.PropertyAccessID = 1109066;
      

          // Track bars 60564 to 60566 have no limit ID. Only 60489 and 60491 get one: the entity
          // ID plus 2097152, for example 2157641.
          TrackBarPropertyEntity ent60564 = new TrackBarPropertyEntity(60564);
          ent60564.PropertyAccessID = 1109140;

          TrackBarPropertyEntity ent60565 = new TrackBarPropertyEntity(60565);
          ent60565.PropertyAccessID = 1109141;

          TrackBarPropertyEntity ent60566 = new TrackBarPropertyEntity(60566);
          ent60566.PropertyAccessID = 1109142;

          TrackBarPropertyEntity ent60489 = new TrackBarPropertyEntity(60489);
          ent60489.PropertyAccessID = 1109065;
          ent60489.LimitPropertyId = 2157641;

          TrackBarPropertyEntity ent60491 = new TrackBarPropertyEntity(60491);
          ent60491.PropertyAccessID = 1109067;
          ent60491.LimitPropertyId = 2157643;

          // When MultiSetStyle is true, this adds five conditions to the section before the
          // properties are added. When it is false, the section gets no conditions at all.
          InitDependencyProperties(secEnt, MultiSetStyle);
     
          // The array interleaves track bars with plain entities: 60564, 60482, 60565, 60483,
          // 60566, 60485, 60489, 60488, 60491, 60490.
          secEnt.AddProperties(new PropertyEntity[] { ent60480, ent60481, ent60484, ent60486, ent60487, ent60492, ent60564, ent60482, ent60565, ent60483, ent60566, ent60485, ent60489, ent60488, ent60491, ent60490});
          return secEnt;
          }

        /// <summary>
        /// Only the multi-set branch does anything. Each condition ID is one of the plain entity
        /// IDs plus 2097152; for example, 60482 gives 2157634, and 60490 gives 2157642. If a plain
        /// entity is added or removed, its matching condition here needs the same change.
        /// </summary>
        public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
        {
            if (multiSet)
            {
                // All five conditions set GetValueOnly and no Value, unlike the "On" conditions
                // used in other builders.
                SectionCondition condition_2157634 = new SectionCondition(2157634);
                condition_2157634.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2157634);

                SectionCondition condition_2157635 = new SectionCondition(2157635);
                condition_2157635.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2157635);

                SectionCondition condition_2157637 = new SectionCondition(2157637);
                condition_2157637.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2157637);

                SectionCondition condition_2157640 = new SectionCondition(2157640);
                condition_2157640.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2157640);

                SectionCondition condition_2157642 = new SectionCondition(2157642);
                condition_2157642.GetValueOnly = true;
                sectionEntity.AddCondition(condition_2157642);
            }
            return;
        }
    }
}
