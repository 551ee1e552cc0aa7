/*
 * Builds a section of twelve entries, list and plain properties, each appended with AddProperty
 * right after it is configured. The sequence in the section therefore follows the code from top to
 * bottom. The entries are not sorted by id: 10399 follows 10390, 10400 follows 10391, and 60573
 * comes last. MultiSetStyle is not read, and the section has no generation filter or condition.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class WiFiSettingsSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(10390);
      listPropertyEntity1.PropertyAccessID = 1058966;
      listPropertyEntity1.ValuesPropertyId = 2107542;
      sectionEntity.AddProperty(listPropertyEntity1);
      // Added second, between 10390 and 10391, so reordering these statements changes the property
      // order in the section.
      PropertyEntity propertyEntity1 = new PropertyEntity(10399);
      propertyEntity1.PropertyAccessID = 1058975;
      sectionEntity.AddProperty(propertyEntity1);
      PropertyEntity propertyEntity2 = new PropertyEntity(10391);
      propertyEntity2.PropertyAccessID = 1058967;
      sectionEntity.AddProperty(propertyEntity2);
      PropertyEntity propertyEntity3 = new PropertyEntity(10400);
      propertyEntity3.PropertyAccessID = 1058976;
      sectionEntity.AddProperty(propertyEntity3);
      PropertyEntity propertyEntity4 = new PropertyEntity(10392);
      propertyEntity4.PropertyAccessID = 1058968;
      sectionEntity.AddProperty(propertyEntity4);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(10393);
      listPropertyEntity2.PropertyAccessID = 1058969;
      listPropertyEntity2.ValuesPropertyId = 2107545;
      sectionEntity.AddProperty(listPropertyEntity2);
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(10394);
      listPropertyEntity3.PropertyAccessID = 1058970;
      listPropertyEntity3.ValuesPropertyId = 2107546;
      sectionEntity.AddProperty(listPropertyEntity3);
      // List entries get a ValuesPropertyId; plain PropertyEntity entries such as this one are
      // given only an access id.
      PropertyEntity propertyEntity5 = new PropertyEntity(10395);
      propertyEntity5.PropertyAccessID = 1058971;
      sectionEntity.AddProperty(propertyEntity5);
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(10396);
      listPropertyEntity4.PropertyAccessID = 1058972;
      listPropertyEntity4.ValuesPropertyId = 2107548;
      sectionEntity.AddProperty(listPropertyEntity4);
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(10397);
      listPropertyEntity5.PropertyAccessID = 1058973;
      listPropertyEntity5.ValuesPropertyId = 2107549;
      sectionEntity.AddProperty(listPropertyEntity5);
      PropertyEntity propertyEntity6 = new PropertyEntity(10398);
      propertyEntity6.PropertyAccessID = 1058974;
      sectionEntity.AddProperty(propertyEntity6);
      // Appended last, after 10398, so it ends the section.
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60573);
      listPropertyEntity6.PropertyAccessID = 1109149;
      listPropertyEntity6.ValuesPropertyId = 2157725;
      sectionEntity.AddProperty(listPropertyEntity6);
      return sectionEntity;
    }
  }
}
