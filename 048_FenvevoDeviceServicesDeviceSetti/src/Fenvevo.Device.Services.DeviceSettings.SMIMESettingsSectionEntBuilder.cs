/*
 * Builds a section of thirteen list properties passed to AddProperties together, with hidden
 * entries at both ends. The array begins with the hidden 5011 and 5085 entries, then the 60268
 * list with access id -2, then 60269 to 60276. It ends with the hidden 60373 and 60374 lists,
 * which are created first. MultiSetStyle is not read, and no generation or condition is set.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class SMIMESettingsSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60373);
      listPropertyEntity1.PropertyAccessID = 1108854;
      listPropertyEntity1.ValuesPropertyId = 2157525;
      listPropertyEntity1.IsInvisible = true;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60374);
      listPropertyEntity2.PropertyAccessID = 1108854;
      listPropertyEntity2.ValuesPropertyId = 2157526;
      listPropertyEntity2.IsInvisible = true;
      // Unlike 5085 beside it, this 5011 entry also sets ReadOnlyAvailableInMultiSet, the same
      // pairing of flags the backup and restore builder gives its 5011 dependency property.
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(5011);
      listPropertyEntity3.PropertyAccessID = 1053658;
      listPropertyEntity3.IsInvisible = true;
      listPropertyEntity3.ReadOnlyAvailableInMultiSet = true;
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(5085);
      listPropertyEntity4.PropertyAccessID = 1053661;
      listPropertyEntity4.IsInvisible = true;
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(60268);
      // The only negative access id in this section; the values id is still set as for the other
      // lists.
      listPropertyEntity5.PropertyAccessID = -2;
      listPropertyEntity5.ValuesPropertyId = 2157420;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60269);
      listPropertyEntity6.PropertyAccessID = 1108845;
      listPropertyEntity6.ValuesPropertyId = 2157421;
      ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60270);
      listPropertyEntity7.PropertyAccessID = 1108846;
      listPropertyEntity7.ValuesPropertyId = 2157422;
      ListPropertyEntity listPropertyEntity8 = new ListPropertyEntity(60271);
      listPropertyEntity8.PropertyAccessID = 1108847;
      listPropertyEntity8.ValuesPropertyId = 2157423;
      ListPropertyEntity listPropertyEntity9 = new ListPropertyEntity(60272);
      listPropertyEntity9.PropertyAccessID = 1108848;
      listPropertyEntity9.ValuesPropertyId = 2157424;
      ListPropertyEntity listPropertyEntity10 = new ListPropertyEntity(60273);
      listPropertyEntity10.PropertyAccessID = 1108849;
      listPropertyEntity10.ValuesPropertyId = 2157425;
      ListPropertyEntity listPropertyEntity11 = new ListPropertyEntity(60274);
      listPropertyEntity11.PropertyAccessID = 1108850;
      listPropertyEntity11.ValuesPropertyId = 2157426;
      ListPropertyEntity listPropertyEntity12 = new ListPropertyEntity(60275);
      listPropertyEntity12.PropertyAccessID = 1108851;
      listPropertyEntity12.ValuesPropertyId = 2157427;
      ListPropertyEntity listPropertyEntity13 = new ListPropertyEntity(60276);
      listPropertyEntity13.PropertyAccessID = 1108852;
      listPropertyEntity13.ValuesPropertyId = 2157428;
      // The array puts 60271 before 60270, and puts 60373 and 60374 last even though they were
      // built first; the length 13 must equal the number of initializers.
      sectionEntity.AddProperties(new PropertyEntity[13]
      {
         listPropertyEntity3,
         listPropertyEntity4,
         listPropertyEntity5,
         listPropertyEntity6,
         listPropertyEntity8,
         listPropertyEntity7,
         listPropertyEntity9,
         listPropertyEntity10,
         listPropertyEntity11,
         listPropertyEntity12,
         listPropertyEntity13,
         listPropertyEntity1,
         listPropertyEntity2
      });
      return sectionEntity;
    }
  }
}
