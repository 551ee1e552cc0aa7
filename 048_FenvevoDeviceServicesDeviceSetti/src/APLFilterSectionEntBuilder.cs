/*
 * Builds a WC3 settings section from five list entities and two plain entities and returns it.
 * Each call creates a new SectionEntity, and the builder keeps no fields between calls.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class APLFilterSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle )
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3;

          // Each access ID here is the entity ID plus 1048576, and each values ID is the entity ID
          // plus 2097152. For example, 60697 gives 1109273 and 2157849.
          ListPropertyEntity ent60697 = new ListPropertyEntity(60697);
          ent60697.PropertyAccessID = 1109273;
          ent60697.ValuesPropertyId = 2157849;

          ListPropertyEntity ent60698 = new ListPropertyEntity(60698);
          ent60698.PropertyAccessID = 1109274;
          ent60698.ValuesPropertyId = 2157850;

          ListPropertyEntity ent60699 = new ListPropertyEntity(60699);
          ent60699.PropertyAccessID = 1109275;
          ent60699.ValuesPropertyId = 2157851;

          ListPropertyEntity ent60700 = new ListPropertyEntity(60700);
          ent60700.PropertyAccessID = 1109276;
          ent60700.ValuesPropertyId = 2157852;

          ListPropertyEntity ent60701 = new ListPropertyEntity(60701);
          ent60701.PropertyAccessID = 1109277;
          ent60701.ValuesPropertyId = 2157853;

          // The two plain entities, 60702 and 60703, carry an access ID but no values ID.
          PropertyEntity ent60702 = new PropertyEntity(60702);
          ent60702.PropertyAccessID = 1109278;

          PropertyEntity ent60703 = new PropertyEntity(60703);
          ent60703.PropertyAccessID = 1109279;

          // All seven entities are handed over in one array, in ascending ID order.
          secEnt.AddProperties(new PropertyEntity[] { ent60697, ent60698, ent60699, ent60700, ent60701, ent60702, ent60703 });
          return secEnt;
          }
    }
}
