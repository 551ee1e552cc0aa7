/*
 * Returns a fresh section holding two list properties, 60724 then 60725, each with access and
 * values ids, appended in that order via AddProperty.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class MngmHypasInstallUpdateSectEntBuilder : ISectionEntityBuilder
  {
    /// <summary>
    /// multiSetStyle is accepted for ISectionEntityBuilder but not read, and no generation filter
    /// or condition is set.
    /// </summary>
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60724);
      listPropertyEntity1.PropertyAccessID = 1109300;
      listPropertyEntity1.ValuesPropertyId = 2157876;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60725);
      listPropertyEntity2.PropertyAccessID = 1109301;
      listPropertyEntity2.ValuesPropertyId = 2157877;
      sectionEntity.AddProperty(listPropertyEntity2);
      return sectionEntity;
    }
  }
}
