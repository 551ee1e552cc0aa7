/*
 * Builds a section of seven list entities and leaves DeviceGeneration unset. Each access ID is the
 * entity ID plus 1048576, and each values ID is the entity ID plus 2097152; for example, 60442
 * gives 1109018 and 2157594.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class ICCProfileSettingsSectEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle)
          {
          SectionEntity secEnt = new SectionEntity();

          ListPropertyEntity ent60442 = new ListPropertyEntity(60442);
          ent60442.PropertyAccessID = 1109018;
          ent60442.ValuesPropertyId = 2157594;

          ListPropertyEntity ent60443 = new ListPropertyEntity(60443);
          ent60443.PropertyAccessID = 1109019;
          ent60443.ValuesPropertyId = 2157595;

          ListPropertyEntity ent60444 = new ListPropertyEntity(60444);
          ent60444.PropertyAccessID = 1109020;
          ent60444.ValuesPropertyId = 2157596;

          // 60446 is declared and passed before 60445, so the array is not in numeric order. Keep
          // this sequence when editing.
          ListPropertyEntity ent60446 = new ListPropertyEntity(60446);
          ent60446.PropertyAccessID = 1109022;
          ent60446.ValuesPropertyId = 2157598;

          ListPropertyEntity ent60445 = new ListPropertyEntity(60445);
          ent60445.PropertyAccessID = 1109021;
          ent60445.ValuesPropertyId = 2157597;

          ListPropertyEntity ent60447 = new ListPropertyEntity(60447);
          ent60447.PropertyAccessID = 1109023;
          ent60447.ValuesPropertyId = 2157599;

          ListPropertyEntity ent60448 = new ListPropertyEntity(60448);
          ent60448.PropertyAccessID = 1109024;
          ent60448.ValuesPropertyId = 2157600;

          // The array order matches the declaration order exactly.
          secEnt.AddProperties(new PropertyEntity[] { ent60442, ent60443, ent60444, ent60446, ent60445, ent60447, ent60448 });
          return secEnt;
          }
    }
}
