/*
 * Builds a WC3 section gated on UIProperty.XML_IS_KMWS_MODE equal to "On", holding two list
 * properties, 60060 then 60061. It implements the dependency builder interface with an empty
 * InitDependencyProperties, and multiSetStyle is not read.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public sealed class HumanSensorSectEntityBuilder : IDependencySectionEntityBuilder, ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity(){ DeviceGeneration = DeviceGeneration.WC3 };
      SectionCondition sectionCondition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
      sectionCondition.Value = "On";
      sectionEntity.AddCondition(sectionCondition);
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60060);
      listPropertyEntity1.PropertyAccessID = 1108636;
      listPropertyEntity1.ValuesPropertyId = 2157212;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60061);
      listPropertyEntity2.PropertyAccessID = 1108637;
      listPropertyEntity2.ValuesPropertyId = 2157213;
      sectionEntity.AddProperty(listPropertyEntity2);
      return sectionEntity;
    }

    /// <summary>
    /// Empty, and InitSectionEntity never calls it, so invoking it leaves the given section
    /// unchanged.
    /// </summary>
    public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
    {
    }
  }
}
