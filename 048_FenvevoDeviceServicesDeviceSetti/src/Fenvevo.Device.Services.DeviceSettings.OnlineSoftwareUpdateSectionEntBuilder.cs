/*
 * Builds a section of hidden 5011 and 5085 entries, two plain properties and four list properties,
 * all passed to AddProperties in one array. When MultiSetStyle is false, a hidden list for 60762
 * is added before that array, so it becomes the first property. The section then has nine
 * properties, against eight in multi-set mode. No generation filter or condition is set.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class OnlineSoftwareUpdateSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(5011);
      listPropertyEntity1.PropertyAccessID = 1053658;
      listPropertyEntity1.IsInvisible = true;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(5085);
      listPropertyEntity2.PropertyAccessID = 1053661;
      listPropertyEntity2.IsInvisible = true;
      PropertyEntity propertyEntity1 = new PropertyEntity(60751);
      propertyEntity1.PropertyAccessID = 1109327;
      PropertyEntity propertyEntity2 = new PropertyEntity(60752);
      propertyEntity2.PropertyAccessID = 1109328;
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60753);
      listPropertyEntity3.PropertyAccessID = 1109329;
      listPropertyEntity3.ValuesPropertyId = 2157905;
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60754);
      listPropertyEntity4.PropertyAccessID = 1109330;
      listPropertyEntity4.ValuesPropertyId = 2157906;
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(60755);
      listPropertyEntity5.PropertyAccessID = 1109331;
      listPropertyEntity5.ValuesPropertyId = 2157907;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60756);
      listPropertyEntity6.PropertyAccessID = 1109332;
      listPropertyEntity6.ValuesPropertyId = 2157908;
      // This branch runs before AddProperties, which is why the optional entry leads the section
      // instead of trailing it.
      if (!MultiSetStyle)
      {
        ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60762);
        listPropertyEntity7.PropertyAccessID = 1109338;
        listPropertyEntity7.ValuesPropertyId = 2157914;
        listPropertyEntity7.ReadOnlyAvailableInMultiSet = true;
        listPropertyEntity7.IsInvisible = true;
        sectionEntity.Properties.Add(listPropertyEntity7);
      }
      // The length 8 covers only the unconditional entries and must equal its initializer count.
      sectionEntity.AddProperties(new PropertyEntity[8]
      {
         listPropertyEntity1,
         listPropertyEntity2,
        propertyEntity1,
        propertyEntity2,
         listPropertyEntity3,
         listPropertyEntity4,
         listPropertyEntity5,
         listPropertyEntity6
      });
      return sectionEntity;
    }
  }
}
