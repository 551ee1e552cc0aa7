/*
 * Builds a section holding one list property, 60370, with its access and values ids, and ignores
 * multiSetStyle; no condition or device generation is set.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class ErrorHandlingSettingsSectEntityBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity = new ListPropertyEntity(60370);
      listPropertyEntity.PropertyAccessID = 1108946;
      listPropertyEntity.ValuesPropertyId = 2157522;
      sectionEntity.AddProperty(listPropertyEntity);
      return sectionEntity;
    }
  }
}
