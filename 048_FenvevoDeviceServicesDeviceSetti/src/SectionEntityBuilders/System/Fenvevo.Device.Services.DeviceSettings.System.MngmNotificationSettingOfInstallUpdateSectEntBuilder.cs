/*
 * Builds a section of two plain properties, 60757 and 60758, followed by one list property, 60759,
 * appended in that order with AddProperty.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class MngmNotificationSettingOfInstallUpdateSectEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      PropertyEntity propertyEntity1 = new PropertyEntity(60757);
      propertyEntity1.PropertyAccessID = 1109333;
      sectionEntity.AddProperty(propertyEntity1);
      PropertyEntity propertyEntity2 = new PropertyEntity(60758);
      propertyEntity2.PropertyAccessID = 1109334;
      sectionEntity.AddProperty(propertyEntity2);
      // Only this last entry is a list, so it is the only one given a ValuesPropertyId;
      // multiSetStyle does not affect the result.
      ListPropertyEntity listPropertyEntity = new ListPropertyEntity(60759);
      listPropertyEntity.PropertyAccessID = 1109335;
      listPropertyEntity.ValuesPropertyId = 2157911;
      sectionEntity.AddProperty(listPropertyEntity);
      return sectionEntity;
    }
  }
}
