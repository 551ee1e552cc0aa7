/*
 * Builds a WC3-only section gated on UIProperty.XML_IS_KMWS_MODE having the value "On", and adds
 * two list properties in this order: 60360, then 60346. multiSetStyle is not read.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class AllowlistingSectEntityBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity(){ DeviceGeneration = DeviceGeneration.WC3 };
      // The condition compares against the literal "On", the same form used by the human sensor
      // and secure boot builders.
      SectionCondition sectionCondition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
      sectionCondition.Value = "On";
      sectionEntity.AddCondition(sectionCondition);
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60360);
      listPropertyEntity1.PropertyAccessID = 1108936;
      listPropertyEntity1.ValuesPropertyId = 2157512;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60346);
      listPropertyEntity2.PropertyAccessID = 1108922;
      listPropertyEntity2.ValuesPropertyId = 2157498;
      sectionEntity.AddProperty(listPropertyEntity2);
      return sectionEntity;
    }
  }
}
