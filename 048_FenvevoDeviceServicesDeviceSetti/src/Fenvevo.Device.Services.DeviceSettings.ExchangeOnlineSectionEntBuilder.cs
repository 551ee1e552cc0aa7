/*
 * Builds a SectionEntity limited by its DeviceGeneration flags to four generations, then creates
 * twelve property entities and passes them to AddProperties in one array. The array starts with
 * hidden list entries for 5011 and 5085, which carry no ValuesPropertyId. One plain property and
 * eight visible list properties follow, each list paired with a ValuesPropertyId, and a hidden
 * 60386 list closes the array. MultiSetStyle is never read, so single and multi-set calls get the
 * same section.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class ExchangeOnlineSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      // The generations are combined with bitwise OR, so the section carries all four flags at
      // once; this builder alone adds GDI2, which the other generation-restricted builders here
      // leave out.
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;
      // Entities are configured first and added together later, so creation order does not decide
      // their sequence; the array passed to AddProperties does.
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(5011);
      listPropertyEntity1.PropertyAccessID = 1053658;
      listPropertyEntity1.IsInvisible = true;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(5085);
      listPropertyEntity2.PropertyAccessID = 1053661;
      listPropertyEntity2.IsInvisible = true;
      PropertyEntity propertyEntity = new PropertyEntity(60397);
      propertyEntity.PropertyAccessID = 1108973;
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60398);
      listPropertyEntity3.PropertyAccessID = 1108974;
      listPropertyEntity3.ValuesPropertyId = 2157550;
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60399);
      listPropertyEntity4.PropertyAccessID = 1108975;
      listPropertyEntity4.ValuesPropertyId = 2157551;
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(60400);
      listPropertyEntity5.PropertyAccessID = 1108976;
      listPropertyEntity5.ValuesPropertyId = 2157552;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60401);
      listPropertyEntity6.PropertyAccessID = 1108977;
      listPropertyEntity6.ValuesPropertyId = 2157553;
      ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60502);
      listPropertyEntity7.PropertyAccessID = 1109078;
      listPropertyEntity7.ValuesPropertyId = 2157654;
      ListPropertyEntity listPropertyEntity8 = new ListPropertyEntity(60503);
      listPropertyEntity8.PropertyAccessID = 1109079;
      listPropertyEntity8.ValuesPropertyId = 2157655;
      ListPropertyEntity listPropertyEntity9 = new ListPropertyEntity(60504);
      listPropertyEntity9.PropertyAccessID = 1109080;
      listPropertyEntity9.ValuesPropertyId = 2157656;
      ListPropertyEntity listPropertyEntity10 = new ListPropertyEntity(60505);
      listPropertyEntity10.PropertyAccessID = 1109081;
      listPropertyEntity10.ValuesPropertyId = 2157657;
      // This hidden 60386 entry uses the same access and values ids as in the IFax POP3, IFax SMTP
      // and XJMF-over-TLS builders.
      ListPropertyEntity listPropertyEntity11 = new ListPropertyEntity(60386);
      listPropertyEntity11.PropertyAccessID = 1108962;
      listPropertyEntity11.ValuesPropertyId = 2157538;
      listPropertyEntity11.IsInvisible = true;
      // C# requires the declared length 12 to equal the number of initializers, so adding or
      // removing an entry means changing this count too, or the code will not compile.
      sectionEntity.AddProperties(new PropertyEntity[12]
      {
         listPropertyEntity1,
         listPropertyEntity2,
        propertyEntity,
         listPropertyEntity3,
         listPropertyEntity4,
         listPropertyEntity5,
         listPropertyEntity6,
         listPropertyEntity7,
         listPropertyEntity8,
         listPropertyEntity9,
         listPropertyEntity10,
         listPropertyEntity11
      });
      return sectionEntity;
    }
  }
}
