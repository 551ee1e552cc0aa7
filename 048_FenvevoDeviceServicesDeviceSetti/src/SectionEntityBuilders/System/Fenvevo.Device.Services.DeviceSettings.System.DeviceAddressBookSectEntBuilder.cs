/*
 * Builds a section holding a single list property, 60649, with its access and values ids;
 * multiSetStyle is not read, and no condition or generation filter is set.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public sealed class DeviceAddressBookSectEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity = new ListPropertyEntity(60649);
      listPropertyEntity.PropertyAccessID = 1109225;
      listPropertyEntity.ValuesPropertyId = 2157801;
      sectionEntity.AddProperty(listPropertyEntity);
      return sectionEntity;
    }
  }
}
