/*
 * Returns a new SectionEntity holding three list properties, four track-bar properties and one
 * hidden plain property. Each entry is appended with Properties.Add right after it is configured,
 * so the section keeps the order of the statements. multiSetStyle is accepted to satisfy
 * ISectionEntityBuilder but never read, and no device generation or section condition is set.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class DataSanitizationEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60040);
      listPropertyEntity1.PropertyAccessID = 1108616;
      listPropertyEntity1.ValuesPropertyId = 2157192;
      sectionEntity.Properties.Add(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60041);
      listPropertyEntity2.PropertyAccessID = 1108617;
      listPropertyEntity2.ValuesPropertyId = 2157193;
      sectionEntity.Properties.Add(listPropertyEntity2);
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60195);
      listPropertyEntity3.PropertyAccessID = 1108771;
      listPropertyEntity3.ValuesPropertyId = 2157347;
      sectionEntity.Properties.Add(listPropertyEntity3);
      // Only this first track bar sets a LimitPropertyId; the other three get just an access id.
      TrackBarPropertyEntity trackBarPropertyEntity1 = new TrackBarPropertyEntity(60046);
      trackBarPropertyEntity1.LimitPropertyId = 2157198;
      trackBarPropertyEntity1.PropertyAccessID = 1108622;
      sectionEntity.Properties.Add(trackBarPropertyEntity1);
      TrackBarPropertyEntity trackBarPropertyEntity2 = new TrackBarPropertyEntity(60047);
      trackBarPropertyEntity2.PropertyAccessID = 1108623;
      sectionEntity.Properties.Add(trackBarPropertyEntity2);
      TrackBarPropertyEntity trackBarPropertyEntity3 = new TrackBarPropertyEntity(60048);
      trackBarPropertyEntity3.PropertyAccessID = 1108624;
      sectionEntity.Properties.Add(trackBarPropertyEntity3);
      TrackBarPropertyEntity trackBarPropertyEntity4 = new TrackBarPropertyEntity(60049);
      trackBarPropertyEntity4.PropertyAccessID = 1108625;
      sectionEntity.Properties.Add(trackBarPropertyEntity4);
      // This entry sets no PropertyAccessID, so it keeps whatever value PropertyEntity gives it by
      // default; it is only flagged invisible.
      PropertyEntity propertyEntity = new PropertyEntity(60043);
      propertyEntity.IsInvisible = true;
      sectionEntity.Properties.Add(propertyEntity);
      return sectionEntity;
    }
  }
}
