/*
 * Builds a two-entity section for the three device generations combined with bitwise OR. The list
 * entity 60010 has the fixed access ID -2. The track-bar entity 60011 has access ID 1108587, which
 * is 60011 plus 1048576, and no limit ID.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
   public class EnhancedVNCSectionEntBuilder : ISectionEntityBuilder
   {
          public SectionEntity InitSectionEntity(bool MultiSetStyle )
          {
          SectionEntity secEnt = new SectionEntity();
          secEnt.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

          ListPropertyEntity ent60010 = new ListPropertyEntity(60010);
          ent60010.PropertyAccessID = (-2);

          TrackBarPropertyEntity ent60011 = new TrackBarPropertyEntity(60011);
          ent60011.PropertyAccessID = 1108587;

          secEnt.AddProperties(new PropertyEntity[] { ent60010, ent60011 });
          return secEnt;
          }
    }
}
