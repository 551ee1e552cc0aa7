/*
 * Builds a section for three device generations from list entities and plain entities. Each access
 * ID is the entity ID plus 1048576, except for 60559, which has the fixed value -2. Values IDs are
 * the entity ID plus 2097152. Everything is passed in a single AddProperties array whose order
 * differs from the declaration order.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class SMBServerSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle)
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

          ListPropertyEntity ent60559 = new ListPropertyEntity(60559);
          // 60559 gets -2 instead of an offset access ID, and it is passed first in the array.
          ent60559.PropertyAccessID = (-2);

          // 60624 and 60625 are declared here but placed at the very end of the array.
          PropertyEntity ent60624 = new PropertyEntity(60624);
          ent60624.PropertyAccessID = 1109200;

          // For example, 60623 gives access ID 1109199 and values ID 2157775. It is passed second,
          // ahead of 60560.
          ListPropertyEntity ent60623 = new ListPropertyEntity(60623);
          ent60623.PropertyAccessID = 1109199;
          ent60623.ValuesPropertyId = 2157775;

          PropertyEntity ent60625 = new PropertyEntity(60625);
          ent60625.PropertyAccessID = 1109201;

          ListPropertyEntity ent60560 = new ListPropertyEntity(60560);
          ent60560.PropertyAccessID = 1109136;
          ent60560.ValuesPropertyId = 2157712;

          // 60562 is declared and passed before 60561.
          ListPropertyEntity ent60562 = new ListPropertyEntity(60562);
          ent60562.PropertyAccessID = 1109138;
          ent60562.ValuesPropertyId = 2157714;

          ListPropertyEntity ent60561 = new ListPropertyEntity(60561);
          ent60561.PropertyAccessID = 1109137;
          ent60561.ValuesPropertyId = 2157713;

          ListPropertyEntity ent60563 = new ListPropertyEntity(60563);
          ent60563.PropertyAccessID = 1109139;
          ent60563.ValuesPropertyId = 2157715;

          ListPropertyEntity ent60716 = new ListPropertyEntity(60716);
          ent60716.PropertyAccessID = 1109292;
          ent60716.ValuesPropertyId = 2157868;

          ListPropertyEntity ent60717 = new ListPropertyEntity(60717);
          ent60717.PropertyAccessID = 1109293;
          ent60717.ValuesPropertyId = 2157869;

          ListPropertyEntity ent60718 = new ListPropertyEntity(60718);
          ent60718.PropertyAccessID = 1109294;
          ent60718.ValuesPropertyId = 2157870;

          // 60719 to 60722 are plain entities with access IDs only.
          PropertyEntity ent60719 = new PropertyEntity(60719);
          ent60719.PropertyAccessID = 1109295;

          PropertyEntity ent60720 = new PropertyEntity(60720);
          ent60720.PropertyAccessID = 1109296;

          PropertyEntity ent60721 = new PropertyEntity(60721);
          ent60721.PropertyAccessID = 1109297;

          PropertyEntity ent60722 = new PropertyEntity(60722);
          ent60722.PropertyAccessID = 1109298;


          // Array order: 60559, 60623, 60560, 60562, 60561, 60563, 60716 to 60722, then 60624 and
          // 60625.
          secEnt.AddProperties(new PropertyEntity[] { ent60559, ent60623, ent60560, ent60562, ent60561, ent60563, ent60716, ent60717, ent60718, ent60719, ent60720, ent60721, ent60722, ent60624, ent60625 });
          return secEnt;
          }
    }
}
