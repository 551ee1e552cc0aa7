/*
 * Returns a new section with two list properties, 60226 then 60594, added through AddProperty;
 * multiSetStyle is ignored and no condition is set.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  /// <summary>
  /// Builds the firmware update section.
  /// </summary>
  public class MngmFirmwareUpdateSectEntityBuilder : ISectionEntityBuilder
  {
    /// <summary>
    /// Each call creates fresh entity objects, so changes a caller makes to the returned section do
    /// not reach sections built by earlier calls.
    /// </summary>
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60226);
      listPropertyEntity1.PropertyAccessID = 1108802;
      listPropertyEntity1.ValuesPropertyId = 2157378;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60594);
      listPropertyEntity2.PropertyAccessID = 1109170;
      listPropertyEntity2.ValuesPropertyId = 2157746;
      sectionEntity.AddProperty(listPropertyEntity2);
      return sectionEntity;
    }
  }
}
