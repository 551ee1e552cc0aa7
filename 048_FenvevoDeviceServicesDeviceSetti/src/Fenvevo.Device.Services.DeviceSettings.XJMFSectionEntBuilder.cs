/*
 * Builds a small generation-restricted section with just the 60612 list, whose access id is -2,
 * and the 60617 track bar with its LimitPropertyId. Both are passed together to AddProperties, and
 * MultiSetStyle is ignored.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class XJMFSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60612);
      listPropertyEntity1.PropertyAccessID = -2;
      listPropertyEntity1.ValuesPropertyId = 2157764;
      TrackBarPropertyEntity trackBarPropertyEntity = new TrackBarPropertyEntity(60617);
      trackBarPropertyEntity.PropertyAccessID = 1109193;
      trackBarPropertyEntity.LimitPropertyId = 2157769;
      // The array length 2 must match its two initializers.
      sectionEntity.AddProperties(new PropertyEntity[2]
      {
         listPropertyEntity1,
         trackBarPropertyEntity
      });
      return sectionEntity;
    }
  }
}
