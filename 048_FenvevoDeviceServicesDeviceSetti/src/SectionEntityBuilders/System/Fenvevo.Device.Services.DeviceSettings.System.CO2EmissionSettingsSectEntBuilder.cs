/*
 * Builds a section of six entries: two lists, a track bar, another list and two plain properties.
 * Each is appended with AddProperty in the order written. There is no generation filter or
 * condition, and multiSetStyle is not read.
 */
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public class CO2EmissionSettingsSectEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60691);
      listPropertyEntity1.PropertyAccessID = 1109267;
      listPropertyEntity1.ValuesPropertyId = 2157843;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60692);
      listPropertyEntity2.PropertyAccessID = 1109268;
      listPropertyEntity2.ValuesPropertyId = 2157844;
      sectionEntity.AddProperty(listPropertyEntity2);
      // This track bar gets only an access id; its LimitPropertyId is left unset.
      TrackBarPropertyEntity trackBarPropertyEntity = new TrackBarPropertyEntity(60693);
      trackBarPropertyEntity.PropertyAccessID = 1109269;
      sectionEntity.AddProperty(trackBarPropertyEntity);
      // The ids jump from 60693 to 60744 here; the order in the section comes from statement
      // order, not from the ids.
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60744);
      listPropertyEntity3.PropertyAccessID = 1109320;
      listPropertyEntity3.ValuesPropertyId = 2157896;
      sectionEntity.AddProperty(listPropertyEntity3);
      PropertyEntity propertyEntity1 = new PropertyEntity(60745);
      propertyEntity1.PropertyAccessID = 1109321;
      sectionEntity.AddProperty(propertyEntity1);
      PropertyEntity propertyEntity2 = new PropertyEntity(60746);
      propertyEntity2.PropertyAccessID = 1109322;
      sectionEntity.AddProperty(propertyEntity2);
      return sectionEntity;
    }
  }
}
