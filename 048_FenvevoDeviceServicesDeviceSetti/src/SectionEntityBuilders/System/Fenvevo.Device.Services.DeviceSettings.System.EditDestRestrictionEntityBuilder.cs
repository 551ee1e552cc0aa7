/*
 * Builds a section of two list properties, 31311 then 31312, appended with AddProperty in that
 * order, each with its access and values ids.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public sealed class EditDestRestrictionEntityBuilder : ISectionEntityBuilder
  {
    /// <summary>
    /// multiSetStyle is not read, so single and multi-set callers receive the same two-property
    /// section.
    /// </summary>
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(31311);
      listPropertyEntity1.PropertyAccessID = 1079887;
      listPropertyEntity1.ValuesPropertyId = 2128463;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(31312);
      listPropertyEntity2.PropertyAccessID = 1079888;
      listPropertyEntity2.ValuesPropertyId = 2128464;
      sectionEntity.AddProperty(listPropertyEntity2);
      return sectionEntity;
    }
  }
}
