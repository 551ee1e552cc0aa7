/*
 * Builds a section for three device generations from eight entities. Every access ID is the entity
 * ID plus 1048576, and the entities are passed to AddProperties in declaration order.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class FaxPop3UserSettingsSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle)
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

          // 31420 is a list entity with no values ID, unlike 10447 and 10467. Those two get the
          // entity ID plus 2097152; for example, 10447 gives 2107599.
          ListPropertyEntity ent31420 = new ListPropertyEntity(31420);
          ent31420.PropertyAccessID = 1079996;

          ListPropertyEntity ent10447 = new ListPropertyEntity(10447);
          ent10447.PropertyAccessID = 1059023;
          ent10447.ValuesPropertyId = 2107599;

          ListPropertyEntity ent10467 = new ListPropertyEntity(10467);
          ent10467.PropertyAccessID = 1059043;
          ent10467.ValuesPropertyId = 2107619;

          // Track bars 10463 and 10464 have no limit ID. They are interleaved with the plain
          // entities 10462, 10465 and 10466.
          TrackBarPropertyEntity ent10463 = new TrackBarPropertyEntity(10463);
          ent10463.PropertyAccessID = 1059039;

          PropertyEntity ent10462 = new PropertyEntity(10462);
          ent10462.PropertyAccessID = 1059038;

          TrackBarPropertyEntity ent10464 = new TrackBarPropertyEntity(10464);
          ent10464.PropertyAccessID = 1059040;

          PropertyEntity ent10465 = new PropertyEntity(10465);
          ent10465.PropertyAccessID = 1059041;

          PropertyEntity ent10466 = new PropertyEntity(10466);
          ent10466.PropertyAccessID = 1059042;

          secEnt.AddProperties(new PropertyEntity[] { ent31420, ent10447, ent10467, ent10463, ent10462, ent10464, ent10465, ent10466 });
          return secEnt;
          }
    }
}
