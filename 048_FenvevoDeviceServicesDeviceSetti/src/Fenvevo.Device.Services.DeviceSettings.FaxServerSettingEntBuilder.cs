/*
 * Builds a section of list and plain properties appended in order. The multiSetStyle flag decides
 * whether two extra entries, 10420 and 10421, are included. With multiSetStyle false the section
 * holds eight properties and the pair sits between 31426 and 31427. With it true the pair is
 * skipped and six remain. No generation filter or condition is set.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class FaxServerSettingEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(31420);
      listPropertyEntity1.PropertyAccessID = 1079996;
      listPropertyEntity1.ValuesPropertyId = 2128572;
      sectionEntity.Properties.Add(listPropertyEntity1);
      PropertyEntity propertyEntity1 = new PropertyEntity(31421);
      propertyEntity1.PropertyAccessID = 1079997;
      sectionEntity.Properties.Add(propertyEntity1);
      PropertyEntity propertyEntity2 = new PropertyEntity(31422);
      propertyEntity2.PropertyAccessID = 1079998;
      sectionEntity.Properties.Add(propertyEntity2);
      PropertyEntity propertyEntity3 = new PropertyEntity(31423);
      propertyEntity3.PropertyAccessID = 1079999;
      sectionEntity.Properties.Add(propertyEntity3);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(31426);
      listPropertyEntity2.ValuesPropertyId = 2128578;
      listPropertyEntity2.PropertyAccessID = 1080002;
      sectionEntity.Properties.Add(listPropertyEntity2);
      // Only the single-device call adds these two entries; they go through AddProperty, while the
      // surrounding entries use Properties.Add directly.
      if (!multiSetStyle)
      {
        ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(10420);
        listPropertyEntity3.PropertyAccessID = 1058996;
        listPropertyEntity3.ValuesPropertyId = 2107572;
        sectionEntity.AddProperty(listPropertyEntity3);
        PropertyEntity propertyEntity4 = new PropertyEntity(10421);
        propertyEntity4.PropertyAccessID = 1058997;
        sectionEntity.AddProperty(propertyEntity4);
      }
      // Added after the conditional block, so 31427 is the last entry whichever branch was taken.
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(31427);
      listPropertyEntity4.PropertyAccessID = 1080003;
      listPropertyEntity4.ValuesPropertyId = 2128579;
      sectionEntity.Properties.Add(listPropertyEntity4);
      return sectionEntity;
    }
  }
}
