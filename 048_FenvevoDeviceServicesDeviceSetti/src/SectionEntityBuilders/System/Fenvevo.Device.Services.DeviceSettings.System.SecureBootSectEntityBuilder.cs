/*
 * Builds a WC3 section gated on UIProperty.XML_IS_KMWS_MODE being "On", containing a single list
 * property, 60378, with its access and values ids; multiSetStyle is not read.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class SecureBootSectEntityBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity(){ DeviceGeneration = DeviceGeneration.WC3 };
      // Same condition as the allowlisting and human sensor builders, so all three sections depend
      // on the same property value.
      SectionCondition sectionCondition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
      sectionCondition.Value = "On";
      sectionEntity.AddCondition(sectionCondition);
      ListPropertyEntity listPropertyEntity = new ListPropertyEntity(60378);
      listPropertyEntity.PropertyAccessID = 1108954;
      listPropertyEntity.ValuesPropertyId = 2157530;
      sectionEntity.AddProperty(listPropertyEntity);
      return sectionEntity;
    }
  }
}
