/*
 * Builds a section shown only when property 60405 is non-null and limited to three device
 * generations, holding twenty entities handed to AddProperties at once. The array starts the same
 * way as in the POP3 user builder: hidden 5011 and 5085, the 60405 list with access id -2, then
 * hidden 10200. Its own track bars, plain and list properties follow, and it ends with the hidden
 * 60386 and 60422 lists. Creation order and array order differ, so the array alone fixes the
 * sequence. MultiSetStyle is ignored.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class IFaxSmtpSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
      // Same condition as the POP3 user builder: keyed on 60405 with IsNotNull and no Value.
      SectionCondition sectionCondition = new SectionCondition(60405);
      sectionCondition.IsNotNull = true;
      sectionEntity.AddCondition(sectionCondition);
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(5011);
      listPropertyEntity1.PropertyAccessID = 1053658;
      listPropertyEntity1.IsInvisible = true;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(5085);
      listPropertyEntity2.PropertyAccessID = 1053661;
      listPropertyEntity2.IsInvisible = true;
      // 60405 is both the condition and a list in the section; its access id is -2 rather than a
      // positive id.
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60405);
      listPropertyEntity3.PropertyAccessID = -2;
      listPropertyEntity3.ValuesPropertyId = 2157557;
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60418);
      listPropertyEntity4.PropertyAccessID = 1108994;
      listPropertyEntity4.ValuesPropertyId = 2157570;
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(60419);
      listPropertyEntity5.PropertyAccessID = 1108995;
      listPropertyEntity5.ValuesPropertyId = 2157571;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60420);
      listPropertyEntity6.PropertyAccessID = 1108996;
      listPropertyEntity6.ValuesPropertyId = 2157572;
      ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60421);
      listPropertyEntity7.PropertyAccessID = 1108997;
      listPropertyEntity7.ValuesPropertyId = 2157573;
      // 60511 and 60512 are created early, but the array places them twelfth and thirteenth, after
      // 60517 and 60518.
      PropertyEntity propertyEntity1 = new PropertyEntity(60511);
      propertyEntity1.PropertyAccessID = 1109087;
      PropertyEntity propertyEntity2 = new PropertyEntity(60512);
      propertyEntity2.PropertyAccessID = 1109088;
      // None of the three track bars in this section sets a LimitPropertyId.
      TrackBarPropertyEntity trackBarPropertyEntity1 = new TrackBarPropertyEntity(60515);
      trackBarPropertyEntity1.PropertyAccessID = 1109091;
      PropertyEntity propertyEntity3 = new PropertyEntity(60514);
      propertyEntity3.PropertyAccessID = 1109090;
      TrackBarPropertyEntity trackBarPropertyEntity2 = new TrackBarPropertyEntity(60516);
      trackBarPropertyEntity2.PropertyAccessID = 1109092;
      ListPropertyEntity listPropertyEntity8 = new ListPropertyEntity(60519);
      listPropertyEntity8.PropertyAccessID = 1109095;
      listPropertyEntity8.ValuesPropertyId = 2157671;
      ListPropertyEntity listPropertyEntity9 = new ListPropertyEntity(60520);
      listPropertyEntity9.PropertyAccessID = 1109096;
      listPropertyEntity9.ValuesPropertyId = 2157672;
      PropertyEntity propertyEntity4 = new PropertyEntity(60517);
      propertyEntity4.PropertyAccessID = 1109093;
      PropertyEntity propertyEntity5 = new PropertyEntity(60518);
      propertyEntity5.PropertyAccessID = 1109094;
      TrackBarPropertyEntity trackBarPropertyEntity3 = new TrackBarPropertyEntity(60521);
      trackBarPropertyEntity3.PropertyAccessID = 1109097;
      ListPropertyEntity listPropertyEntity10 = new ListPropertyEntity(10200);
      listPropertyEntity10.PropertyAccessID = 1058776;
      listPropertyEntity10.IsInvisible = true;
      // Hidden yet given a ValuesPropertyId, like 60386 below; 10200 above is hidden with only an
      // access id.
      ListPropertyEntity listPropertyEntity11 = new ListPropertyEntity(60422);
      listPropertyEntity11.PropertyAccessID = 1108998;
      listPropertyEntity11.ValuesPropertyId = 2157574;
      listPropertyEntity11.IsInvisible = true;
      ListPropertyEntity listPropertyEntity12 = new ListPropertyEntity(60386);
      listPropertyEntity12.PropertyAccessID = 1108962;
      listPropertyEntity12.ValuesPropertyId = 2157538;
      listPropertyEntity12.IsInvisible = true;
      // Twenty initializers must match the declared length; 60386 (listPropertyEntity12) comes
      // before 60422 (listPropertyEntity11) here, the reverse of their creation order.
      sectionEntity.AddProperties(new PropertyEntity[20]
      {
         listPropertyEntity1,
         listPropertyEntity2,
         listPropertyEntity3,
         listPropertyEntity10,
         trackBarPropertyEntity1,
        propertyEntity3,
         trackBarPropertyEntity2,
         listPropertyEntity8,
         listPropertyEntity9,
        propertyEntity4,
        propertyEntity5,
        propertyEntity1,
        propertyEntity2,
         trackBarPropertyEntity3,
         listPropertyEntity4,
         listPropertyEntity5,
         listPropertyEntity6,
         listPropertyEntity7,
         listPropertyEntity12,
         listPropertyEntity11
      });
      return sectionEntity;
    }
  }
}
